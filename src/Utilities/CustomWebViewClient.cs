using Android.App;
using Android.Webkit;

namespace AndroidElectricity
{
	/// <summary>
	/// The trend page's web view client. It takes the caller's three flags and activity, and changes
	/// nothing in how the page loads.
	/// </summary>
	public class CustomWebViewClient : WebViewClient
	{
		public CustomWebViewClient (bool option1, bool option2, bool option3, Activity activity)
		{
		}
	}
}
