// Stand-in for the Android platform: activities, contexts, intents, dialogs, preferences and the
// Java base types, as far as the app calls them, run on StandIn.Device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using StandIn;

namespace Java.Lang
{
	public class Object : IDisposable
	{
		public Class Class => new Class (GetType ());
		public void Dispose () => Dispose (true);
		protected virtual void Dispose (bool disposing) { }
	}

	public sealed class Class
	{
		readonly Type type;
		internal Class (Type type) { this.type = type; }
		public string SimpleName => type.Name;
	}

	public interface ICharSequence { }

	public sealed class String : Object, ICharSequence
	{
		readonly string value;
		public String (string value) { this.value = value; }
		public override string ToString () => value;
	}
}

namespace Android.Runtime
{
	public static class CharSequence
	{
		public static Java.Lang.ICharSequence[] ArrayFromStringArray (string[] values) => values.Select (v => (Java.Lang.ICharSequence)new Java.Lang.String (v)).ToArray ();
	}

	/// <summary>Names the app's generated Resource class.</summary>
	[AttributeUsage (AttributeTargets.Assembly)]
	public sealed class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute (string fullName) { FullName = fullName; }
		public string FullName { get; }
		public bool IsApplication { get; set; }
	}
}

namespace Android
{
	/// <summary>The framework's own resource ids that the app uses.</summary>
	public partial class Resource
	{
		public static class Animation
		{
			public const int SlideInLeft = 0x010a0002;
			public const int SlideOutRight = 0x010a0003;
		}

		public static class Id
		{
			public const int Content = 0x01020002;
		}
	}
}

namespace Android.OS
{
	public class Bundle : Java.Lang.Object { }
}

namespace Android.Content.PM
{
	public enum ScreenOrientation { Portrait = 1 }
}

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		public string GetString (int id) => Device.Instance.Resources.GetString (id);
	}
}

namespace Android.Net
{
	/// <summary>The device is always on a connected network.</summary>
	public class ConnectivityManager : Java.Lang.Object
	{
		public NetworkInfo ActiveNetworkInfo => new NetworkInfo ();
	}

	public class NetworkInfo : Java.Lang.Object
	{
		public bool IsConnected => true;
	}
}

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
		public const string ConnectivityService = "connectivity";
		internal static Device Device => Device.Instance;
		public Context ApplicationContext => Device.Application;
		public Res.Resources Resources => new Res.Resources ();
		public string GetString (int resId) => Device.Resources.GetString (resId);
		/// <summary>
		/// Any name other than ConnectivityService gives null in this stub, unlike Android, which
		/// returns a system service for each service name it defines.
		/// </summary>
		public Java.Lang.Object GetSystemService (string name) => name == ConnectivityService ? new Android.Net.ConnectivityManager () : null;
		public void StartActivity (Intent intent) => Device.Looper.Post (() => Device.Start (intent));
		public void StartActivity (Type type) => StartActivity (new Intent (this, type));
	}

	[Flags]
	public enum ActivityFlags { FromBackground = 4 }

	public class Intent : Java.Lang.Object
	{
		readonly Dictionary<string, object> extras = new Dictionary<string, object> ();
		internal readonly Type Component;
		internal ActivityFlags Flags;

		public Intent (Context packageContext, Type type) { Component = type; }
		public Intent PutExtra (string name, string value) { extras [name] = value; return this; }
		public Intent PutExtra (string name, int value) { extras [name] = value; return this; }
		public Intent PutExtra (string name, bool value) { extras [name] = value; return this; }
		public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }
		public string GetStringExtra (string name) => extras.TryGetValue (name, out var v) ? v as string : null;
		public int GetIntExtra (string name, int defaultValue) => extras.TryGetValue (name, out var v) && v is int i ? i : defaultValue;
		public bool GetBooleanExtra (string name, bool defaultValue) => extras.TryGetValue (name, out var v) && v is bool b ? b : defaultValue;
	}

	public interface ISharedPreferences
	{
		bool GetBoolean (string key, bool defValue);
		string GetString (string key, string defValue);
		ISharedPreferencesEditor Edit ();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor PutString (string key, string value);
		bool Commit ();
	}

	public class DialogClickEventArgs : EventArgs
	{
		internal DialogClickEventArgs () { }
	}
}

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public string Theme { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
	}

	public class Application : Context
	{
		public static Context Context => Device.Instance.Application;
	}

	public class Activity : Context
	{
		internal readonly ViewGroup Root;
		internal readonly List<Dialog> Dialogs = new List<Dialog> ();
		internal Menu Menu;
		internal readonly string Label;
		internal readonly bool NoHistory;
		bool resumed, stopped;

		public Activity ()
		{
			Root = new FrameLayout (this) { Id = Android.Resource.Id.Content };
			var attribute = GetType ().GetCustomAttribute<ActivityAttribute> ();
			Label = attribute?.Label;
			NoHistory = attribute?.NoHistory ?? false;
		}

		public Intent Intent { get; set; }
		public LayoutInflater LayoutInflater => new LayoutInflater (this);
		public MenuInflater MenuInflater => new MenuInflater ();
		public FragmentManager FragmentManager => new FragmentManager (this);

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		public virtual bool OnCreateOptionsMenu (IMenu menu) => false;
		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;

		public void SetContentView (int layoutResID)
		{
			Root.RemoveAllViews ();
			LayoutInflater.Inflate (layoutResID, Root, true);
		}

		public View FindViewById (int id) => Root.FindViewById (id);
		public T FindViewById<T> (int id) where T : View => (T)Root.FindViewById (id);
		public void Finish () => Device.Looper.Post (() => Device.Finish (this));
		/// <summary>
		/// Both animation ids are ignored in this stub, so no transition plays; Android plays them
		/// when the activity switch happens.
		/// </summary>
		public void OverridePendingTransition (int enterAnim, int exitAnim) { }

		public void RunOnUiThread (Action action)
		{
			if (Device.Looper.OnThread)
				action ();
			else
				Device.Looper.Post (action);
		}

		internal void Create ()
		{
			// Saved state is always null in this stub, which never re-creates an activity; Android
			// passes the saved Bundle when it re-creates one.
			OnCreate (null);
			var menu = new Menu ();
			if (OnCreateOptionsMenu (menu))
				Menu = menu;
		}

		internal void Resume () { if (!resumed) { resumed = true; stopped = false; OnResume (); } }
		internal void Pause () { if (resumed) { resumed = false; OnPause (); } }
		internal void Stop () { if (!stopped) { stopped = true; OnStop (); } }
		internal void Destroy () { Dialogs.Clear (); OnDestroy (); }
	}

	public class Dialog : Java.Lang.Object
	{
		internal readonly Activity Owner;
		internal bool Cancelable = true;

		/// <summary>
		/// A context that is not an activity falls back to the current activity in this stub, while
		/// Android fails to show a dialog built on an application context, since that context has
		/// no window token.
		/// </summary>
		public Dialog (Context context) { Owner = context as Activity ?? Device.Instance.CurrentActivity; }
		public bool IsShowing => Owner.Dialogs.Contains (this);
		public void Show () { if (!IsShowing) Owner.Dialogs.Add (this); }
		public void Dismiss () => Owner.Dialogs.Remove (this);
		public void Hide () => Owner.Dialogs.Remove (this);
		internal void Cancel () { if (Cancelable) Dismiss (); }
		internal virtual string Describe () => GetType ().Name;
	}

	public class ProgressDialog : Dialog
	{
		string message;

		public ProgressDialog (Context context) : base (context) { }
		public void SetMessage (string message) { this.message = message; }

		public static ProgressDialog Show (Context context, string title, string message, bool indeterminate)
		{
			// The title is dropped and the indeterminate flag is ignored in this stub; Android
			// shows the title and uses the flag to set the progress style.
			var dialog = new ProgressDialog (context) { message = message, Cancelable = false };
			dialog.Show ();
			return dialog;
		}

		internal override string Describe () => "progress \"" + message + "\"";
	}

	public class AlertDialog : Dialog
	{
		internal string Title, PositiveText;
		internal EventHandler<DialogClickEventArgs> Positive;

		protected AlertDialog (Context context) : base (context) { }

		internal void PressPositive ()
		{
			Dismiss ();
			Positive?.Invoke (this, new DialogClickEventArgs ());
		}

		internal override string Describe () => "alert \"" + Title + "\"" + (PositiveText != null ? " [" + PositiveText + "]" : "");

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog dialog;

			public Builder (Context context) { dialog = new AlertDialog (context); }
			public Builder SetTitle (string title) { dialog.Title = title; return this; }
			public Builder SetTitle (int titleId) => SetTitle (Device.Instance.Resources.GetString (titleId));
			public Builder SetCancelable (bool cancelable) { dialog.Cancelable = cancelable; return this; }
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { dialog.PositiveText = text; dialog.Positive = handler; return this; }
			public Builder SetPositiveButton (int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton (Device.Instance.Resources.GetString (textId), handler);
			public AlertDialog Create () => dialog;
		}
	}

	public class DatePickerDialog : AlertDialog
	{
		readonly IOnDateSetListener listener;
		readonly int year, month, day;

		public DatePickerDialog (Context context, IOnDateSetListener listener, int year, int monthOfYear, int dayOfMonth) : base (context)
		{
			this.listener = listener;
			this.year = year;
			month = monthOfYear;
			day = dayOfMonth;
		}

		internal void Set (int year, int monthOfYear, int dayOfMonth)
		{
			Dismiss ();
			listener.OnDateSet (new DatePicker (Owner), year, monthOfYear, dayOfMonth);
		}

		internal override string Describe () => string.Format ("date picker {0:0000}-{1:00}-{2:00}", year, month + 1, day);

		public interface IOnDateSetListener
		{
			void OnDateSet (DatePicker view, int year, int monthOfYear, int dayOfMonth);
		}
	}

	public class Fragment : Java.Lang.Object
	{
		public Activity Activity { get; internal set; }
		public virtual void OnCreate (Bundle savedInstanceState) { }
		internal virtual View CreateView () => null;
	}

	public class FragmentManager : Java.Lang.Object
	{
		readonly Activity activity;
		internal FragmentManager (Activity activity) { this.activity = activity; }
		public FragmentTransaction BeginTransaction () => new FragmentTransaction (activity);
	}

	public class FragmentTransaction : Java.Lang.Object
	{
		readonly Activity activity;
		readonly List<Action> steps = new List<Action> ();

		internal FragmentTransaction (Activity activity) { this.activity = activity; }

		public FragmentTransaction Replace (int containerViewId, Fragment fragment)
		{
			steps.Add (() => {
				var container = (ViewGroup)activity.FindViewById (containerViewId);
				container.RemoveAllViews ();
				fragment.Activity = activity;
				fragment.OnCreate (null);
				var view = fragment.CreateView ();
				if (view != null)
					container.AddView (view);
			});
			return this;
		}

		public int Commit ()
		{
			// This stub always returns 0; Android returns the back stack entry id, or a negative
			// number when the transaction was not added to the back stack.
			Device.Instance.Looper.Post (() => steps.ForEach (s => s ()));
			return 0;
		}
	}
}

namespace Android.Preferences
{
	public static class PreferenceManager
	{
		public static ISharedPreferences GetDefaultSharedPreferences (Context context) => Device.Instance.Preferences;
	}

	public class PreferenceActivity : Android.App.Activity { }

	public class PreferenceFragment : Android.App.Fragment
	{
		ViewGroup list;

		public void AddPreferencesFromResource (int preferencesResId)
		{
			list = list ?? new FrameLayout (Activity);
			XNamespace android = LayoutInflater.Android;
			// Only elements with an android:key become rows, so a category without a key shows
			// nothing in this stub, unlike Android. A default value also counts only as the
			// boolean true, while Android accepts string defaults too.
			foreach (var e in Device.Instance.Resources.Xml (preferencesResId).DescendantsAndSelf ().Where (e => e.Attribute (android + "key") != null))
				list.AddView (new PreferenceView (Activity, e.Name.LocalName, (string)e.Attribute (android + "key"),
					Device.Instance.Resources.Text ((string)e.Attribute (android + "title")), (string)e.Attribute (android + "defaultValue") == "true"));
		}

		internal override View CreateView () => list;
	}

	/// <summary>One preference on a preference screen, showing its stored value.</summary>
	public sealed class PreferenceView : View
	{
		internal readonly string Key, Kind, Title;
		readonly bool defaultValue;

		internal PreferenceView (Context context, string kind, string key, string title, bool defaultValue) : base (context)
		{
			Kind = kind;
			Key = key;
			Title = title;
			this.defaultValue = defaultValue;
		}

		bool Value => Device.Instance.Preferences.GetBoolean (Key, defaultValue);

		internal void Toggle ()
		{
			// Other kinds, such as list or text preferences, ignore the tap in this stub; Android
			// opens their selection or edit dialog.
			if (Kind == "CheckBoxPreference" || Kind == "SwitchPreference")
				Device.Instance.Preferences.Edit ().PutBoolean (Key, !Value).Commit ();
		}

		internal override void Describe (System.Text.StringBuilder sb, string indent) =>
			sb.AppendLine (indent + Key + " [" + Kind + "] \"" + Title + "\" " + (Value ? "[x]" : "[ ]"));
	}
}
