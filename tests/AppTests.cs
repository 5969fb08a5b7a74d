using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Timers;
using Android.Gms.Maps;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using trackingBaja1000;
using Xunit;

namespace Tests
{
    public class AppTests
    {
        [Fact]
        public void Login_opens_the_map_with_the_token_saved_and_closes()
        {
            using var f = new Fixture();
            f.Phone.Start("LoginActivity");
            f.Phone.Type("username", "galbetra");
            f.Phone.Type("password", "baja1000");
            f.Phone.Tap("buttom_login");
            // The tap returns before the login answer has been handled, so the finish message is
            // polled for rather than checked right after the tap.
            f.WaitUntil(() => f.Phone.Said("finished LoginActivity"));
            Assert.IsType<MapActivity>(f.Phone.Top);
            Assert.Single(f.Phone.Activities);
            Assert.Matches("^[0-9a-f]{32}$", new Configuration().getToken());
        }

        /// <summary>
        /// Checks three refusals in turn on one screen. With the password empty, the toast is there
        /// as soon as the tap returns. A wrong password needs a server reply, so its toast is
        /// awaited. Offline, the toast is again there at once. None of the three may save a token.
        /// </summary>
        [Fact]
        public void Login_refuses_an_empty_field_a_wrong_password_and_no_internet()
        {
            using var f = new Fixture();
            f.Phone.Start("LoginActivity");
            f.Phone.Type("username", "galbetra");
            f.Phone.Tap("buttom_login");
            Assert.True(f.Phone.Said("toast \"Ingrese su usuario y contraseña\""));
            f.Phone.Type("password", "otra");
            f.Phone.Tap("buttom_login");
            f.WaitUntil(() => f.Phone.Said("toast \"Usuario y/o contraseña inválidos\""));
            f.Offline = true;
            f.Phone.Tap("buttom_login");
            Assert.True(f.Phone.Said("toast \"Por favor verifique su conexión a internet.\""));
            Assert.IsType<LoginActivity>(f.Phone.Top);
            Assert.Null(new Configuration().getToken());
            // A login that takes long leaves the screen free under its dialog.
            using var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            f.Offline = false;
            f.Reroute("webapi.tracking.example", "http://" + silent.LocalEndpoint);
            f.Phone.Tap("buttom_login");
            // Post queues free.Set on the phone. If the hanging login held that queue, Wait would
            // give up after 5000 ms and the assert would fail.
            using var free = new System.Threading.ManualResetEventSlim();
            f.Phone.Post(free.Set);
            Assert.True(free.Wait(5000));
            Assert.True(f.Phone.Said("show progress \"Cargando...\" \"Por favor espere\""));
        }

        /// <summary>
        /// Expects, from one start, exactly five markers: the four mile markers with no title, plus
        /// the leader. It also expects one red polyline that follows the route file point by point,
        /// the satellite map type, and no "crash" line in the log.
        /// </summary>
        [Fact]
        public void Map_start_draws_route_miles_leader_and_logo_once_if_the_timer_comes_early()
        {
            using var f = new Fixture();
            // Start and Tick run in a single Run call, so the timer update is already queued
            // before the first load has finished. This is the early timer the test is named for.
            var activity = f.Phone.Run(() =>
            {
                var started = (MapActivity)f.Phone.Start("MapActivity");
                Fixture.Tick(started);
                return started;
            });
            var map = Fixture.Map(activity);
            // Five markers and no dialog open means that the route, the miles and the leader have
            // all arrived and the loading dialog has closed.
            f.WaitUntil(() => map.Markers.Count == 5 && f.Phone.Dialogs.Count == 0);
            var route = new Service().getRouteFromFile("MapaBaja1000.geojson", activity).coordinates;
            Assert.Equal(GoogleMap.MapTypeSatellite, map.MapType);
            var line = Assert.Single(map.Polylines);
            Assert.Equal(route.Select(p => (p[0], p[1])), line.Points.Select(p => (p.Latitude, p.Longitude)));
            Assert.Equal((int)Android.Graphics.Color.Red, line.Color);
            // The southwest corner equals the leader position that the center button targets in
            // Center_button_moves_the_camera_to_the_leader.
            Assert.Equal((31.8667, -116.5964, 32.01, -116.1), (map.Camera.Bounds.Southwest.Latitude, map.Camera.Bounds.Southwest.Longitude,
                map.Camera.Bounds.Northeast.Latitude, map.Camera.Bounds.Northeast.Longitude));
            Assert.Equal(new[] { "millas_Start", "millas_10", "millas_20", "millas_30" },
                map.Markers.Where(m => m.Title == null).Select(m => f.Phone.Name("Drawable", m.Icon.ResourceId)));
            var leader = Fixture.Leader(activity);
            // The first replayed fix is 80 km/h, which is about 49.7 mph and is shown cut down to
            // 49.
            Assert.Equal("49 mph", leader.Title);
            Assert.True(leader.IsInfoWindowShown);
            Assert.Contains("LogoCarrera ImageView visible bitmap 120x40\n", f.Phone.Screen());
            Assert.DoesNotContain(f.Phone.Log, l => l.StartsWith("crash"));
        }

        /// <summary>
        /// Offline, the start shows only the no-network dialog with a single Ok button and adds no
        /// markers. After Ok closes it, the label and speed items must still respond to taps. Next,
        /// the map-file host is pointed at port 9 on this machine so that the route download fails.
        /// Even then, the loading dialog must close and no polyline may be drawn.
        /// </summary>
        [Fact]
        public void Map_start_without_internet_or_route_leaves_no_dialog_and_a_working_menu()
        {
            using var f = new Fixture();
            f.Offline = true;
            var activity = f.Phone.Start("MapActivity");
            Assert.True(f.Phone.Said("show dialog \"No se encontró conexión de red\" [Ok]"));
            Assert.Empty(Fixture.Map(activity).Markers);
            f.Phone.TapDialog(Android.Content.DialogButtonType.Positive);
            Assert.Empty(f.Phone.Dialogs);
            f.Phone.Tap("labels_layout");
            f.Phone.Tap("speed_layout");
            f.Offline = false;
            f.Reroute("www.tracking.example", "http://127.0.0.1:9");
            activity = f.Phone.Start("MapActivity");
            Assert.True(f.Phone.Said("show progress \"Loading route\" \"Please wait..\""));
            f.WaitUntil(() => f.Phone.Dialogs.Count == 0);
            Assert.Empty(Fixture.Map(activity).Polylines);
        }

        /// <summary>
        /// Before each item is tapped, the button has just closed the menu. So the Visible check
        /// shows that tapping an item switches the menu as the button does, and the following
        /// button tap closes it again for the next item.
        /// </summary>
        [Fact]
        public void Side_menu_button_and_each_item_open_and_close_it()
        {
            using var f = new Fixture();
            var activity = f.StartMap();
            var menu = activity.FindViewById(Resource.Id.FlyOutMenu);
            Assert.Equal(ViewStates.Gone, menu.Visibility);
            f.Phone.Tap("flyOutButtonContact");
            Assert.Equal(ViewStates.Visible, menu.Visibility);
            f.Phone.Tap("flyOutButtonContact");
            Assert.Equal(ViewStates.Gone, menu.Visibility);
            foreach (var item in new[] { "track_layout", "raceMiles_layout", "terrain_layout", "satellite_layout", "labels_layout", "speed_layout" })
            {
                f.Phone.Tap(item);
                Assert.Equal(ViewStates.Visible, menu.Visibility);
                f.Phone.Tap("flyOutButtonContact");
            }
        }

        /// <summary>
        /// The map starts as satellite, so tapping terrain first is what shows that a change
        /// happened.
        /// </summary>
        [Fact]
        public void Terrain_and_satellite_items_set_the_map_type()
        {
            using var f = new Fixture();
            var map = Fixture.Map(f.StartMap());
            f.Phone.Tap("terrain_layout");
            Assert.Equal(GoogleMap.MapTypeTerrain, map.MapType);
            f.Phone.Tap("satellite_layout");
            Assert.Equal(GoogleMap.MapTypeSatellite, map.MapType);
        }

        /// <summary>
        /// The first track tap swaps the two track images. The center tap then leaves the camera on
        /// a target with no bounds, so bounds that are still null after the update show that the
        /// update did not move the camera. After the second tap, the next update sets bounds again,
        /// with the northeast latitude 32.01 seen at start.
        /// </summary>
        [Fact]
        public void Auto_track_swaps_its_images_and_decides_whether_an_update_moves_the_camera()
        {
            using var f = new Fixture();
            var activity = f.StartMap();
            var map = Fixture.Map(activity);
            f.Phone.Tap("track_layout");
            Assert.Equal(ViewStates.Invisible, activity.FindViewById(Resource.Id.track_img1).Visibility);
            Assert.Equal(ViewStates.Visible, activity.FindViewById(Resource.Id.track_img2).Visibility);
            f.Phone.Tap("centerPosition_img");
            f.Phone.Run(activity.updateLeaderPosition);
            Assert.Null(map.Camera.Bounds);
            f.Phone.Tap("track_layout");
            Assert.Equal(ViewStates.Visible, activity.FindViewById(Resource.Id.track_img1).Visibility);
            f.Phone.Run(activity.updateLeaderPosition);
            Assert.Equal(32.01, map.Camera.Bounds.Northeast.Latitude);
        }

        /// <summary>
        /// The mile markers are collected before any tap. An update runs while they are hidden, so
        /// it must not show them again. The second tap must show the same markers.
        /// </summary>
        [Fact]
        public void Race_miles_item_hides_and_shows_the_miles_also_after_an_update()
        {
            using var f = new Fixture();
            var activity = f.StartMap();
            var miles = Fixture.Map(activity).Markers.Where(m => m.Title == null).ToList();
            f.Phone.Tap("raceMiles_layout");
            f.Phone.Run(activity.updateLeaderPosition);
            Assert.All(miles, m => Assert.False(m.Visible));
            f.Phone.Tap("raceMiles_layout");
            Assert.All(miles, m => Assert.True(m.Visible));
        }

        /// <summary>
        /// The leader's label must stay hidden through a position update until the labels item is
        /// tapped a second time.
        /// </summary>
        [Fact]
        public void Labels_item_hides_the_leader_label_which_stays_hidden_after_an_update()
        {
            using var f = new Fixture();
            var activity = f.StartMap();
            var leader = Fixture.Leader(activity);
            f.Phone.Tap("labels_layout");
            Assert.False(leader.IsInfoWindowShown);
            f.Phone.Run(activity.updateLeaderPosition);
            Assert.False(leader.IsInfoWindowShown);
            f.Phone.Tap("labels_layout");
            Assert.True(leader.IsInfoWindowShown);
        }

        /// <summary>
        /// In km/h mode, the title shows the fix speed unconverted, and the second speed label
        /// becomes visible.
        /// </summary>
        [Fact]
        public void Speed_item_switches_the_leader_title_between_kmh_and_mph()
        {
            using var f = new Fixture();
            var activity = f.StartMap();
            f.Phone.Tap("speed_layout");
            Assert.Equal("80 km/h", Fixture.Leader(activity).Title);
            Assert.Equal(ViewStates.Visible, activity.FindViewById(Resource.Id.speed_txt2).Visibility);
            f.Phone.Tap("speed_layout");
            Assert.Equal("49 mph", Fixture.Leader(activity).Title);
        }

        [Fact]
        public void Twitter_item_opens_the_race_page_over_the_map()
        {
            using var f = new Fixture();
            f.StartMap();
            f.Phone.Tap("twitter_layout");
            f.WaitUntil(() => f.Phone.Top is TwitterWebVIewActivity);
            Assert.Equal("https://twitter.com/hashtag/Baja1000", ((WebView)f.Phone.View("webview")).Url);
        }

        /// <summary>
        /// The target is the leader's start position at zoom 17.
        /// </summary>
        [Fact]
        public void Center_button_moves_the_camera_to_the_leader()
        {
            using var f = new Fixture();
            var map = Fixture.Map(f.StartMap());
            f.Phone.Tap("centerPosition_img");
            Assert.Equal((31.8667, -116.5964, 17f), (map.Camera.Target.Latitude, map.Camera.Target.Longitude, map.Camera.Zoom));
        }

        /// <summary>
        /// The 40 given to WaitUntil leaves time beyond the 30-second timer period. The second
        /// replayed fix is 96 km/h, about 59.7 mph, shown as 59, at 31.88, -116.55. Non-null bounds
        /// show that the update moved the camera even after the center tap.
        /// </summary>
        [Fact]
        public void Timer_brings_a_new_leader_position_after_30_seconds()
        {
            using var f = new Fixture();
            var activity = f.StartMap();
            var leader = Fixture.Leader(activity);
            f.Phone.Tap("centerPosition_img");
            f.WaitUntil(() => leader.Title == "59 mph", 40);
            Assert.Equal((31.88, -116.55), (leader.Position.Latitude, leader.Position.Longitude));
            Assert.NotNull(Fixture.Map(activity).Camera.Bounds);
        }

        /// <summary>
        /// timer21 is private, so it is read by reflection. Enabled must follow Pause and Restart.
        /// With the network off, a forced Tick must end in the no-connection toast.
        /// </summary>
        [Fact]
        public void Timer_stops_on_pause_starts_on_restart_and_toasts_without_internet()
        {
            using var f = new Fixture();
            var activity = f.StartMap();
            var timer = (Timer)typeof(MapActivity).GetField("timer21", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(activity);
            f.Phone.Run(() => f.Phone.Pause(activity));
            Assert.False(timer.Enabled);
            f.Phone.Run(() => f.Phone.Restart(activity));
            Assert.True(timer.Enabled);
            f.Offline = true;
            Fixture.Tick(activity);
            f.WaitUntil(() => f.Phone.Said("toast \"No se encontró conexión de red\""));
        }

        /// <summary>
        /// Calls Service directly. LoginActivity is started only to give getRouteFromFile and
        /// getMilesFromFile an activity.
        /// </summary>
        [Fact]
        public void Service_calls_reach_the_tracking_api_and_the_map_files()
        {
            using var f = new Fixture();
            var activity = f.Phone.Start("LoginActivity");
            var service = new Service();
            Assert.Null(service.login("galbetra", "baja1000").Error);
            Assert.Null(service.login("galbetra", "otra").Token);
            // A "#" would begin a URL fragment. If it were sent unescaped, the request would carry
            // only "baja1000" and the login would succeed. A null token means the whole password
            // reached the server's UrlDecode and failed to match.
            Assert.Null(service.login("galbetra", "baja1000#1").Token);
            Assert.Equal(service.getRouteFromFile("MapaBaja1000.geojson", activity).coordinates, service.downloadJsonMap().coordinates);
            Assert.Equal(4, service.downloadJsonMiles().millas.Count);
            Assert.Equal(4, service.getMilesFromFile("Millas.geojson", activity).millas.Count);
            // The server hands out the replayed fixes in order, one per call: first 80, then 96.
            // This is the same pair the map shows as 49 and 59 mph.
            Assert.Equal(80, service.posicionById().items[0].pos.s);
            Assert.Equal(96, service.posicionById().items[0].pos.s);
            Assert.Equal(40, service.posicionById40().items[0].id);
            service.DownloadLogo();
            var logo = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "logo.png");
            Assert.Equal(File.ReadAllBytes(Path.Combine("sites", "www.tracking.example", "maps", "logo.png")), File.ReadAllBytes(logo));
            // The PNG header gives a height of 40, matching the 120x40 logo bitmap seen on the map
            // screen.
            Assert.Equal(40, service.getBitmapFromURL("http://www.tracking.example/maps/logo.png").Height);
            Assert.NotNull(service.downloadJsonConfig());
            // Offline, both calls must return null rather than throw.
            f.Offline = true;
            Assert.Null(service.downloadJsonConfig());
            Assert.Null(service.getBitmapFromURL("http://www.tracking.example/maps/logo.png"));
        }

        /// <summary>
        /// A new Configuration reads what another instance stored, and a fresh fixture starts with
        /// no token.
        /// </summary>
        [Fact]
        public void Token_is_kept_in_the_shared_preferences()
        {
            using var f = new Fixture();
            Assert.Null(new Configuration().getToken());
            new Configuration().setToken("t21");
            Assert.Equal("t21", new Configuration().getToken());
        }

        /// <summary>
        /// GetInfoContents builds a view, so it runs through Phone.Run. A null from GetInfoWindow
        /// makes the map put those contents inside its default info-window frame.
        /// </summary>
        [Fact]
        public void MapAdapter_gives_the_my_demo_contents_and_the_default_frame()
        {
            using var f = new Fixture();
            var activity = f.StartMap();
            var adapter = new MapAdapter(activity);
            var leader = Fixture.Leader(activity);
            Assert.IsType<LinearLayout>(f.Phone.Run(() => adapter.GetInfoContents(leader)));
            Assert.Null(adapter.GetInfoWindow(leader));
        }
    }
}
