using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Support.V4.App;
using System.Timers;
using AndroidElectricity.services.electricity.com.om;
using System.Net;

namespace AndroidElectricity
{
    public class OfficeLocationsFragment : Android.Support.V4.App.Fragment, IOnMapReadyCallback
    {
        SupportMapFragment officeMapFragment;

        CRMAcountService service;
        /// <summary>
        /// Must be set before OnCreate runs, because all four requests are sent there with this
        /// value.
        /// </summary>
        public string accountNumber;

        Timer timer;

        String[] PhoneNumber;
        String[] Address;
        double[] lat;
        double[] lon;
        int countControl = 0;

        private ProgressDialog progress;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            countControl = 0;

            service = new CRMAcountService();
            {
                service.Credentials = new NetworkCredential(Properties.Settings.Default.ServiceUserName, Properties.Settings.Default.ServicePassword, Properties.Settings.Default.ServiceDomain);

                // Fires once after 12000 ms (12 s), since AutoReset is false, unless the X result
                // has stopped it. It aborts every pending call on the shared service.
                timer = new Timer(12000);
                timer.AutoReset = false;
                timer.Elapsed += delegate {
                    service.Abort();

                    throw new WebException("Time out");

                };

                timer.Enabled = true;

                // Each += adds another handler, so each event is subscribed here only. Each call
                // has a user state of its own: the proxy refuses a call while another one with the
                // same state is outstanding. The first one carries the timer, which its handler
                // stops.
                service.getXLocationDataCompleted += new getXLocationDataCompletedEventHandler(XLocationDataCompleted);
                service.getXLocationDataAsync(accountNumber, timer);

                service.getYLocationDataCompleted += new getYLocationDataCompletedEventHandler(YLocationDataCompleted);
                service.getYLocationDataAsync(accountNumber, new object());

                service.getLocationEnglishNameCompleted += new getLocationEnglishNameCompletedEventHandler(LocationEnglishNameCompleted);
                service.getLocationEnglishNameAsync(accountNumber, new object());

                service.getLocationPhoneNumberCompleted += new getLocationPhoneNumberCompletedEventHandler(LocationPhoneNumberCompleted);
                service.getLocationPhoneNumberAsync(accountNumber, new object());
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.officeLocationsFragment, container, false);
            // Adding the fragment to the existing views
            Android.Support.V4.App.FragmentTransaction transaction = this.FragmentManager.BeginTransaction();
            officeMapFragment = SupportMapFragment.NewInstance();
            transaction.Add(Resource.Id.offmapPlace, officeMapFragment, "Offices");
            // Commit only schedules the transaction. The map fragment is attached later, which is
            // why the map is requested through GetMapAsync.
            transaction.Commit();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Draws the map again on resume, but only when all four arrays have arrived, so
            // returning to the screen restores the markers.
            if (PhoneNumber != null)
            {
                if (lon != null && lat != null && Address != null)
                {
                    officeMapFragment.GetMapAsync(this);
                }
            }

        }

        public void OnMapReady(GoogleMap googleMap)
        {

            googleMap.MapType = GoogleMap.MapTypeNormal;
            googleMap.UiSettings.ZoomControlsEnabled = true;
            googleMap.UiSettings.CompassEnabled = true;

            if (PhoneNumber != null)
            {
                if (lon != null && lat != null && Address != null)
                {
                    // The loop count comes from PhoneNumber. The lon, lat and Address arrays need
                    // at least as many entries, or indexing throws IndexOutOfRangeException.
                    for (int i = 0; i < PhoneNumber.Length; i = i + 1)
                    {
                        MarkerOptions officeMarker = new MarkerOptions();
                        // LatLng takes latitude first: lat, filled by getYLocationData, then lon,
                        // filled by getXLocationData.
                        officeMarker.SetPosition(new LatLng(lat[i], lon[i]));
                        officeMarker.SetTitle(Address[i]);
                        officeMarker.SetSnippet("Telephone: " + PhoneNumber[i]);
                        googleMap.AddMarker(officeMarker);
                    }
                    // Centres on the first office at zoom 15, when there is one.
                    if (lat.Length > 0)
                        googleMap.MoveCamera(CameraUpdateFactory.NewLatLngZoom(new LatLng(lat[0], lon[0]), 15f));
                }
            }

        }

        private void XLocationDataCompleted(object sender, getXLocationDataCompletedEventArgs e)
        {
            // This is called on the ui thread
            Activity?.RunOnUiThread(delegate
            {
                // The dialog is only created when the X result arrives. Handlers that complete
                // earlier find progress null and skip Dismiss.
                progress = ProgressDialog.Show(Activity, "", "Loading Map data, please wait...", true);

                // The timer is stopped and disposed only when one was passed as the call's user
                // state; otherwise t is null and nothing happens.
                Timer t = e.UserState as Timer;
                if (t != null)
                {
                    t.Enabled = false;
                    t.Dispose();
                }

                // If an error occured during the service call, the Error property of the event args will be set.
                if (e.Error != null)
                {
                    // If the WebException is set, the web service returned an error code.
                    if (e.Error is WebException)
                    {
                        // Abort cancels every outstanding call on this shared service object, not
                        // only this request.
                        service.Abort();

                        if (progress != null)
                        {
                            progress.Dismiss();
                        }

                        Toast.MakeText(Activity, "Service Unavailable.", ToastLength.Short).Show();

                    }
                    // Otherwise it is a serious unhandled error.
                    else
                    {
                        service.Abort();

                        if (progress != null)
                        {
                            progress.Dismiss();
                        }

                        Toast.MakeText(Activity, "Service Unavailable.", ToastLength.Short).Show();

                    }


                }
                else
                {
                    // Otherwise the web service request completed successfully.

                    lon = new double[e.Result.Length];
                    // The result array replaces the reference, so the array allocated on the line
                    // above is discarded.
                    lon = e.Result;
                    countControl = countControl + 1;
                    // countControl is shared by all four handlers. The map is drawn once all four
                    // results have arrived. It is then reset to 0, so later completions start a new
                    // count.
                    if (countControl == 4)
                    {
                        countControl = 0;
                        if (progress != null)
                        {
                            progress.Dismiss();
                        }
                        officeMapFragment.GetMapAsync(this);

                    }
                }

            });
        }

        private void YLocationDataCompleted(object sender, getYLocationDataCompletedEventArgs e)
        {
            // This is called on the ui thread
            Activity?.RunOnUiThread(delegate
            {
                // Same timer handling as the X handler.
                Timer t = e.UserState as Timer;
                if (t != null)
                {
                    t.Enabled = false;
                    t.Dispose();
                }

                // If an error occured during the service call, the Error property of the event args will be set.
                if (e.Error != null)
                {
                    // If the WebException is set, the web service returned an error code.
                    if (e.Error is WebException)
                    {
                        service.Abort();

                        if (progress != null)
                        {
                            progress.Dismiss();
                        }

                        Toast.MakeText(Activity, "Service Unavailable.", ToastLength.Short).Show();

                    }
                    // Otherwise it is a serious unhandled error.
                    else
                    {
                        service.Abort();

                        if (progress != null)
                        {
                            progress.Dismiss();
                        }

                        Toast.MakeText(Activity, "Service Unavailable.", ToastLength.Short).Show();

                    }


                }
                else
                {
                     // Otherwise the web service request completed successfully.

                    lat = new double[e.Result.Length];
                    // The result array replaces the reference, so the array allocated on the line
                    // above is discarded.
                    lat = e.Result;

                    // Counts toward the same shared total of four as the other handlers.
                    countControl = countControl + 1;
                    if (countControl == 4)
                    {
                        countControl = 0;
                        if (progress != null)
                        {
                            progress.Dismiss();
                        }
                        officeMapFragment.GetMapAsync(this);
                    }
                }

            });
        }

        private void LocationEnglishNameCompleted(object sender, getLocationEnglishNameCompletedEventArgs e)
        {
            // This is called on the ui thread
            Activity?.RunOnUiThread(delegate
            {
                Timer t = e.UserState as Timer;
                if (t != null)
                {
                    t.Enabled = false;
                    t.Dispose();
                }

                // If an error occured during the service call, the Error property of the event args will be set.
                if (e.Error != null)
                {
                    // If the WebException is set, the web service returned an error code.
                    if (e.Error is WebException)
                    {
                        service.Abort();

                        if (progress != null)
                        {
                            progress.Dismiss();
                        }

                        Toast.MakeText(Activity, "Service Unavailable.", ToastLength.Short).Show();

                    }
                    // Otherwise it is a serious unhandled error.
                    else
                    {
                        service.Abort();

                        if (progress != null)
                        {
                            progress.Dismiss();
                        }

                        Toast.MakeText(Activity, "Service Unavailable.", ToastLength.Short).Show();

                    }


                }
                else
                {
                    // Otherwise the web service request completed successfully.
                    Address = new string[e.Result.Length];
                    // The result array replaces the reference, so the array allocated on the line
                    // above is discarded.
                    Address = e.Result;

                    // Counts toward the same shared total of four as the other handlers.
                    countControl = countControl + 1;
                    if (countControl == 4)
                    {
                        countControl = 0;
                        if (progress != null)
                        {
                            progress.Dismiss();
                        }

                        officeMapFragment.GetMapAsync(this);

                    }
                }

            });
        }

        private void LocationPhoneNumberCompleted(object sender, getLocationPhoneNumberCompletedEventArgs e)
        {
            // This is called on the ui thread
            Activity?.RunOnUiThread(delegate
            {
                Timer t = e.UserState as Timer;
                if (t != null)
                {
                    t.Enabled = false;
                    t.Dispose();
                }

                // If an error occured during the service call, the Error property of the event args will be set.
                if (e.Error != null)
                {
                    // If the WebException is set, the web service returned an error code.
                    if (e.Error is WebException)
                    {
                        service.Abort();

                        if (progress != null)
                        {
                            progress.Dismiss();
                        }

                        Toast.MakeText(Activity, "Service Unavailable.", ToastLength.Short).Show();

                    }
                    // Otherwise it is a serious unhandled error.
                    else
                    {
                        service.Abort();

                        if (progress != null)
                        {
                            progress.Dismiss();
                        }

                        Toast.MakeText(Activity, "Service Unavailable.", ToastLength.Short).Show();

                    }


                }
                else
                {
                    // Otherwise the web service request completed successfully.
                    PhoneNumber = new string[e.Result.Length];
                    // The result array replaces the reference, so the array allocated on the line
                    // above is discarded.
                    PhoneNumber = e.Result;

                    countControl = countControl + 1;
                    // Reaching four here means every result has arrived.
                    if (countControl == 4)
                    {
                        countControl = 0;
                        if (progress != null)
                        {
                            progress.Dismiss();
                        }

                        officeMapFragment.GetMapAsync(this);

                    }
                }

            });
        }
    }
}
