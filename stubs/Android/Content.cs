// Stand-in for Android.Content and its Res and PM parts: only the members the project calls. A context
// answers from the phone stand-in (Stubs.Phone): the app's strings, manifest and assets, its shared
// preferences and the device's system services.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Locations;
using Android.Net;
using Android.Util;
using Android.Views.InputMethods;
using Stubs;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string LocationService = "location";
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";

        internal readonly Phone phone = Phone.Current;

        public Context ApplicationContext => phone.AppContext;
        public string PackageName => (string)phone.Manifest.Attribute("package");
        public PM.ApplicationInfo ApplicationInfo => new PM.ApplicationInfo
        {
            LabelRes = phone.Id("String", ((string)phone.Manifest.Element("application").Attribute(Phone.android + "label")).Substring(8))
        };
        public Res.Resources Resources => new Res.Resources(phone);
        public Res.AssetManager Assets => new Res.AssetManager(phone);

        public string GetString(int resId) => phone.Text(phone.Name("String", resId));

        public Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case LocationService: return new LocationManager(phone);
                case ConnectivityService: return new ConnectivityManager(phone);
                case InputMethodService: return new InputMethodManager(phone);
                default: return null;
            }
        }

        /// <summary>
        /// The mode is ignored; preferences live in the phone's memory and are lost when the
        /// process ends.
        /// </summary>
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => new SharedPreferences(phone.Preferences(name));
    }

    public class Intent : Java.Lang.Object
    {
        internal readonly Type component;

        public Intent(Context packageContext, Type type) { component = type; }
    }

    public enum FileCreationMode { Private = 0 }

    public enum DialogButtonType { Negative = -2, Positive = -1 }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        void Apply();
    }

    class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
    {
        readonly Dictionary<string, string> values, changes = new Dictionary<string, string>();

        public SharedPreferences(Dictionary<string, string> values) { this.values = values; }

        public string GetString(string key, string defValue)
        {
            lock (values)
                return values.TryGetValue(key, out var value) ? value : defValue;
        }

        /// <summary>
        /// Returns this same object, so pending changes outlive Apply and are shared by every
        /// editor, unlike Android, which gives a new editor on each Edit call.
        /// </summary>
        public ISharedPreferencesEditor Edit() => this;

        public ISharedPreferencesEditor PutString(string key, string value)
        {
            changes[key] = value;
            return this;
        }

        public void Apply()
        {
            lock (values)
                foreach (var change in changes)
                    values[change.Key] = change.Value;
        }
    }
}

namespace Android.Content.PM
{
    public class ApplicationInfo : Java.Lang.Object
    {
        public int LabelRes { get; set; }
    }

    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal Resources(Phone phone)
        {
            DisplayMetrics = new DisplayMetrics { WidthPixels = phone.WidthPixels, HeightPixels = phone.HeightPixels, Density = phone.Density };
        }

        public DisplayMetrics DisplayMetrics { get; }
    }

    public class AssetManager : Java.Lang.Object
    {
        readonly Phone phone;

        internal AssetManager(Phone phone) { this.phone = phone; }

        /// <summary>
        /// Reads the file from an Assets folder beside the app's dll instead of the packaged APK.
        /// </summary>
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(phone.AppDir, "Assets", fileName));
    }
}
