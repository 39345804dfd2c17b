/*
 * Tests of the login screen. Each fact drives the app through the AppTest members `Device`,
 * `Service`, `Activity` and `SignIn`, then checks the current `Activity` name, the text dump from
 * `Device.Screen`, and the toasts collected in `Device.Toasts`. Dump lines have the form id
 * [WidgetType] "text", and checkboxes add [x] or [ ].
 */
using System.Linq;
using Xunit;

namespace AndroidElectricity.Tests
{
	public class LoginTests : AppTest
	{
		[Fact]
		public void Launch_EndsOnTheLoginScreenWithItsFieldsAndButtons ()
		{
			// The app must already be on LoginActivity at launch, before any tap.
			Assert.Equal ("LoginActivity", Activity);
			var screen = Device.Screen ();
			// Each entry is matched as a substring of the dump, so only the id and widget type are
			// checked, not the field text.
			foreach (var id in new [] { "acctNumText [EditText]", "passNumText [EditText]", "rememberMeCheckBox [CheckBox]", "btnSignIn [Button]", "btnSignUp [Button]", "btnForgotPassword [Button]", "btnAccHelp [Button]" })
				Assert.Contains (id, screen);
		}

		[Fact]
		public void SignIn_OpensTheAccountScreenOfThatAccount ()
		{
			var screen = SignIn ("1002", "Water2024");

			Assert.Equal ("DisplayDataActivity", Activity);
			Assert.Contains ("txtSPName [TextView] \"Riverton Water Board\"", screen);
			Assert.Contains ("3 \"Connected Services\"", screen);
		}

		[Fact]
		public void SignIn_WithAWrongPasswordOrUnknownAccount_StaysWithTheInvalidToast ()
		{
			// The first attempt is a known account with a wrong password (Light2025 instead of the
			// Light2024 used elsewhere). The second is an unknown account.
			SignIn ("1001", "Light2025");
			SignIn ("4711", "Light2024");

			Assert.Equal ("LoginActivity", Activity);
			// Two failed attempts must give exactly two identical toasts and no other toast.
			Assert.Equal (new [] { "Invalid Account Number or Password", "Invalid Account Number or Password" }, Device.Toasts);
		}

		[Fact]
		public void SignIn_WithTheServiceDown_ShowsTheConnectionToast ()
		{
			// The service is stopped before the first request. `Single` then requires exactly one
			// toast, the connection message.
			Service.Stop ();

			SignIn ("1001", "Light2024");

			Assert.Equal ("LoginActivity", Activity);
			Assert.Equal ("There must be a problem with the connection, please try again", Device.Toasts.Single ());
		}

		[Fact]
		public void SignIn_WithStepsThatTogetherTakeLongerThanOneTimeout_OpensTheAccountScreen ()
		{
			// Each step answers within its own 4 s timeout; an earlier step's timer must not cut a later one.
			Service.Delays ["getServiceProviderID"] = 2200;
			// Together the two steps take 2200 + 2200 = 4400 ms, which is over one 4000 ms window,
			// while each step alone stays under it.
			Service.Delays ["verifyCredentials"] = 2200;

			SignIn ("1001", "Light2024");

			Assert.Equal ("DisplayDataActivity", Activity);
		}

		[Fact]
		public void RememberMe_FillsTheAccountNumberOnlyAfterASignInWithItChecked_AndNeverThePassword ()
		{
			SignIn ("1001", "Light2024", rememberMe: true);
			// After a checked sign-in, the dump taken after `Restart` shows what was stored.
			Restart ();
			var remembered = Device.Screen ();

			// Signing in again unchecked and then logging out must clear the stored account
			// number.
			SignIn ("1001", "Light2024", rememberMe: false);
			Device.Menu ("LogOutMenuItem");
			var forgotten = Device.Screen ();

			Assert.Contains ("acctNumText [EditText] \"1001\"", remembered);
			Assert.Contains ("passNumText [EditText] \"\"", remembered);
			Assert.Contains ("rememberMeCheckBox [CheckBox] \"Remember me\" [x]", remembered);
			Assert.Contains ("acctNumText [EditText] \"\"", forgotten);
			Assert.Contains ("passNumText [EditText] \"\"", forgotten);
			Assert.Contains ("rememberMeCheckBox [CheckBox] \"Remember me\" [ ]", forgotten);
		}

		[Fact]
		public void AccountHelp_ShowsEachTopicsOwnPicture ()
		{
			Device.Tap ("btnAccHelp");
			// Spinner positions 0 to 4 are picked in turn. `Single` fails if the help screen shows
			// no image_help line or more than one.
			var pictures = Enumerable.Range (0, 5).Select (n => {
				Device.Select ("spinnerAccountHelp", n);
				return Device.Screen ().Split ('\n').Single (l => l.Contains ("image_help")).Trim ();
			}).ToList ();

			// Position n must show accounthelp(n+1). For example, position 0 shows accounthelp1.
			Assert.Equal (Enumerable.Range (1, 5).Select (n => "image_help [ImageView] image=accounthelp" + n), pictures);
		}
	}
}
