// Stand-in for the Android platform: views inflated from the app's layout XML, widgets, menus,
// toasts and the WebView, as far as the app calls them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.Content;
using StandIn;

namespace Android.Graphics
{
	public class Paint : Java.Lang.Object { }
}

namespace Android.Views
{
	public enum LayerType { Software = 1 }

	public class View : Java.Lang.Object
	{
		public View (Context context) { Context = context; }
		public Context Context { get; }
		/// <summary>
		/// Starts at 0, whereas Android's View.NO_ID is -1; FindViewById treats 0 as no id.
		/// </summary>
		public int Id { get; set; }
		public event EventHandler Click;

		internal virtual void PerformClick () => Click?.Invoke (this, EventArgs.Empty);
		public View FindViewById (int id) => id == 0 ? null : Find (v => v.Id == id);
		public T FindViewById<T> (int id) where T : View => (T)FindViewById (id);
		/// <summary>
		/// Ignores both arguments; Android sets the view's layer type.
		/// </summary>
		public void SetLayerType (LayerType layerType, Android.Graphics.Paint paint) { }
		internal virtual View Find (Predicate<View> match) => match (this) ? this : null;
		internal virtual string State => "";

		/// <summary>Writes a line for this view when it has an id of the app's.</summary>
		internal virtual void Describe (StringBuilder sb, string indent)
		{
			var name = Id != 0 ? Device.Instance.Resources.ShortName (Id) : null;
			if (name != null)
				sb.AppendLine (indent + name + " [" + GetType ().Name + "]" + State);
		}
	}

	public class ViewGroup : View
	{
		internal readonly List<View> Children = new List<View> ();

		public ViewGroup (Context context) : base (context) { }
		public void AddView (View child) => Children.Add (child);
		public void RemoveAllViews () => Children.Clear ();
		internal override View Find (Predicate<View> match) => match (this) ? this : Children.Select (c => c.Find (match)).FirstOrDefault (v => v != null);

		internal override void Describe (StringBuilder sb, string indent)
		{
			base.Describe (sb, indent);
			foreach (var child in Children.ToList ())
				child.Describe (sb, indent);
		}
	}

	public class LayoutInflater : Java.Lang.Object
	{
		internal static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";
		readonly Context context;

		internal LayoutInflater (Context context) { this.context = context; }

		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var view = Build (Device.Instance.Resources.Xml (resource));
			if (attachToRoot && root != null)
				root.AddView (view);
			return view;
		}

		View Build (XElement e)
		{
			var res = Device.Instance.Resources;
			View view;
			switch (e.Name.LocalName.Split ('.').Last ()) {
			case "TextView": view = new Widget.TextView (context); break;
			case "EditText": view = new Widget.EditText (context); break;
			case "Button": view = new Widget.Button (context); break;
			case "CheckBox": view = new Widget.CheckBox (context); break;
			case "Spinner": view = new Widget.Spinner (context); break;
			case "ImageView": view = new Widget.ImageView (context); break;
			case "WebView": view = new Webkit.WebView (context); break;
			case "ViewPager": view = new Support.V4.View.ViewPager (context); break;
			case "TabLayout": view = new Support.Design.Widget.TabLayout (context); break;
			// Any other element, including an unknown class name, becomes a FrameLayout here,
			// where Android's inflater fails with an InflateException.
			default: view = new Widget.FrameLayout (context); break;
			}
			view.Id = res.Ref ((string)e.Attribute (Android + "id"));
			if (view is Widget.TextView text)
				text.Text = res.Text ((string)e.Attribute (Android + "text"));
			if (view is Widget.ImageView image && e.Attribute (Android + "src") != null)
				image.SetImageResource (res.Ref ((string)e.Attribute (Android + "src")));
			if (view is ViewGroup group)
				foreach (var child in e.Elements ())
					group.AddView (Build (child));
			return view;
		}
	}

	public interface IMenu { }

	public interface IMenuItem
	{
		int ItemId { get; }
	}

	sealed class Menu : Java.Lang.Object, IMenu
	{
		internal readonly List<MenuItem> Items = new List<MenuItem> ();
	}

	sealed class MenuItem : Java.Lang.Object, IMenuItem
	{
		public int ItemId { get; internal set; }
		internal string Title;
	}

	public class MenuInflater : Java.Lang.Object
	{
		public void Inflate (int menuRes, IMenu menu)
		{
			var res = Device.Instance.Resources;
			foreach (var item in res.Xml (menuRes).Descendants ("item"))
				((Menu)menu).Items.Add (new MenuItem {
					ItemId = res.Ref ((string)item.Attribute (LayoutInflater.Android + "id")),
					Title = res.Text ((string)item.Attribute (LayoutInflater.Android + "title"))
				});
		}
	}
}

namespace Android.Widget
{
	using Android.Views;

	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
	}

	public class TextView : View
	{
		string text = "";

		public TextView (Context context) : base (context) { }
		public string Text { get => text; set => text = value ?? ""; }
		internal override string State => " \"" + text + "\"";
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context) { }
	}

	public class Button : TextView
	{
		public Button (Context context) : base (context) { }
	}

	public class CheckBox : Button
	{
		public CheckBox (Context context) : base (context) { }
		public bool Checked { get; set; }

		internal override void PerformClick ()
		{
			Checked = !Checked;
			base.PerformClick ();
		}

		internal override string State => base.State + (Checked ? " [x]" : " [ ]");
	}

	public class DatePicker : View
	{
		public DatePicker (Context context) : base (context) { }
	}

	public class ImageView : View
	{
		int image;

		public ImageView (Context context) : base (context) { }
		public void SetImageResource (int resId) { image = resId; }
		internal override string State => " image=" + (image != 0 ? Device.Instance.Resources.ShortName (image) : "none");
	}

	public class AdapterView : ViewGroup
	{
		public AdapterView (Context context) : base (context) { }

		public class ItemSelectedEventArgs : EventArgs
		{
			public ItemSelectedEventArgs (int position) { Position = position; }
			public int Position { get; }
		}
	}

	public class ArrayAdapter : Java.Lang.Object
	{
		internal readonly string[] Items;

		ArrayAdapter (string[] items) { Items = items; }
		public static ArrayAdapter CreateFromResource (Context context, int textArrayResId, int textViewResId) =>
			new ArrayAdapter (Device.Instance.Resources.GetStringArray (textArrayResId));
		/// <summary>
		/// Ignored; Android uses this layout for the drop-down rows.
		/// </summary>
		public void SetDropDownViewResource (int resource) { }
	}

	public class Spinner : AdapterView
	{
		ArrayAdapter adapter;
		int selected = -1;

		public Spinner (Context context) : base (context) { }
		public event EventHandler<ItemSelectedEventArgs> ItemSelected;

		/// <summary>Setting the adapter selects its first item, reported as Android does at first layout.</summary>
		public ArrayAdapter Adapter {
			get => adapter;
			set {
				adapter = value;
				Device.Instance.Looper.Post (() => SetSelection (0));
			}
		}

		public Java.Lang.Object GetItemAtPosition (int position) => new Java.Lang.String (adapter.Items [position]);

		public void SetSelection (int position)
		{
			if (position < 0 || position >= adapter.Items.Length)
				throw new ArgumentOutOfRangeException (nameof (position));
			selected = position;
			ItemSelected?.Invoke (this, new ItemSelectedEventArgs (position));
		}

		internal override string State => selected < 0 ? " (nothing selected)" :
			" \"" + adapter.Items [selected] + "\" (" + (selected + 1) + " of " + adapter.Items.Length + ")";
	}

	public enum ToastLength { Short = 0, Long = 1 }

	public class Toast : Java.Lang.Object
	{
		readonly string text;

		Toast (string text) { this.text = text; }
		/// <summary>
		/// The duration is ignored, and Show only adds the text to Device.Toasts under its lock
		/// instead of displaying it.
		/// </summary>
		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast (text);
		public static Toast MakeText (Context context, int resId, ToastLength duration) => new Toast (Device.Instance.Resources.GetString (resId));

		public void Show ()
		{
			lock (Device.Instance.Toasts)
				Device.Instance.Toasts.Add (text);
		}
	}
}

namespace Android.Webkit
{
	public class WebSettings : Java.Lang.Object
	{
		public enum PluginState { On }
		public bool JavaScriptEnabled { get; set; }
		public bool DomStorageEnabled { get; set; }
		/// <summary>
		/// Ignored in this stub.
		/// </summary>
		public void SetPluginState (PluginState state) { }
	}

	public class WebViewClient : Java.Lang.Object { }

	/// <summary>Keeps what was loaded and shows its text; it fetches nothing.</summary>
	public class WebView : Views.View
	{
		string data;

		public WebView (Context context) : base (context) { }
		public WebSettings Settings { get; } = new WebSettings ();
		/// <summary>
		/// The client is ignored, and LoadDataWithBaseURL only keeps the data string, where Android
		/// would render it.
		/// </summary>
		public void SetWebViewClient (WebViewClient client) { }
		public void LoadDataWithBaseURL (string baseUrl, string data, string mimeType, string encoding, string historyUrl) { this.data = data; }

		internal override string State => " web: \"" + Regex.Replace (Regex.Replace (data ?? "", "<script.*?</script>|<[^>]*>", " "), "\\s+", " ").Trim () + "\"";
	}
}
