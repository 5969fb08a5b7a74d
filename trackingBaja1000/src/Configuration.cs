/*
 * Holds the constants and settings that Service inherits, and keeps a session token in the app's
 * private shared preferences so it persists between launches; setToken writes the value that
 * getToken later reads.
 */
using System.Text;
using Android.Content;
using Android.App;

namespace trackingBaja1000
{
    public class Configuration
    {
        public const string trophytt21 = "C64416";
        public const string trophytt40 = "0B83B9";

        public const string ApiBaseAddress = "http://webapi.tracking.example/api/";

        //Direccion IP de la base de datos
        public string ApiAddress = "http://203.0.113.15/TelvaTroServices/";

        public string AppId = "YOUR_APP_ID";
        public string NetKey = "YOUR_NET_KEY";

        
        /// <summary>
        /// Returns null until setToken has stored a value, because null is the default passed to
        /// GetString.
        /// </summary>
        public string getToken() {
            return Android.App.Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private).GetString("token", null);
        }

        /// <summary>
        /// Apply writes to disk in the background, but a later getToken on the same preferences
        /// sees the new value straight away.
        /// </summary>
        public void setToken(string token) {
            var prefs = Android.App.Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
            var prefEditor = prefs.Edit();
            prefEditor.PutString("token", token);
            prefEditor.Apply();
        }

    }
}
