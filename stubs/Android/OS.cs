// Stand-in of Xamarin's Android.OS, Android.Net and Android.Locations (shared/android-standin.md).
using System.Collections.Generic;
using System.IO;

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
	}

	public static class Environment
	{
		public static string DirectoryDownloads = "Download";

		// The phone's external storage: the folder that EXTERNAL_STORAGE names, else sdcard in the app's folder.
		public static Java.IO.File ExternalStorageDirectory {
			get {
				string cartella = System.Environment.GetEnvironmentVariable ("EXTERNAL_STORAGE")
					?? Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal), "sdcard");
				Directory.CreateDirectory (Path.Combine (cartella, DirectoryDownloads));
				return new Java.IO.File (cartella);
			}
		}
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		private string testo;
		private Uri (string testo) { this.testo = testo; }

		public static Uri Parse (string uriString) { return new Uri (uriString); }
		public static Uri FromFile (Java.IO.File file) { return new Uri ("file://" + file.Path); }
		public override string ToString () { return testo; }
	}
}

namespace Android.Locations
{
	public enum Accuracy
	{
		Fine = 1
	}

	public class Criteria : Java.Lang.Object
	{
		public Accuracy Accuracy { get; set; }
	}

	public class Location : Java.Lang.Object
	{
		public double Latitude { get; internal set; }
		public double Longitude { get; internal set; }
	}

	// The phone has a location provider, "gps", once it knows where it is.
	public class LocationManager : Java.Lang.Object
	{
		public IList<string> GetProviders (Criteria criteria, bool enabledOnly)
		{
			return Device.Posizione == null ? new List<string> () : new List<string> { "gps" };
		}

		public Location GetLastKnownLocation (string provider)
		{
			return Device.Posizione;
		}
	}
}
