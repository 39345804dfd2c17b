/*
 * Static helpers: a connectivity check made through the application context, and an indeterminate
 * progress dialog with no title.
 */
using Android.App;
using Android.Content;
using Android.Net;

namespace AndroidElectricity.Utilities
{
	public static class Util
	{
		public static bool isNetworkAvailable ()
		{
			var connectivityManager = (ConnectivityManager)Application.Context.GetSystemService (Context.ConnectivityService);
			NetworkInfo activeNetwork = connectivityManager.ActiveNetworkInfo;
			// With no active network the value is null, which counts as offline.
			return activeNetwork != null && activeNetwork.IsConnected;
		}

		public static ProgressDialog showProgressDialog (string message, Context context)
		{
			return ProgressDialog.Show (context, "", message, true);
		}
	}
}
