/*
 * Helpers that read device and app facts from Android, and that post JSON to a REST server. The
 * location, app name and package name come from the Android context objects, and the device name
 * joins Build.Manufacturer and Build.Model through a private capitalize step. The two
 * requestToServer overloads differ only in the body type, JObject or string. Each sends a blocking
 * POST and deserializes the response body into T with Json.NET.
 */
using System;
using System.Text;
using Android.Content;
using Android.Widget;
using Android;
using Android.Locations;
using Android.Net;
using Android.App;
using RestSharp;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Android.OS;

namespace SolteVel
{
    public class Service
    {
        public Service()  { }

        public static Location getLocation(){
            LocationManager locationManager = (LocationManager)Application.Context.GetSystemService(Context.LocationService);
            // Returns the GPS provider's last cached fix without requesting a new one, so the
            // result may be null.
            return locationManager.GetLastKnownLocation(LocationManager.GpsProvider);
        }

        public static string getAppName(Activity context)
        {
            // LabelRes is the resource id of the application label, and GetString resolves it for
            // the current locale.
            int stringId = context.ApplicationInfo.LabelRes;
            return context.GetString(stringId);
        }

        public static string getPackageName(Activity context){
            return context.ApplicationContext.PackageName;
        }

        public string getDeviceName()
        {
            string manufacturer = Build.Manufacturer;
            string model = Build.Model;

            // This avoids repeating the brand. Manufacturer "acme" with model "acme X1" gives
            // "Acme X1", and model "X1" gives "Acme X1".
            if (model.StartsWith(manufacturer))
            {
                return capitalize(model);
            }
            return capitalize(manufacturer) + " " + model;
        }

        private string capitalize(string s)
        {
            // Null and empty input both yield an empty string rather than throwing.
            if (s == null || s.Length == 0)
            {
                return "";
            }
            char first = s[0];
            if (Java.Lang.Character.IsUpperCase(first))
            {
                return s;
            }
            else
            {
                // Only the first character changes, so "pixel" becomes "Pixel". The char plus
                // string concatenation produces a string.
                return Java.Lang.Character.ToUpperCase(first) + s.Substring(1);
            }
        }

        public int checkOSVersion() {
            // The cast yields the device's API level as a plain number, for example 29.
            return (int)Build.VERSION.SdkInt;
        }

        public string checkPackageName(Activity contex)
        {
           return contex.ApplicationContext.PackageName;
        }

        public static T requestToServer<T>(string ApiAddress,string serviceName, JObject json) where T : new()
        {
            RestClient client = new RestClient(ApiAddress);
            RestRequest request = new RestRequest(serviceName, Method.POST);

            request.RequestFormat = DataFormat.Json;
            // RestSharp uses the parameter name as the Content-Type of the raw request body.
            request.AddParameter("application/json", json, ParameterType.RequestBody);
            // Execute blocks the calling thread until the server responds.
            var response = client.Execute(request);
            return JsonConvert.DeserializeObject<T>(response.Content);
        }

        public static T requestToServer<T>(string ApiAddress, string serviceName,string json) where T : new()
        {
            RestClient client = new RestClient(ApiAddress);
            RestRequest request = new RestRequest(serviceName, Method.POST);

            request.RequestFormat = DataFormat.Json;
            // The string is sent as given, with no re-serialization.
            request.AddParameter("application/json", json, ParameterType.RequestBody);
            var response = client.Execute(request);
            return JsonConvert.DeserializeObject<T>(response.Content);
        }
    }
}
