using System;
using System.Timers;
using System.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Support.V4.App;
using Android.Widget;
using Android.App;
using Android.Content;
using AndroidElectricity.services.electricity.com.om;

namespace AndroidElectricity
{
    /// <summary>
    /// Shows the latest bill for accountNumber. The bill is fetched once in OnCreate and kept as
    /// preformatted strings, so OnCreateView can fill the labels without waiting for the service.
    /// </summary>
    public class BillDetailsFragment : Android.Support.V4.App.Fragment
    {
        TextView SPName, BillDate, DueDate, MeterReading, CurrentAmount, CurrentTax, PreviousAmount, PreviousTax, TotalOutstanding, ReadingDate;
        /// <summary>
        /// Every field is null until GetBillCompleted succeeds. A view inflated before that shows
        /// empty labels until the pager adapter refreshes it.
        /// </summary>
        public string SPNameVal, BillDateVal, DueDateVal, MeterReadingVal, CurrentAmountVal, CurrentTaxVal, PreviousAmountVal, PreviousTaxVal, TotalOutstandingVal, readingDateVal;
        private System.Timers.Timer _aTimer;
        private ProgressDialog progress;
        CRMAcountService ws;
        /// <summary>
        /// Must be set before OnCreate runs, because that is where the request is sent with this
        /// value.
        /// </summary>
        public string accountNumber;
    


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            ws = new CRMAcountService();
            {
                progress = ProgressDialog.Show(Activity, "", "Connecting to server...", true);

                ws.Credentials = new NetworkCredential(Properties.Settings.Default.ServiceUserName, Properties.Settings.Default.ServicePassword, Properties.Settings.Default.ServiceDomain);

                // wait 15 seconds
                _aTimer = new System.Timers.Timer(15000);

                // false > allow timer to only fire once
                _aTimer.AutoReset = false;

                // when the timer elapse, give it a function to handle it
                _aTimer.Elapsed += OnTimedEventCompleted;

                // Enable timer
                _aTimer.Enabled = true;

                ws.GetBillCompleted += (sender, e) =>
            {
                // The completed event may be raised off the UI thread. Dialogs, toasts and the
                // adapter update all have to run on the UI thread. A fragment that has left its
                // activity has nothing to show them on.
                Activity?.RunOnUiThread(() =>
                {
                    //Stop the timer since we got our response
                    var t = e.UserState as System.Timers.Timer;
                    if (t != null)
                    {
                        t.Enabled = false;
                        t.Dispose();
                    }
                    // Handling exception of connection drop
                    if (e.Error != null)
                    {                            
                        if (e.Error is System.Net.WebException)
                        {  
                            // Abort ends any call still pending on this service, so a late
                            // response can't be handled after the failure notice is shown.
                            ws.Abort(); 

                            if (progress != null)
                            {
                                progress.Dismiss();
                            }
                            Toast.MakeText(Activity, "Sorry, Data will be available shortly.", ToastLength.Short).Show();
                        } else {
                            ws.Abort();

                            if (progress != null)
                            {
                                progress.Dismiss();
                            }
                            Toast.MakeText(Activity, "Sorry, Data will be available shortly.", ToastLength.Short).Show();
                        }

                    } 
                    else 
                    {
                        // The service result is copied into a BillData before formatting, and each
                        // field is read once.
                        BillData bData = new BillData
                            {
                                currentDocAmount = e.Result.currentDocAmount,
                                currentDocTax = e.Result.currentDocTax,
                                currentMeterReading = e.Result.currentMeterReading,
                                serviceProviderName = e.Result.serviceProviderName,
                                previousMeterReading = e.Result.previousMeterReading,
                                previousMeterReadingDate = e.Result.previousMeterReadingDate,
                                outstandingAmount = e.Result.outstandingAmount,
                                outstandingTax = e.Result.outstandingTax,
                                TotalOutstandingAmount = e.Result.TotalOutstandingAmount,
                                billDueDate = e.Result.billDueDate,
                                billDate = e.Result.billDate
                            };

                        this.SPNameVal = bData.serviceProviderName;
                        // The range runs from the previous reading to the bill, e.g. "05 February
                        // 2016 - 05 March 2016".
                        this.BillDateVal = bData.previousMeterReadingDate.Value.ToString("dd MMMM yyyy") +" - "+ bData.billDate.Value.ToString("dd MMMM yyyy");
                        // The dates are used through .Value, so a bill with any of them null throws
                        // here.
                        this.DueDateVal = bData.billDueDate.Value.ToString("dd / MM /yy");
                        this.MeterReadingVal = bData.currentMeterReading.ToString() + " kWh";
                        // The "0.00" format always gives two decimals, e.g. 12.5 becomes "$12.50".
                        this.CurrentAmountVal = "$" + bData.currentDocAmount.ToString("0.00");
                        this.CurrentTaxVal = "$" + bData.currentDocTax.ToString("0.00");
                        this.PreviousAmountVal = "$" + bData.outstandingAmount.ToString("0.00");
                        this.PreviousTaxVal = "$" + bData.outstandingTax.ToString("0.00");
                        this.TotalOutstandingVal = "$" + bData.TotalOutstandingAmount.ToString("0.00");

                        // The hosting activity must be a DisplayDataActivity, or this cast throws.
                        // Update asks the pager to refresh the bill tab so OnCreateView runs again
                        // with the new values.
                        DisplayDataActivity callingActivity = (DisplayDataActivity)Activity;
                        callingActivity.tabsFragmentPagerAdapter.Update(Resource.Id.menuBill,Activity,false);


                        if (progress != null)
                        {
                            progress.Dismiss();
                        }

                    }
                });
            };

                // The timer goes as the user state, so the completion handler stops it.
                ws.GetBillAsync(accountNumber, null, true, _aTimer);
            }

        }
            
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            var view = inflater.Inflate(Resource.Layout.BillFragment, container, false);

            SPName = view.FindViewById<TextView>(Resource.Id.txtSPName);
            SPName.Text = SPNameVal;

            BillDate = view.FindViewById<TextView>(Resource.Id.txtBillDate); 
            BillDate.Text = BillDateVal;

            DueDate = view.FindViewById<TextView>(Resource.Id.txtDueDate); 
            DueDate.Text = DueDateVal;

            MeterReading = view.FindViewById<TextView>(Resource.Id.txtMeterReading); 
            MeterReading.Text = MeterReadingVal;
           
            CurrentAmount = view.FindViewById<TextView>(Resource.Id.txtCurAmount);
            CurrentAmount.Text = CurrentAmountVal;

            CurrentTax = view.FindViewById<TextView>(Resource.Id.txtCurTax);
            CurrentTax.Text = CurrentTaxVal;

            PreviousAmount = view.FindViewById<TextView>(Resource.Id.txtPreAmount);
            PreviousAmount.Text = PreviousAmountVal;

            PreviousTax = view.FindViewById<TextView>(Resource.Id.txtPreTax);
            PreviousTax.Text = PreviousTaxVal;

            TotalOutstanding = view.FindViewById<TextView>(Resource.Id.txtToatlAmount);
            TotalOutstanding.Text = TotalOutstandingVal;

            return view;

        }

        /// <summary>
        /// Runs on a thread-pool thread 15 seconds after OnCreate when the bill has not arrived by
        /// then; AutoReset is false, so the timer fires once. Abort makes the pending call complete
        /// with an error, and the existing failure notice then shows.
        /// </summary>
        private void OnTimedEventCompleted(Object source, ElapsedEventArgs e)
        {
            // Throwing here is on the timer thread, not in the completion handler.
            ws.Abort();

            // After abort with ws.Abort() we'll have to send an exception manually
            throw new WebException("Timed out");
                
        }

    }
}
