// Stand-in of Google Play services' maps (Android.Gms.Maps) as Xamarin binds them: the map keeps its type,
// camera and markers, and the phone shows them; nothing is drawn.
using System;
using System.Collections.Generic;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps
{
	public class MapFragment : Android.App.Fragment
	{
		public GoogleMap Map { get; } = new GoogleMap ();
	}

	public class CameraUpdate : Java.Lang.Object
	{
		internal CameraPosition Posizione;
	}

	public static class CameraUpdateFactory
	{
		public static CameraUpdate NewCameraPosition (CameraPosition cameraPosition)
		{
			return new CameraUpdate { Posizione = cameraPosition };
		}
	}

	public class GoogleMap : Java.Lang.Object
	{
		public const int MapTypeNormal = 1;

		internal CameraPosition Camera;
		internal List<Marker> Marcatori = new List<Marker> ();

		public int MapType { get; set; }
		public event EventHandler<MarkerClickEventArgs> MarkerClick;

		public void MoveCamera (CameraUpdate update)
		{
			Camera = update.Posizione;
		}

		public Marker AddMarker (MarkerOptions options)
		{
			var marker = new Marker { Id = "m" + Marcatori.Count, Title = options.Titolo, Position = options.Posizione };
			Marcatori.Add (marker);
			return marker;
		}

		internal void Tocca (Marker marker)
		{
			MarkerClick?.Invoke (this, new MarkerClickEventArgs { P0 = marker });
		}

		public class MarkerClickEventArgs : EventArgs
		{
			public bool Handled { get; set; }
			public Marker P0 { get; internal set; }
		}
	}
}

namespace Android.Gms.Maps.Model
{
	public class LatLng : Java.Lang.Object
	{
		internal double Latitude;
		internal double Longitude;

		public LatLng (double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}
	}

	public class CameraPosition : Java.Lang.Object
	{
		internal LatLng Target;
		internal float Zoom;

		public static Builder InvokeBuilder ()
		{
			return new Builder ();
		}

		public class Builder : Java.Lang.Object
		{
			private CameraPosition posizione = new CameraPosition ();

			public Builder Target (LatLng location) { posizione.Target = location; return this; }
			public Builder Zoom (float zoom) { posizione.Zoom = zoom; return this; }
			public CameraPosition Build () { return posizione; }
		}
	}

	public class BitmapDescriptor : Java.Lang.Object
	{
	}

	public static class BitmapDescriptorFactory
	{
		public const float HueAzure = 210f;

		/// <summary>
		/// The hue is ignored and a blank descriptor is returned; the real factory gives the
		/// default marker tinted with that hue.
		/// </summary>
		public static BitmapDescriptor DefaultMarker (float hue)
		{
			return new BitmapDescriptor ();
		}
	}

	public class MarkerOptions : Java.Lang.Object
	{
		internal LatLng Posizione;
		internal string Titolo;

		public MarkerOptions SetPosition (LatLng position) { Posizione = position; return this; }
		public MarkerOptions SetTitle (string title) { Titolo = title; return this; }
		/// <summary>
		/// The icon is dropped here, unlike the real options, which keep it for the marker.
		/// </summary>
		public MarkerOptions InvokeIcon (BitmapDescriptor icon) { return this; }
	}

	public class Marker : Java.Lang.Object
	{
		public string Id { get; internal set; }
		internal string Title;
		internal LatLng Position;
	}
}
