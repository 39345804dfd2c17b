/*
 * Launcher activity that starts LoginActivity as soon as it is created; NoHistory keeps it off the
 * back stack.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;



namespace AndroidElectricity.Utilities
{
    [Activity(Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory = true)]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            StartActivity(typeof(LoginActivity));
        }
    }
}
