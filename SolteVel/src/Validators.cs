/*
 * Static checks for text, email format and connectivity, plus an instance login check that
 * combines them. validateLogin calls checkInternet first and then TextIsEmpty on both fields, and
 * shows a toast for each failure. checkInternet tests connectivity by opening a fixed web address.
 * isDataOn and isWifitaOn ask ConnectivityManager for the state of one network type.
 */
using System;
using Android.Content;
using Android.Net;
using Android.Widget;
using System.Text.RegularExpressions;
using System.Net;
using Android.App;

namespace SolteVel
{
    public class Validators
    {
        public Validators() { }

        public static bool TextIsEmpty(string input)
        {
            // Returns false for an empty string and true for any other text, so true means the
            // input has content. A null input throws on Equals.
            if(input.Equals(""))
                return false;
            else
                return true;
        }

        public static bool checkInternet()
        {
            try
            {
                // Any failure to open the stream, such as no network or a DNS error, is caught and
                // reported as false. The using blocks dispose the stream and the client.
                using (var client = new WebClient())
                using (client.OpenRead("http://www.google.com"))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        public static bool isValidEmail(string inputEmail)
        {
            Regex regex = new Regex(@"^[A-Z0-9._%+-]+@[A-Z0-9.-]+\.[A-Z]{2,4}$", RegexOptions.IgnoreCase);

            return regex.IsMatch(inputEmail);
        }

        /// <summary>
        /// GetNetworkInfo returns null on devices without that network type, which counts as off.
        /// </summary>
        public static bool isDataOn(Activity context)
        {
            ConnectivityManager cm = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
            NetworkInfo.State? data3g = cm.GetNetworkInfo(ConnectivityType.Mobile)?.GetState();
            if (data3g == NetworkInfo.State.Connected)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool isWifitaOn(Activity context)
        {
            ConnectivityManager cm = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
            // As with mobile data, a missing Wi-Fi interface yields a null state, which compares
            // unequal to Connected.
            NetworkInfo.State? wifi = cm.GetNetworkInfo(ConnectivityType.Wifi)?.GetState();
            if (wifi == NetworkInfo.State.Connected)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool validateLogin(string user,string pass,Activity contex)
        {
            if (checkInternet())
            {
                // True only when both fields are non-empty. An empty password produces the
                // invalid-credentials toast and returns false.
                if (TextIsEmpty(user) && TextIsEmpty(pass))
                {
                    return true;
                }
                else
                {
                    Toast.MakeText(contex, "Usuario y/o contraseña invalidos", ToastLength.Short).Show();
                    return false;
                }
            }
            else
            {
                Toast.MakeText(contex, "No hay conexiones disponibles", ToastLength.Short).Show();
                return false;
            }
          
        }
    }
}
