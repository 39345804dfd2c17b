using Android.App;
using System.Timers;

namespace AndroidElectricity
{
	public partial class RegistrationActivity
	{
		/// <summary>
		/// First step of sign-up: checks that the account exists; CheckUserExistsCompleted goes on
		/// to generate the key and send it by SMS.
		/// </summary>
		void startRegistration ()
		{
			progress = ProgressDialog.Show (this, "", "Checking account number...", true);
			crmService = new services.electricity.com.om.CRMAcountService ();
			{
				crmService.Credentials = new System.Net.NetworkCredential (Properties.Settings.Default.ServiceUserName, Properties.Settings.Default.ServicePassword, Properties.Settings.Default.ServiceDomain);
				timer = new System.Timers.Timer (60000);
				timer.AutoReset = false;
				timer.Elapsed += requestTimeoutElapsed;
				timer.Enabled = true;
				crmService.checkUserExistsCompleted += CheckUserExistsCompleted;
				crmService.checkUserExistsAsync (accountNumber.Text, timer);
			}
		}
	}
}
