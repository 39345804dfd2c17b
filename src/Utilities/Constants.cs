/*
 * Shared message texts and one timeout figure. They are compile-time constants, so code in another
 * assembly keeps the old value until that assembly is rebuilt.
 */
namespace AndroidElectricity.Utilities
{
	/// <summary>
	/// webServiceTimeout is in seconds, while ConstantInfo.APP_TIMEOUT holds the same 30 seconds as
	/// 30000 ms. Changing one does not change the other.
	/// </summary>
	public static class Constants
	{
		/// <summary>The web service timeout in seconds.</summary>
		public const int webServiceTimeout = 30;
		public const string progressDialogTextLogin = "Please wait...";
		public const string webServiceTimeOutMessage = "No response from the server";
		public const string webServiceNetworkError = "There must be a problem with the connection, please try again";
		public const string registrationSuccessfullTitle = "Your registration is complete, you can now sign in";
		public const string registrationSuccessfullTitleFailed = "Your registration could not be completed, please try again";
		public const string buttonOKTextLogin = "OK";
		public const string registrationWrongKey = "The key does not match the one sent by SMS";
		public const string validateInputNoInternetConnectionRegistration = "No internet connection";
		public const string registrationPasswordInvalid = "The password needs more than 6 characters with a digit and a capital letter";
		public const string registrationPasswordEntersMatch = "The passwords do not match";
	}
}
