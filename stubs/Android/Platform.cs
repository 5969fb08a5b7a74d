// Stand-in for the rest of the Android and Java API the project calls (Java.Lang, Java.Net,
// Android.Runtime, Android.OS, Android.Net, Android.Locations, Android.Graphics): only those members.
// Device values (build, connections, GPS fix) come from the phone stand-in (Stubs.Phone).
using System;
using System.Linq;
using System.Reflection;
using Stubs;

namespace Java.Lang
{
    public class Object
    {
        readonly string text;

        public Object() { }
        Object(string text) { this.text = text; }

        public static implicit operator Object(string value) => value == null ? null : new Object(value);
        public override string ToString() => text ?? base.ToString();
    }

    public static class Character
    {
        public static bool IsUpperCase(char ch) => char.IsUpper(ch);
        public static char ToUpperCase(char ch) => char.ToUpperInvariant(ch);
    }
}

namespace Java.Net
{
    public class MalformedURLException : Exception
    {
        public MalformedURLException(string message) : base(message) { }
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { FullName = fullName; }

        public string FullName { get; }
        public bool IsApplication { get; set; }
    }

    public static class ResourceIdManager
    {
        static volatile bool updated;

        // Calls the application's Resource.UpdateIdValues() once, so that library ids take the app's values.
        public static void UpdateIdValues()
        {
            if (updated)
                return;
            var designer = AppDomain.CurrentDomain.GetAssemblies().Select(Designer).FirstOrDefault(t => t != null);
            if (designer == null)
                return;
            updated = true;
            designer.GetMethod("UpdateIdValues").Invoke(null, null);
        }

        internal static Type Designer(Assembly assembly)
        {
            var designer = assembly.GetCustomAttribute<ResourceDesignerAttribute>();
            return designer != null && designer.IsApplication ? assembly.GetType(designer.FullName) : null;
        }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object { }

    public interface IBinder { }

    public class Binder : Java.Lang.Object, IBinder { }

    public enum BuildVersionCodes { Lollipop = 21, M = 23, N = 24, O = 26, P = 28, Q = 29 }

    public static class Build
    {
        public static string Manufacturer => Phone.Current.Manufacturer;
        public static string Model => Phone.Current.Model;

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => (BuildVersionCodes)Phone.Current.Sdk;
        }
    }
}

namespace Android.Net
{
    public enum ConnectivityType { Mobile = 0, Wifi = 1 }

    public class ConnectivityManager : Java.Lang.Object
    {
        readonly Phone phone;

        internal ConnectivityManager(Phone phone) { this.phone = phone; }

        // Null for a radio the phone lacks, as on a wifi-only device.
        public NetworkInfo GetNetworkInfo(ConnectivityType networkType) => networkType == ConnectivityType.Mobile && !phone.MobileRadio ? null :
            new NetworkInfo((networkType == ConnectivityType.Wifi ? phone.Wifi : phone.Mobile) ? NetworkInfo.State.Connected : NetworkInfo.State.Disconnected);
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public enum State { Connecting, Connected, Suspended, Disconnecting, Disconnected, Unknown }

        readonly State state;

        internal NetworkInfo(State state) { this.state = state; }

        public State GetState() => state;
    }
}

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        public Location(string provider) { Provider = provider; }

        public string Provider { get; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";

        readonly Phone phone;

        internal LocationManager(Phone phone) { this.phone = phone; }

        /// <summary>
        /// Returns the fix without any permission check, whereas Android throws SecurityException
        /// when the app lacks location permission.
        /// </summary>
        public Location GetLastKnownLocation(string provider) => provider == GpsProvider ? phone.Gps : null;
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int r, int g, int b) { argb = unchecked((int)0xFF000000) | r << 16 | g << 8 | b; }

        public static Color Red => new Color(255, 0, 0);

        public static implicit operator int(Color color) => color.argb;
    }

    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
    }

    // Reads a PNG's size from its header; anything else is no image, which Android answers with null.
    public static class BitmapFactory
    {
        static readonly byte[] png = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };

        public class Options : Java.Lang.Object
        {
            public int InSampleSize { get; set; }
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => DecodeByteArray(data, offset, length, null);

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts)
        {
            if (length < 24 || !data.Skip(offset).Take(8).SequenceEqual(png))
                return null;
            int Read(int at) => data[offset + at] << 24 | data[offset + at + 1] << 16 | data[offset + at + 2] << 8 | data[offset + at + 3];
            // Any value of 1 or more divides both sides here. Android instead rounds InSampleSize
            // down to a power of two, so 3 gives a third here but a half on Android.
            int sample = Math.Max(1, opts?.InSampleSize ?? 1);
            return new Bitmap(Read(16) / sample, Read(20) / sample);
        }
    }
}

// Imported by the project's files but not used: they exist so that those using lines stay.
namespace Android.Provider { public static class Settings { } }
namespace Android.Hardware.Camera2 { public class CameraManager { } }
namespace Org.Json { public class JSONObject { } }
