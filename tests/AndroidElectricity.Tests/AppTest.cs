using System;
using System.Configuration;
using System.IO;
using CrmService;
using StandIn;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace AndroidElectricity.Tests
{
	/// <summary>
	/// Each test gets the CRM service stand-in in-process with fresh data, and a new device on which
	/// the app has been launched (it starts on the login screen).
	/// </summary>
	public abstract class AppTest : IDisposable
	{
		const string Prefix = "http://127.0.0.1:18733/";
		readonly string folder = Path.Combine (Path.GetTempPath (), "device-" + Guid.NewGuid ().ToString ("N"));
		protected readonly CrmServer Service;
		protected Device Device;

		protected AppTest ()
		{
			var settings = (ApplicationSettingsBase)typeof (LoginActivity).Assembly.GetType ("AndroidElectricity.Properties.Settings").GetProperty ("Default").GetValue (null);
			settings ["AndroidElectricity_services_electricity_com_om_CRMAcountService"] = Prefix + "CRMAccountService.svc";
			Service = new CrmServer (Path.Combine (Path.GetDirectoryName (new Uri (typeof (CrmServer).Assembly.CodeBase).LocalPath), "accounts.xml"));
			Service.Start (Prefix);
			Restart ();
		}

		/// <summary>Starts the device again on the same data folder.</summary>
		protected void Restart ()
		{
			Device = new Device (folder);
			Device.Launch (typeof (LoginActivity).Assembly);
		}

		public void Dispose ()
		{
			Service.Stop ();
			Directory.Delete (folder, true);
		}

		protected string SignIn (string account, string password, bool rememberMe = false)
		{
			Device.Type ("acctNumText", account);
			Device.Type ("passNumText", password);
			if (Device.CurrentActivity.FindViewById<Android.Widget.CheckBox> (Resource.Id.rememberMeCheckBox).Checked != rememberMe)
				Device.Tap ("rememberMeCheckBox");
			Device.Tap ("btnSignIn");
			return Device.Screen ();
		}

		protected string Activity => Device.CurrentActivity?.GetType ().Name;
	}
}
