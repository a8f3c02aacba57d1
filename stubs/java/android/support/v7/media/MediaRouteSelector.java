/*
 * Stand-in for the Android support package's route selector, which only exists on a device: an
 * immutable list of distinct control categories in the order they were added, and its Builder.
 */
package android.support.v7.media;

import android.content.IntentFilter;
import android.os.Bundle;
import java.util.ArrayList;
import java.util.Collection;
import java.util.Collections;
import java.util.List;

public final class MediaRouteSelector {
	private static final String KEY_CONTROL_CATEGORIES = "controlCategories";

	public static MediaRouteSelector EMPTY = new MediaRouteSelector(new ArrayList<String>());

	private final List<String> controlCategories;

	private MediaRouteSelector(ArrayList<String> controlCategories) {
		this.controlCategories = Collections.unmodifiableList(controlCategories);
	}

	public List<String> getControlCategories() {
		return controlCategories;
	}

	public boolean hasControlCategory(String category) {
		return controlCategories.contains(category);
	}

	public boolean isEmpty() {
		return controlCategories.isEmpty();
	}

	public boolean isValid() {
		return !controlCategories.contains(null);
	}

	public boolean contains(MediaRouteSelector selector) {
		return controlCategories.containsAll(selector.controlCategories);
	}

	public boolean matchesControlFilters(List<IntentFilter> filters) {
		if (filters == null)
			return false;
		for (IntentFilter filter : filters)
			for (String category : controlCategories)
				if (filter != null && filter.hasCategory(category))
					return true;
		return false;
	}

	public Bundle asBundle() {
		Bundle bundle = new Bundle();
		bundle.putStringArrayList(KEY_CONTROL_CATEGORIES, new ArrayList<>(controlCategories));
		return bundle;
	}

	public static MediaRouteSelector fromBundle(Bundle bundle) {
		if (bundle == null)
			return null;
		ArrayList<String> categories = bundle.getStringArrayList(KEY_CONTROL_CATEGORIES);
		return new MediaRouteSelector(categories == null ? new ArrayList<String>() : new ArrayList<>(categories));
	}

	public static final class Builder {
		private final ArrayList<String> controlCategories = new ArrayList<>();

		public Builder() {
		}

		public Builder(MediaRouteSelector selector) {
			addSelector(selector);
		}

		public Builder addControlCategory(String category) {
			if (category == null)
				throw new IllegalArgumentException("category must not be null");
			if (!controlCategories.contains(category))
				controlCategories.add(category);
			return this;
		}

		public Builder addControlCategories(Collection<String> categories) {
			if (categories == null)
				throw new IllegalArgumentException("categories must not be null");
			for (String category : categories)
				addControlCategory(category);
			return this;
		}

		public Builder addSelector(MediaRouteSelector selector) {
			if (selector == null)
				throw new IllegalArgumentException("selector must not be null");
			return addControlCategories(selector.controlCategories);
		}

		public MediaRouteSelector build() {
			return new MediaRouteSelector(new ArrayList<>(controlCategories));
		}
	}
}
