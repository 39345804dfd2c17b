/*
 * Drives the first registration page: the button starts a chain of web service calls through
 * CRMAcountService, and each async completion handler decides the next step. A true check-user
 * result leads to generateMobilePasswordAsync, and a zero result from that leads to
 * sendKeyInSMSAsync. The SMS result then opens secondRegistrationActivity after a dialog. The
 * crmService field is shared by all three handlers, and the progress dialog stays up until a
 * branch ends the chain. Each e.Error branch aborts crmService, dismisses progress and shows a
 * toast.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using System;
using System.Net;
using Android.Content;
using Android.Content.PM;
using System.Web.Services.Protocols;
using Android.Views;
using System.Timers;

namespace AndroidElectricity
{
	[Activity (Label = "Page 1 of 2", ScreenOrientation = ScreenOrientation.Portrait)]			
	public partial class RegistrationActivity : Activity
	{
		/// <summary>
		/// Replaced with a fresh instance that has credentials once the user is found; the later
		/// handlers abort and reuse that instance.
		/// </summary>
		private services.electricity.com.om.CRMAcountService crmService;
		public TextView accountNumber;
		public TextView phoneNum;
		Button registerBtn;
		private ProgressDialog progress;
		/// <summary>
		/// Interval of 60000 ms, that is one minute.
		/// </summary>
		private System.Timers.Timer timer = new System.Timers.Timer(60000);

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.registration);

			accountNumber = FindViewById<TextView> (Resource.Id.txt_fullname);
			phoneNum = FindViewById<TextView> (Resource.Id.txt_MobileNumber);
			registerBtn = FindViewById<Button> (Resource.Id.registerBtn);
			registerBtn.Click += registerBtnClicked;
		}


		void registerBtnClicked (object sender, EventArgs e)
		{
			RunOnUiThread (startRegistration);
		}

		/// <summary>
		/// Has the same body as the timer delegate in CheckUserExistsCompleted: it aborts
		/// crmService and then throws.
		/// </summary>
		void requestTimeoutElapsed (object sender, ElapsedEventArgs e)
		{
			crmService.Abort ();
			throw new WebException ();
		}
			
		void CheckUserExistsCompleted (object sender, services.electricity.com.om.checkUserExistsCompletedEventArgs e)
		{
			// Marshals the work onto the UI thread, since it touches toasts, dialogs and the
			// progress dialog.
			RunOnUiThread (() => {
				// The user state is the timer passed in with the request, if any. Disabling and
				// disposing it stops a late timeout from aborting the service.
				System.Timers.Timer timer = e.UserState as System.Timers.Timer;
				if (timer != null) {
					timer.Enabled = false;
					timer.Dispose ();
				}

				// Both error kinds abort, dismiss progress and show the same text. Only the toast
				// length differs: Long for WebException, Short otherwise.
				if (e.Error != null) {
					if(e.Error is WebException)
					{
						crmService.Abort();
						if (progress != null) {
							progress.Dismiss ();
						}
						Toast.MakeText(this,"يوجد خطاء في النت.. برجاء المحاولة لاحقاً", ToastLength.Long).Show();
					}
					else
					{
						crmService.Abort();
						if (progress != null) {
							progress.Dismiss ();
						}
						Toast.MakeText(this,"يوجد خطاء في النت.. برجاء المحاولة لاحقاً", ToastLength.Short).Show();
					}
					return;
				}
				else if (e.checkUserExistsResult)
				{
					crmService = new services.electricity.com.om.CRMAcountService();
					{
						crmService.Credentials = new System.Net.NetworkCredential(Properties.Settings.Default.ServiceUserName, Properties.Settings.Default.ServicePassword, Properties.Settings.Default.ServiceDomain);
						// Reuses the local timer variable for a one-shot 1000 ms timer. If the
						// password request has not completed within a second, it aborts
						// crmService.
						timer = new System.Timers.Timer(1000);
						timer.AutoReset = false;
						timer.Elapsed+= delegate(object sender1, ElapsedEventArgs e1)                          
						{crmService.Abort();throw new WebException();};
						timer.Enabled = true;
						crmService.generateMobilePasswordCompleted+=generateMobilePasswordCompleted;
						// The timer goes in as the user state so that
						// generateMobilePasswordCompleted can stop it.
						crmService.generateMobilePasswordAsync(accountNumber.Text, timer);
					}
				}
				else
				{
					if (progress != null) {
						progress.Dismiss ();
					}
					Toast.MakeText(this,"يوجد خطاء في البيانات.. برجاء المحاولة مرة أخرى", ToastLength.Long).Show();
				}
			});
		}

		void generateMobilePasswordCompleted(object sender, services.electricity.com.om.generateMobilePasswordCompletedEventArgs e)
		{
			RunOnUiThread (() => {
				// generateMobilePasswordAsync passes its timer as the user state, so it is stopped
				// here, before the SMS request.
				System.Timers.Timer timer = e.UserState as System.Timers.Timer;
				if (timer != null) {
					timer.Enabled = false;
					timer.Dispose ();
				}
				
				if (e.Error != null) {
					if(e.Error is WebException)
					{
						crmService.Abort();
						if (progress != null) {
							progress.Dismiss ();
						}
						Toast.MakeText(this,"يوجد خطاء في النت.. برجاء المحاولة لاحقاً", ToastLength.Long).Show();
					}
					else
					{
						crmService.Abort();
						if (progress != null) {
							progress.Dismiss ();
						}
						Toast.MakeText(this,"يوجد خطاء في النت.. برجاء المحاولة لاحقاً", ToastLength.Short).Show();
					}
					return;
				}
				else if(e.generateMobilePasswordResult == 0)
				{
					// Uses the same crmService created in CheckUserExistsCompleted, so its
					// credentials carry over to this call.
					crmService.sendKeyInSMSCompleted+=sendKeyInSMSCompleted;
					crmService.sendKeyInSMSAsync(accountNumber.Text, phoneNum.Text);
				}
				else
				{
					if (progress != null) {
						progress.Dismiss ();
					}
					AlertDialog.Builder alert = new AlertDialog.Builder (this);
					alert.SetTitle ("الرقم غير مطابق ،الرجاء التأكد من هويتك أو إعادة المحاولة").SetCancelable (false).SetPositiveButton ("موافق", delegate {
						StartActivity (typeof(LoginActivity));
						OverridePendingTransition (Resource.Animation.open_main,Resource.Animation.close_next);
					});
					alert.Create().Show();
				}
			});
		}

		void sendKeyInSMSCompleted(object sender, services.electricity.com.om.sendKeyInSMSCompletedEventArgs e)
		{
			RunOnUiThread (() => {
				// sendKeyInSMSAsync is called without a user state, so this is null and nothing
				// is disposed.
				System.Timers.Timer timer = e.UserState as System.Timers.Timer;
				if (timer != null) {
					timer.Enabled = false;
					timer.Dispose ();
				}
				
				if (e.Error != null) {
					if(e.Error is WebException)
					{
						crmService.Abort();
						if (progress != null) {
							progress.Dismiss ();
						}
						Toast.MakeText(this,"يوجد خطاء في النت.. برجاء المحاولة لاحقاً", ToastLength.Long).Show();
					}
					else
					{
						crmService.Abort();
						if (progress != null) {
							progress.Dismiss ();
						}
						Toast.MakeText(this,"يوجد خطاء في النت.. برجاء المحاولة لاحقاً", ToastLength.Short).Show();
					}
					return;
				}
				else if(e.sendKeyInSMSResult == 0)
				{
					if (progress != null) {
						progress.Dismiss ();
					}
					if (progress != null) {
						progress.Dismiss ();
					}
					AlertDialog.Builder alert2 = new AlertDialog.Builder (this);
					alert2.SetTitle ("مبروك! يرجى ادخال الرقم المأخوذ من خلال الرسالة القصيرة في الخطوة القادمة").SetCancelable (false).SetPositiveButton ("موافق", delegate {
						StartActivity (typeof(secondRegistrationActivity));
						OverridePendingTransition (Resource.Animation.open_main,Resource.Animation.close_next);
					});
					alert2.Create().Show();
				}
				else
				{
					if (progress != null) {
						progress.Dismiss ();
					}
					// Any other result also goes to secondRegistrationActivity, but passes the
					// entered account number and phone text as extras under the keys
					// "accountNumber" and "phoneTxt".
					AlertDialog.Builder alert = new AlertDialog.Builder (this);
					alert.SetTitle ("الرجاء التحقق من رقم الهاتف وإعادة التسجيل ،أو تحديث رقم الهاتف عن طريق مراكز الخدمة").SetCancelable (false).SetPositiveButton ("موافق", delegate {
						Intent myIntent = new Intent(this, typeof(secondRegistrationActivity));
						myIntent.PutExtra("accountNumber",this.accountNumber.Text);
						myIntent.PutExtra("phoneTxt",this.phoneNum.Text);
						StartActivity(myIntent);
						OverridePendingTransition (Resource.Animation.open_main,Resource.Animation.close_next);
					});
					alert.Create().Show();
				}
			});
		}
	}
}
