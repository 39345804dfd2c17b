/*
 * Tests of the meter-reading tab and the office-map tab after sign-in. `SubmitReading` signs in as
 * 1002, opens tab 1, picks a date, types a reading and submits, then returns the dump. The map
 * test reads the markers once, clears `Service.Offices`, and signs in again to check the empty
 * case.
 */
using System.Linq;
using Xunit;

namespace AndroidElectricity.Tests
{
	public class MeterAndMapTests : AppTest
	{
		/// <summary>
		/// The picked date `Device.Date(2026, 12, 3)` is expected to show as 12/03/2026, month
		/// first.
		/// </summary>
		string SubmitReading (string reading)
		{
			SignIn ("1002", "Water2024");
			Device.Tab (1);
			Device.Tap ("date");
			Device.Date (2026, 12, 3);
			Device.Type ("smr", reading);
			Device.Tap ("btnSubmit");
			return Device.Screen ();
		}

		[Fact]
		public void MeterReading_NotBelowTheLatest_IsAcceptedForThePickedDate ()
		{
			var screen = SubmitReading ("840");

			Assert.Contains ("smraccDetails [TextView] \"Riverton Water Board\"", screen);
			Assert.Contains ("date [TextView] \"12/03/2026\"", screen);
			Assert.Contains ("[dialog] alert \"Successful\" [OK]", screen);
		}

		[Fact]
		public void MeterReading_BelowTheLatest_IsRejected ()
		{
			// From the two cases, 840 is accepted and 835 is rejected. This puts the latest stored
			// reading above 835 and at most 840.
			var screen = SubmitReading ("835");

			Assert.DoesNotContain ("[dialog]", screen);
			Assert.Contains ("[toast] Meter submitted not successful", screen);
		}

		[Fact]
		public void OfficeMap_HasOneMarkerPerOfficeAndTheCameraOnTheFirst_AndNoMarkerWithoutOffices ()
		{
			SignIn ("1001", "Light2024");
			Device.Tab (2);
			// Lines are trimmed so that the exact-match checks on the map and marker lines work.
			var lines = Device.Screen ().Split ('\n').Select (l => l.Trim ()).ToList ();
			// The user logs out and the offices are cleared before signing in again, so the map is
			// built from an empty list.
			Device.Menu ("LogOutMenuItem");
			Service.Offices.Clear ();
			SignIn ("1001", "Light2024");
			Device.Tab (2);
			var none = Device.Screen ();

			// The camera position equals the first marker's coordinates.
			Assert.Contains ("map: type 1, camera (23.588, 58.3829) zoom 15", lines);
			Assert.Equal (new [] {
				"marker (23.588, 58.3829) \"Riverton Central Office\" \"Telephone: 96824001100\"",
				"marker (23.62, 58.5922) \"Harbour Road Office\" \"Telephone: 96824002200\"",
				"marker (24.347, 56.709) \"Hillside Customer Centre\" \"Telephone: 96826003300\"" }, lines.Where (l => l.StartsWith ("marker ")));
			// With no offices, the map is still drawn, but with no marker and no error dialog.
			Assert.Contains ("map: type 1", none);
			Assert.DoesNotContain ("marker", none);
			Assert.DoesNotContain ("[dialog]", none);
		}
	}
}
