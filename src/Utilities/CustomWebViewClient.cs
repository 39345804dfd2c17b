using Android.App;
using Android.Webkit;

namespace AndroidElectricity
{
	/// <summary>
	/// The trend page's web view client. The three flags are kept as the caller passes them; the
	/// client changes nothing in how the page loads.
	/// </summary>
	public class CustomWebViewClient : WebViewClient
	{
		readonly bool option1, option2, option3;
		readonly Activity activity;

		public CustomWebViewClient (bool option1, bool option2, bool option3, Activity activity)
		{
			this.option1 = option1;
			this.option2 = option2;
			this.option3 = option3;
			this.activity = activity;
		}
	}
}
