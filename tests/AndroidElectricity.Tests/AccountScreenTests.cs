/*
 * Drives the account screens through the device: each test signs in with AppTest.SignIn, then uses
 * menus, Device.Date, taps and Back, and checks the text dump that Device.Screen returns.
 * Assertions match dump lines as the views write them: the id's short name, the view type in
 * brackets, the quoted text, and the checkbox or tab markers. Service.Stop and Service.Delays
 * change how the service answers partway through a test, to check toasts and timeouts.
 */
using System.Linq;
using Xunit;

namespace AndroidElectricity.Tests
{
	public class AccountScreenTests : AppTest
	{
		[Fact]
		public void BillTab_ShowsTheLatestBill ()
		{
			// SignIn returns the dump taken right after the sign-in tap, so these lines come from
			// the page shown first as it loads.
			var screen = SignIn ("1001", "Light2024");

			Assert.Contains ("txtBillDate [TextView] \"05 October 2026 - 05 November 2026\"", screen);
			Assert.Contains ("txtDueDate [TextView] \"25 / 11 /26\"", screen);
			Assert.Contains ("txtMeterReading [TextView] \"10790 kWh\"", screen);
			Assert.Contains ("txtCurAmount [TextView] \"$19.25\"", screen);
			Assert.Contains ("txtToatlAmount [TextView] \"$24.93\"", screen);
		}

		[Fact]
		public void TodaysBill_LoadsTheLatestBillIntoTheTab ()
		{
			SignIn ("1001", "Light2024");
			Device.Menu ("ChangeBillingPeriodMenuItem");
			Device.Date (2026, 9, 20);

			Device.Menu ("TodaysBillMenuItem");
			var screen = Device.Screen ();

			// The bill loaded from the menu is expected with short month names and a K prefix,
			// unlike the bill loaded at sign-in in the test above, which is expected with full
			// names and $.
			Assert.Contains ("txtBillDate [TextView] \"Oct 05, 2026 - Nov 05, 2026\"", screen);
			Assert.Contains ("txtPreAmount [TextView] \"K4.5\"", screen);
			Assert.Contains ("txtToatlAmount [TextView] \"K24.93\"", screen);
		}

		[Fact]
		public void ChangeBillingPeriod_ShowsTheChosenMonthsBill_OrToastsWhenItHasNone ()
		{
			SignIn ("1001", "Light2024");
			Device.Menu ("ChangeBillingPeriodMenuItem");
			Device.Date (2026, 9, 20);
			var september = Device.Screen ();
			Device.Menu ("ChangeBillingPeriodMenuItem");
			Device.Date (2025, 9, 20);
			var none = Device.Screen ();
			// With the service stopped, the next period choice must end in a toast and no dialog.
			Service.Stop ();
			Device.Menu ("ChangeBillingPeriodMenuItem");
			Device.Date (2026, 10, 20);
			var down = Device.Screen ();

			Assert.Contains ("txtBillDate [TextView] \"Aug 05, 2026 - Sep 05, 2026\"", september);
			Assert.Contains ("txtMeterReading [TextView] \"10250 kWh\"", september);
			Assert.Contains ("[toast] No bill for this date.", none);
			// A month without a bill leaves the September bill on screen and only shows a toast.
			Assert.Contains ("txtBillDate [TextView] \"Aug 05, 2026 - Sep 05, 2026\"", none);
			Assert.DoesNotContain ("[dialog]", none);
			Assert.Contains ("[toast] Failed to load your account. Please try again later.", down);
			Assert.DoesNotContain ("[dialog]", down);
		}

		[Fact]
		public void BillRequests_OnASlowService_AreNotCutByTheTimeoutsOfEarlierRequests ()
		{
			// Each request answers within its own 5 s timeout (Today's Bill: 2 s), but the three
			// together outlast the timers of the earlier ones.
			SignIn ("1001", "Light2024");
			Device.Menu ("TodaysBillMenuItem");
			// These delays apply to the October choice, which waits on both delayed calls after
			// the Today's Bill request.
			Service.Delays ["checkSearchDateExists"] = 3000;
			Service.Delays ["GetBill"] = 3500;
			Device.Menu ("ChangeBillingPeriodMenuItem");
			Device.Date (2026, 10, 20);
			var october = Device.Screen ();
			// September's GetBill now answers at once, while checkSearchDateExists still waits.
			Service.Delays.Remove ("GetBill");
			Device.Menu ("ChangeBillingPeriodMenuItem");
			Device.Date (2026, 9, 20);
			var september = Device.Screen ();

			Assert.Contains ("txtMeterReading [TextView] \"10530 kWh\"", october);
			Assert.Contains ("txtMeterReading [TextView] \"10250 kWh\"", september);
			Assert.DoesNotContain ("[toast]", october + september);
		}

		[Fact]
		public void Preferences_RememberMeSwitchIsWhatTheLoginScreenReads ()
		{
			SignIn ("1001", "Light2024", rememberMe: true);
			Device.Menu ("PreferencesMenuItem");
			Assert.Contains ("rememberMe [CheckBoxPreference] \"Remember me\" [x]", Device.Screen ());

			// Unticks the preference; after Back, logging out must show the login checkbox
			// unticked, because it reads the same setting.
			Device.Tap ("rememberMe");
			Device.Back ();
			Device.Menu ("LogOutMenuItem");

			Assert.Contains ("rememberMeCheckBox [CheckBox] \"Remember me\" [ ]", Device.Screen ());
		}

		[Fact]
		public void LogOut_ReturnsToTheLoginScreen ()
		{
			SignIn ("1001", "Light2024");

			Device.Menu ("LogOutMenuItem");

			Assert.Equal ("LoginActivity", Activity);
			// Only the login activity remains, so logging out closes the account activities.
			Assert.Single (Device.Activities);
		}

		[Fact]
		public void ListServices_OpensTheServicesScreenAgainForTheSameAccount ()
		{
			SignIn ("1003", "Utility2024");

			Device.Menu ("ListServicesMenuItem");
			var screen = Device.Screen ();

			// The services screen opens a second time on top of the first, both for account 1003.
			Assert.Equal (new [] { "DisplayDataActivity", "DisplayDataActivity" }, Device.Activities.Select (a => a.GetType ().Name));
			Assert.Contains ("txtSPName [TextView] \"Riverton Utilities\"", screen);
			Assert.Contains ("tabs: *0 \"Bill Details\" (tab_bill_icon) | 1 \"SMR\" (tab_location_icon) | 2 \"Connected Services\" (tab_trends_icon)", screen);
		}

		[Fact]
		public void ServiceType5_GetsTheThreeTabLayoutWithItsIcons ()
		{
			var screen = SignIn ("1003", "Utility2024");

			// The trailing newline makes the match end at the third tab, so a fourth tab would
			// fail it.
			Assert.Contains ("tabs: *0 \"Bill Details\" (tab_bill_icon) | 1 \"SMR\" (tab_location_icon) | 2 \"Connected Services\" (tab_trends_icon)\n", screen);
		}
	}
}
