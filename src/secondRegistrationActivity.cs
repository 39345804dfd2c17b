/*
 * Runs the second registration step: it takes the email and account number from the intent, checks
 * the passwords, then runs two chained web-service calls. The first asks for a key using the
 * account number, email and typeHoldertmp text. If the returned key equals that text, the second
 * call writes the email, typeHolder text, accountNumbertmp text, password and account number. A
 * timeout timer runs during the key request and is passed as its user state so the completion
 * handler can stop it. Results appear as toasts, or as a non-cancelable alert whose OK button
 * opens LoginActivity on success or RegistrationActivity on failure.
 */
using Android.App;
using Android.Content; 
using Android.OS;
using Android.Views;
using Android.Support.Design.Widget;
using Android.Widget;
using AndroidElectricity.services.electricity.com.om;
using System.Net;
using System.Timers;
using System.Linq;

namespace AndroidElectricity
{
    [Activity(Label = "Page 2 of 2", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class secondRegistrationActivity : Activity
    {
        /// <summary>
        /// A new instance is created on each submit in validateInputs, so the handlers attached to
        /// it belong to that request only.
        /// </summary>
        CRMAcountService webService;
        TextView email = null;
        TextView accountNumber = null;
        TextView typeHoldertmp = null;
        TextView accountNumbertmp = null;
        TextView reEnterpassword = null;
        TextView typeHolder = null;
        TextView password = null;
        Button submit = null;
        ProgressDialog progress;
        /// <summary>
        /// The interval is in milliseconds, because webServiceTimeout is multiplied by 1000; a
        /// value of 30 gives 30000 ms. The instance is replaced before each key request.
        /// </summary>
        Timer getAccountTimer = new Timer(AndroidElectricity.Utilities.Constants.webServiceTimeout * 1000);
        
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_registration2);
            // get the text views 
            email = FindViewById<TextView>(Resource.Id.emailTextview);
            accountNumber = FindViewById<TextView>(Resource.Id.accountNumberTextview);
            typeHoldertmp = FindViewById<TextView>(Resource.Id.typeholderTextviewTmp);
            accountNumbertmp = FindViewById<TextView>(Resource.Id.accountNumberTextTmp);
            reEnterpassword = FindViewById<TextView>(Resource.Id.reEnterpasswordTextview);
            typeHolder = FindViewById<TextView>(Resource.Id.typeholderTextview);
            password = FindViewById<TextView>(Resource.Id.passwordTextview);
            submit = FindViewById<Button>(Resource.Id.submit_button);
        
            // get intent extra
            email.Text = Intent.GetStringExtra("email");
            accountNumber.Text = Intent.GetStringExtra("accountNumber");
            // Validation goes through RunOnUiThread because it reads the text views and shows
            // toasts and dialogs.
            submit.Click += delegate {
                RunOnUiThread(validateInputs);
            };
        }
        /// <summary>
        /// Checks run in order: the passwords match, both pass the syntax rule, then a network is
        /// available. The first failing check shows its own toast, and nothing is sent.
        /// </summary>
        private void validateInputs()
        {
            if (password.Text == reEnterpassword.Text)
            {
                if (checkPasswordSyntax(password.Text) && checkPasswordSyntax(reEnterpassword.Text))
                {
                    if (AndroidElectricity.Utilities.Util.isNetworkAvailable())
                    {
                        webService = new CRMAcountService();
                        // The dialog stays up until one of the completion branches below dismisses
                        // it; each error, mismatch and result branch does so before its toast or
                        // alert.
                        progress = AndroidElectricity.Utilities.Util.showProgressDialog(AndroidElectricity.Utilities.Constants.progressDialogTextLogin, this);
                        // get real key; the last request disposed its timer, so each one gets a new one
                        getAccountTimer = new Timer(AndroidElectricity.Utilities.Constants.webServiceTimeout * 1000);
                        getAccountTimer.Enabled = true;
                        getAccountTimer.Start();
                        // On timeout the pending call is aborted, and a WebException carrying the
                        // timeout text is thrown from the timer's callback.
                        getAccountTimer.Elapsed += delegate
                        {
                            webService.Abort();
                            throw new WebException(AndroidElectricity.Utilities.Constants.webServiceTimeOutMessage);
                        }; 
                        // The body runs through RunOnUiThread because it touches views, toasts and
                        // the progress dialog.
                        webService.getKeyCompleted += (object sender, getKeyCompletedEventArgs e) => {
                            RunOnUiThread(() => {
                                // The timer handed to getKeyAsync comes back here as user state;
                                // disabling and disposing it stops the timeout from firing after a
                                // reply has arrived.
                                if (e.UserState is System.Timers.Timer)
                                {
                                    System.Timers.Timer timer = (System.Timers.Timer) e.UserState;
                                    timer.Enabled = false;
                                    timer.Dispose();

                                }
                            // Both error kinds take the same path: abort, dismiss the dialog if it
                            // is shown, show the network-error toast and return, so no key
                            // comparison happens.
                            if (e.Error != null){
                                if (e.Error is WebException)
                                {
                                    webService.Abort();
                                        if (progress != null)
                                        {
                                            progress.Dismiss();
                                        }
                                        Toast.MakeText(this, AndroidElectricity.Utilities.Constants.webServiceNetworkError, ToastLength.Long).Show();
                                    return;
                                }else{
                                    webService.Abort(); 
                                    if(progress!=null){
                                            progress.Dismiss();
                                        }
                                        Toast.MakeText(this, AndroidElectricity.Utilities.Constants.webServiceNetworkError, ToastLength.Long).Show();
                                        return;
                                }
                            }
                            // if key is valid
                            if (typeHoldertmp.Text == e.Result)
                            {
                                // update database with email account number etc   
                                webService.updateUserDBFieldsCompleted += (object f, updateUserDBFieldsCompletedEventArgs g) =>
                            {
                                // This handler is attached inside the key handler, so it exists
                                // only after a matching key and is in place before the update call
                                // below starts.
                                RunOnUiThread(() => {
                                    // A timer is disposed only if one comes back as the call's
                                    // state; validateInputs starts no timer for this update call.
                                    if(g.UserState is System.Timers.Timer){
                                        System.Timers.Timer timer = (System.Timers.Timer) g.UserState;
                                        timer.Enabled = false;
                                        timer.Dispose();

                                    }
                                    // Errors here are handled like the key request's errors: any
                                    // error aborts, dismisses the dialog and shows the
                                    // network-error toast.
                                    if (g.Error != null)
                                    {
                                        if (g.Error is WebException)
                                        {
                                            webService.Abort();
                                                if (progress != null)
                                                {
                                                    progress.Dismiss();
                                                }
                                                Toast.MakeText(this, AndroidElectricity.Utilities.Constants.webServiceNetworkError, ToastLength.Long).Show();
                                            return;
                                        }else{
                                            webService.Abort(); 
                                            if (progress != null)
                                            {
                                                progress.Dismiss();
                                            }
                                            Toast.MakeText(this, AndroidElectricity.Utilities.Constants.webServiceNetworkError, ToastLength.Long).Show();
                                            return;
                                        }
                                    }
                                    // A result of 0 counts as success and any other value as
                                    // failure. Both branches show a non-cancelable alert, so the
                                    // user must press OK to leave, each time with a fade
                                    // transition.
                                    if (g.updateUserDBFieldsResult == 0)
                                    {
                                            if (progress != null)
                                            {
                                                progress.Dismiss();
                                            }
                                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                                        alert.SetTitle(AndroidElectricity.Utilities.Constants.registrationSuccessfullTitle).SetCancelable(false)
            .SetPositiveButton(AndroidElectricity.Utilities.Constants.buttonOKTextLogin, delegate {
                StartActivity(typeof(LoginActivity));
                                            OverridePendingTransition(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);
            }).Create().Show();
                                        return;
                                    } else
                                    {
                                            if (progress != null)
                                            {
                                                progress.Dismiss();
                                            }
                                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                                        alert.SetTitle(AndroidElectricity.Utilities.Constants.registrationSuccessfullTitleFailed).SetCancelable(false)
            .SetPositiveButton(AndroidElectricity.Utilities.Constants.buttonOKTextLogin, delegate {
                StartActivity(typeof(RegistrationActivity)); 
                                                OverridePendingTransition(Resource.Animation.abc_fade_in, Resource.Animation.abc_fade_out);
            }).Create().Show();
                                        return;
                                    }
                                }); 
                                };
                                // This line is reached only when the returned key equals
                                // typeHoldertmp's text. It sends the email, typeHolder text,
                                // accountNumbertmp text, password and account number, in that
                                // order.
                                webService.updateUserDBFieldsAsync(email.Text,typeHolder.Text,accountNumbertmp.Text,password.Text,accountNumber.Text);
                            }
                            else {
                                    // On a key mismatch the dialog is dismissed and the wrong-key
                                    // toast is shown; no update is sent.
                                    if (progress != null)
                                    {
                                        progress.Dismiss();
                                    }
                                    Toast.MakeText(this, AndroidElectricity.Utilities.Constants.registrationWrongKey, ToastLength.Long).Show();
                                }
                        });
                        };  getAccountTimer.Start();
                        // Starts the key request with the account number, email and typeHoldertmp
                        // text, and passes the timer as user state so the completion handler can
                        // stop and dispose it.
                        webService.getKeyAsync(accountNumber.Text,email.Text,typeHoldertmp.Text,getAccountTimer);
                    }
                    else
                    {
                        // With no network, nothing is sent and no dialog or timer is started.
                        Toast.MakeText(this, AndroidElectricity.Utilities.Constants.validateInputNoInternetConnectionRegistration, ToastLength.Long).Show();

                    }

                }
                else
                {

                    // At least one of the two passwords failed checkPasswordSyntax.
                    Toast.MakeText(this, AndroidElectricity.Utilities.Constants.registrationPasswordInvalid, ToastLength.Long).Show();
                }
            }
            else
            {

                // The match check uses ordinal string equality, so a difference in case or a
                // trailing space counts as a mismatch.
                Toast.MakeText(this, AndroidElectricity.Utilities.Constants.registrationPasswordEntersMatch, ToastLength.Long).Show();
            }
        }
        /// <summary>
        /// Only ASCII digits count; other Unicode digits do not.
        /// </summary>
        private static bool isDigit(char c)
        {
	        return c >= '0' && c <= '9';
        }
        /// <summary>
        /// Only ASCII A to Z count; accented capitals do not.
        /// </summary>
        private static bool isUpperCase(char c) {
            return c >= 'A' && c <= 'Z';
        }
        /// <summary>
        /// A password passes only if it has at least one digit, at least one uppercase letter and
        /// more than six characters. Example: Abcdef1 has length 7 and passes, Abcde1 has length 6
        /// and fails, and abcdefg1 has no uppercase letter and fails.
        /// </summary>
        private static bool checkPasswordSyntax(string passwordText)
        {
            if (passwordText.Any(isDigit) && passwordText.Any(isUpperCase))
            {
                if (passwordText.Length > 6)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
