// Test helper: the app on a phone stand-in of its own, reaching a server stand-in of its own (started
// in-process on a free port) as its proxy; tests run one at a time, as they share the process's proxy.
using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Microsoft.AspNetCore.Builder;
using Stubs;
using trackingBaja1000;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public sealed class Fixture : IDisposable
    {
        public readonly WebApplication Server = TrackingServer.Server.Start("http://127.0.0.1:0");
        public readonly Phone Phone;

        public Fixture()
        {
            Phone = new Phone(typeof(MapActivity).Assembly);
            Phone.Internet = new WebProxy(Server.Urls.First());
        }

        public bool Offline { set { Phone.Wifi = Phone.Mobile = !value; } }

        // The requests for one host go to another address (a closed port, a silent listener), the
        // rest to the server.
        public void Reroute(string host, string address) => Phone.Internet = new Detour { Host = host, To = new Uri(address), Rest = new Uri(Server.Urls.First()) };

        sealed class Detour : IWebProxy
        {
            public string Host;
            public Uri To, Rest;
            public ICredentials Credentials { get; set; }
            public Uri GetProxy(Uri destination) => destination.Host == Host ? To : Rest;
            public bool IsBypassed(Uri host) => false;
        }

        // The 30-second timer's tick, now.
        public static void Tick(MapActivity activity) =>
            typeof(MapActivity).GetMethod("OnTimeEvent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(activity, new object[] { null, null });

        public void WaitUntil(Func<bool> done, double seconds = 10)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (!Phone.Run(done))
            {
                Assert.True(clock.Elapsed.TotalSeconds < seconds, "timed out; the screen said:\n" + string.Join("\n", Phone.Log));
                Thread.Sleep(50);
            }
        }

        public static GoogleMap Map(Activity activity) => ((MapFragment)activity.FragmentManager.FindFragmentById(Resource.Id.map)).Map;

        public static Marker Leader(Activity activity) => Map(activity).Markers.Single(m => m.Icon.ResourceId == Resource.Drawable.mine);

        // MapActivity started and its route, miles and leader drawn.
        public MapActivity StartMap()
        {
            var activity = (MapActivity)Phone.Start("MapActivity");
            WaitUntil(() => Map(activity).Markers.Any(m => m.Icon?.ResourceId == Resource.Drawable.mine));
            return activity;
        }

        public void Dispose()
        {
            Phone.Dispose();
            Server.StopAsync().Wait();
        }
    }
}
