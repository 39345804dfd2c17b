/*
 * Shows an account's consumption trend as a small HTML table inside a WebView. OnCreate starts two
 * asynchronous service calls, one for consumption figures and one for billing dates, with a
 * timeout timer attached to the consumption call, while OnCreateView prepares the WebView. Each
 * completion handler runs on the UI thread, stores six values in fields and calls LoadData.
 * LoadData counts these successes and builds and loads the page only once both have arrived. On an
 * error, a handler instead aborts the service, closes the progress dialog and shows a toast, and
 * OnResume reloads the last page built.
 */
using System;
using System.Timers;

using Android.OS;
using Android.App;
using Android.Support.V4.App;
using Android.Widget;
using Android.Views;
using Android.Webkit;

using AndroidElectricity.services.electricity.com.om;
using System.Net;

namespace AndroidElectricity
{
    public class TrendsFragment :  Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Client for the consumption and billing-date calls; its credentials come from application
        /// settings, and it is aborted when either call fails.
        /// </summary>
        private CRMAcountService crmAccountServices;
        /// <summary>
        /// Counts successful completions since the requests started; LoadData renders the page when
        /// this reaches 2 and then resets it to 0.
        /// </summary>
        private int counter = 0;
        /// <summary>
        /// Shown in OnCreate and closed either by LoadData once both results are in or by a handler
        /// that reports an error.
        /// </summary>
        private ProgressDialog progressDialog;
        private View rootView;
        /// <summary>
        /// These six display strings come from the consumption result, filled by its handler from
        /// entries 15 to 20.
        /// </summary>
        private string avgConsumption;
        private string monthly1;
        private string yearly1;
        private string monthly2;
        private string yearly2;
        private string monthly3;
        /// <summary>
        /// These six month/year labels come from the billing-dates result, filled by its handler
        /// from entries 0 to 5.
        /// </summary>
        private string billingDateM1;
        private string billingDateY1;
        private string billingDateM2;
        private string billingDateY2;
        private string billingDateM3;
        private string billingDateY3;
        /// <summary>
        /// OnCreate reads this when it starts both requests, so it has to be set before OnCreate
        /// runs.
        /// </summary>
        public string accountNumber;
        private WebView trendWebview;
        /// <summary>
        /// The last page built by LoadData, kept with its MIME type and encoding so OnResume can
        /// load it again; all three stay null until LoadData has rendered once.
        /// </summary>
        private string data;
        private string mime;
        private string encoding;
        /// <summary>
        /// Passed to LoadDataWithBaseURL, which gives the in-memory page this address as its origin
        /// and as the base for any relative references.
        /// </summary>
        private const string historyUrl = "http://portal.example:8080/Electricity/Consumption_Trend.html";
        /// <summary>
        /// Markup up to the end of the head: meta tags that disable caching, a viewport tag, and
        /// the scripts and stylesheets the page pulls from a remote host. LoadData appends the
        /// closing head tag and the body.
        /// </summary>
        private const string pageHead = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\"><html xmlns=\"http://www.w3.org/1999/xhtml\"><head>" +

                    "<meta http-equiv=\"Content-Type\" content=\" text / html; charset = utf - 8 \" />" +

                    "<meta http-equiv=\"cache-control\" content=\"max-age=0\" />" +

                    "<meta http-equiv=\"cache-control\" content=\"no-cache\" />" +

                    "<meta http-equiv=\"expires\" content=\"0\" />" +

                    "<meta http-equiv=\"expires\" content=\"Tue, 01 Jan 1980 1:00:00 GMT\" />" +
                    "<meta http-equiv=\"pragma\" content=\"no-cache\" />" +
                    "<meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\">" +
                    "<script src=\"https://assets.example:9080/Electricity/js/jquery.js\"></script>" +
                    "<script src=\"https://assets.example:9080/Electricity/js/totem.player.js\"></script>" +
                    "<script src=\"https://assets.example:9080/Electricity/js/totem.button.js\"></script>" +
                    "<script src=\"https://assets.example:9080/Electricity/js/ScreenTest/Totem.graph.js\"></script>" +
                    "<link rel=\"stylesheet\" href=\"https://assets.example:9080/Electricity/css/cssTotem/totem.button.css\">" +
                    "<link href=\"https://assets.example:9080/Electricity/css/customer.css\" rel=\"stylesheet\" type=\"text/css\"/>" +
                    "<link href=\"https://assets.example:9080/Electricity/css/cssTotem/totem.header.css\" rel=\"stylesheet\">" +
                    "<link href=\"https://assets.example:9080/Electricity/css/cssTotem/totem.main.db.css\" rel=\"stylesheet\">" +" " +
                    "<link href=\"https://assets.example:9080/Electricity/css/cssTotem/buttonStyle.css\" rel=\"stylesheet\">" +
                    "<link href=\"https://assets.example:9080/Electricity/css/grid.css\" rel=\"stylesheet\">" +
                    "<link href=\"https://assets.example:9080/Electricity/css/custom.css\" rel=\"stylesheet\" type=\"text/css\">" +
                    "<link href=\"https://assets.example:9080/Electricity/css/bootstrap.min.css\" rel=\"stylesheet\" type=\"text/css\">" +
                    "<link href=\"https://assets.example:9080/Electricity/css/trendStyle.css\" rel=\"stylesheet\">" +
                    "<script src=\"https://assets.example:9080/Electricity/js/cardHolder/cardHolder9.1.1.js\"></script>" +
                    "<script src=\"https://assets.example:9080/Electricity/js/cardHolder/cardUtils.js\"></script>" +
                    "<script src=\"https://assets.example:9080/Electricity/js/jquery.smooth-scroll.min.js\"></script>" +
                    "<script src=\"https://assets.example:9080/Electricity/js/totem-main-menu.js\"></script>" +
                    "<script src=\"https://assets.example:9080/Electricity/js/totem_functions.js\"></script>" +
                    "<script src=\"https://assets.example:9080/Electricity/js/TrendScreenjs/jquery.ui.touch-punch.min.js\"></script>" +
                    "<script src=\"https://assets.example:9080/Electricity/js/TrendScreenjs/modernizr.custom.40369.js\"></script>" +
                    "<script src=\"https://assets.example:9080/Electricity/js/TrendScreenjs/highcharts.js\"></script>" +
                    "<script src=\"https://assets.example:9080/Electricity/js/myGraph.js\"></script>";


        public TrendsFragment()
        {
        }

        /// <summary>
        /// Interval is APP_TIMEOUT in milliseconds; OnCreate replaces this instance with a new
        /// timer before starting the requests.
        /// </summary>
        System.Timers.Timer t = new System.Timers.Timer(ConstantInfo.APP_TIMEOUT);

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The indeterminate dialog stays up until LoadData has both results or a handler
            // reports an error.
            progressDialog = ProgressDialog.Show(Activity, "", GetString(Resource.String.progressloadingdatatext), true);
            crmAccountServices = new CRMAcountService();
            {
                crmAccountServices.Credentials = new NetworkCredential(Properties.Settings.Default.ServiceUserName, Properties.Settings.Default.ServicePassword, Properties.Settings.Default.ServiceDomain);
                t = new System.Timers.Timer(ConstantInfo.APP_TIMEOUT);
                // With AutoReset the timer fires every interval until the consumption handler
                // disables it; each firing aborts the service and throws on the timer's thread.
                t.AutoReset = true;
                t.Elapsed += new System.Timers.ElapsedEventHandler(
                    delegate (object c, System.Timers.ElapsedEventArgs args)
                    {
                        crmAccountServices.Abort();
                        throw new WebException("The request timed out.");
                    }
                 );
                t.Enabled = true;
                // Reset before both requests go out, so the second successful completion triggers
                // rendering.
                counter = 0;
                crmAccountServices.getConsumptionTrendCompleted += new getConsumptionTrendCompletedEventHandler(CRMAccountservicesOngetConsumptionTrendCompleted);
                // The timer goes with the first request, whose handler stops it.
                crmAccountServices.getConsumptionTrendAsync(accountNumber, t);

                // The dates request is started without the timer, so only the consumption handler
                // stops it.
                crmAccountServices.getBillTrendDatesCompleted += new getBillTrendDatesCompletedEventHandler(CRMAccountservicesOngetBillTrendDatesCompleted);
                crmAccountServices.getBillTrendDatesAsync(accountNumber);

            }

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            rootView = inflater.Inflate(Resource.Layout.TrendsLayout, container, false);
            trendWebview = (WebView)rootView.FindViewById(Resource.Id.trendWebView);
            // The page loads jQuery, Highcharts and other scripts, so JavaScript and DOM storage
            // are turned on; the view draws with a software layer.
            trendWebview.Settings.JavaScriptEnabled = true;
            trendWebview.Settings.SetPluginState(WebSettings.PluginState.On);
            trendWebview.Settings.DomStorageEnabled = true;
            trendWebview.SetLayerType(Android.Views.LayerType.Software, null);
            trendWebview.SetWebViewClient(new CustomWebViewClient(false, false, true, Activity));
            return rootView;
        }

        private void LoadData()
        {
            // Called once per successful handler. For example, if consumption arrives first,
            // counter becomes 1 and nothing is shown; when the dates arrive, counter hits 2, is
            // reset to 0 and the page is built. A failed request never calls this, so the page is
            // not built for that attempt.
            counter += 1;
            if (counter == 2)
            {
                counter = 0;
                progressDialog.Dismiss();
                if (progressDialog != null)
                {
                    progressDialog.Dismiss();
                }
                string title = "Consumption Trend";
                string unit = "kWh";
                // Two table rows of six cells each, consumption figures above their billing-date
                // labels and matched by position. Every service value is HTML-encoded so
                // characters such as < or & appear as text instead of markup.
                this.data = pageHead + "</head><body><div class=\"col-lg-12 col-md-12 col-sm-12 col-xs-12 bottomTotem\"><h1 class=\"text-center\"><span class=\"rabiehRegular lightGray\">" +
                    title + "</span></h1><span class=\"monthMeterDescription\">" + unit + "</span><table class=\"trendsDiv\"><tr><th>" +
                    WebUtility.HtmlEncode(avgConsumption) + "</th><td>" + WebUtility.HtmlEncode(monthly1) + "</td><td>" + WebUtility.HtmlEncode(yearly1) + "</td><td>" + WebUtility.HtmlEncode(monthly2) + "</td><td>" + WebUtility.HtmlEncode(yearly2) + "</td><td>" + WebUtility.HtmlEncode(monthly3) +
                    "</td></tr><tr><th class=\"meterDate\">" +
                    WebUtility.HtmlEncode(billingDateM1) + "</th><td>" + WebUtility.HtmlEncode(billingDateY1) + "</td><td>" + WebUtility.HtmlEncode(billingDateM2) + "</td><td>" + WebUtility.HtmlEncode(billingDateY2) + "</td><td>" + WebUtility.HtmlEncode(billingDateM3) + "</td><td>" + WebUtility.HtmlEncode(billingDateY3) +
                    "</td></tr></table></div><div class=\"footer-info hidden-md hidden-lg col-xs-12\" id=\"footerInfoHistoryScreen\">" +
                    "<h1 class=\"text-center\">" +
                    "  <span class=\"rabiehRegular lightGray\" id=\"footerInfoHistoryScreenText\"></span></h1></div></body></html>";
                mime = "text/html";
                encoding = "utf-8";

                // The base URL gives the page its origin; the final null is the history URL
                // argument.
                trendWebview.LoadDataWithBaseURL(historyUrl,data, mime, encoding, null);
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            // trendWebview exists only after OnCreateView; this reloads the page that LoadData
            // last built.
            if (trendWebview != null)
            {
                trendWebview.LoadDataWithBaseURL(historyUrl,data, mime, encoding, null);
            }
        }
        private void CRMAccountservicesOngetConsumptionTrendCompleted(object sender, getConsumptionTrendCompletedEventArgs e)
        {
            // Activity is null once the fragment is detached, and then the whole callback is
            // skipped. Otherwise the body runs on the UI thread because it touches the dialog, the
            // toast and the WebView.
            Activity?.RunOnUiThread(() =>
            {
                    // The timer arrives here as the consumption call's UserState; disabling and
                    // disposing it stops further timeout firings.
                    var myTimer = e.UserState as System.Timers.Timer; // might fire while UI thread has been disposed or during closing
                    if (myTimer != null)
                    {
                        myTimer.Enabled = false;
                        myTimer.Dispose();

                    }
                    // Both error branches abort the service, close the dialog and show the timeout
                    // message. LoadData is not called, so no page is built.
                    if (e.Error != null)
                    {
                        if (e.Error is WebException)
                        {
                            crmAccountServices.Abort();
                            if (progressDialog != null)
                            {
                                progressDialog.Dismiss();
                            }
                            Toast.MakeText(Activity, Resource.String.requesttimeouterrormessage, ToastLength.Long).Show();
                        }
                        else
                        {
                            crmAccountServices.Abort();
                            if (progressDialog != null)
                            {
                                progressDialog.Dismiss();
                            }
                            Toast.MakeText(Activity, Resource.String.requesttimeouterrormessage, ToastLength.Long).Show();
                        }
                    }
                    else
                {
                    // Only entries 15 to 20 of the result are used; each is turned into text with
                    // ToString and later shown after encoding.
                    avgConsumption = e.Result[15].ToString();
                    monthly1 = e.Result[16].ToString();
                    yearly1 = e.Result[17].ToString();
                    monthly2 = e.Result[18].ToString();
                    yearly2 = e.Result[19].ToString();
                    monthly3 = e.Result[20].ToString();
                    LoadData();
                }
            });
        }
        private void CRMAccountservicesOngetBillTrendDatesCompleted(object sender, getBillTrendDatesCompletedEventArgs e)
        {
            Activity?.RunOnUiThread(() =>
            {
                    // This request was started without the timer argument, so stopping the timer
                    // depends on the consumption handler.
                    var myTimer = e.UserState as System.Timers.Timer; // might fire while UI thread has been disposed or during closing
                    if (myTimer != null)
                    {
                        myTimer.Enabled = false;
                        myTimer.Dispose();
                    }
                    if (e.Error != null)
                    {
                        if (e.Error is WebException)
                        {
                            crmAccountServices.Abort();
                            if (progressDialog != null)
                            {
                                progressDialog.Dismiss();
                            }
                            Toast.MakeText(Activity, Resource.String.requesttimeouterrormessage, ToastLength.Long).Show();
                        }
                        else
                        {
                            crmAccountServices.Abort();
                            if (progressDialog != null)
                            {
                                progressDialog.Dismiss();
                            }
                            Toast.MakeText(Activity, Resource.String.requesttimeouterrormessage, ToastLength.Long).Show();
                        }
                    }
                    else
                {
                    // Entries 0 to 5 are read through Value and each is formatted as a two-digit
                    // month, a slash and the year. For example, a date in March gives "03/"
                    // followed by its year.
                    billingDateM1 = e.Result[0].Value.ToString("MM") + "/" + e.Result[0].Value.Year;
                    billingDateY1 = e.Result[1].Value.ToString("MM") + "/" + e.Result[1].Value.Year;
                    billingDateM2 = e.Result[2].Value.ToString("MM") + "/" + e.Result[2].Value.Year;
                    billingDateY2 = e.Result[3].Value.ToString("MM") + "/" + e.Result[3].Value.Year;
                    billingDateM3 = e.Result[4].Value.ToString("MM") + "/" + e.Result[4].Value.Year;
                    billingDateY3 = e.Result[5].Value.ToString("MM") + "/" + e.Result[5].Value.Year;
                    LoadData();
                }
            });
        }
    }
}
