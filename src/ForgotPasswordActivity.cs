using System;
using System.Net;
using System.Web.Services.Protocols;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;

namespace AndroidElectricity
{
	[Activity (Label = "Forgot Password",MainLauncher = false ,ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ForgotPasswordActivity : Activity
    {
    private static int count;
    private static string savedAccountNumber, savedResidentID, savedPhoneNum;
 		private services.electricity.com.om.CRMAcountService service; 
		public TextView accountNumber, residentID, phoneNum;
		Button submitButton;
    private ProgressDialog progressDialog;
		private Timer timer = new Timer(40000);
        /// <summary>
        /// The click handler starts the chain; each completion handler either ends it with a toast
        /// or starts the next call.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView (Resource.Layout.ForgotPasswordActivity);
            accountNumber = FindViewById<TextView>(Resource.Id.accNumTextView);
            residentID = FindViewById<TextView>(Resource.Id.ResTextView);
            phoneNum = FindViewById<TextView>(Resource.Id.phoneTextView);
            submitButton = FindViewById<Button>(Resource.Id.submitButton);
            submitButton.Click +=(object sender, EventArgs e) => {
               RunOnUiThread(()=>{
						service = new services.electricity.com.om.CRMAcountService ();
            
					{
						service.Credentials = new NetworkCredential(Properties.Settings.Default.ServiceUserName, Properties.Settings.Default.ServicePassword, Properties.Settings.Default.ServiceDomain);

						//start timeout timer just before async call.
						timer = new System.Timers.Timer(40000);
						// The timer fires once after 40000 ms, aborting the pending call if it has
						// not finished by then.
						timer.AutoReset = false;
						timer.Elapsed += delegate
						{
							//this will abort your method:
							service.Abort();
							throw new WebException(); //throw whatever kind of exception you wish. 
						};
						timer.Enabled = true;

						//attach an event handler before calling async method
						service.checkUserExistsCompleted += new services.electricity.com.om.checkUserExistsCompletedEventHandler(service_checkUserExistsCompleted);
						// The timer goes as the user state, so the handler's timer-cancel block
						// stops it.
						service.checkUserExistsAsync(accountNumber.Text, timer);
					}
				});
			};
        }
		
		/// <summary>
		/// Step one: on success with a true result, step two checks whether the account was already
		/// reset.
		/// </summary>
		void service_checkUserExistsCompleted (object sender, services.electricity.com.om.checkUserExistsCompletedEventArgs e)
		{
			RunOnUiThread(()=> {
				var t = e.UserState as Timer;
				if (t != null)
				{
					//We got here because the call completed before the timer, cancle the timer.
					t.Enabled = false;
					t.Dispose();
				}
				if (e.Error != null)
				{
					// A WebException is shown as a network timeout; any other error gets a generic
					// retry message.
					if(e.Error is System.Net.WebException) {
						service.Abort();
						
						if(progressDialog != null)
							progressDialog.Dismiss();
						Toast.MakeText(this, "Check your network, Request Timeout", ToastLength.Short).Show();
					} else {
						service.Abort();
						
						if(progressDialog != null)
							progressDialog.Dismiss();
						Toast.MakeText(this, "An Error Occured. Please try again", ToastLength.Short).Show();
					}
				}
				else if(e.checkUserExistsResult){
					// A new service object is created for each step, and the service field is
					// pointed at it, so later Abort calls reach the latest one.
					service = new services.electricity.com.om.CRMAcountService();
					{
						service.Credentials = new NetworkCredential(Properties.Settings.Default.ServiceUserName, Properties.Settings.Default.ServicePassword, Properties.Settings.Default.ServiceDomain);

						//start timeout timer just before async call.
						t = new System.Timers.Timer(40000);
						t.AutoReset = false;
						t.Elapsed += delegate
						{
							//this will abort your method:
							service.Abort();
							throw new WebException(); //throw whatever kind of exception you wish. 
						};
						t.Enabled = true;

						//attach an event handler before calling async method
						//See if this account has already been reset.
						service.FirstLoginCompleted += new services.electricity.com.om.FirstLoginCompletedEventHandler(service_FirstLoginCompleted);
						service.FirstLoginAsync(accountNumber.Text, t);
					}
				}
				else{

					if(progressDialog != null)
						progressDialog.Dismiss();
					Toast.MakeText(this, "Information provided does not match", ToastLength.Short).Show();
        }
			});
		}

		/// <summary>
		/// Step two: a true result means the account was already reset and the flow stops; false
		/// moves on to credential verification.
		/// </summary>
		void service_FirstLoginCompleted (object sender, services.electricity.com.om.FirstLoginCompletedEventArgs e)
		{
			RunOnUiThread(()=> {
				var t = e.UserState as Timer;
				if (t != null)
				{
					//We got here because the call completed before the timer, cancle the timer.
					t.Enabled = false;
					t.Dispose();
				}
				if (e.Error != null)
				{
					if(e.Error is System.Net.WebException) {
						service.Abort();
						
						if(progressDialog != null)
							progressDialog.Dismiss();
						Toast.MakeText(this, "Check your network, Request Timeout", ToastLength.Short).Show();
					} else {
						service.Abort();
						
						if(progressDialog != null)
							progressDialog.Dismiss();
						Toast.MakeText(this, "An Error Occured. Please try again", ToastLength.Short).Show();
					}
				}
				else if(e.FirstLoginResult){
					//Account has been reset already
					if(progressDialog != null)
						progressDialog.Dismiss();
					Toast.MakeText(this, "Account access has been updated, Please user another method to access Your account", ToastLength.Short).Show();
				}
				else{

					service = new services.electricity.com.om.CRMAcountService();
					{
						service.Credentials = new NetworkCredential(Properties.Settings.Default.ServiceUserName, Properties.Settings.Default.ServicePassword, Properties.Settings.Default.ServiceDomain);

						//start timeout timer just before async call.
						t = new System.Timers.Timer(40000);
						t.AutoReset = false;
						t.Elapsed += delegate
						{
							//this will abort your method:
							service.Abort();
							throw new WebException(); //throw whatever kind of exception you wish. 
						};
						t.Enabled = true;

						//attach an event handler before calling async method
						service.verifyCredentialsforPasswordResetCompleted += new services.electricity.com.om.verifyCredentialsforPasswordResetCompletedEventHandler(service_verifyCredentialsforPasswordResetCompleted);
						// All three entered values go to the server together; only a result of 1
						// counts as a match.
						service.verifyCredentialsforPasswordResetAsync(accountNumber.Text, residentID.Text, phoneNum.Text, t);
					}
				}
			});
		}
		
		
		/// <summary>
		/// Step three: a result of 1 passes the entered values to the next reset screen; anything
		/// else is a mismatch.
		/// </summary>
		void service_verifyCredentialsforPasswordResetCompleted (object sender, services.electricity.com.om.verifyCredentialsforPasswordResetCompletedEventArgs e)
		{			
			RunOnUiThread(()=> {
				var t = e.UserState as Timer;
				if (t != null)
				{
					//We got here because the call completed before the timer, cancle the timer.
					t.Enabled = false;
					t.Dispose();
				}
				if (e.Error != null)
				{
					service.Abort();
					
					if(progressDialog != null)
						progressDialog.Dismiss();
					Toast.MakeText(this, "An Error Occured. Please try again", ToastLength.Short).Show();
				}
				else if(e.verifyCredentialsforPasswordResetResult == 1)
				{
					if(progressDialog != null)
						progressDialog.Dismiss();
					Intent intent = new Intent (this, typeof (secondForgotPasswordActivity));
					// The extra keys are the names the next activity must read back.
					intent.PutExtra("accountNumber", accountNumber.Text);
					intent.PutExtra("residentID", residentID.Text);
					intent.PutExtra("phoneNum", phoneNum.Text);
					StartActivity (intent);
					OverridePendingTransition(Resource.Animation.slideleftin, Resource.Animation.slideleftout);
					// Finish so Back from the next step does not return to this form.
					Finish();
				}
				else
				{
					// A phone number not starting with 968 gets its own message instead of the
					// generic mismatch, and the method returns early.
					if (!phoneNum.Text.StartsWith("968"))
					{
						if (progressDialog != null)
							progressDialog.Dismiss();
						Toast.MakeText(this, "Phone Number must begin with 968", ToastLength.Short).Show();
						return;
					}
					if(progressDialog != null)
						progressDialog.Dismiss();
					Toast.MakeText(this, "Wrong credentials, please try again", ToastLength.Short).Show();
				}
			});
		}
	}

}
