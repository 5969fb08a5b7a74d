/*
 * Shows a race route on a map, with numbered markers along it and one position marker that moves,
 * plus a fly-out menu that toggles tracking, markers, labels, speed units and map type. OnCreate
 * wires up the views and handlers. drawRoute then downloads the route and the millas points on a
 * background task, draws the line and markers on the UI thread, and places marker21 through
 * getLeaderPosition. A 30-second timer then polls the position off the UI thread and passes it to
 * updateLeaderPosition on the UI thread; while milesMarker is empty, a tick retries drawRoute
 * instead. The menu handlers and updateLeaderPosition share speedFlag, labelFlag, milesFlag and
 * autoTrack, so each poll reapplies the current menu choices.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.App;
using Android.Views;
using Android.Gms.Maps.Model;
using Android.Gms.Maps;
using Android.Graphics;
using Android.Util;
using System.IO;
using Newtonsoft.Json;
using System.Net;
using System.Timers;
using Android.Widget;
using Android.Runtime;
using Android.Content;
using SolteVel;
using System.Threading.Tasks;


namespace trackingBaja1000
{
    /// <summary>
    /// Launcher activity, fixed in portrait and fullscreen with no action bar.
    /// </summary>
    [Activity(Label = "Galbetra Racing", MainLauncher = true, Theme = "@android:style/Theme.Holo.Light.NoActionBar.Fullscreen", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MapActivity : Activity
    {

        FlyOutContainer menu;

        MapFragment mapFrag;
        GoogleMap map;

        RelativeLayout track;
        RelativeLayout raceMiles;
        RelativeLayout terrain;
        RelativeLayout satellite;
        RelativeLayout labels;
        RelativeLayout speed;
        RelativeLayout twitter;

        /// <summary>
        /// drawRoute fills this with route points first, then adds it to the map as a single
        /// polyline.
        /// </summary>
        PolylineOptions routeLine = new PolylineOptions();

        /// <summary>
        /// Box around every route point; drawRoute sets it, and updateLeaderPosition reuses it to
        /// refit the camera while autoTrack is on.
        /// </summary>
        LatLngBounds bounds;

        Marker marker21;
      



        private ImageView LogoCarrera;

        /// <summary>
        /// false shows the speed in mph and true in km/h; each poll rebuilds the marker title from
        /// it.
        /// </summary>
        bool speedFlag = false;
        /// <summary>
        /// Latest leader coordinates. getLeaderPosition and the timer task write them;
        /// updateLeaderPosition and returnPosition read them.
        /// </summary>
        double leaderLat, leaderLon;

        /// <summary>
        /// Last position response; only its first item is ever read.
        /// </summary>
        LeaderPositionModel currentLeaderPosition21;

        ProgressDialog progress;

        ImageButton centerPosition;

        System.Timers.Timer timer21;



        MapRouteModel geoPoints;
        MillasModel milesInfo;

        /// <summary>
        /// The three flags start true, so labels show, the camera follows the route and the markers
        /// are visible until the menu changes them.
        /// </summary>
        bool labelFlag = true;
        bool autoTrack = true;
        bool milesFlag = true;

        /// <summary>
        /// Markers created by drawMiles. OnTimeEvent uses its count as the sign that the route has
        /// loaded.
        /// </summary>
        List<Marker> milesMarker = new List<Marker>();
        Service service = new Service();

        protected override void OnCreate(Bundle bundle)
        {
            // Must come before SetContentView, because Android rejects window features requested
            // after content is set.
            RequestWindowFeature(WindowFeatures.NoTitle);
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Main);


           

            menu = FindViewById<FlyOutContainer>(Resource.Id.flyOutContainer);

            // The menu button flips the fly-out open state; each menu handler below flips it again
            // to close the menu after a choice.
            this.FindViewById(Resource.Id.flyOutButtonContact).Click += (object sender, EventArgs e) =>
            {
                this.menu.AnimatedOpened = !menu.AnimatedOpened;
            };




            mapFrag = (MapFragment)FragmentManager.FindFragmentById(Resource.Id.map);
            map = mapFrag.Map;



            // init must run before initDelegates, because the handlers attach to the views that
            // init looks up.
            init();

            initDelegates();

            // With no connection no route is drawn. The timer started in init keeps ticking, and
            // OnTimeEvent retries drawRoute once the network is back, since milesMarker is still
            // empty.
            if (Validators.checkInternet())
            {
                drawRoute();
            }
            else {
                SolteVel.AndroidUI.showMessageDialog(this, "No se encontró conexión de red");
            }

            map.MapType = GoogleMap.MapTypeSatellite;
           
           
        }

        public void init() {



            // Fires every 30000 ms (30 s) on a thread-pool thread, not the UI thread, so
            // OnTimeEvent has to reach the map through RunOnUiThread.
            timer21 = new System.Timers.Timer(30000);
            timer21.Elapsed += OnTimeEvent;
            timer21.Interval = 30000;
            timer21.Enabled = true;

            timer21.Start();


            twitter = (RelativeLayout)FindViewById(Resource.Id.twitter_layout);
            speed = (RelativeLayout)FindViewById(Resource.Id.speed_layout);
            labels = (RelativeLayout)FindViewById(Resource.Id.labels_layout);
            satellite = (RelativeLayout)FindViewById(Resource.Id.satellite_layout);
            terrain = (RelativeLayout)FindViewById(Resource.Id.terrain_layout);
            raceMiles = (RelativeLayout)FindViewById(Resource.Id.raceMiles_layout);
            track = (RelativeLayout)FindViewById(Resource.Id.track_layout);
            centerPosition = (ImageButton)FindViewById(Resource.Id.centerPosition_img);

            LogoCarrera = (ImageView)FindViewById(Resource.Id.LogoCarrera);
            // The download finishes before init returns. An exception of one of the three caught
            // kinds leaves the logo as the layout set it; any other exception propagates.
            try
            {
                var imageBitmap = GetImageBitmapFromUrl("http://www.tracking.example/maps/logo.png");
                LogoCarrera.SetImageBitmap(imageBitmap);
            }
            catch (Java.Net.MalformedURLException e)
            { }
            catch (IOException e)
            { }
            catch (WebException e)
            { }

            

        }
        /// <summary>
        /// Downloads the bytes at the URL and decodes them. Returns null when the body is empty or
        /// BitmapFactory cannot decode it.
        /// </summary>
        private Bitmap GetImageBitmapFromUrl(string url)
        {
            Bitmap imageBitmap = null;
            using (var webClient = new WebClient())
            {
                var imageBytes = webClient.DownloadData(url);
                if (imageBytes != null && imageBytes.Length > 0)
                {
                    imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                }
            }

            return imageBitmap;
        }



        /// <summary>
        /// Each toggle keeps its state in the Tag of its first image or text view, parsed as 1 or
        /// 2; int.Parse accepts the leading space in " 1" and " 2".
        /// </summary>
        public void initDelegates() {

            centerPosition.Click += (Object sender, EventArgs e) =>
            {
                returnPosition();

            };






            track.Click += (Object sender, EventArgs e) =>
            {


                ImageView sec = (ImageView)FindViewById(Resource.Id.track_img1);
                ImageView prim = (ImageView)FindViewById(Resource.Id.track_img2);

                this.menu.AnimatedOpened = !menu.AnimatedOpened;



                // Tag 1 means tracking is on, so a click turns autoTrack off and swaps the images;
                // tag 2 reverses this. A tag matching neither case leaves the state unchanged.
                switch (int.Parse(sec.Tag.ToString()))
                {
                    case 1:
                        sec.Tag = " 2";
                        prim.Visibility = Android.Views.ViewStates.Visible;
                        sec.Visibility = Android.Views.ViewStates.Invisible;
                        autoTrack = false;
                        break;
                    case 2:
                        sec.Tag = " 1";
                        prim.Visibility = Android.Views.ViewStates.Invisible;
                        sec.Visibility = Android.Views.ViewStates.Visible;
                        autoTrack = true;
                        break;
                }



            };



            raceMiles.Click += (Object sender, EventArgs e) =>
            {

                ImageView sec = (ImageView)FindViewById(Resource.Id.raceMiles_img1);
                ImageView prim = (ImageView)FindViewById(Resource.Id.raceMiles_img2);

                this.menu.AnimatedOpened = !menu.AnimatedOpened;

          
                // Turning the markers off hides them at once and clears milesFlag, so the next
                // poll in updateLeaderPosition keeps them hidden.
                switch (int.Parse(sec.Tag.ToString()))
                {
                    case 1:
                        prim.Visibility = Android.Views.ViewStates.Visible;
                        sec.Visibility = Android.Views.ViewStates.Invisible;
                        sec.Tag = " 2";
                        milesFlag = false;
                        hideMiles();
                        break;
                    case 2:
                        sec.Tag = " 1";
                        prim.Visibility = Android.Views.ViewStates.Invisible;
                        sec.Visibility = Android.Views.ViewStates.Visible;
                        milesFlag = true;
                        showMiles();
                        break;
                }



            };



            // The map type choices keep no tag state; they only set the type and close the menu.
            terrain.Click += (Object sender, EventArgs e) =>
            {
                map.MapType = GoogleMap.MapTypeTerrain;

                this.menu.AnimatedOpened = !menu.AnimatedOpened;

            };



            satellite.Click += (Object sender, EventArgs e) =>
            {
                map.MapType = GoogleMap.MapTypeSatellite;

                this.menu.AnimatedOpened = !menu.AnimatedOpened;

            };

            labels.Click += (Object sender, EventArgs e) =>
            {

                ImageView sec = (ImageView)FindViewById(Resource.Id.labels_img1);
                ImageView prim = (ImageView)FindViewById(Resource.Id.labels_img2);

                this.menu.AnimatedOpened = !menu.AnimatedOpened;

                switch (int.Parse(sec.Tag.ToString()))
                {
                    case 1:
                        prim.Visibility = Android.Views.ViewStates.Visible;
                        sec.Visibility = Android.Views.ViewStates.Invisible;
                        sec.Tag = " 2";
                        // marker21 stays null until getLeaderPosition has run, so the info window
                        // is toggled only if the marker exists; labelFlag still records the choice
                        // for later polls.
                        if (marker21 != null)
                            marker21.HideInfoWindow();
                        labelFlag = false;

                        break;
                    case 2:
                        sec.Tag = " 1";
                        prim.Visibility = Android.Views.ViewStates.Invisible;
                        sec.Visibility = Android.Views.ViewStates.Visible;
                        if (marker21 != null)
                            marker21.ShowInfoWindow();
                        labelFlag = true;

                        break;
                }



            };

            speed.Click += (Object sender, EventArgs e) =>
            {

                TextView sec = (TextView)FindViewById(Resource.Id.speed_txt1);
                TextView prim = (TextView)FindViewById(Resource.Id.speed_txt2);


                // Unlike the other toggles, this one writes "2" and "1" with no space and closes
                // the menu after the switch.
                switch (int.Parse(sec.Tag.ToString()))
                {
                    case 1://Mostramos km/h
                        sec.Visibility = Android.Views.ViewStates.Invisible;
                        prim.Visibility = Android.Views.ViewStates.Visible;
                        sec.Tag = "2";

                        speedFlag = true;

                   

                        if (marker21 != null && currentLeaderPosition21 != null)
                        {
                            // The feed's s value is shown as km/h without conversion, so s = 161
                            // shows "161 km/h".
                            marker21.Title = currentLeaderPosition21.items[0].pos.s + " km/h";
                            marker21.ShowInfoWindow();
                        }

                        break;
                    case 2://Mostramos m/h
                        sec.Tag = "1";
                        sec.Visibility = Android.Views.ViewStates.Visible;
                        prim.Visibility = Android.Views.ViewStates.Invisible;
                        speedFlag = false;

                        if (marker21 != null && currentLeaderPosition21 != null)
                        {
                            // Converted to mph and truncated by the int cast: s = 161 gives 161 /
                            // 1.609 ≈ 100.06, shown as "100 mph".
                            marker21.Title = ((int)getMilesSpeed(currentLeaderPosition21.items[0].pos.s)) + " mph";
                            marker21.ShowInfoWindow();
                        }


                        break;
                }


                this.menu.AnimatedOpened = !menu.AnimatedOpened;

            };

            twitter.Click += (Object sender, EventArgs e) =>
            {

                openTwitter();

                this.menu.AnimatedOpened = !menu.AnimatedOpened;

            };


        }

        /// <summary>
        /// Downloads the route and millas data on a background task and builds the polyline and
        /// bounds there. It then switches to the UI thread to move the camera, draw the line, add
        /// markers through drawMiles and place marker21 through getLeaderPosition. On success the
        /// UI block closes the progress dialog; if the background part throws, the fault
        /// continuation closes it.
        /// </summary>
        public void drawRoute()
        {
            LatLngBounds.Builder builder = new LatLngBounds.Builder();

            progress = ProgressDialog.Show(this, "Loading route", "Please wait..", true);
            Task.Factory.StartNew(() =>
            {
                geoPoints =  service.downloadJsonMap();
                milesInfo = service.downloadJsonMiles();

                // Each coordinate pair is read as latitude then longitude.
                for (int index = 0; index < geoPoints.coordinates.Count; index++)
                {

                    List<double> point = geoPoints.coordinates[index];

                    routeLine.Add(new LatLng(point[0], point[1]));
                    builder.Include(new LatLng(point[0], point[1]));
                }


                

                // Build needs at least one included point, so an empty coordinate list throws here
                // and ends in the continuation that dismisses the dialog.
                bounds = builder.Build();
                DisplayMetrics metrics = Resources.DisplayMetrics;
                // Screen width and height are passed to NewLatLngBounds as the area to fit, with 9
                // as the padding.
                int widthInDp = ConvertPixelsToDp(metrics.WidthPixels);
                int heightInDp = ConvertPixelsToDp(metrics.HeightPixels);


                RunOnUiThread(() =>
                {

                    CameraUpdate cu = CameraUpdateFactory.NewLatLngBounds(bounds, widthInDp, heightInDp, 9);
                    map.AnimateCamera(cu);


                    routeLine.InvokeColor((int)Android.Graphics.Color.Red);

                    map.AddPolyline(routeLine);


                    drawMiles();

                    // getLeaderPosition fetches the position before it returns, so the dialog
                    // stays up until marker21 has been added.
                    getLeaderPosition();

                    progress.Dismiss();

                });


            }).ContinueWith(t => RunOnUiThread(() => progress.Dismiss()), TaskContinuationOptions.OnlyOnFaulted);

        }


        /// <summary>
        /// Divides by the screen density and truncates: 1080 px at density 3.0 gives 360, and 1079
        /// gives 359.
        /// </summary>
        int ConvertPixelsToDp(float pixelValue)
        {
            return (int)(pixelValue / Resources.DisplayMetrics.Density);
        }

        /// <summary>
        /// Applies the latest polled position and the current menu flags to the UI: marker
        /// visibility, marker position, speed units in the title, info window and camera. It runs
        /// on the UI thread and reads marker21 and currentLeaderPosition21, so getLeaderPosition
        /// must have set them first.
        /// </summary>
        public void updateLeaderPosition()
        {

            // Reapplying milesFlag on every poll keeps the markers matching the menu choice.
            if (milesFlag)
            {
                showMiles();
            }
            else
            {
                hideMiles();
            }

            marker21.Position = new LatLng(leaderLat, leaderLon);

            if (!speedFlag)
            {
                marker21.Title = ((int)getMilesSpeed(currentLeaderPosition21.items[0].pos.s)) + " mph";
            }
            else {

                marker21.Title = currentLeaderPosition21.items[0].pos.s + " km/h";

            }

            if (labelFlag)
                marker21.ShowInfoWindow();
            else
                marker21.HideInfoWindow();

            // While autoTrack is on, the camera refits the whole route bounds rather than centring
            // on the leader; returnPosition is what zooms in on the leader.
            if (autoTrack)
            {
                DisplayMetrics metrics = Resources.DisplayMetrics;
                int widthInDp = ConvertPixelsToDp(metrics.WidthPixels);
                int heightInDp = ConvertPixelsToDp(metrics.HeightPixels);


                CameraUpdate cu = CameraUpdateFactory.NewLatLngBounds(bounds, widthInDp, heightInDp, 9);
                map.AnimateCamera(cu);
            }

        }


        /// <summary>
        /// Fetches the position, takes the first item's y as latitude and x as longitude, and adds
        /// a marker with the mine drawable and a title in mph. Each call adds a new marker, and
        /// marker21 keeps only the latest one.
        /// </summary>
        public void getLeaderPosition()
        {
            currentLeaderPosition21 = service.posicionById();

          
            leaderLat = currentLeaderPosition21.items[0].pos.y;
            leaderLon = currentLeaderPosition21.items[0].pos.x;

            MarkerOptions marker = new MarkerOptions();
            marker.SetPosition(new LatLng(leaderLat, leaderLon));
            marker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.mine));
            marker.SetTitle(((int)getMilesSpeed(currentLeaderPosition21.items[0].pos.s)) + " mph");
            marker21 = map.AddMarker(marker);
            marker21.ShowInfoWindow();
        }

        /// <summary>
        /// Downloads millas again if the download in drawRoute gave null. Each entry is read as
        /// [latitude, longitude, label], and the label picks a drawable named millas_ plus that
        /// value, found by reflection on Resource.Drawable.
        /// </summary>
        public void drawMiles()
        {
            if (milesInfo == null)
            {
           
                milesInfo = service.downloadJsonMiles();
            }

            for (int i = 0; i < milesInfo.millas.Count; i++)
            {

                List<object> punto = milesInfo.millas[i];
                object mille = punto[2];

                MarkerOptions marker = new MarkerOptions();
                marker.SetPosition(new LatLng((double)punto[0], (double)punto[1]));

                // For example, a label of 5 gives "millas_5".
                string imgmarker = "millas_" + mille;

                // If no drawable has that name, GetField returns null and the call throws; the
                // catch keeps the default icon, so the marker is still added.
                try
                {
                    BitmapDescriptor bmp = BitmapDescriptorFactory.FromResource((int)typeof(Resource.Drawable).GetField(imgmarker).GetValue(null));
                    marker.SetIcon(bmp);
                }
                catch { }


                milesMarker.Add(map.AddMarker(marker));

            }
        }

        /// <summary>
        /// Shows or hides markers without removing them, so milesMarker keeps its count and
        /// OnTimeEvent keeps polling instead of reloading the route.
        /// </summary>
        public void showMiles()
        {
            for (int i = 0; i < milesMarker.Count; i++)
            {
                milesMarker[i].Visible = true;
            }
        }

        public void hideMiles()
        {
            for (int i = 0; i < milesMarker.Count; i++)
            {
                milesMarker[i].Visible = false;
            }
        }

        public void openTwitter()
        {
            StartActivity(new Intent(this, typeof(TwitterWebVIewActivity)));
        }

        /// <summary>
        /// Runs on a timer thread. With a connection and markers present, it polls on a task: the
        /// timer stops during the fetch, the UI update is posted, and the timer starts again. With
        /// no markers the route has not loaded yet, so it retries drawRoute on the UI thread.
        /// </summary>
        private void OnTimeEvent(Object source, ElapsedEventArgs e)
        {

            if (Validators.checkInternet())
            {
                if (milesMarker.Count > 0)
                {
                    Task.Factory.StartNew(() => {

                        timer21.Stop();

                        try
                        {
                            // These fields are written on a worker thread; updateLeaderPosition
                            // reads them after RunOnUiThread posts it to the UI thread.
                            currentLeaderPosition21 = service.posicionById();
                            leaderLat = currentLeaderPosition21.items[0].pos.y;
                            leaderLon = currentLeaderPosition21.items[0].pos.x;
                        }
                        catch
                        {
                            // No new position: nothing to update until the next poll.
                            timer21.Start();
                            return;
                        }

                        RunOnUiThread(() =>
                        {
                            updateLeaderPosition();

                        });


                        // The timer restarts right after the update is queued, not after
                        // updateLeaderPosition finishes, because RunOnUiThread called from a
                        // worker thread only posts the action.
                        timer21.Start();
                    });

                }
                else
                {
                    RunOnUiThread(() =>
                    {
                        // A route load still running keeps its dialog up; it is not started twice.
                        if (progress == null || !progress.IsShowing)
                            drawRoute();
                    });
                }



            }
            else {

                // With no connection, each tick only shows a toast, and the timer keeps running.
                RunOnUiThread(() =>
                {
                    SolteVel.AndroidUI.showMessageToast(this, "No se encontró conexión de red");
                });

              
            }
        }

        /// <summary>
        /// Converts km/h to mph by dividing by 1.609: 100 km/h gives about 62.15, which the
        /// callers' int cast shows as 62.
        /// </summary>
        public double getMilesSpeed(double num)
        {
            return num / 1.609;
        }


        /// <summary>
        /// Stops polling while the activity is in the background.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            timer21.Stop();

            // do the stuff you don't need when the activity moves to background
        }

        /// <summary>
        /// Resumes polling when the activity returns after being stopped.
        /// </summary>
        protected override void OnRestart()
        {
            base.OnRestart();
            timer21.Start();
        }

        /// <summary>
        /// Zooms to the last known leader coordinates at level 17; before the first position
        /// arrives, both are 0.
        /// </summary>
        public void returnPosition() {
            map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(new LatLng(leaderLat, leaderLon), 17));
        }

    }
}
