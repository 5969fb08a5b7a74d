/*
 * Wraps the HTTP calls and asset reads the app uses, turning each JSON response into one of the
 * model classes below with Json.NET. The network methods build a new client on each call and block
 * until the response arrives, so callers either run them off the UI thread or accept the wait.
 * Inheriting Configuration supplies the base address and the two constants that end the position
 * URLs. The models take the JSON key names, so renaming a property stops it binding unless a
 * JsonProperty attribute keeps the key.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using Android.Graphics;
using System.Diagnostics;
using Android.App;
using Android.Util;
using Newtonsoft.Json;
using RestSharp;
using trackingBaja1000;

using Android.Hardware.Camera2;
using Org.Json;

namespace trackingBaja1000
{
    public class Service : Configuration
    {
        const string gpsAccountId = "YOUR_GPS_ACCOUNT_ID";

        /// <summary>
        /// User and password are escaped into path segments, so a slash or space cannot split the
        /// URL; for example "a b" becomes "a%20b".
        /// </summary>
        public LoginModel login(string user, string password)
        {
            var client = new RestClient(ApiBaseAddress + "login/" + Uri.EscapeDataString(user) + "/" + Uri.EscapeDataString(password));
            var request = new RestRequest(Method.GET);
            request.RequestFormat = DataFormat.Json;
            // An empty response body parses to null, so callers get null rather than a LoginModel
            // with empty fields.
            return JsonConvert.DeserializeObject<LoginModel>(client.Execute(request).Content);
        }

        public MapRouteModel downloadJsonMap()
        {
            var client = new RestClient("http://www.tracking.example/maps/MapaBaja1000.geojson");
            var request = new RestRequest(Method.GET);
            request.RequestFormat = DataFormat.Json;
            return JsonConvert.DeserializeObject<MapRouteModel>(client.Execute(request).Content);
        }

        public MillasModel downloadJsonMiles()
        {
            var client = new RestClient("http://www.tracking.example/maps/Millas.geojson");
            var request = new RestRequest(Method.GET);
            request.RequestFormat = DataFormat.Json;
            return JsonConvert.DeserializeObject<MillasModel>(client.Execute(request).Content);
        }

        public LeaderPositionModel posicionById()
        {
            // The path ends with the trophytt21 constant, which picks the unit whose position is
            // returned; posicionById40 differs only in using trophytt40.
            var client = new RestClient(ApiBaseAddress + "/Gps/" + gpsAccountId + "/position/" + trophytt21);
            var request = new RestRequest(Method.GET);
            request.RequestFormat = DataFormat.Json;
            return JsonConvert.DeserializeObject<LeaderPositionModel>(client.Execute(request).Content);
        }

        public LeaderPositionModel posicionById40()
        {
            var client = new RestClient(ApiBaseAddress + "/Gps/" + gpsAccountId + "/position/" + trophytt40);
            var request = new RestRequest(Method.GET);
            request.RequestFormat = DataFormat.Json;
            return JsonConvert.DeserializeObject<LeaderPositionModel>(client.Execute(request).Content);
        }

        /// <summary>
        /// Saves the logo bytes as logo.png in the Personal special folder, replacing any earlier
        /// copy; if the download gives null, WriteAllBytes throws.
        /// </summary>
        public void DownloadLogo()
        {
            byte[] logo = new RestClient("http://www.tracking.example/maps/logo.png").DownloadData(new RestRequest("#", Method.GET));
            File.WriteAllBytes(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "logo.png"), logo);
        }

        /// <summary>
        /// Reads a JSON asset bundled with the app instead of downloading it. The using declaration
        /// disposes the reader, and the asset stream with it, when the method ends.
        /// </summary>
        public MapRouteModel getRouteFromFile(string fileName, Activity context)
        {
            using var reader = new StreamReader(context.Assets.Open(fileName));
            var content = reader.ReadToEnd();
            return JsonConvert.DeserializeObject<MapRouteModel>(content);
        }

        /// <summary>
        /// Works like getRouteFromFile, but for the millas data.
        /// </summary>
        public MillasModel getMilesFromFile(string fileName, Activity context)
        {
            using var reader = new StreamReader(context.Assets.Open(fileName));
            var content = reader.ReadToEnd();
            return JsonConvert.DeserializeObject<MillasModel>(content);
        }

        /// <summary>
        /// RawBytes is null when no body arrived, and then null is returned instead of decoding; an
        /// InSampleSize of 1 decodes at full size.
        /// </summary>
        public Bitmap getBitmapFromURL(string url)
        {
            var client = new RestClient(url);
            var request = new RestRequest(Method.GET);
            request.RequestFormat = DataFormat.Json;
            byte[] data = client.Execute(request).RawBytes;
            var options = new BitmapFactory.Options();
            options.InSampleSize = 1;
            return data == null ? null : BitmapFactory.DecodeByteArray(data, 0, data.Length, options);
        }

        /// <summary>
        /// Any download or parse failure is swallowed and returns null, so callers must check for
        /// null.
        /// </summary>
        public ConfigModel downloadJsonConfig()
        {
            ConfigModel config = null;
            try
            {
                // ConfigModel declares no properties, so a successful parse gives an empty object
                // whatever the JSON contains.
                config = JsonConvert.DeserializeObject<ConfigModel>(new WebClient().DownloadString("http://www.tracking.example/maps/config.json"));
            }
            catch
            {
            }
            return config;
        }
    }

    /// <summary>
    /// Fields of the login response, matched to JSON keys by property name.
    /// </summary>
    public class LoginModel
    {
        public string VdmUser { get; set; }
        public string VdmPassword { get; set; }
        public int UsuarioID { get; set; }
        public string UsuarioNombre { get; set; }
        public string System { get; set; }
        public int Status { get; set; }
        public object Error { get; set; }
        public string Token { get; set; }
        public int ClientID { get; set; }
        public string ClientName { get; set; }
    }

    public class ConfigModel { }
    //LEADER

    public class MapRouteModel
    {
        public string type { get; set; }
        /// <summary>
        /// drawRoute reads each inner list as one point, latitude then longitude.
        /// </summary>
        public List<List<double>> coordinates { get; set; }
    }


   /// <summary>
   /// MapActivity reads only items[0].pos, so an empty or missing items list fails at that index.
   /// </summary>
   public class LeaderPositionModel
    {
        public int dataFlags { get; set; }
        public int totalItemsCount { get; set; }
        public int indexFrom { get; set; }
        public int indexTo { get; set; }
        public List<Item> items { get; set; }
        public object error { get; set; }
    }

    public class Item
    {
        public string nm { get; set; }
        public int cls { get; set; }
        public int id { get; set; }
        public Pos pos { get; set; }
        public int cml_max { get; set; }
        public Flds flds { get; set; }
        public string uid { get; set; }
        public int hw { get; set; }
        public string ph { get; set; }
        public string psw { get; set; }
        public List<object> ugs { get; set; }
        public object u { get; set; }
        public object acl { get; set; }
        public object error { get; set; }
        public string cnm { get; set; }
        public string drv { get; set; }
        public Sens sens { get; set; }
        public object rep { get; set; }
        public bool dieselready { get; set; }
    }

    /// <summary>
    /// Declares no members, so a sens object in the JSON parses to an empty instance.
    /// </summary>
    public class Sens { }

    public class P
    {
        public int poll { get; set; }
        public int battery_status { get; set; }
        public int alarm_0x0c { get; set; }
        public int alarm_0x0d { get; set; }
        public int alarm_0x0e { get; set; }
    }

    /// <summary>
    /// MapActivity uses y and x as latitude and longitude, and s as a speed in km/h that it shows
    /// as is or converts to mph.
    /// </summary>
    public class Pos
    {
        public int t { get; set; }
        public int f { get; set; }
        public string tp { get; set; }
        public string l { get; set; }
        public double y { get; set; }
        public double x { get; set; }
        public int s { get; set; }
        public int c { get; set; }
        public int sc { get; set; }
        public int i { get; set; }
        public int o { get; set; }
        public P p { get; set; }
        public object geo { get; set; }
    }

    public class Fld
    {
        public int id { get; set; }
        public string nm { get; set; }
        public string vl { get; set; }
    }

    /// <summary>
    /// JsonProperty binds the JSON key "1", which is not a valid C# name, to fld1; any other keys
    /// under flds are ignored.
    /// </summary>
    public class Flds { [JsonProperty("1")] public Fld fld1 { get; set; } }

}
