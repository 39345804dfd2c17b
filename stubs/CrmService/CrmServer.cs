// Stand-in for the CRM account SOAP service: answers the operations the app calls, in SOAP 1.1
// document/literal, from the accounts and offices of accounts.xml, kept in memory while it runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace CrmService
{
	public sealed class CrmServer
	{
		static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		static readonly XNamespace Tempuri = "http://tempuri.org/";
		static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
		static readonly XNamespace Arrays = "http://schemas.microsoft.com/2003/10/Serialization/Arrays";
		static readonly XNamespace BillNs = "http://schemas.datacontract.org/2004/07/CRMService";

		sealed class Account
		{
			public string Number, Password, Provider, ResidentID, Phone, Email, Key;
			public int Type;
			public double LatestReading;
			public bool PasswordReset;
			public List<XElement> Bills;
		}

		readonly Dictionary<string, Account> accounts;
		/// <summary>The offices every account is shown; a test may change them.</summary>
		public readonly List<XElement> Offices;
		readonly Random random = new Random ();
		HttpListener listener;

		/// <summary>The SMS the gateway part sent: phone and key.</summary>
		public readonly List<KeyValuePair<string, string>> SentSms = new List<KeyValuePair<string, string>> ();

		/// <summary>Milliseconds an operation waits before it answers, by its name: a slow network for tests.</summary>
		public readonly Dictionary<string, int> Delays = new Dictionary<string, int> ();

		public CrmServer (string dataFile)
		{
			var data = XDocument.Load (dataFile).Root;
			accounts = data.Elements ("account").Select (a => new Account {
				Number = (string)a.Attribute ("number"), Password = (string)a.Attribute ("password"), Type = (int)a.Attribute ("type"),
				Provider = (string)a.Attribute ("provider"), ResidentID = (string)a.Attribute ("residentID"),
				Phone = (string)a.Attribute ("phone"), Email = (string)a.Attribute ("email"),
				Bills = a.Elements ("bill").OrderBy (b => (DateTime)b.Attribute ("date")).ToList ()
			}).ToDictionary (a => a.Number);
			foreach (var account in accounts.Values)
				account.LatestReading = (double)account.Bills.Last ().Attribute ("currentReading");
			Offices = data.Elements ("office").ToList ();
		}

		public void Start (string prefix)
		{
			listener = new HttpListener ();
			listener.Prefixes.Add (prefix);
			listener.Start ();
			new Thread (Serve) { IsBackground = true }.Start ();
		}

		public void Stop () => listener.Close ();

		void Serve ()
		{
			while (listener.IsListening) {
				HttpListenerContext context;
				try {
					context = listener.GetContext ();
				} catch (Exception) {
					return;
				}
				try {
					Respond (context);
				} catch (Exception e) {
					Console.Error.WriteLine ("CRM service stand-in: " + e.Message);
				}
			}
		}

		void Respond (HttpListenerContext context)
		{
			XElement answer;
			int status = 200;
			try {
				var request = XDocument.Load (context.Request.InputStream).Root.Element (Soap + "Body").Elements ().First ();
				int delay;
				if (Delays.TryGetValue (request.Name.LocalName, out delay))
					Thread.Sleep (delay);
				lock (accounts)
					answer = new XElement (Tempuri + (request.Name.LocalName + "Response"), Answer (request));
			} catch (Exception e) when (e is SoapFault || e is XmlException || e is InvalidOperationException) {
				status = 500;
				answer = new XElement (Soap + "Fault", new XElement ("faultcode", "s:Client"), new XElement ("faultstring", e.Message));
			}
			var envelope = new XElement (Soap + "Envelope", new XAttribute (XNamespace.Xmlns + "s", Soap), new XAttribute (XNamespace.Xmlns + "i", Xsi), new XElement (Soap + "Body", answer));
			var bytes = Encoding.UTF8.GetBytes (envelope.ToString (SaveOptions.DisableFormatting));
			context.Response.StatusCode = status;
			context.Response.KeepAlive = false;
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.OutputStream.Write (bytes, 0, bytes.Length);
			context.Response.Close ();
		}

		sealed class SoapFault : Exception
		{
			public SoapFault (string message) : base (message) { }
		}

		static string Param (XElement request, string name)
		{
			var e = request.Elements ().FirstOrDefault (p => p.Name.LocalName == name);
			return e == null || (bool?)e.Attribute (Xsi + "nil") == true ? null : e.Value;
		}

		static DateTime? DateParam (XElement request, string name)
		{
			var value = Param (request, name);
			return value == null ? (DateTime?)null : XmlConvert.ToDateTime (value, XmlDateTimeSerializationMode.RoundtripKind);
		}

		Account Find (string number) => number != null && accounts.TryGetValue (number, out var a) ? a : null;
		Account Known (string number) => Find (number) ?? throw new SoapFault ("Unknown account " + number);

		XElement BillIn (Account account, DateTime? month) => month == null ? account.Bills.Last () :
			account.Bills.LastOrDefault (b => ((DateTime)b.Attribute ("date")).Year == month.Value.Year && ((DateTime)b.Attribute ("date")).Month == month.Value.Month);

		/// <summary>The content of the response element for one operation.</summary>
		object Answer (XElement request)
		{
			string op = request.Name.LocalName;
			Func<string, string> p = name => Param (request, name);
			switch (op) {
			case "checkUserExists":
				return Result (op, Find (p ("num")) != null);
			case "getServiceProviderID":
				return Result (op, Known (p ("num")).Type);
			case "verifyCredentials":
				return Result (op, Find (p ("uN"))?.Password == p ("pass") && p ("pass") != null);
			case "checkSearchDateExists": {
				var account = Find (p ("num"));
				var date = DateParam (request, "d");
				return Result (op, account != null && date != null && BillIn (account, date) != null);
			}
			case "GetBill":
				return Bill (op, Known (p ("num")), DateParam (request, "date"));
			case "getXLocationData":
				return List (op, "double", Offices.Select (o => (string)o.Attribute ("longitude")));
			case "getYLocationData":
				return List (op, "double", Offices.Select (o => (string)o.Attribute ("latitude")));
			case "getLocationEnglishName":
				return List (op, "string", Offices.Select (o => (string)o.Attribute ("name")));
			case "getLocationPhoneNumber":
				return List (op, "string", Offices.Select (o => (string)o.Attribute ("phone")));
			case "submitMeterReading2": {
				var account = Find (p ("accountN"));
				var reading = p ("reading");
				bool accepted = account != null && reading != null && XmlConvert.ToDouble (reading) >= account.LatestReading;
				if (accepted)
					account.LatestReading = XmlConvert.ToDouble (reading);
				return Result (op, accepted ? 1 : 0);
			}
			case "FirstLogin":
				return Result (op, Known (p ("acc")).PasswordReset);
			case "verifyCredentialsforPasswordReset":
				return Result (op, Matches (Find (p ("acc")), p ("residentID"), p ("phone")) ? 1 : 0);
			case "resetPassword": {
				var account = Find (p ("acc"));
				if (!Matches (account, p ("residentID"), p ("phone")) || p ("newPassword") == null)
					return Result (op, 1);
				account.Password = p ("newPassword");
				account.PasswordReset = true;
				return Result (op, 0);
			}
			case "generateMobilePassword": {
				var account = Find (p ("acc"));
				if (account == null)
					return Result (op, 1);
				account.Key = random.Next (0, 1000000).ToString ("000000");
				return Result (op, 0);
			}
			case "sendKeyInSMS": {
				var account = Find (p ("acc"));
				if (account == null || account.Phone != p ("phone"))
					return Result (op, 1);
				Console.WriteLine ("SMS to " + account.Phone + ": " + account.Key);
				SentSms.Add (new KeyValuePair<string, string> (account.Phone, account.Key));
				return Result (op, 0);
			}
			case "getKey": {
				var key = Known (p ("acc")).Key;
				return key == null ? new XElement (Tempuri + (op + "Result"), new XAttribute (Xsi + "nil", true)) : Result (op, key);
			}
			case "updateUserDBFields": {
				var account = Find (p ("accountNumber"));
				if (account == null || p ("password") == null)
					return Result (op, 1);
				account.Email = p ("email");
				account.Password = p ("password");
				return Result (op, 0);
			}
			default:
				throw new SoapFault ("The operation " + op + " is not served");
			}
		}

		static bool Matches (Account account, string residentID, string phone) =>
			account != null && account.ResidentID == residentID && account.Phone == phone;

		static XElement Result (string op, object value) => new XElement (Tempuri + (op + "Result"),
			value is bool b ? XmlConvert.ToString (b) : Convert.ToString (value, CultureInfo.InvariantCulture));

		static XElement List (string op, string item, IEnumerable<string> values) => new XElement (Tempuri + (op + "Result"),
			new XAttribute (XNamespace.Xmlns + "a", Arrays), values.Select (v => new XElement (Arrays + item, v)));

		XElement Bill (string op, Account account, DateTime? month)
		{
			var bill = BillIn (account, month) ?? throw new SoapFault ("No bill for " + account.Number + " in " + month.Value.ToString ("yyyy-MM"));
			Func<string, double> amount = name => (double)bill.Attribute (name);
			Func<string, XElement> date = name => new XElement (BillNs + name, ((DateTime)bill.Attribute (name == "billDate" ? "date" : name == "billDueDate" ? "due" : "previousReadingDate")).ToString ("yyyy-MM-ddTHH:mm:ss"));
			Func<string, double, XElement> number = (name, value) => new XElement (BillNs + name, XmlConvert.ToString (value));
			return new XElement (Tempuri + (op + "Result"), new XAttribute (XNamespace.Xmlns + "a", BillNs),
				date ("billDate"), date ("billDueDate"), date ("previousMeterReadingDate"),
				number ("currentDocAmount", amount ("currentAmount")), number ("currentDocTax", amount ("currentTax")),
				number ("currentMeterReading", amount ("currentReading")), number ("previousMeterReading", amount ("previousReading")),
				number ("outstandingAmount", amount ("outstandingAmount")), number ("outstandingTax", amount ("outstandingTax")),
				number ("TotalOutstandingAmount", Math.Round (amount ("currentAmount") + amount ("currentTax") + amount ("outstandingAmount") + amount ("outstandingTax"), 2)),
				new XElement (BillNs + "serviceProviderName", account.Provider));
		}
	}
}
