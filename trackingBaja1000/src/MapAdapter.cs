/*
 * Supplies custom info-window content for map markers by inflating the my_demo layout.
 * GetInfoWindow returns null, so the map keeps its default frame and asks GetInfoContents for the
 * inner view. This applies only once it is set as a map's info window adapter.
 */
using System;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.App;
using Android.Views;
using Android.Graphics;
using SolteVel;

using Android.OS;
using Android.Widget;

namespace trackingBaja1000
{
    public class MapAdapter : Java.Lang.Object, GoogleMap.IInfoWindowAdapter
    {
        private Activity activity { get; set; }

        public MapAdapter(Activity activity)
        {
            this.activity = activity;
        }

        public View GetInfoContents(Marker marker)
        {
      
            return activity.LayoutInflater.Inflate(Resource.Layout.my_demo, null);
        }

        public View GetInfoWindow(Marker marker)
        {
            Console.WriteLine("prueba de info");
            return null;
        }
    }
}
