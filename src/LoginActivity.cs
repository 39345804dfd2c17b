/*
 * Signs a user in by checking an account number and password against a remote account service in
 * three chained asynchronous calls: whether the account exists, then its service provider id, then
 * the credentials. Each call gets a new CRMAcountService with network credentials from the
 * settings, and a one-shot 4000 ms timer passed as the call's user state. Each completion handler
 * runs on the UI thread and stops that timer before going on. The fields service, Dialog and
 * serviceProviderId carry state from one step to the next. On success it opens DisplayDataActivity
 * and finishes, and shared preferences keep the remember-me choice and the account number.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Content;
using Android.Support.Design.Widget;
using System.Net;
using Android.Content.PM;
using System.Runtime.Serialization.Json;
using AndroidElectricity.services.electricity.com.om;
using Android.Preferences;
using Android.Webkit;
using System.Web;
using System.Timers;

namespace AndroidElectricity
{
	[Activity (Label = "Oman Electricity", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
	public class LoginActivity : Activity
	{
		static string selectedLanguage, accountNumber, accountPassword;

		TextView acctNumText, passNumText ;
		ProgressDialog Dialog;
		Button SignInButton, btnEPREnquiry, btnOnlineStatement, btnSetting;
		CheckBox rememberMeCheckBox;
        CheckBox languageCheckBox;
        /// <summary>
        /// Filled from the getServiceProviderID result in the second step, then sent to
        /// DisplayDataActivity as the "ServiceType" extra.
        /// </summary>
        int serviceProviderId;

		/// <summary>
		/// Holds the client for the current step only: each step assigns a new instance, and the
		/// timer handler and the error paths abort whatever instance this field holds when they
		/// run.
		/// </summary>
		CRMAcountService service;
        /// <summary>
        /// signIn assigns a new 4000 ms timer to this field before it starts a request, so this
        /// initial 2170 ms timer is not the one the sign-in chain waits on.
        /// </summary>
        System.Timers.Timer aTimer = new System.Timers.Timer(2170);

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Login);
            acctNumText = FindViewById<TextView>(Resource.Id.acctNumText);
            passNumText = FindViewById<TextView>(Resource.Id.passNumText);
            rememberMeCheckBox = FindViewById<CheckBox>(Resource.Id.rememberMeCheckBox);
            SignInButton = FindViewById<Button>(Resource.Id.btnSignIn);
            // Only the sign-in button starts network work; the other three buttons just open other
            // screens.
            SignInButton.Click += mBtnSignIn_Click;
            FindViewById<Button>(Resource.Id.btnSignUp).Click += btnSignUp_Click;
            FindViewById<Button>(Resource.Id.btnForgotPassword).Click += btnForgotPassword_Click;
            FindViewById<Button>(Resource.Id.btnAccHelp).Click += btnAccHelp_Click;

            // onCompletedLogin saves the account number for "remember me", or empties it; the
            // password is never kept, so its field comes back empty.
            ISharedPreferences preferences = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this.ApplicationContext);
            acctNumText.Text = preferences.GetString(@"AcctNumText", "");
            passNumText.Text = preferences.GetString(@"PasswordkNumText", "");
        }

        /// <summary>
        /// Raised by a timer that was not stopped within 4000 ms of its request starting. It aborts
        /// the request held by the service field and then throws.
        /// </summary>
        private void ATimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            service.Abort();
            throw new WebException(@"No Response from the Server");


        }

        /// <summary>
        /// Records this activity's class name under "LastActivity" each time the screen stops being
        /// visible.
        /// </summary>
        protected override void OnStop()
        {
            /* Called when the activity is no longer visible.  */
            base.OnStop();

            ISharedPreferences preferences = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this.ApplicationContext);
            ISharedPreferencesEditor editor = preferences.Edit();
            editor.PutString("LastActivity", this.Class.SimpleName);
            editor.Commit();
        }
        /// <summary>
        /// Shows a long toast with the text of the item at the selected position of the spinner
        /// that raised the event.
        /// </summary>
        private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;


            string toast = string.Format(@"Selected {0}", spinner.GetItemAtPosition(e.Position));
            Toast.MakeText(this, toast, ToastLength.Long).Show();

        }
        /// <summary>
        /// First step of the chain: it shows a progress dialog that stays up until a later step or
        /// error path dismisses it, then asks whether the typed account number exists.
        /// </summary>
        private void signIn()

        {
            Dialog = ProgressDialog.Show(this, "", @" Checking Account Number    ...  ", true);

			service = new CRMAcountService ();
			{
				service.Credentials = new NetworkCredential (Properties.Settings.Default.ServiceUserName, Properties.Settings.Default.ServicePassword, Properties.Settings.Default.ServiceDomain);

				aTimer = new System.Timers.Timer(4000);
				// With AutoReset false the timer fires at most once, 4000 ms after being enabled,
				// unless a completion handler disables it first.
				aTimer.AutoReset = false;
				aTimer.Elapsed += ATimer_Elapsed; 
				aTimer.Enabled = true;

				// The handler is attached before the call starts, so the result cannot arrive
				// before anything is listening for it.
				service.checkUserExistsCompleted += service_checkUserExistsCompleted;
				// Passing the timer as user state lets the completion handler get this same timer
				// back from e.UserState and stop it.
				service.checkUserExistsAsync (acctNumText.Text, aTimer);
			}
        }

        /// <summary>
        /// Saves the checkbox state under "rememberMe" so OnResume can restore it, even if the user
        /// leaves without signing in.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            /* Called when the current activity is replaced and no longer visible to the user */

            ISharedPreferences preferences = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this.ApplicationContext);
            ISharedPreferencesEditor editor = preferences.Edit();

            if (rememberMeCheckBox.Checked)
            {
                editor.PutBoolean("rememberMe", true);

            }
            else
            {
                editor.PutBoolean("rememberMe", false);
            }
            editor.PutString("LastActivity", this.Class.SimpleName);
            editor.Commit();

        }

        protected override void OnResume()
        {
            base.OnResume();

            ISharedPreferences pref = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this.ApplicationContext);

            // Falls back to false when the key has never been written, so on first launch the box
            // starts unchecked.
            if (pref.GetBoolean("rememberMe", false))
            {
                rememberMeCheckBox.Checked = true;
            }
            else
            {
                rememberMeCheckBox.Checked = false;
            }

        }
        /// <summary>
        /// Handles the answer to the account-exists check. All of its work runs in RunOnUiThread
        /// because it touches the dialog, toasts and text fields.
        /// </summary>
        private void service_checkUserExistsCompleted(object sender, AndroidElectricity.services.electricity.com.om.checkUserExistsCompletedEventArgs e)
        {
            RunOnUiThread(() =>
            {

                // The timer must be stopped here. If it kept running, it would fire later and
                // abort whatever request the service field held at that moment.
                Timer timer = e.UserState as Timer;
                if (timer != null)
                {
                    timer.Enabled = false;
                    timer.Dispose();
                }


                // Either kind of error ends the chain the same way: abort, dismiss the dialog,
                // show the connection toast, and return so no later step starts.
                if (e.Error != null)
                {

                    if (e.Error is WebException)
                    {
                        service.Abort();
                        if (Dialog != null)
                        {
                            Dialog.Dismiss();
                        }


                        Toast.MakeText(this, @"There must be a problem with the connection, please try again", ToastLength.Long).Show();
                    }
                    else
                    {
                        service.Abort();
                        if (Dialog != null)
                        {
                            Dialog.Dismiss();
                        }

                        Toast.MakeText(this, @"There must be a problem with the connection, please try again", ToastLength.Long).Show();
                    }
                    return;
                }



                // If the account exists, the second step asks for its service provider id with a
                // new client and a new timer. Otherwise the chain stops with the
                // invalid-credentials message.
                if (e.checkUserExistsResult)
                {
                    service = new CRMAcountService();
                    {
                        service.Credentials = new NetworkCredential(Properties.Settings.Default.ServiceUserName, Properties.Settings.Default.ServicePassword, Properties.Settings.Default.ServiceDomain);
                        timer = new System.Timers.Timer(4000);
                        timer.AutoReset = false;
                        timer.Elapsed += ATimer_Elapsed;
                        timer.Enabled = true;


                        service.getServiceProviderIDAsync(acctNumText.Text, timer);

                        service.getServiceProviderIDCompleted += Service_getServiceProviderIDCompleted;
                    }

                }
                else
                {
                    Dialog.Dismiss();


                    Toast.MakeText(this, "Invalid Account Number or Password", ToastLength.Long).Show();
                }



            });

  
        }

		/// <summary>
		/// Second step: it keeps the provider id, then starts the credential check, sending the
		/// typed account number and password.
		/// </summary>
		private void Service_getServiceProviderIDCompleted (object sender, getServiceProviderIDCompletedEventArgs e)
		{
			RunOnUiThread (() => {


				Timer timer = e.UserState as Timer;
				if (timer != null) {
					timer.Enabled = false;
					timer.Dispose ();
				}


				if (e.Error != null) {

					if (e.Error is WebException) {
						service.Abort();
						if (Dialog != null) {
							Dialog.Dismiss ();
						}


						Toast.MakeText (this, @"There must be a problem with the connection, please try again", ToastLength.Long).Show ();
					} else {
						service.Abort();
						if (Dialog != null) {
							Dialog.Dismiss ();
						}

						Toast.MakeText (this, @"There must be a problem with the connection, please try again", ToastLength.Long).Show ();
					}
					return;
				}
                // Stored in a field because the intent is only built later, in onCompletedLogin.
                serviceProviderId = e.getServiceProviderIDResult;

				service = new CRMAcountService();
				{
					service.Credentials = new NetworkCredential(Properties.Settings.Default.ServiceUserName, Properties.Settings.Default.ServicePassword, Properties.Settings.Default.ServiceDomain);
					timer = new System.Timers.Timer(4000);
					timer.AutoReset = false;
					timer.Elapsed += ATimer_Elapsed;
					timer.Enabled = true;
					service.verifyCredentialsCompleted += Service_verifyCredentialsCompleted;
					service.verifyCredentialsAsync (acctNumText.Text, passNumText.Text, timer);
				}
			

			});
		}

		/// <summary>
		/// Last step: after the same timer and error handling as the earlier steps, it passes the
		/// verification result to onCompletedLogin.
		/// </summary>
		private void Service_verifyCredentialsCompleted (object sender, verifyCredentialsCompletedEventArgs e)
		{
			RunOnUiThread (() => {

                Timer timer = e.UserState as Timer;
                if (timer != null)
                {
                    timer.Enabled = false;
                    timer.Dispose();
                }


                if (e.Error != null)
                {

                    if (e.Error is WebException)
                    {
                        service.Abort();
                        if (Dialog != null)
                        {
                            Dialog.Dismiss();
                        }


                        Toast.MakeText(this, @"There must be a problem with the connection, please try again", ToastLength.Long).Show();
                    }
                    else
                    {
                        service.Abort();
                        if (Dialog != null)
                        {
                            Dialog.Dismiss();
                        }

                        Toast.MakeText(this, @"There must be a problem with the connection, please try again", ToastLength.Long).Show();
                    }
                    return;
                }

                onCompletedLogin(e.verifyCredentialsResult);

            });
		}
		/// <summary>
		/// Runs on the UI thread from the last step. With true it saves the remember-me data, opens
		/// the account data screen and closes this one. With false it dismisses the dialog and
		/// shows the invalid-credentials toast.
		/// </summary>
		void onCompletedLogin(bool verifyCredentialsResult)
		{
			if (verifyCredentialsResult) {

				ISharedPreferences preferences = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences (this.ApplicationContext);
				ISharedPreferencesEditor editor = preferences.Edit ();
				if (rememberMeCheckBox.Checked) {


					// When remember-me is checked, only the account number is stored. The password
					// key is written as an empty string in both branches.
					editor.PutString (@"AcctNumText", acctNumText.Text);
					editor.PutString (@"PasswordkNumText", "");

					editor.Commit ();
				} else if (!rememberMeCheckBox.Checked) {
					editor.PutString (@"AcctNumText", "");
					editor.PutString (@"PasswordkNumText", "");
					editor.Commit ();

				}

				var intent = new Intent (this, typeof(DisplayDataActivity));



				// DisplayDataActivity receives the account number, the provider id from the second
				// step and the remember-me flag. The password is not passed on.
				intent.PutExtra (@"AccountNumber", acctNumText.Text);
				intent.PutExtra (@"ServiceType", serviceProviderId);
				intent.PutExtra (@"rememberMe", rememberMeCheckBox.Checked);

				StartActivity (intent);

				if (Dialog != null) {
					Dialog.Dismiss ();
				}
				// Finishing removes the login screen from the back stack, so pressing back on the
				// data screen does not return here.
				Finish();
			} else {
				if (Dialog != null) {
					Dialog.Dismiss ();
				}


				Toast.MakeText (this, "Invalid Account Number or Password", ToastLength.Long).Show ();

            }
			

		}




        void btnSignUp_Click(Object sender, EventArgs e)
        {

            StartActivity(typeof(RegistrationActivity));
            // Called right after StartActivity so that the slide animation applies to this screen
            // change; the same pattern follows in the other two navigation handlers.
            OverridePendingTransition(global::Android.Resource.Animation.SlideInLeft, global::Android.Resource.Animation.SlideOutRight);

        }
        void btnForgotPassword_Click(Object sender, EventArgs e)
        {

            StartActivity(typeof(ForgotPasswordActivity));
            OverridePendingTransition(global::Android.Resource.Animation.SlideInLeft, global::Android.Resource.Animation.SlideOutRight);

        }

        void btnAccHelp_Click(object sender, EventArgs e)
        {
            StartActivity(typeof(AccountHelp));
            OverridePendingTransition(global::Android.Resource.Animation.SlideInLeft, global::Android.Resource.Animation.SlideOutRight);

        }

        /// <summary>
        /// Each click calls signIn, which starts a new chain with a new client, timer and progress
        /// dialog.
        /// </summary>
        void mBtnSignIn_Click(object sender, EventArgs e)
        {

            signIn();

        }

    }
}
