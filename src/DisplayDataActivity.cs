/*
 * Shows a tabbed bill view for one account and fetches bill data from the account web service when
 * the user asks for it. OnCreate reads the account number, service type and services-tab flag from
 * the launching intent. It passes the account number to each tab fragment and builds three or four
 * tabs depending on the service type. The menu either requests the current bill directly, or opens
 * a date picker whose OnDateSet first asks the service whether a bill exists for that date and, on
 * a yes, requests that bill. Each request passes its timeout timer as the async user state so the
 * completion handler can stop it, and bill results are formatted into the public string fields
 * before tab 0 is refreshed through the adapter.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Preferences;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.Design.Widget;
using System;
using Java.Lang;
using System.Timers;
using AndroidElectricity.services.electricity.com.om;
using System.Net;
using Android.Runtime;

namespace AndroidElectricity
{
	[Activity( MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait )]
	public class DisplayDataActivity : FragmentActivity, DatePickerDialog.IOnDateSetListener
	{
		/// <summary>
		/// The public Val fields hold display-ready text set by
		/// ObjCrmAccountService_GetBillCompleted just before tabsFragmentPagerAdapter.Update(0,
		/// this, false) is called with this activity.
		/// </summary>
		public string SPNameVal;
		public string BillDateVal;
		public string DueDateVal;
		public string MeterReadingVal;
		public string CurrentAmountVal;
		public string CurrentTaxVal;
		public string PreviousAmountVal;
		public string PreviousTaxVal;
		public string TotalOutstandingVal;
        public string readingDateVal;
		/// <summary>
		/// Null requests the current bill; OnDateSet sets it to the picked date and the TodaysBill
		/// menu item resets it to null.
		/// </summary>
		private DateTime? searchDate = null;
		private string accountNumber;
        private int serviceType;
		/// <summary>
		/// A new timer replaces this one before each request, so the initial 2050 ms instance is
		/// overwritten.
		/// </summary>
		private Timer objectTimer = new Timer( 2050 );
		/// <summary>
		/// Recreated for every request, so the Abort calls in the completion handlers act on the
		/// most recent service object.
		/// </summary>
		private CRMAcountService objCrmAccountService;
		private BillDetailsFragment mBillDetailsFragment;
		private SMRFragment mSMRFragment;
		private OfficeLocationsFragment mOfficeLocationsFragment;
		private TrendsFragment mTrendsFragment;
		/// <summary>
		/// Parallel to myFragmentTitles: the fragment at each index is shown under the title at the
		/// same index.
		/// </summary>
		private Android.Support.V4.App.Fragment[] myFragments;
		private ICharSequence[] myFragmentTitles;

		ProgressDialog myProgress;
		public TabsFragmentPagerAdapter tabsFragmentPagerAdapter;
        bool isServicesTab;
		/// <summary>
		/// The four fragments are created once per activity instance, before OnCreate, so OnCreate
		/// can set their account numbers before they are attached.
		/// </summary>
		public DisplayDataActivity() : base()
		{
			mBillDetailsFragment = new BillDetailsFragment();
			mSMRFragment = new SMRFragment();
			mOfficeLocationsFragment = new OfficeLocationsFragment();
			mTrendsFragment = new TrendsFragment();
		}

		protected override void OnCreate( Bundle bundle ) {
			base.OnCreate( bundle );
			myProgress = new ProgressDialog( this );
			myProgress.SetMessage( "Loading..." );
			// If an extra is missing, AccountNumber gives null, ServiceType gives 0 and
			// IsServicesTab gives false.
			accountNumber = Intent.GetStringExtra( "AccountNumber" );
            serviceType = Intent.GetIntExtra("ServiceType", 0);
            isServicesTab = Intent.GetBooleanExtra( "IsServicesTab", false );
			mBillDetailsFragment.accountNumber = accountNumber;
			mSMRFragment.accountNumber = accountNumber;
			// Maps service types 1 to 5 to a provider name; any other value, including the default
			// 0, leaves it null.
			mSMRFragment.sPNameVal = serviceType == 1 ? "Riverton Electricity Board" :
																serviceType == 2 ? "Riverton Water Board" :
																serviceType == 3 ? "Riverton Broadband Board" :
																serviceType == 4 ? "Riverton LandLine Board" :
																serviceType == 5 ? "Riverton Utilities" : null;
			mOfficeLocationsFragment.accountNumber = accountNumber;
			mTrendsFragment.accountNumber = accountNumber;
            
			// The layout must be set before the FindViewById calls below, because the ViewPager
			// and TabLayout come from it.
			SetContentView( Resource.Layout.tabs );
            // Service type 5 drops the office-locations tab, so the arrays have three entries
            // instead of four; the icon block further down must stay in step with this choice.
            if( serviceType != 5 )
            {

                // Fragments
                myFragments = new Android.Support.V4.App.Fragment[] { mBillDetailsFragment, mSMRFragment, mOfficeLocationsFragment, mTrendsFragment };
                // Fragment Titles
                myFragmentTitles = Android.Runtime.CharSequence.ArrayFromStringArray( new string[] { "Bill Details", "SMR", "Service Requests", "Connected Services" } );
            }
            else
            {
                // Fragments
                myFragments = new Android.Support.V4.App.Fragment[] { mBillDetailsFragment, mSMRFragment, mTrendsFragment };
                // Fragment Titles
                myFragmentTitles = Android.Runtime.CharSequence.ArrayFromStringArray( new string[] { "Bill Details", "SMR", "Connected Services" } );
            }
			ViewPager viewPager = FindViewById<ViewPager>( Resource.Id.viewpager );
			
			tabsFragmentPagerAdapter = new TabsFragmentPagerAdapter( SupportFragmentManager, myFragments, myFragmentTitles );

			viewPager.Adapter = tabsFragmentPagerAdapter;


			TabLayout tabLayout = FindViewById<TabLayout>( Resource.Id.tabs );
			// SetupWithViewPager creates one tab per adapter page, so the GetTabAt indices below
			// must match the number of fragments built above.
			tabLayout.SetupWithViewPager( viewPager );
			// Icons are assigned by index; for type 5, index 2 is the Connected Services tab, so
			// it gets the trends icon.
			if( serviceType != 5 )
			{
				tabLayout.GetTabAt(0).SetIcon( Resource.Drawable.tab_bill_icon );
				tabLayout.GetTabAt( 1 ).SetIcon( Resource.Drawable.tab_location_icon );
				tabLayout.GetTabAt( 2 ).SetIcon( Resource.Drawable.tab_credits_icon );
				tabLayout.GetTabAt( 3 ).SetIcon( Resource.Drawable.tab_trends_icon );
			}
			else
			{
				tabLayout.GetTabAt( 0 ).SetIcon( Resource.Drawable.tab_bill_icon );
				tabLayout.GetTabAt( 1 ).SetIcon( Resource.Drawable.tab_location_icon );
				tabLayout.GetTabAt( 2 ).SetIcon( Resource.Drawable.tab_trends_icon );
			}
		}

		protected override void OnDestroy() {
			base.OnDestroy();
			// Disposes the fragment objects created in the constructor once the activity is
			// destroyed.
			mBillDetailsFragment.Dispose();
			mSMRFragment.Dispose();
			mOfficeLocationsFragment.Dispose();
			mTrendsFragment.Dispose();
		}

		public override bool OnCreateOptionsMenu( IMenu menu ) {
			MenuInflater.Inflate( Resource.Menu.tabs, menu );
			return true;
		}

		public override bool OnOptionsItemSelected( IMenuItem item ) {
			// The editor is only committed in the log-out branch; the other items leave
			// preferences untouched.
			ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences( ApplicationContext );
			ISharedPreferencesEditor editor = prefs.Edit();

			switch( item.ItemId ) {
				case Resource.Id.TodaysBillMenuItem:
					// Clearing searchDate requests the current bill rather than a dated one, and
					// the call passes false for the flag that the date paths pass as true.
					searchDate = null;
					objCrmAccountService = new CRMAcountService();
					{
						objCrmAccountService.Credentials = new NetworkCredential(Properties.Settings.Default.ServiceUserName, Properties.Settings.Default.ServicePassword, Properties.Settings.Default.ServiceDomain);
						// 2000 ms timer, passed as the user state so
						// ObjCrmAccountService_GetBillCompleted can disable and dispose it.
						objectTimer = new Timer( 2000 );
						objectTimer.AutoReset = true;
						objectTimer.Elapsed += ( o, eventArgs ) => {
							objCrmAccountService.Abort();
							throw new WebException( "Request Timeout" );
						};
						objectTimer.Enabled = true;
						objCrmAccountService.GetBillCompleted += ObjCrmAccountService_GetBillCompleted;
						objCrmAccountService.GetBillAsync( accountNumber, searchDate,false, objectTimer );
					}

					return true;

				case Resource.Id.PreferencesMenuItem:
					StartActivity( typeof( Utilities.PreferencesActivity ) );
					return true;

				case Resource.Id.ChangeBillingPeriodMenuItem:
					// The activity itself is the date-set listener, so picking a date calls
					// OnDateSet.
					Utilities.DatePickerDialogFragment frag = new Utilities.DatePickerDialogFragment( this, DateTime.Now, this );
					frag.Show( SupportFragmentManager, null );
					return true;

				case Resource.Id.LogOutMenuItem:
					// The stored account number and password are blanked only when the activity
					// was not opened from the services tab; CurrentClass is recorded either way,
					// and Commit writes before LoginActivity starts.
					if( !isServicesTab )
					{
						editor.PutString( "accountNumber", "" );
						editor.PutString( "password", "" );
					}
					// A LoginActivity instance is created only to read its Java class simple name.
					editor.PutString( "CurrentClass", new LoginActivity().Class.SimpleName );
					editor.Commit();
					StartActivity( typeof( LoginActivity ) );
					OverridePendingTransition( global::Android.Resource.Animation.SlideInLeft, global::Android.Resource.Animation.SlideOutRight );
					// The progress dialog is dismissed before Finish so that no dialog stays open
					// on the finishing activity.
					if( myProgress != null ) {
						myProgress.Dismiss();
					}

					Finish();
					return true;
				case Resource.Id.ListServicesMenuItem:
					// This starts a new copy of this activity for the same account and service type.
					Intent intent = new Intent(this, typeof(DisplayDataActivity));
					intent.PutExtra("AccountNumber", accountNumber);
					intent.PutExtra("ServiceType", serviceType);
					intent.AddFlags(ActivityFlags.FromBackground);
					StartActivity(intent);
					return true;
				default:
					return base.OnOptionsItemSelected( item );
			}
		}

		/// <summary>
		/// Second step of the date search, run on the UI thread: it shows progress and stops the
		/// timer passed as the user state. An error or a false result ends with a toast. A true
		/// result starts GetBillAsync for searchDate with a new 5000 ms timer, and that request
		/// completes through ObjCrmAccountService_GetBillCompleted.
		/// </summary>
		private void objCrmAccountService_checkSearchDateExistsCompleted( object sender, checkSearchDateExistsCompletedEventArgs e ) {
			RunOnUiThread( () => {
				myProgress.Show();
				System.Timers.Timer timer = e.UserState as System.Timers.Timer;
				if( timer != null ) {
					timer.Enabled = false;
					timer.Dispose();
				}
				if( e.Error != null ) {
					objCrmAccountService.Abort();
					if( myProgress != null ) {
						myProgress.Dismiss();
					}
					Toast.MakeText( this, "Failed to load your account. Please try again later.", ToastLength.Long ).Show();
				} else if( e.checkSearchDateExistsResult ) {
					// A new service object is used for the bill request, and its handler is
					// attached before the async call so the completion is not missed.
					objCrmAccountService = new CRMAcountService();
					{
						objCrmAccountService.Credentials = new NetworkCredential(Properties.Settings.Default.ServiceUserName, Properties.Settings.Default.ServicePassword, Properties.Settings.Default.ServiceDomain);
						objectTimer = new Timer( 5000 );
						objectTimer.AutoReset = true;
						objectTimer.Elapsed += ( o, eventArgs ) => {
							objCrmAccountService.Abort();
							throw new WebException( "Request Timeout" );
						};
						objectTimer.Enabled = true;
						objCrmAccountService.GetBillCompleted += ObjCrmAccountService_GetBillCompleted;
						objCrmAccountService.GetBillAsync( accountNumber, searchDate,true, objectTimer );
					}
				} else {
					if( myProgress != null ) {
						myProgress.Dismiss();
					}
					Toast.MakeText( this, "No bill for this date.", ToastLength.Long ).Show();
				}

			} );
		}

		void ObjCrmAccountService_GetBillCompleted( object sender, GetBillCompletedEventArgs e ) {
			RunOnUiThread( () => {
				// Progress is shown only if it is not already showing, because the date path has
				// already shown it in the check handler.
				if( !myProgress.IsShowing ) {
					myProgress.Show();
				}
				// Each GetBillAsync call passes its timer as the user state, so it is stopped here.
				System.Timers.Timer timer = e.UserState as System.Timers.Timer;
				if( timer != null ) {
					timer.Enabled = false;
					timer.Dispose();
				}
				// Both error branches abort and dismiss the dialog in the same way; only the toast
				// length differs, short for a WebException and long otherwise.
				if( e.Error != null ) {
					if( e.Error is WebException ) {
						objCrmAccountService.Abort();
						if( myProgress != null ) {
							myProgress.Dismiss();
						}
						Toast.MakeText( this, "Failed to load your account. Please try again later.", ToastLength.Short ).Show();
					} else {
						objCrmAccountService.Abort();
						if( myProgress != null ) {
							myProgress.Dismiss();
						}
						Toast.MakeText( this, "Failed to load your account. Please try again later.", ToastLength.Long ).Show();
					}
					return;
				} else {
					if( myProgress != null ) {
						myProgress.Dismiss();
					}

					// Copies the result fields into a BillData before formatting them.
					BillData billDetails = new BillData();
					billDetails.currentDocAmount = e.Result.currentDocAmount;
					billDetails.currentDocTax = e.Result.currentDocTax;
					billDetails.currentMeterReading = e.Result.currentMeterReading;
					billDetails.serviceProviderName = e.Result.serviceProviderName;
					billDetails.previousMeterReading = e.Result.previousMeterReading;
					billDetails.previousMeterReadingDate = e.Result.previousMeterReadingDate;
					billDetails.outstandingAmount = e.Result.outstandingAmount;
					billDetails.outstandingTax = e.Result.outstandingTax;
					billDetails.TotalOutstandingAmount = e.Result.TotalOutstandingAmount;
					billDetails.billDueDate = e.Result.billDueDate;
					billDetails.billDate = e.Result.billDate;
                    SPNameVal = billDetails.serviceProviderName;
                    // The range runs from the previous reading to the bill, e.g. "Feb 05, 2020 - Mar
                    // 05, 2020"; .Value assumes both dates and billDueDate are always set in a
                    // successful result.
                    BillDateVal = billDetails.previousMeterReadingDate.Value.ToString( "MMM dd, yyyy" ) + " - " + billDetails.billDate.Value.ToString( "MMM dd, yyyy" );
					DueDateVal = billDetails.billDueDate.Value.ToString( "MMM dd, yyyy" );
					// The reading gets a " kWh" suffix and money values a "K" prefix; for example,
					// an amount of 120.5 becomes "K120.5" under a culture that uses '.' as the
					// decimal separator.
					MeterReadingVal = billDetails.currentMeterReading.ToString() + " kWh";
					CurrentAmountVal = "K" + billDetails.currentDocAmount.ToString();
					CurrentTaxVal = "K" + billDetails.currentDocTax.ToString();
					PreviousAmountVal = "K" + billDetails.outstandingAmount.ToString();
					PreviousTaxVal = "K" + billDetails.outstandingTax.ToString();
					TotalOutstandingVal = "K" + billDetails.TotalOutstandingAmount.ToString();

					// Refreshes page 0 (Bill Details) with this activity, so all the Val fields
					// above must be assigned before this call.
					tabsFragmentPagerAdapter.Update( 0, this,false );
				}

			} );
		}

		/// <summary>
		/// DatePicker months are zero-based, so adding 1 turns monthOfYear 2 into March. This
		/// method then starts only the existence check, with a 5000 ms timer; the bill itself is
		/// fetched once objCrmAccountService_checkSearchDateExistsCompleted sees a true result.
		/// </summary>
		public void OnDateSet( DatePicker view, int year, int monthOfYear, int dayOfMonth ) {
			searchDate = new DateTime( year, monthOfYear + 1, dayOfMonth );
			objCrmAccountService = new CRMAcountService();
			{
				objCrmAccountService.Credentials = new NetworkCredential(Properties.Settings.Default.ServiceUserName, Properties.Settings.Default.ServicePassword, Properties.Settings.Default.ServiceDomain);
				objectTimer = new Timer( 5000 );
				objectTimer.AutoReset = true;
				objectTimer.Elapsed += ( o, eventArgs ) => {
					objCrmAccountService.Abort();
					throw new WebException( "Request Timeout" );
				};
				objectTimer.Enabled = true;
				objCrmAccountService.checkSearchDateExistsCompleted += objCrmAccountService_checkSearchDateExistsCompleted;
				objCrmAccountService.checkSearchDateExistsAsync( accountNumber, searchDate, true, objectTimer );
			}
		}


	}
}
