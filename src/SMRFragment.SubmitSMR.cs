using System;
using System.Net;
using Android.App;
using AndroidElectricity.services.electricity.com.om;

namespace AndroidElectricity
{
    public partial class SMRFragment
    {
        /// <summary>
        /// Sends the reading typed in the smr field for the picked date. A reading that is not a
        /// number is left out of the request, which the service answers as not accepted.
        /// </summary>
        private void SubmitSMR(string phone, string serviceProvider, string deviceId, string updateProcess)
        {
            myProgress = ProgressDialog.Show(Activity, "", "Submitting meter reading...", true);

            objService = new CRMAcountService();
            objService.Credentials = new NetworkCredential(Properties.Settings.Default.ServiceUserName, Properties.Settings.Default.ServicePassword, Properties.Settings.Default.ServiceDomain);

            timer = new System.Timers.Timer(20000);
            timer.AutoReset = false;
            timer.Elapsed += timer_Elapsed;
            timer.Enabled = true;

            double reading;
            bool readingSpecified = double.TryParse(SMR.Text, out reading);
            objService.submitMeterReading2Completed += objService_submitMeterReading2Completed;
            objService.submitMeterReading2Async(accountNumber, phone, serviceProvider, deviceId, reading, readingSpecified, date, true, Convert.ToInt32(updateProcess), true, DateTime.Now, true, timer);
        }
    }
}
