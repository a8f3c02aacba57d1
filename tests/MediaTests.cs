/*
 * Xunit tests that drive MediaRouteSelector and MediaSessionStatus through their builders, Bundles
 * and intent filters, and check what comes back from the Java side. Selector and Status build the
 * shared fixtures, and AssertStatus checks every field that Status sets, so the copy and Bundle
 * tests pass only if all four values survive the trip. ReadsAndSetsSharedEmptySelector replaces
 * the static Empty and restores it in finally, so later readers in the same process still see the
 * empty selector. The null-argument tests expect the Java exception to surface with its class name
 * in the message.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Support.V7.Media;
using Xunit;

public class MediaTests {

	static MediaRouteSelector Selector (params string[] categories)
	{
		var builder = new MediaRouteSelector.Builder ();
		foreach (string category in categories)
			builder.AddControlCategory (category);
		return builder.Build ();
	}

	[Fact]
	public void BuildsSelectorFromDistinctCategoriesInOrder ()
	{
		var selector = new MediaRouteSelector.Builder ()
			.AddControlCategory ("b")
			.AddControlCategory ("a")
			.AddControlCategory ("b")
			.AddControlCategories (new List<string> { "c", "a" })
			.Build ();
		// Duplicates are dropped and the first occurrence keeps its place: b and a are added, the
		// second b is skipped, c is added and a is skipped, giving [b, a, c].
		Assert.Equal (new[] { "b", "a", "c" }, selector.ControlCategories);
		Assert.True (selector.HasControlCategory ("c"));
		Assert.False (selector.HasControlCategory ("d"));
		Assert.False (selector.IsEmpty);
		Assert.True (selector.IsValid);
		Assert.True (new MediaRouteSelector.Builder ().Build ().IsEmpty);
	}

	[Fact]
	public void CombinesAndComparesSelectors ()
	{
		var first = Selector ("a", "b");
		var combined = new MediaRouteSelector.Builder (first).AddSelector (Selector ("c")).Build ();
		Assert.Equal (new[] { "a", "b", "c" }, combined.ControlCategories);
		Assert.True (combined.Contains (first));
		// first holds only a and b, so it lacks c and cannot contain combined.
		Assert.False (first.Contains (combined));
	}

	[Fact]
	public void MatchesIntentFiltersSharingACategory ()
	{
		var sharing = new IntentFilter ();
		sharing.AddCategory ("b");
		var unrelated = new IntentFilter ();
		unrelated.AddCategory ("z");
		var selector = Selector ("a", "b");
		// One shared category in any filter is enough: sharing has b, and the unrelated filter
		// ahead of it in the list does not stop the match.
		Assert.True (selector.MatchesControlFilters (new List<IntentFilter> { unrelated, sharing }));
		Assert.False (selector.MatchesControlFilters (new List<IntentFilter> { unrelated }));
	}

	[Fact]
	public void MovesSelectorThroughBundle ()
	{
		Assert.Equal (new[] { "x", "y" }, MediaRouteSelector.FromBundle (Selector ("x", "y").AsBundle ()).ControlCategories);
	}

	[Fact]
	public void ReadsAndSetsSharedEmptySelector ()
	{
		var empty = MediaRouteSelector.Empty;
		Assert.True (empty.IsEmpty);
		try {
			MediaRouteSelector.Empty = Selector ("e");
			Assert.Equal (new[] { "e" }, MediaRouteSelector.Empty.ControlCategories);
		} finally {
			// Restored in finally so a failed assertion cannot leave the shared Empty holding "e".
			MediaRouteSelector.Empty = empty;
		}
	}

	static MediaSessionStatus Status ()
	{
		var extras = new Bundle ();
		extras.PutString ("key", "value");
		// The constructor's Active state is replaced by Invalidated through SetSessionState, which
		// is the value AssertStatus expects.
		return new MediaSessionStatus.Builder (MediaSessionStatus.SessionStateActive)
			.SetSessionState (MediaSessionStatus.SessionStateInvalidated)
			.SetTimestamp (1234567890123L)
			.SetQueuePaused (true)
			.SetExtras (extras)
			.Build ();
	}

	static void AssertStatus (MediaSessionStatus status)
	{
		Assert.Equal (MediaSessionStatus.SessionStateInvalidated, status.SessionState);
		Assert.Equal (1234567890123L, status.Timestamp);
		Assert.True (status.IsQueuePaused);
		Assert.Equal ("value", status.Extras.GetString ("key"));
	}

	[Fact]
	public void BuildsSessionStatus ()
	{
		AssertStatus (Status ());
		long before = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ();
		var fresh = new MediaSessionStatus.Builder (MediaSessionStatus.SessionStateEnded).Build ();
		Assert.Equal (MediaSessionStatus.SessionStateEnded, fresh.SessionState);
		// Without SetTimestamp the timestamp is the build time in Unix milliseconds, so it must
		// fall between the readings taken before and after.
		Assert.InRange (fresh.Timestamp, before, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ());
		Assert.False (fresh.IsQueuePaused);
		Assert.Null (fresh.Extras);
	}

	[Fact]
	public void CopiesStatusAndMovesItThroughBundle ()
	{
		var status = Status ();
		AssertStatus (new MediaSessionStatus.Builder (status).Build ());
		AssertStatus (MediaSessionStatus.FromBundle (status.AsBundle ()));
	}

	[Fact]
	public void NullArgumentsToSelectorBuilderThrow ()
	{
		var builder = new MediaRouteSelector.Builder ();
		var error = Assert.ThrowsAny<Exception> (() => builder.AddControlCategory (null));
		// The message is the Java exception's toString text, so it carries the Java class name.
		Assert.Contains ("java.lang.IllegalArgumentException", error.Message);
		Assert.ThrowsAny<Exception> (() => builder.AddControlCategories (null));
		Assert.ThrowsAny<Exception> (() => builder.AddSelector (null));
		Assert.ThrowsAny<Exception> (() => new MediaRouteSelector.Builder ((MediaRouteSelector) null));
		// The failed calls added nothing, so the builder still builds an empty selector.
		Assert.True (builder.Build ().IsEmpty);
	}

	[Fact]
	public void FromNullBundleGivesNull ()
	{
		Assert.Null (MediaRouteSelector.FromBundle (null));
		Assert.Null (MediaSessionStatus.FromBundle (null));
	}

	[Fact]
	public void NullStatusToBuilderThrows ()
	{
		var error = Assert.ThrowsAny<Exception> (() => new MediaSessionStatus.Builder ((MediaSessionStatus) null));
		Assert.Contains ("IllegalArgumentException", error.Message);
	}

	[Fact]
	public void BuiltStatusIsNotChangedByLaterBuilderCalls ()
	{
		var builder = new MediaSessionStatus.Builder (MediaSessionStatus.SessionStateActive).SetTimestamp (5);
		var status = builder.Build ();
		// Build takes a snapshot: these later setter calls leave the already built status at
		// Active, timestamp 5 and not paused.
		builder.SetSessionState (MediaSessionStatus.SessionStateEnded).SetTimestamp (9).SetQueuePaused (true);
		Assert.Equal (MediaSessionStatus.SessionStateActive, status.SessionState);
		Assert.Equal (5, status.Timestamp);
		Assert.False (status.IsQueuePaused);
	}
}
