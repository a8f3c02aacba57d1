// Does an app's part with the library: builds, combines, matches and moves route selectors, and
// builds, copies and moves a session status, printing what comes back.
// Arguments: control categories, and state=N, timestamp=N, paused=true|false, extra=TEXT.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Support.V7.Media;

var categories = args.Where (a => !a.Contains ('=')).ToList ();
if (categories.Count < 2)
	categories = new List<string> { "android.media.intent.category.LIVE_AUDIO", "android.media.intent.category.REMOTE_PLAYBACK" };
var values = args.Where (a => a.Contains ('=')).Select (a => a.Split ('=', 2)).ToDictionary (a => a [0], a => a [1]);
string Value (string name, string fallback) => values.TryGetValue (name, out string value) ? value : fallback;

// A selector from categories: the first added twice, the last through AddControlCategories.
var builder = new MediaRouteSelector.Builder ();
foreach (string category in categories.Take (categories.Count - 1))
	builder.AddControlCategory (category);
builder.AddControlCategory (categories [0]);
var selector = builder.AddControlCategories (new List<string> { categories [^1] }).Build ();
Console.WriteLine ($"selector: [{string.Join (", ", selector.ControlCategories)}] has {categories [0]}: {selector.HasControlCategory (categories [0])} empty: {selector.IsEmpty} valid: {selector.IsValid}");

// Combined with another selector.
var other = new MediaRouteSelector.Builder ().AddControlCategory ("example.category.OTHER").Build ();
var combined = new MediaRouteSelector.Builder (selector).AddSelector (other).Build ();
Console.WriteLine ($"combined: [{string.Join (", ", combined.ControlCategories)}] contains selector: {combined.Contains (selector)} selector contains combined: {selector.Contains (combined)}");

// Matched against intent filters.
var sharing = new IntentFilter ();
sharing.AddCategory (categories [0]);
var unrelated = new IntentFilter ();
unrelated.AddCategory ("example.category.UNRELATED");
Console.WriteLine ($"matches sharing filter: {selector.MatchesControlFilters (new List<IntentFilter> { sharing })} unrelated filter: {selector.MatchesControlFilters (new List<IntentFilter> { unrelated })}");

// Through a Bundle.
var restored = MediaRouteSelector.FromBundle (selector.AsBundle ());
Console.WriteLine ($"from bundle: [{string.Join (", ", restored.ControlCategories)}]");

// The shared empty selector.
Console.WriteLine ($"Empty: [{string.Join (", ", MediaRouteSelector.Empty.ControlCategories)}] empty: {MediaRouteSelector.Empty.IsEmpty}");

// A session status with every setter.
var extras = new Bundle ();
extras.PutString ("extra", Value ("extra", "example extra"));
var status = new MediaSessionStatus.Builder (MediaSessionStatus.SessionStateActive)
	.SetSessionState (int.Parse (Value ("state", MediaSessionStatus.SessionStateEnded.ToString ())))
	.SetTimestamp (long.Parse (Value ("timestamp", "1000")))
	.SetQueuePaused (bool.Parse (Value ("paused", "true")))
	.SetExtras (extras)
	.Build ();
void Print (string label, MediaSessionStatus s)
{
	string state = s.SessionState switch {
		MediaSessionStatus.SessionStateActive => "active",
		MediaSessionStatus.SessionStateEnded => "ended",
		MediaSessionStatus.SessionStateInvalidated => "invalidated",
		_ => "unknown",
	};
	Console.WriteLine ($"{label}: state {s.SessionState} ({state}) timestamp {s.Timestamp} queue paused: {s.IsQueuePaused} extra: {s.Extras?.GetString ("extra")}");
}
Print ("status", status);

// Copied, and through a Bundle.
Print ("copy", new MediaSessionStatus.Builder (status).Build ());
Print ("from bundle", MediaSessionStatus.FromBundle (status.AsBundle ()));
