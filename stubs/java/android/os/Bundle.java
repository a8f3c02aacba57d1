/*
 * Stand-in for Android's android.os.Bundle, which only exists on a device: a map from String
 * keys to values, with the put/get pairs that the other stand-ins and the C# wrapper use.
 */
package android.os;

import java.util.ArrayList;
import java.util.HashMap;

public final class Bundle {
	private final HashMap<String, Object> values;

	public Bundle() {
		values = new HashMap<>();
	}

	public Bundle(Bundle other) {
		values = new HashMap<>(other.values);
	}

	public void putString(String key, String value) { values.put(key, value); }
	public String getString(String key) { return (String) values.get(key); }

	public void putInt(String key, int value) { values.put(key, value); }
	public int getInt(String key) { Object v = values.get(key); return v == null ? 0 : (Integer) v; }

	public void putLong(String key, long value) { values.put(key, value); }
	public long getLong(String key) { Object v = values.get(key); return v == null ? 0L : (Long) v; }

	public void putBoolean(String key, boolean value) { values.put(key, value); }
	public boolean getBoolean(String key) { Object v = values.get(key); return v != null && (Boolean) v; }

	public void putBundle(String key, Bundle value) { values.put(key, value); }
	public Bundle getBundle(String key) { return (Bundle) values.get(key); }

	public void putStringArrayList(String key, ArrayList<String> value) { values.put(key, value); }
	@SuppressWarnings("unchecked")
	public ArrayList<String> getStringArrayList(String key) { return (ArrayList<String>) values.get(key); }
}
