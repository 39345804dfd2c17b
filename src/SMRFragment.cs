/*
 * A fragment that shows an account's details, lets the user pick a date and submits a meter
 * reading. The date field opens a date-picker dialog that reports back to OnDateSet on this
 * fragment, which stores the date and displays it. The submit button calls SubmitSMR, and the
 * service's completion handler then hides the progress dialog and reports the outcome in a toast
 * or an alert. The fragment, the completion handler and the timer handler share the service object
 * and the progress dialog.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidElectricity.services.electricity.com.om;
using AndroidElectricity.Utilities;
using Android.Support.V4.App;
using System.Timers;

namespace AndroidElectricity
{
    public partial class SMRFragment : Android.Support.V4.App.Fragment, Android.App.DatePickerDialog.IOnDateSetListener
    {
        private static string TAG;

        private static string userName;

        private static string password;

        /// <summary>
        /// The interval is 20000 ms, which is 20 seconds. This field is not started anywhere in the
        /// code shown.
        /// </summary>
        System.Timers.Timer timer = new System.Timers.Timer(20000);

        public string accountNumber;

        public string sPNameVal;

        private ProgressDialog myProgress;

        private CRMAcountService objService = null;

        private Button btnSubmit;

        private TextView SMR_AccDetails;

        private TextView SMR;

        private TextView txtDate;

        /// <summary>
        /// This is filled by OnDateSet when the user confirms a date in the picker.
        /// </summary>
        private DateTime date;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.SMR, container, false);

            btnSubmit = view.FindViewById<Button>(Resource.Id.btnSubmit);
            SMR_AccDetails = view.FindViewById<TextView>(Resource.Id.smraccDetails);
            SMR = view.FindViewById<TextView>(Resource.Id.smr);
            txtDate = view.FindViewById<TextView>(Resource.Id.date);
            // sPNameVal has to be assigned before the view is created. The completion handler
            // later reads this text to choose between its two failure messages.
            SMR_AccDetails.Text = sPNameVal;

            txtDate.Click += delegate {
                // Passing this fragment as the listener routes the picked date to OnDateSet. The
                // picker opens on the current date.
                DatePickerDialogFragment frag = new DatePickerDialogFragment(Activity, DateTime.Now, this);
                frag.Show(FragmentManager, null);
            };

            btnSubmit.Click += delegate {
                // The submit button always sends four "0" strings as its arguments.
                this.SubmitSMR("0", "0", "0", "0");
            };

            return view;
        }

        private void objService_submitMeterReading2Completed(object sender, submitMeterReading2CompletedEventArgs e)
        { 
            // The completion can arrive off the UI thread, so all view work is posted to it. If
            // the fragment has no Activity, the null-conditional skips the whole block.
            Activity?.RunOnUiThread(() => {
                // A timer passed as the call's user state is disabled and disposed, so it raises
                // no further Elapsed events once the reply is in.
                System.Timers.Timer timer = e.UserState as System.Timers.Timer;
                if (timer != null)
                {
                    timer.Enabled = false;
                    timer.Dispose();
                }

                // A WebException and any other error are handled the same way: the service is
                // aborted, the progress dialog is dismissed and the same network toast is shown.
                if (e.Error != null)
                {
                    if (e.Error is System.Net.WebException)
                    {
                        objService.Abort();
                        if (myProgress != null)
                        {
                            myProgress.Dismiss();
                        }
                        Android.Widget.Toast.MakeText(Activity, "An error has occured. A stable network connection is required for this transaction. Check your network and retry again", ToastLength.Long).Show();
                    }
                    else
                    {
                        objService.Abort();
                        if (myProgress != null)
                        {
                            myProgress.Dismiss();
                        }
                        Android.Widget.Toast.MakeText(Activity, "An error has occured. A stable network connection is required for this transaction. Check your network and retry again", ToastLength.Long).Show();

                    }
                }
                else
                {
                    // A result of 1 means success. Any other value goes to the failure messages.
                    if (e.submitMeterReading2Result == 1)
                    {
                        myProgress.Hide();


                        var alert = new AlertDialog.Builder(Activity)
                                               .SetTitle("Successful")
                                               .SetCancelable(false)
                                               .SetPositiveButton("OK", (senderAlert, args) => { }).Create();
                        alert.Show();
                    }
                    else
                    {
                        // Account text that starts with "System" shows "Invalid Credentials". Any
                        // other text shows the generic failure toast.
                        if (SMR_AccDetails.Text.StartsWith("System"))
                        {
                            myProgress.Hide();
                            Android.Widget.Toast.MakeText(Activity, "Invalid Credentials", ToastLength.Long).Show();
                        }
                        else
                        {
                            myProgress.Hide();
                            Android.Widget.Toast.MakeText(Activity, "Meter submitted not successful", ToastLength.Long).Show();
                        }
                    }
                }
            });
        }

        public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            // DatePicker months are zero-based, so monthOfYear 0 becomes January.
            date = new DateTime(year, monthOfYear + 1, dayOfMonth);

            // This looks the view up through the Activity's hierarchy instead of using the txtDate
            // field.
            TextView txtDate = Activity.FindViewById<TextView>(Resource.Id.date);
            // The date is shown month first and zero-padded, so 7 March appears as 03/07 followed
            // by the four-digit year.
            txtDate.Text = date.ToString("MM/dd/yyyy");
        }

        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // This aborts the pending service call and then raises a WebException from the timer's
            // handler.
            objService.Abort();
            throw new System.Net.WebException("Worked!");
        }
    }
}
