/*
 * Stand-in for the Android support package's media session status, which only exists on a
 * device: its values are kept in a Bundle, and its Builder fills a Bundle of its own.
 */
package android.support.v7.media;

import android.os.Bundle;

public final class MediaSessionStatus {
	private static final String KEY_TIMESTAMP = "timestamp";
	private static final String KEY_SESSION_STATE = "sessionState";
	private static final String KEY_QUEUE_PAUSED = "queuePaused";
	private static final String KEY_EXTRAS = "extras";

	private final Bundle bundle;

	private MediaSessionStatus(Bundle bundle) {
		this.bundle = bundle;
	}

	public long getTimestamp() {
		return bundle.getLong(KEY_TIMESTAMP);
	}

	public int getSessionState() {
		return bundle.getInt(KEY_SESSION_STATE);
	}

	public boolean isQueuePaused() {
		return bundle.getBoolean(KEY_QUEUE_PAUSED);
	}

	public Bundle getExtras() {
		return bundle.getBundle(KEY_EXTRAS);
	}

	public Bundle asBundle() {
		return bundle;
	}

	public static MediaSessionStatus fromBundle(Bundle bundle) {
		return bundle == null ? null : new MediaSessionStatus(bundle);
	}

	public static final class Builder {
		private final Bundle bundle;

		public Builder(int sessionState) {
			bundle = new Bundle();
			setTimestamp(System.currentTimeMillis());
			setSessionState(sessionState);
		}

		public Builder(MediaSessionStatus status) {
			if (status == null)
				throw new IllegalArgumentException("status must not be null");
			bundle = new Bundle(status.bundle);
		}

		public Builder setTimestamp(long elapsedRealtimeTimestamp) {
			bundle.putLong(KEY_TIMESTAMP, elapsedRealtimeTimestamp);
			return this;
		}

		public Builder setSessionState(int sessionState) {
			bundle.putInt(KEY_SESSION_STATE, sessionState);
			return this;
		}

		public Builder setQueuePaused(boolean queuePaused) {
			bundle.putBoolean(KEY_QUEUE_PAUSED, queuePaused);
			return this;
		}

		public Builder setExtras(Bundle extras) {
			bundle.putBundle(KEY_EXTRAS, extras);
			return this;
		}

		public MediaSessionStatus build() {
			return new MediaSessionStatus(new Bundle(bundle));
		}
	}
}
