// Stand-in for an Android phone, not a device: it runs the app's activities on a UI thread of its own,
// reads the app's resources, manifest and assets from the files beside its dll, keeps the device's
// state (GPS fix, connections, build) and records what the screen shows.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Locations;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Stubs
{
    public class Phone : IDisposable
    {
        public static Phone Current { get; private set; }
        internal static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread ui;
        readonly HashSet<Activity> paused = new HashSet<Activity>();
        readonly Dictionary<string, Dictionary<string, string>> preferences = new Dictionary<string, Dictionary<string, string>>();
        public readonly Assembly App;
        public readonly Type R;
        public readonly string AppDir;
        public readonly XElement Manifest;
        public readonly Context AppContext;
        public readonly List<Activity> Activities = new List<Activity>();
        public readonly List<Dialog> Dialogs = new List<Dialog>();
        public readonly List<string> Log = new List<string>();
        public Action<string> Out = line => { };

        public string Manufacturer = "samsung", Model = "SM-G950F";
        public int Sdk = 28;
        public int WidthPixels = 1080, HeightPixels = 1920;
        public float Density = 3;
        public Location Gps;
        public bool MobileRadio = true, KeyboardShown;
        public View Focus;
        bool wifi = true, mobile = true;
        IWebProxy internet = HttpClient.DefaultProxy;

        public Phone(Assembly app)
        {
            App = app;
            R = ResourceIdManager.Designer(app);
            AppDir = Path.GetDirectoryName(app.Location);
            Manifest = XElement.Load(Path.Combine(AppDir, "Properties", "AndroidManifest.xml"));
            // The app's own files folder, which Android gives as the Personal folder (.NET on Linux takes
            // that from the XDG documents folder).
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Directory.CreateDirectory(Path.Combine(AppDir, "files")).FullName);
            Current = this;
            AppContext = new Context();
            Connect();
            ui = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new UiContext(this));
                foreach (var work in queue.GetConsumingEnumerable())
                    work();
            }) { IsBackground = true, Name = "main" };
            ui.Start();
        }

        class UiContext : SynchronizationContext
        {
            readonly Phone phone;
            public UiContext(Phone phone) { this.phone = phone; }
            public override void Post(SendOrPostCallback d, object state) => phone.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state) => phone.Run(() => d(state));
            public override SynchronizationContext CreateCopy() => this;
        }

        // The connection the device reaches the web through when wifi or mobile data is on (the
        // http_proxy of the environment unless set); with both off nothing answers (discard port).
        public IWebProxy Internet { get => internet; set { internet = value; Connect(); } }
        public bool Wifi { get => wifi; set { wifi = value; Connect(); } }
        public bool Mobile { get => mobile; set { mobile = value; Connect(); } }
        void Connect() => WebRequest.DefaultWebProxy = wifi || mobile ? internet : new WebProxy("http://127.0.0.1:9");

        public bool OnUiThread => Thread.CurrentThread == ui;

        public void Post(Action work)
        {
            try
            {
                queue.Add(() =>
                {
                    // An exception from posted work is logged as a crash line and the UI thread
                    // goes on, where an uncaught exception on Android's main thread ends the app.
                    try { work(); }
                    catch (Exception e) { Say("crash: " + e); }
                });
            }
            catch (InvalidOperationException) { }
        }

        public void Run(Action work) => Run<object>(() => { work(); return null; });

        public T Run<T>(Func<T> work)
        {
            if (OnUiThread)
                return work();
            T result = default(T);
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                queue.Add(() =>
                {
                    try { result = work(); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    done.Set();
                });
                done.Wait();
            }
            error?.Throw();
            return result;
        }

        public void Say(string line)
        {
            lock (Log)
                Log.Add(line);
            Out(line);
        }

        public bool Said(string line)
        {
            lock (Log)
                return Log.Contains(line);
        }

        // Lets the UI thread, background tasks and timers run for a while.
        public void Wait(double seconds)
        {
            Thread.Sleep(TimeSpan.FromSeconds(seconds));
            Run(() => { });
        }

        public Activity Top => Activities.LastOrDefault();

        public Type ActivityType(string name) => App.GetTypes().First(t => typeof(Activity).IsAssignableFrom(t) &&
            (name == null ? t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true : t.Name == name));

        public Activity Start(string name = null) => Run(() => Launch(ActivityType(name)));

        internal Activity Launch(Type type)
        {
            // The top activity is paused before the new one is created, but the covered activity
            // is never stopped as on Android.
            if (Top != null)
                Pause(Top);
            var activity = (Activity)Activator.CreateInstance(type);
            Activities.Add(activity);
            Say("started " + type.Name);
            activity.Create();
            return activity;
        }

        internal void Close(Activity activity)
        {
            if (!Activities.Remove(activity))
                return;
            paused.Remove(activity);
            Dialogs.Where(d => d.context == activity).ToList().ForEach(d => d.Dismiss());
            Say("finished " + activity.GetType().Name);
            // When the last activity finishes the stub only logs; the UI thread keeps running
            // until Dispose.
            if (Top == null)
                Say("app closed");
            else if (paused.Remove(Top))
                Top.Restart();
        }

        public void Pause(Activity activity)
        {
            if (paused.Add(activity))
                activity.Pause();
        }

        public void Restart(Activity activity)
        {
            if (paused.Remove(activity))
                activity.Restart();
        }

        // Turning the phone off pauses what runs, so that no timer outlives it.
        public void Dispose()
        {
            Run(() => Activities.ForEach(Pause));
            queue.CompleteAdding();
        }

        public Dictionary<string, string> Preferences(string name)
        {
            lock (preferences)
            {
                if (!preferences.TryGetValue(name, out var values))
                    preferences[name] = values = new Dictionary<string, string>();
                return values;
            }
        }

        FieldInfo[] Fields(string kind) => R.GetNestedType(kind)?.GetFields() ?? new FieldInfo[0];

        public string Name(string kind, int id) => Fields(kind).FirstOrDefault(f => f.FieldType == typeof(int) && (int)f.GetValue(null) == id)?.Name;

        public int Id(string kind, string name) => (int)(Fields(kind).FirstOrDefault(f => f.Name == name) ?? throw new ArgumentException("no " + kind + "." + name)).GetValue(null);

        /// <summary>
        /// Only the default values folder is read, with the file loaded again on each call, so no
        /// locale or other configuration qualifier applies as it would on a device.
        /// </summary>
        public string Text(string name) => XElement.Load(Path.Combine(AppDir, "Resources", "values", "Strings.xml"))
            .Elements("string").First(s => (string)s.Attribute("name") == name).Value;

        public string Resolve(string value) => value != null && value.StartsWith("@string/") ? Text(value.Substring(8)) : value;

        public View View(string id) => Top?.FindViewById(Id("Id", id)) ?? throw new ArgumentException("no view " + id + " on this screen");

        public void Type(string id, string text) => Run(() =>
        {
            var view = (TextView)View(id);
            view.Text = text;
            Focus = view;
            KeyboardShown = true;
        });

        public void Tap(string id) => Run(() => View(id).PerformClick());

        public void TapDialog(DialogButtonType which) => Run(() =>
            Dialogs.OfType<AlertDialog>().Last(d => d.GetButton((int)which) != null).GetButton((int)which).PerformClick());

        public string Screen() => Run(() =>
        {
            var text = new StringBuilder("screen " + Top?.GetType().Name + "\n");
            Describe(Top?.Content, "  ", text);
            foreach (var map in Top?.FragmentManager.Fragments.OfType<MapFragment>() ?? Enumerable.Empty<MapFragment>())
                text.Append(map.Map.Describe(this));
            foreach (var dialog in Dialogs)
                text.Append("  ").Append(dialog.Describe()).Append('\n');
            return text.ToString();
        });

        void Describe(View view, string indent, StringBuilder text)
        {
            if (view == null)
                return;
            text.Append(indent).Append(Name("Id", view.Id) ?? "-").Append(' ').Append(view.GetType().Name)
                .Append(' ').Append(view.Visibility.ToString().ToLower());
            if (view is TextView label && label.Text != "")
                text.Append(" text \"").Append(label.Text).Append('"');
            if (view.Tag != null)
                text.Append(" tag \"").Append(view.Tag).Append('"');
            if (view is ImageView image && image.Bitmap != null)
                text.Append(" bitmap ").Append(image.Bitmap.Width).Append('x').Append(image.Bitmap.Height);
            if (view is WebView web && web.Url != null)
                text.Append(" url ").Append(web.Url);
            text.Append('\n');
            if (view is ViewGroup group)
                foreach (var child in group.Children)
                    Describe(child, indent + "  ", text);
        }
    }
}
