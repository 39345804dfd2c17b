// Stand-in for the CRM account SOAP service: serves accounts.xml on http://127.0.0.1:8733/ until stopped.
using System;
using System.IO;
using System.Threading;

namespace CrmService
{
	static class Program
	{
		static void Main (string[] args)
		{
			string prefix = args.Length > 0 ? args [0] : "http://127.0.0.1:8733/";
			var server = new CrmServer (Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "accounts.xml"));
			server.Start (prefix);
			Console.WriteLine ("CRM account service stand-in listening on " + prefix);
			Thread.Sleep (Timeout.Infinite);
		}
	}
}
