// Stand-in for the phone, a console program: it loads the app onto the Android stand-in, starts its
// launcher activity (or the one named) and reads commands, one a line, that touch the screen and
// change the device; what the screen shows is printed as it happens.
using System;
using System.Globalization;
using System.Reflection;
using Android.Content;
using Android.Locations;
using Stubs;

var phone = new Phone(Assembly.Load("trackingBaja1000")) { Out = Console.WriteLine };
phone.Start(args.Length > 0 ? args[0] : null);
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
    try
    {
        switch (words.Length == 0 ? "" : words[0])
        {
            case "": break;
            case "type": phone.Type(words[1], words.Length > 2 ? words[2] : ""); break;
            case "tap" when words[1] == "positive": phone.TapDialog(DialogButtonType.Positive); break;
            case "tap" when words[1] == "negative": phone.TapDialog(DialogButtonType.Negative); break;
            case "tap": phone.Tap(words[1]); break;
            case "screen": Console.Write(phone.Screen()); break;
            case "wait": phone.Wait(double.Parse(words[1], CultureInfo.InvariantCulture)); break;
            case "pause": phone.Run(() => phone.Pause(phone.Top)); break;
            case "restart": phone.Run(() => phone.Restart(phone.Top)); break;
            case "gps": phone.Gps = new Location(LocationManager.GpsProvider) { Latitude = double.Parse(words[1], CultureInfo.InvariantCulture), Longitude = double.Parse(words[2], CultureInfo.InvariantCulture) }; break;
            case "wifi": phone.Wifi = words[1] == "on"; break;
            case "mobile": phone.Mobile = words[1] == "on"; break;
            default: Console.WriteLine("commands: type <id> <text>, tap <id>|positive|negative, screen, wait <seconds>, pause, restart, gps <lat> <lon>, wifi on|off, mobile on|off, quit"); break;
        }
    }
    catch (Exception e)
    {
        Console.WriteLine("? " + e.Message);
    }
}
phone.Dispose();
