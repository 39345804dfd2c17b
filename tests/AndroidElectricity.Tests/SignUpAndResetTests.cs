/*
 * Tests of the two-page sign-up and the two-page password reset. Each helper fills one page, taps
 * its button and returns the dump taken before any dialog is dismissed; `Device.Ok` then closes
 * the alert and moves on. `Service.SentSms` records sent messages as pairs whose Key is the phone
 * and whose Value is the key. Later steps read the key from there.
 */
using System.Linq;
using Xunit;

namespace AndroidElectricity.Tests
{
	public class SignUpAndResetTests : AppTest
	{
		/// <summary>
		/// This is the alert expected after a successful page 1. The text and button are matched as
		/// they stand.
		/// </summary>
		const string Congratulation = "[dialog] alert \"مبروك! يرجى ادخال الرقم المأخوذ من خلال الرسالة القصيرة في الخطوة القادمة\" [موافق]";

		/// <summary>
		/// The account number goes into the field txt_fullname. The helper starts from the login
		/// screen.
		/// </summary>
		string SignUpPage1 (string account, string phone)
		{
			Device.Tap ("btnSignUp");
			Device.Type ("txt_fullname", account);
			Device.Type ("txt_MobileNumber", phone);
			Device.Tap ("registerBtn");
			return Device.Screen ();
		}

		/// <summary>
		/// Email and account 1002 are fixed. The key goes into typeholderTextviewTmp.
		/// </summary>
		string SignUpPage2 (string key, string password, string again)
		{
			Device.Type ("emailTextview", "resident@example.com");
			Device.Type ("accountNumberTextview", "1002");
			Device.Type ("typeholderTextviewTmp", key);
			Device.Type ("passwordTextview", password);
			Device.Type ("reEnterpasswordTextview", again);
			Device.Tap ("submit_button");
			return Device.Screen ();
		}

		string ForgotPassword (string account, string residentID, string phone)
		{
			// The entry button is tapped only from LoginActivity. This lets repeated calls retype
			// over the same page 1 after a toast.
			if (Activity == "LoginActivity")
				Device.Tap ("btnForgotPassword");
			Device.Type ("accNumTextView", account);
			Device.Type ("ResTextView", residentID);
			Device.Type ("phoneTextView", phone);
			Device.Tap ("submitButton");
			return Device.Screen ();
		}

		string ResetPassword (string password, string again)
		{
			Device.Type ("tv_forgotPasswordText", password);
			Device.Type ("tv_confPassword", again);
			Device.Tap ("btn_forgotPasswordSubmit");
			return Device.Screen ();
		}

		[Fact]
		public void SignUpPage1_SendsTheKeyBySmsToTheAccountsPhoneAndOpensPage2 ()
		{
			var screen = SignUpPage1 ("1002", "96899887766");
			Device.Ok ();

			Assert.Contains (Congratulation, screen);
			Assert.Equal ("96899887766", Service.SentSms.Single ().Key);
			// The key must be exactly six digits.
			Assert.Matches ("^[0-9]{6}$", Service.SentSms.Single ().Value);
			Assert.Equal ("secondRegistrationActivity", Activity);
		}

		[Fact]
		public void SignUpPage1_WithAnSmsSlowerThanTheKeysTimeout_StillSendsIt ()
		{
			// The key's 1 s timeout covers generating the key, not the SMS after it.
			Service.Delays ["sendKeyInSMS"] = 1500;

			// A 1500 ms SMS delay is over the 1000 ms key timeout, yet exactly one SMS must still
			// be recorded.
			var screen = SignUpPage1 ("1002", "96899887766");

			Assert.Contains (Congratulation, screen);
			Assert.Single (Service.SentSms);
		}

		[Fact]
		public void SignUpPage1_EndsInItsToastOrAlert_ForAnUnknownAccountOrAnotherPhone_WhichHandsTheAccountOn ()
		{
			var unknown = SignUpPage1 ("4711", "96899887766");
			// An unknown account only toasts, so `Back` is needed to reach the login screen again.
			Device.Back ();
			var otherPhone = SignUpPage1 ("1002", "96811112222");
			Device.Ok ();

			Assert.Contains ("[toast] يوجد خطاء في البيانات.. برجاء المحاولة مرة أخرى", unknown);
			Assert.Contains ("[dialog] alert \"الرجاء التحقق من رقم الهاتف وإعادة التسجيل ،أو تحديث رقم الهاتف عن طريق مراكز الخدمة\" [موافق]", otherPhone);
			Assert.Empty (Service.SentSms);
			// After the phone-mismatch alert is dismissed, page 2 opens with the account number
			// already filled in. Neither case sends an SMS.
			Assert.Contains ("accountNumberTextview [EditText] \"1002\"", Device.Screen ());
		}

		[Fact]
		public void SignUpPage2_WithTheSmsKey_SetsThePasswordThatThenSignsIn ()
		{
			SignUpPage1 ("1002", "96899887766");
			Device.Ok ();

			var screen = SignUpPage2 (Service.SentSms.Single ().Value, "Rain2026x", "Rain2026x");
			Device.Ok ();

			Assert.Contains ("[dialog] alert \"Your registration is complete, you can now sign in\" [OK]", screen);
			Assert.Equal ("LoginActivity", Activity);
			SignIn ("1002", "Rain2026x");
			Assert.Equal ("DisplayDataActivity", Activity);
		}

		[Fact]
		public void SignUpPage2_WithAWrongKey_ToastsAndMayTryAgain ()
		{
			SignUpPage1 ("1002", "96899887766");
			Device.Ok ();
			var key = Service.SentSms.Single ().Value;

			// The wrong key is chosen so it always differs from the real one: 111111 is used only
			// when the real key is 000000.
			var wrong = SignUpPage2 (key == "000000" ? "111111" : "000000", "Rain2026x", "Rain2026x");
			// A second try on the same page with the right key must still succeed, so a mismatch
			// does not spend the key.
			var right = SignUpPage2 (key, "Rain2026x", "Rain2026x");

			Assert.Contains ("[toast] The key does not match the one sent by SMS", wrong);
			Assert.Contains ("[dialog] alert \"Your registration is complete, you can now sign in\" [OK]", right);
		}

		[Fact]
		public void SignUpPage2_PasswordRules_EachEndInTheirToast ()
		{
			SignUpPage1 ("1002", "96899887766");
			Device.Ok ();

			// The cases are: a mismatch, no capital (rain2026x), no digit (Rainfall, 8
			// characters), and only 6 characters (Rain26). `Select` is lazy, so these submissions
			// run in order only when `Assert.Equal` enumerates them. Each dump must hold exactly
			// one toast line.
			var toasts = new [] { new [] { "Rain2026x", "Rain2026y" }, new [] { "rain2026x", "rain2026x" }, new [] { "Rainfall", "Rainfall" }, new [] { "Rain26", "Rain26" } }
				.Select (p => SignUpPage2 (Service.SentSms.Single ().Value, p [0], p [1]).Split ('\n').Single (l => l.Contains ("[toast]")).Trim ());

			Assert.Equal (new [] {
				"[toast] The passwords do not match",
				"[toast] The password needs more than 6 characters with a digit and a capital letter",
				"[toast] The password needs more than 6 characters with a digit and a capital letter",
				"[toast] The password needs more than 6 characters with a digit and a capital letter" }, toasts);
		}

		[Fact]
		public void ForgotPasswordPage1_WithMatchingValues_OpensTheResetPage ()
		{
			ForgotPassword ("1003", "R-304418", "96890011223");

			Assert.Equal ("secondForgotPasswordActivity", Activity);
		}

		[Fact]
		public void ForgotPasswordPage1_MismatchesAndAnAccountAlreadyReset_EachToast ()
		{
			// The first call has a resident ID one digit off. The second has a phone without the
			// 968 prefix. Both stay on page 1.
			var toasts = new [] {
				ForgotPassword ("1003", "R-304419", "96890011223"),
				ForgotPassword ("1003", "R-304418", "90011223"),
			}.ToList ();
			// A full reset is done, then `Ok` returns to login.
			ForgotPassword ("1003", "R-304418", "96890011223");
			ResetPassword ("Sunshine", "Sunshine");
			Device.Ok ();
			// The button is tapped here because the helper skips the tap once the activity is no
			// longer LoginActivity. The correct values then toast that access was already updated.
			Device.Tap ("btnForgotPassword");
			toasts.Add (ForgotPassword ("1003", "R-304418", "96890011223"));

			Assert.Contains ("[toast] Wrong credentials, please try again", toasts [0]);
			Assert.Contains ("[toast] Phone Number must begin with 968", toasts [1]);
			Assert.Contains ("[toast] Account access has been updated, Please user another method to access Your account", toasts [2]);
		}

		[Fact]
		public void ResetPasswordPage2_SetsThePasswordThatThenSignsIn ()
		{
			ForgotPassword ("1003", "R-304418", "96890011223");

			var screen = ResetPassword ("Sunshine", "Sunshine");
			Device.Ok ();

			Assert.Contains ("[dialog] alert \"Your password has been changed\" [OK]", screen);
			Assert.Equal ("LoginActivity", Activity);
			SignIn ("1003", "Sunshine");
			Assert.Equal ("DisplayDataActivity", Activity);
		}

		[Fact]
		public void ResetPasswordPage2_PasswordsThatDifferOrBreakTheRule_ToastAndSendNothing ()
		{
			ForgotPassword ("1003", "R-304418", "96890011223");

			// The reset rule differs from sign-up: Sunshine passes without a digit. Sunshin fails
			// at 7 characters, and sunshine fails with no capital.
			var differ = ResetPassword ("Sunshine", "Sunshin3");
			var noCapital = ResetPassword ("sunshine", "sunshine");
			var tooShort = ResetPassword ("Sunshin", "Sunshin");

			Assert.Contains ("[toast] The passwords do not match", differ);
			Assert.Contains ("[toast] The password needs 8 or more characters with upper and lower case letters", noCapital);
			Assert.Contains ("[toast] The password needs 8 or more characters with upper and lower case letters", tooShort);
			// The app stays on the reset page. The old password Utility2024 still signs in, which
			// shows that no rejected password was applied.
			Assert.Equal ("secondForgotPasswordActivity", Activity);
			Device.Back ();
			SignIn ("1003", "Utility2024");
			Assert.Equal ("DisplayDataActivity", Activity);
		}
	}
}
