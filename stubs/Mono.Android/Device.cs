// Stand-in for the Android platform: the device that runs the app (UI thread, activity stack,
// resources, preferences store) and the API that stubs/Device and the tests drive it with.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace StandIn
{
	/// <summary>The main looper: queues work for the UI thread and counts outstanding web calls.</summary>
	sealed class Looper : SynchronizationContext
	{
		readonly BlockingCollection<Action> queue = new BlockingCollection<Action> ();
		Thread thread = Thread.CurrentThread;
		int outstanding;

		internal bool OnThread => Thread.CurrentThread == thread;
		public override void Post (SendOrPostCallback d, object state) => queue.Add (() => d (state));
		internal void Post (Action action) => queue.Add (action);
		public override void Send (SendOrPostCallback d, object state)
		{
			if (OnThread) { d (state); return; }
			using (var done = new ManualResetEventSlim ()) {
				queue.Add (() => { try { d (state); } finally { done.Set (); } });
				done.Wait ();
			}
		}
		public override void OperationStarted () => Interlocked.Increment (ref outstanding);
		/// <summary>Counts a web call done, and wakes the UI thread to see that.</summary>
		public override void OperationCompleted ()
		{
			Interlocked.Decrement (ref outstanding);
			queue.Add (() => { });
		}
		public override SynchronizationContext CreateCopy () => this;

		/// <summary>
		/// Runs queued work on the calling thread, the UI thread meanwhile, until nothing is queued and
		/// no web call is outstanding. The thread gets back its own context afterwards.
		/// </summary>
		public void RunUntilIdle (TimeSpan limit)
		{
			var previous = Current;
			thread = Thread.CurrentThread;
			SetSynchronizationContext (this);
			try {
				Run (DateTime.UtcNow + limit);
			} finally {
				SetSynchronizationContext (previous);
			}
		}

		void Run (DateTime end)
		{
			while (true) {
				Action next;
				if (!queue.TryTake (out next)) {
					// A call posts its completion before it counts itself done, so with none
					// outstanding every completion is already queued.
					if (Volatile.Read (ref outstanding) == 0) {
						if (queue.Count == 0)
							return;
						continue;
					}
					var left = end - DateTime.UtcNow;
					if (left <= TimeSpan.Zero || !queue.TryTake (out next, left))
						throw new TimeoutException ("the app is still waiting for a web call");
				}
				try {
					next ();
				} catch (Exception e) {
					throw new AppCrashedException (e);
				}
			}
		}
	}

	/// <summary>An exception out of the app's code: the app has crashed.</summary>
	public sealed class AppCrashedException : Exception
	{
		public AppCrashedException (Exception inner) : base ("the app crashed: " + inner.Message, inner) { }
	}

	/// <summary>The app's resources: ids from its Resource class, files from the Resources folder beside it.</summary>
	sealed class ResourceTable
	{
		static readonly Dictionary<string, string> folders = new Dictionary<string, string> {
			{ "Animation", "anim" }, { "Array", "array" }, { "Drawable", "drawable" }, { "Id", "id" },
			{ "Layout", "layout" }, { "Menu", "menu" }, { "String", "string" }, { "Style", "style" }, { "Xml", "xml" } };
		readonly Dictionary<int, string> names = new Dictionary<int, string> ();
		readonly Dictionary<string, int> ids = new Dictionary<string, int> ();
		readonly Dictionary<string, string> strings = new Dictionary<string, string> ();
		readonly Dictionary<string, string[]> arrays = new Dictionary<string, string[]> ();
		readonly string dir;

		public ResourceTable (Assembly app, Type resourceClass = null)
		{
			if (resourceClass == null) {
				var designer = app.GetCustomAttributes<Android.Runtime.ResourceDesignerAttribute> ().First ();
				resourceClass = app.GetType (designer.FullName, true);
			}
			foreach (var nested in resourceClass.GetNestedTypes ()) {
				string folder;
				if (!folders.TryGetValue (nested.Name, out folder))
					continue;
				foreach (var field in nested.GetFields (BindingFlags.Public | BindingFlags.Static).Where (f => f.IsLiteral && f.FieldType == typeof (int))) {
					int id = (int)field.GetRawConstantValue ();
					names [id] = folder + "/" + field.Name;
					ids [folder + "/" + field.Name] = id;
				}
			}
			dir = Path.Combine (Path.GetDirectoryName (new Uri (app.CodeBase).LocalPath), "Resources");
			foreach (var file in Directory.GetFiles (Path.Combine (dir, "values"), "*.xml"))
				foreach (var e in XDocument.Load (file).Root.Elements ()) {
					if (e.Name == "string")
						strings [(string)e.Attribute ("name")] = Unescape (e.Value);
					else if (e.Name == "string-array")
						arrays [(string)e.Attribute ("name")] = e.Elements ("item").Select (i => Unescape (i.Value)).ToArray ();
				}
		}

		static string Unescape (string s) => s.Replace ("\\'", "'").Replace ("\\\"", "\"").Replace ("\\n", "\n");

		/// <summary>"type/name" of an id, e.g. "id/btnSignIn"; null for an id the app does not have.</summary>
		public string Name (int id) => names.TryGetValue (id, out var n) ? n : null;
		public string ShortName (int id) => Name (id)?.Split ('/') [1];
		public int Id (string type, string name) => ids.TryGetValue (type + "/" + name, out var id) ? id : throw new KeyNotFoundException (type + "/" + name);
		public XElement Xml (int id) => XDocument.Load (Path.Combine (dir, Name (id) + ".xml")).Root;
		public string GetString (int id) => strings [ShortName (id)];
		public string[] GetStringArray (int id) => arrays [ShortName (id)];

		/// <summary>An attribute value: a literal, or a reference such as @string/x or @+id/x.</summary>
		public string Text (string value) => value != null && value.StartsWith ("@string/") ? strings [value.Substring (8)] : value;
		public int Ref (string value)
		{
			if (value == null) return 0;
			var parts = value.TrimStart ('@', '+').Split ('/');
			return Id (parts [0], parts [1]);
		}
	}

	/// <summary>The device: the thread that calls its actions runs the app's UI meanwhile.</summary>
	public sealed class Device
	{
		internal static Device Instance { get; private set; }
		internal readonly Looper Looper = new Looper ();
		internal ResourceTable Resources { get; private set; }
		public readonly List<Activity> Activities = new List<Activity> ();
		public Activity CurrentActivity => Activities.LastOrDefault ();
		/// <summary>Every toast shown, in order.</summary>
		public readonly List<string> Toasts = new List<string> ();
		int toastsShown;
		readonly TimeSpan Limit = TimeSpan.FromSeconds (30);
		internal readonly SharedPreferences Preferences;
		internal readonly Application Application = new Application ();

		public Device (string dataFolder)
		{
			Directory.CreateDirectory (dataFolder);
			Preferences = new SharedPreferences (Path.Combine (dataFolder, "shared_prefs.xml"));
			Instance = this;
		}

		public void Launch (Assembly app, Type resourceClass = null)
		{
			Resources = new ResourceTable (app, resourceClass);
			var main = app.GetTypes ().First (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
			Act (() => Start (new Intent (Application, main)));
		}

		void Act (Action action)
		{
			Looper.Post (action);
			Looper.RunUntilIdle (Limit);
		}

		internal void Start (Intent intent)
		{
			var below = CurrentActivity;
			below?.Pause ();
			var activity = (Activity)Activator.CreateInstance (intent.Component);
			activity.Intent = intent;
			Activities.Add (activity);
			activity.Create ();
			activity.Resume ();
			if (below != null) {
				below.Stop ();
				if (below.NoHistory)
					Finish (below);
			}
		}

		internal void Finish (Activity activity)
		{
			if (!Activities.Contains (activity))
				return;
			bool top = activity == CurrentActivity;
			activity.Pause ();
			Activities.Remove (activity);
			if (top)
				CurrentActivity?.Resume ();
			activity.Stop ();
			activity.Destroy ();
		}

		internal View Find (string id)
		{
			var activity = CurrentActivity ?? throw new InvalidOperationException ("no activity is running");
			var view = activity.Root.Find (v => v.Id != 0 && Resources.ShortName (v.Id) == id);
			return view ?? throw new ArgumentException ("no view " + id + " on " + activity.GetType ().Name);
		}

		T Find<T> (string id) where T : View => Find (id) as T ?? throw new ArgumentException (id + " is not a " + typeof (T).Name);

		public void Type (string id, string text)
		{
			var field = Find<EditText> (id);
			Act (() => field.Text = text);
		}

		/// <summary>Taps a view; on a preference screen the id is the preference key.</summary>
		public void Tap (string id)
		{
			var preference = (Android.Preferences.PreferenceView)CurrentActivity?.Root.Find (v => (v as Android.Preferences.PreferenceView)?.Key == id);
			var view = preference == null ? Find (id) : null;
			Act (() => { if (preference != null) preference.Toggle (); else view.PerformClick (); });
		}

		public void Select (string id, int n)
		{
			var spinner = Find<Spinner> (id);
			if (spinner.Adapter == null || n < 0 || n >= spinner.Adapter.Items.Length)
				throw new ArgumentException ("no item " + n + " in " + id);
			Act (() => spinner.SetSelection (n));
		}

		public void Tab (int n)
		{
			var pager = (Android.Support.V4.View.ViewPager)CurrentActivity?.Root.Find (v => v is Android.Support.V4.View.ViewPager) ?? throw new InvalidOperationException ("this screen has no tabs");
			if (n < 0 || n >= pager.Adapter.Count)
				throw new ArgumentException ("no tab " + n);
			Act (() => pager.CurrentItem = n);
		}

		public void Menu (string id)
		{
			var activity = CurrentActivity;
			var item = activity?.Menu?.Items.FirstOrDefault (i => Resources.ShortName (i.ItemId) == id) ?? throw new ArgumentException ("no menu item " + id);
			Act (() => activity.OnOptionsItemSelected (item));
		}

		T TopDialog<T> () where T : Dialog => (T)CurrentActivity?.Dialogs.LastOrDefault (d => d is T) ?? throw new InvalidOperationException ("no " + typeof (T).Name + " is open");

		public void Date (int year, int month, int day)
		{
			var picker = TopDialog<DatePickerDialog> ();
			Act (() => picker.Set (year, month - 1, day));
		}

		public void Ok ()
		{
			var alert = TopDialog<AlertDialog> ();
			Act (() => alert.PressPositive ());
		}

		public void Back () => Act (() => {
			var activity = CurrentActivity;
			if (activity != null && activity.Dialogs.Count > 0)
				activity.Dialogs.Last ().Cancel ();
			else if (activity != null)
				activity.Finish ();
		});

		/// <summary>Runs the queue until idle, then shows the current screen as text.</summary>
		public string Screen ()
		{
			Looper.RunUntilIdle (Limit);
			var sb = new StringBuilder ();
			var activity = CurrentActivity;
			if (activity == null)
				sb.AppendLine ("(the app has ended)");
			else {
				sb.AppendLine ("== " + activity.GetType ().Name + (activity.Label != null ? " \"" + activity.Label + "\"" : ""));
				activity.Root.Describe (sb, "  ");
				if (activity.Menu != null)
					sb.AppendLine ("  menu: " + string.Join (" | ", activity.Menu.Items.Select (i => Resources.ShortName (i.ItemId) + " \"" + i.Title + "\"")));
				foreach (var dialog in activity.Dialogs)
					sb.AppendLine ("  [dialog] " + dialog.Describe ());
			}
			for (; toastsShown < Toasts.Count; toastsShown++)
				sb.AppendLine ("  [toast] " + Toasts [toastsShown]);
			return sb.ToString ();
		}
	}

	/// <summary>The device's one SharedPreferences store, written to a file on Commit.</summary>
	sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
	{
		readonly string file;
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public SharedPreferences (string file)
		{
			this.file = file;
			if (File.Exists (file))
				foreach (var e in XDocument.Load (file).Root.Elements ())
					values [(string)e.Attribute ("name")] = e.Name == "boolean" ? (object)(bool)e.Attribute ("value") : e.Value;
		}

		public bool GetBoolean (string key, bool defValue) => values.TryGetValue (key, out var v) && v is bool b ? b : defValue;
		public string GetString (string key, string defValue) => values.TryGetValue (key, out var v) && v is string s ? s : defValue;
		/// <summary>
		/// Edit returns the store itself, so each Put is visible to readers at once and Commit only
		/// writes the file. An Android editor keeps its changes apart until Commit or Apply.
		/// </summary>
		public ISharedPreferencesEditor Edit () => this;
		public ISharedPreferencesEditor PutBoolean (string key, bool value) { lock (values) values [key] = value; return this; }
		public ISharedPreferencesEditor PutString (string key, string value) { lock (values) values [key] = value; return this; }
		public bool Commit ()
		{
			lock (values)
				new XDocument (new XElement ("map", values.Select (p => p.Value is bool b
					? new XElement ("boolean", new XAttribute ("name", p.Key), new XAttribute ("value", b))
					: new XElement ("string", new XAttribute ("name", p.Key), p.Value)))).Save (file);
			return true;
		}
	}
}
