/*
 * Stand-in for Android's android.content.IntentFilter, which only exists on a device: it keeps
 * the categories added to it.
 */
package android.content;

import java.util.ArrayList;

public final class IntentFilter {
	private final ArrayList<String> categories = new ArrayList<>();

	public void addCategory(String category) {
		if (!categories.contains(category))
			categories.add(category);
	}

	public boolean hasCategory(String category) {
		return categories.contains(category);
	}
}
