/*
 * Runs the second password-reset screen. It shows a new-password field, a confirmation field and a
 * submit button, and hands the click to _resetPassword on the UI thread.
 * Service_resetPasswordCompleted handles the asynchronous reply from the account service. It stops
 * the Timer passed as the call's user state, dismisses the progress dialog and reports the
 * outcome, and on success or failure leads back to LoginActivity. Static helpers check the
 * password's case mix and length.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidElectricity.services.electricity.com.om;
using System;
using System.Linq;
using System.Net;
using System.Timers;

namespace AndroidElectricity
{
    [Activity(Label ="Reset Password", ScreenOrientation = ScreenOrientation.Portrait)]
    public partial class secondForgotPasswordActivity : Activity
    {
        private CRMAcountService Service;
        private TextView tv_Password;
        private TextView tv_ConfPassword;
        private Button btn_ResetPassword;
        private ProgressDialog progress;
        /// <summary>
        /// The interval is in milliseconds, so 60000 means 60 seconds.
        /// </summary>
        private Timer _timeOutTimer = new Timer(60000);

        #region Activity
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_reset_password);
            tv_Password = FindViewById<TextView>(Resource.Id.tv_forgotPasswordText);
            tv_ConfPassword = FindViewById<TextView>(Resource.Id.tv_confPassword);
            btn_ResetPassword = FindViewById<Button>(Resource.Id.btn_forgotPasswordSubmit);
            // Wired once in OnCreate, after the views are found, because the handler reads these
            // fields.
            btn_ResetPassword.Click += _btnResetPasswordClick_EventHandler;
        }
        #endregion

        private void _btnResetPasswordClick_EventHandler(Object sender, EventArgs e)
        {
            RunOnUiThread(() => _resetPassword());
        }

        private void Service_resetPasswordCompleted(Object sender, resetPasswordCompletedEventArgs e)
        {
            RunOnUiThread(() => {
                // The timeout timer travels as the call's user state. Stopping and disposing it
                // here keeps it from firing after a reply has already arrived.
                Timer _timer = e.UserState as Timer;
                if (_timer != null)
                {
                    _timer.Enabled = false;
                    _timer.Dispose();
                }

                // Network failures and any other error take the same path: abort the service call,
                // close the progress dialog and show the same toast.
                if (e.Error != null)
                {
                    if (e.Error is WebException)
                    {
                        Service.Abort();
                        if (progress != null)
                            progress.Dismiss();
                        Toast.MakeText(this, Resource.String.responseError, ToastLength.Long).Show();
                    }
                    else
                    {
                        Service.Abort();
                        if (progress != null)
                            progress.Dismiss();
                        Toast.MakeText(this, Resource.String.responseError, ToastLength.Long).Show();
                    }
                }
                else
                {
                    // A result of 0 shows the success title; any other value shows the failure
                    // title.
                    if (e.resetPasswordResult == 0)
                    {
                        if (progress != null)
                            progress.Dismiss();
                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        // Because the dialog can't be cancelled, the user must press OK, which is
                        // the only way this dialog reaches the login screen.
                        alert.SetTitle(Resource.String.passwordChangedSuccess)
                            .SetCancelable(false)
                            .SetPositiveButton(Resource.String.okay, (senderAlert, args) =>
                            {
                                if (progress != null)
                                    progress.Dismiss();
                                StartActivity(typeof(LoginActivity));
                                OverridePendingTransition(Resource.Animation.fade_in, Resource.Animation.fade_out);
                            }).Create().Show();
                    }
                    else
                    {
                        if (progress != null)
                            progress.Dismiss();
                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetTitle(Resource.String.passwordChagedFaild)
                            .SetCancelable(false)
                            .SetPositiveButton(Resource.String.okay, (senderAlert, args) =>
                            {
                                if (progress != null)
                                    progress.Dismiss();
                                StartActivity(typeof(LoginActivity));
                                OverridePendingTransition(Resource.Animation.fade_in, Resource.Animation.fade_out);
                            }).Create().Show();
                    }
                }
            });
            
        }

        private void _timeOutExpired_EventHandler(Object sender, ElapsedEventArgs e)
        {
            // Aborts the pending call, then raises the timeout as a WebException carrying the
            // localized timeout message.
            Service.Abort();
            throw new WebException(Resources.GetString(Resource.String.timeOutMsg));
        }

        protected static Boolean _isUpperCase(char c)
        {
            // Counts ASCII capitals A–Z (65–90) and the Latin-1 range 192–222 as upper case.
            return c >= 65 && c <= 90 || c >= 192 && c <= 222;
        }

        protected static Boolean _isLowerCase(char c)
        {
            // Counts ASCII a–z (97–122) and the Latin-1 range 224–254 as lower case.
            return c >= 97 && c <= 122 || c >= 224 && c <= 254;
        }

        protected static Boolean _isValidTabPassword(String _tabPassword)
        {
            // Needs at least one lower-case letter, one upper-case letter and at least 8
            // characters. For example, "Abcdefgh" passes, "abcdefgh" fails for lack of a capital,
            // and "Abcdefg" fails at 7 characters.
            return _tabPassword.Any(_isLowerCase) && _tabPassword.Any(_isUpperCase) && (_tabPassword.Length > 7);
        }
    }
}
