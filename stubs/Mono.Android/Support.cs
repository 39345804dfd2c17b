// Stand-in for the Android platform: the support library (v4 fragments and ViewPager, design
// TabLayout) and Google Maps, as far as the app calls them, run on StandIn.Device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.Support.V4.App
{
	using View = Android.Views.View;

	public class FragmentActivity : Android.App.Activity
	{
		/// <summary>
		/// Each read builds a new FragmentManager, where Android returns the activity's single
		/// manager; here the managers share only the activity.
		/// </summary>
		public FragmentManager SupportFragmentManager => new FragmentManager (this);
	}

	public class Fragment : Java.Lang.Object
	{
		public FragmentActivity Activity { get; internal set; }
		public FragmentManager FragmentManager => Activity?.SupportFragmentManager;
		internal View View { get; private set; }

		public virtual void OnCreate (Bundle savedInstanceState) { }
		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
		public virtual void OnResume () { }
		public string GetString (int resId) => Activity.GetString (resId);

		/// <summary>Attaches the fragment to a container of the activity: OnCreate, OnCreateView, OnResume.</summary>
		internal void Attach (FragmentActivity activity, ViewGroup container)
		{
			Activity = activity;
			OnCreate (null);
			CreateView (container);
			OnResume ();
		}

		/// <summary>Runs OnCreateView (again) and puts its view in the container.</summary>
		internal void CreateView (ViewGroup container)
		{
			if (View != null)
				container.Children.Remove (View);
			View = OnCreateView (Activity.LayoutInflater, container, null);
			if (View != null)
				container.AddView (View);
		}
	}

	public class DialogFragment : Fragment
	{
		/// <summary>
		/// Returns null here, so Show displays nothing unless a subclass builds a dialog; Android's
		/// DialogFragment builds a plain Dialog by default.
		/// </summary>
		public virtual Android.App.Dialog OnCreateDialog (Bundle savedInstanceState) => null;

		public void Show (FragmentManager manager, string tag) => Device.Instance.Looper.Post (() => {
			Activity = manager.Activity;
			OnCreate (null);
			OnCreateDialog (null)?.Show ();
		});
	}

	public class FragmentManager : Java.Lang.Object
	{
		internal readonly FragmentActivity Activity;
		internal FragmentManager (FragmentActivity activity) { Activity = activity; }
		public FragmentTransaction BeginTransaction () => new FragmentTransaction (Activity);
	}

	public class FragmentTransaction : Java.Lang.Object
	{
		readonly FragmentActivity activity;
		readonly List<Action> steps = new List<Action> ();
		/// <summary>
		/// Commit returns this process-wide count, shared by all transactions; Android returns the
		/// back stack entry's id, or a negative number when the transaction was not added to the
		/// back stack.
		/// </summary>
		static int commits;

		internal FragmentTransaction (FragmentActivity activity) { this.activity = activity; }

		public FragmentTransaction Add (int containerViewId, Fragment fragment, string tag)
		{
			steps.Add (() => fragment.Attach (activity, (ViewGroup)activity.FindViewById (containerViewId)));
			return this;
		}

		/// <summary>Schedules the transaction on the UI thread's queue.</summary>
		public int Commit ()
		{
			Device.Instance.Looper.Post (() => steps.ForEach (s => s ()));
			return ++commits;
		}
	}

	public abstract class FragmentPagerAdapter : V4.View.PagerAdapter
	{
		/// <summary>
		/// The manager argument is ignored.
		/// </summary>
		protected FragmentPagerAdapter (FragmentManager fm) { }
		public abstract Fragment GetItem (int position);
	}
}

namespace Android.Support.V4.View
{
	using Android.Support.V4.App;
	using View = Android.Views.View;

	public abstract class PagerAdapter : Java.Lang.Object
	{
		const int PositionUnchanged = -1;
		public const int PositionNone = -2;
		internal ViewPager Pager;

		public abstract int Count { get; }
		public virtual int GetItemPosition (Java.Lang.Object @object) => PositionUnchanged;
		public virtual Java.Lang.ICharSequence GetPageTitleFormatted (int position) => null;
		public void NotifyDataSetChanged () => Pager?.DataSetChanged ();
	}

	/// <summary>Creates a page's fragment when the page is first shown; shows the current page.</summary>
	public class ViewPager : ViewGroup
	{
		readonly Dictionary<int, Fragment> pages = new Dictionary<int, Fragment> ();
		PagerAdapter adapter;
		int current;

		public ViewPager (Context context) : base (context) { }

		public PagerAdapter Adapter {
			get => adapter;
			set {
				adapter = value;
				adapter.Pager = this;
				pages.Clear ();
				RemoveAllViews ();
				CurrentItem = 0;
			}
		}

		public int CurrentItem {
			get => current;
			set {
				// An index outside 0 to Count - 1 throws here, while Android's ViewPager clamps it
				// to that range.
				if (value < 0 || value >= adapter.Count)
					throw new ArgumentOutOfRangeException (nameof (value));
				current = value;
				// Only the page being shown is created; Android also creates the neighbouring
				// pages within the offscreen limit.
				if (!pages.ContainsKey (value)) {
					var fragment = ((FragmentPagerAdapter)adapter).GetItem (value);
					pages [value] = fragment;
					fragment.Attach ((FragmentActivity)Context, this);
				}
			}
		}

		internal void DataSetChanged ()
		{
			foreach (var page in pages.Values.ToList ())
				if (adapter.GetItemPosition (page) == PagerAdapter.PositionNone)
					page.CreateView (this);
		}

		/// <summary>Searches the current page first, then the other pages that exist.</summary>
		internal override View Find (Predicate<View> match)
		{
			var shown = pages.TryGetValue (current, out var f) ? f.View?.Find (match) : null;
			return shown ?? base.Find (match);
		}

		internal override void Describe (StringBuilder sb, string indent)
		{
			if (pages.TryGetValue (current, out var f))
				f.View?.Describe (sb, indent);
		}
	}
}

namespace Android.Support.Design.Widget
{
	using Android.Support.V4.View;

	public class TabLayout : ViewGroup
	{
		List<Tab> tabs = new List<Tab> ();
		ViewPager pager;

		public TabLayout (Context context) : base (context) { }

		public void SetupWithViewPager (ViewPager viewPager)
		{
			pager = viewPager;
			tabs = Enumerable.Range (0, viewPager.Adapter.Count).Select (i => new Tab { Text = viewPager.Adapter.GetPageTitleFormatted (i)?.ToString () }).ToList ();
		}

		public Tab GetTabAt (int index) => index >= 0 && index < tabs.Count ? tabs [index] : null;

		internal override void Describe (StringBuilder sb, string indent) =>
			sb.AppendLine (indent + "tabs: " + string.Join (" | ", tabs.Select ((t, i) => (pager?.CurrentItem == i ? "*" : "") + i + " \"" + t.Text + "\"" +
				(t.Icon != 0 ? " (" + Device.Instance.Resources.ShortName (t.Icon) + ")" : ""))));

		public class Tab : Java.Lang.Object
		{
			internal string Text;
			internal int Icon;
			public Tab SetIcon (int resId) { Icon = resId; return this; }
		}
	}
}

namespace Android.Gms.Maps.Model
{
	public class LatLng : Java.Lang.Object
	{
		readonly double latitude, longitude;
		public LatLng (double latitude, double longitude) { this.latitude = latitude; this.longitude = longitude; }
		/// <summary>
		/// Android's LatLng prints as lat/lng: (lat,lng); this form differs.
		/// </summary>
		public override string ToString () => "(" + latitude + ", " + longitude + ")";
	}

	public class MarkerOptions : Java.Lang.Object
	{
		internal LatLng Position;
		internal string Title, Snippet;
		public MarkerOptions SetPosition (LatLng position) { Position = position; return this; }
		public MarkerOptions SetTitle (string title) { Title = title; return this; }
		public MarkerOptions SetSnippet (string snippet) { Snippet = snippet; return this; }
	}

	public class Marker : Java.Lang.Object
	{
		internal readonly LatLng Position;
		internal readonly string Title, Snippet;
		internal Marker (MarkerOptions options) { Position = options.Position; Title = options.Title; Snippet = options.Snippet; }
	}
}

namespace Android.Gms.Maps
{
	using View = Android.Views.View;
	using Android.Gms.Maps.Model;
	using Android.Support.V4.App;

	public interface IOnMapReadyCallback
	{
		void OnMapReady (GoogleMap googleMap);
	}

	public class UiSettings : Java.Lang.Object
	{
		public bool ZoomControlsEnabled { get; set; }
		public bool CompassEnabled { get; set; }
	}

	public class CameraUpdate : Java.Lang.Object
	{
		internal LatLng Target;
		internal float Zoom;
	}

	public static class CameraUpdateFactory
	{
		public static CameraUpdate NewLatLngZoom (LatLng latLng, float zoom) => new CameraUpdate { Target = latLng, Zoom = zoom };
	}

	/// <summary>Records what the app puts on the map; it draws nothing.</summary>
	public class GoogleMap : Java.Lang.Object
	{
		public const int MapTypeNormal = 1;
		internal readonly List<Marker> Markers = new List<Marker> ();
		public int MapType { get; set; }
		public UiSettings UiSettings { get; } = new UiSettings ();
		internal CameraUpdate Camera { get; private set; }

		public Marker AddMarker (MarkerOptions options)
		{
			var marker = new Marker (options);
			Markers.Add (marker);
			return marker;
		}

		public void MoveCamera (CameraUpdate update) { Camera = update; }
	}

	public class SupportMapFragment : Fragment
	{
		readonly GoogleMap map = new GoogleMap ();

		public static SupportMapFragment NewInstance () => new SupportMapFragment ();

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => new MapView (Activity, map);

		/// <summary>Calls back with the map on the UI thread's queue once the fragment is attached.</summary>
		public void GetMapAsync (IOnMapReadyCallback callback) =>
			StandIn.Device.Instance.Looper.Post (() => {
				if (View != null)
					callback.OnMapReady (map);
				else
					GetMapAsync (callback);
			});

		sealed class MapView : View
		{
			readonly GoogleMap map;
			public MapView (Context context, GoogleMap map) : base (context) { this.map = map; }

			internal override void Describe (StringBuilder sb, string indent)
			{
				sb.AppendLine (indent + "map: type " + map.MapType + (map.Camera != null ? ", camera " + map.Camera.Target + " zoom " + map.Camera.Zoom : ", no camera"));
				foreach (var same in map.Markers.GroupBy (m => m.Position + " \"" + m.Title + "\" \"" + m.Snippet + "\""))
					sb.AppendLine (indent + "  marker " + same.Key + (same.Count () > 1 ? " (" + same.Count () + " placed here)" : ""));
			}
		}
	}
}
