// Stand-in for the Google Maps part of Google Play services (Android.Gms.Maps): only the members the
// project calls. No map is drawn and no tile server is asked: the map keeps its type, its camera,
// its polylines and its markers, which the phone stand-in (Stubs.Phone) prints.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Views;
using Stubs;

namespace Android.Gms.Maps
{
    using Android.Gms.Maps.Model;

    public class MapFragment : Android.App.Fragment
    {
        public GoogleMap Map { get; } = new GoogleMap();
    }

    public class GoogleMap : Java.Lang.Object
    {
        public const int MapTypeNone = 0, MapTypeNormal = 1, MapTypeSatellite = 2, MapTypeTerrain = 3, MapTypeHybrid = 4;

        public interface IInfoWindowAdapter
        {
            View GetInfoContents(Marker marker);
            View GetInfoWindow(Marker marker);
        }

        public readonly List<Polyline> Polylines = new List<Polyline>();
        public readonly List<Marker> Markers = new List<Marker>();

        public int MapType { get; set; } = MapTypeNormal;
        public CameraUpdate Camera { get; private set; }

        /// <summary>
        /// Sets the camera at once and draws nothing; no animation runs.
        /// </summary>
        public void AnimateCamera(CameraUpdate update) => Camera = update;

        public Polyline AddPolyline(PolylineOptions options)
        {
            var polyline = new Polyline(options.points.ToList(), options.color);
            Polylines.Add(polyline);
            return polyline;
        }

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker { Position = options.position, Title = options.title, Icon = options.icon };
            Markers.Add(marker);
            return marker;
        }

        internal string Describe(Phone phone)
        {
            var text = new StringBuilder("  map ").Append(new[] { "none", "normal", "satellite", "terrain", "hybrid" }[MapType])
                .Append(", camera ").Append(Camera?.ToString() ?? "not moved").Append('\n');
            foreach (var line in Polylines)
                text.Append("  polyline ").Append(line.Color.ToString("X8")).Append(' ').Append(string.Join(" ", line.Points)).Append('\n');
            foreach (var marker in Markers)
                text.Append("  marker ").Append(marker.Position).Append(" \"").Append(marker.Title).Append("\" icon ")
                    .Append(marker.Icon == null ? "default" : phone.Name("Drawable", marker.Icon.ResourceId))
                    .Append(marker.Visible ? " visible" : " hidden").Append(marker.IsInfoWindowShown ? ", info window shown" : "").Append('\n');
            return text.ToString();
        }
    }

    public class CameraUpdate : Java.Lang.Object
    {
        public LatLngBounds Bounds { get; internal set; }
        public int Padding { get; internal set; }
        public LatLng Target { get; internal set; }
        public float Zoom { get; internal set; }

        public override string ToString() => Bounds != null ? "bounds " + Bounds + " padding " + Padding : Target + " zoom " + Zoom;
    }

    public static class CameraUpdateFactory
    {
        /// <summary>
        /// Width and height are ignored; only the bounds and padding are kept.
        /// </summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int width, int height, int padding) => new CameraUpdate { Bounds = bounds, Padding = padding };
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate { Target = latLng, Zoom = zoom };
    }
}

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }

        public override bool Equals(object other) => other is LatLng p && p.Latitude == Latitude && p.Longitude == Longitude;
        public override int GetHashCode() => Latitude.GetHashCode() ^ Longitude.GetHashCode();
        public override string ToString() => "(" + Latitude + ", " + Longitude + ")";
    }

    public class LatLngBounds : Java.Lang.Object
    {
        public LatLngBounds(LatLng southwest, LatLng northeast)
        {
            Southwest = southwest;
            Northeast = northeast;
        }

        public LatLng Southwest { get; }
        public LatLng Northeast { get; }

        public override string ToString() => Southwest + " to " + Northeast;

        public class Builder : Java.Lang.Object
        {
            readonly List<LatLng> points = new List<LatLng>();

            public Builder Include(LatLng point)
            {
                points.Add(point);
                return this;
            }

            public LatLngBounds Build()
            {
                if (points.Count == 0)
                    throw new InvalidOperationException("no included points");
                return new LatLngBounds(new LatLng(points.Min(p => p.Latitude), points.Min(p => p.Longitude)),
                    new LatLng(points.Max(p => p.Latitude), points.Max(p => p.Longitude)));
            }
        }
    }

    public class PolylineOptions : Java.Lang.Object
    {
        internal readonly List<LatLng> points = new List<LatLng>();
        internal int color = unchecked((int)0xFF000000);

        public PolylineOptions Add(LatLng point)
        {
            points.Add(point);
            return this;
        }

        public PolylineOptions InvokeColor(int color)
        {
            this.color = color;
            return this;
        }
    }

    public class Polyline : Java.Lang.Object
    {
        internal Polyline(IList<LatLng> points, int color)
        {
            Points = points;
            Color = color;
        }

        public IList<LatLng> Points { get; }
        public int Color { get; }
    }

    public class MarkerOptions : Java.Lang.Object
    {
        internal LatLng position;
        internal string title;
        internal BitmapDescriptor icon;

        public MarkerOptions SetPosition(LatLng latlng)
        {
            position = latlng;
            return this;
        }

        public MarkerOptions SetTitle(string title)
        {
            this.title = title;
            return this;
        }

        public MarkerOptions SetIcon(BitmapDescriptor icon)
        {
            this.icon = icon;
            return this;
        }
    }

    public class Marker : Java.Lang.Object
    {
        internal Marker() { }

        public LatLng Position { get; set; }
        public string Title { get; set; }
        public bool Visible { get; set; } = true;
        public bool IsInfoWindowShown { get; private set; }
        public BitmapDescriptor Icon { get; internal set; }

        /// <summary>
        /// Only sets the flag read by IsInfoWindowShown; nothing is drawn.
        /// </summary>
        public void ShowInfoWindow() => IsInfoWindowShown = true;
        public void HideInfoWindow() => IsInfoWindowShown = false;
    }

    public class BitmapDescriptor : Java.Lang.Object
    {
        public int ResourceId { get; internal set; }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromResource(int resourceId) => new BitmapDescriptor { ResourceId = resourceId };
    }
}
