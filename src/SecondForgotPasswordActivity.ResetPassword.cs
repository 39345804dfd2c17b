/*
 * Checks the two password fields, then starts an asynchronous resetPassword call to the account
 * service under a one-shot 60-second timer. The timer object is passed as the call's userState, so
 * both the completion handler and the timeout handler can reach it.
 */
using Android.App;
using Android.Widget;
using AndroidElectricity.services.electricity.com.om;
using System.Net;
using System.Timers;

namespace AndroidElectricity
{
    public partial class secondForgotPasswordActivity
    {
        /// <summary>
        /// Sends the new password with the account number, resident ID and phone number that
        /// ForgotPasswordActivity verified and handed on.
        /// </summary>
        private void _resetPassword()
        {
            // A mismatch is reported before password strength. Either failure returns before any
            // dialog or request starts.
            if (tv_Password.Text != tv_ConfPassword.Text)
            {
                Toast.MakeText(this, Resource.String.passwordsDoNotMatch, ToastLength.Long).Show();
                return;
            }
            if (!_isValidTabPassword(tv_Password.Text))
            {
                Toast.MakeText(this, Resource.String.passwordInvalid, ToastLength.Long).Show();
                return;
            }
            progress = ProgressDialog.Show(this, "", GetString(Resource.String.progressloadingdatatext), true);
            Service = new CRMAcountService();
            Service.Credentials = new NetworkCredential(Properties.Settings.Default.ServiceUserName, Properties.Settings.Default.ServicePassword, Properties.Settings.Default.ServiceDomain);
            // 60000 ms is 60 seconds. With AutoReset false, Elapsed fires at most once.
            _timeOutTimer = new Timer(60000);
            _timeOutTimer.AutoReset = false;
            _timeOutTimer.Elapsed += _timeOutExpired_EventHandler;
            _timeOutTimer.Enabled = true;
            Service.resetPasswordCompleted += Service_resetPasswordCompleted;
            // The three values come from the Intent extras set by the previous screen. An extra
            // that is absent gives null.
            Service.resetPasswordAsync(Intent.GetStringExtra("accountNumber"), Intent.GetStringExtra("residentID"), Intent.GetStringExtra("phoneNum"), tv_Password.Text, _timeOutTimer);
        }
    }
}
