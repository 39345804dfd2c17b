// The host's part of the Android stand-in: starts the app's launcher activity on StandIn.Device and
// lets a person use the screens by typed commands, printing the screen after each.
using System;
using System.Linq;
using System.Reflection;

static class Program
{
	const string Help = "commands: type ID TEXT | tap ID | select ID N | tab N | menu ID | date YYYY-MM-DD | ok | back | screen | quit";

	static int Main (string[] args)
	{
		var device = new StandIn.Device (args.Length > 0 ? args [0] : "device-data");
		try {
			device.Launch (Assembly.Load ("AndroidElectricity"));
			Console.Write (device.Screen ());
			string line;
			while ((line = Console.ReadLine ()) != null) {
				var words = line.Trim ().Split (new [] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0)
					continue;
				if (words [0] == "quit")
					return 0;
				try {
					Run (device, words);
					Console.Write (device.Screen ());
				} catch (Exception e) when (!(e is StandIn.AppCrashedException)) {
					Console.WriteLine (e is IndexOutOfRangeException ? Help : e.Message);
				}
			}
			return 0;
		} catch (StandIn.AppCrashedException e) {
			Console.WriteLine ("The app crashed: " + e.InnerException);
			return 1;
		}
	}

	static void Run (StandIn.Device device, string[] words)
	{
		switch (words [0]) {
		case "type": device.Type (words [1], string.Join (" ", words.Skip (2))); break;
		case "tap": device.Tap (words [1]); break;
		case "select": device.Select (words [1], int.Parse (words [2])); break;
		case "tab": device.Tab (int.Parse (words [1])); break;
		case "menu": device.Menu (words [1]); break;
		case "date":
			var date = DateTime.ParseExact (words [1], "yyyy-MM-dd", null);
			device.Date (date.Year, date.Month, date.Day);
			break;
		case "ok": device.Ok (); break;
		case "back": device.Back (); break;
		case "screen": break;
		default: throw new IndexOutOfRangeException ();
		}
	}
}
