/*
 * Shows branch locations on a Google Map and lets the user get directions to one. OnCreate centres
 * the camera on a fixed point, parses the Sedi.json asset into Sede records, adds an azure marker
 * per record and stores each marker's Id on its record in ListaSedi. A marker click finds the
 * record by that Id, builds an info text from its address, phone and hours, and shows a dialog.
 * The dialog's positive button asks the location manager for a fine-accuracy provider and opens a
 * directions URL from the last known position to the branch.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Locations;
using Android.OS;
using Newtonsoft.Json.Linq;
using Android.Util;

namespace GARLAVIO
{
	/// <summary>
	/// Garlavio point.
	/// </summary>
	[Activity (Label = "Sedi e Orari")]			
	public class GARLAVIOPoint : Activity
	{
		private Location _currentLocation;
		private LocationManager _locationManager;
		/// <summary>
		/// Filled in OnCreate and searched by marker Id on every click; it stays empty when the map
		/// is null.
		/// </summary>
		private List<Sede> ListaSedi = new List<Sede>();

		/// <summary>
		/// Set to the first enabled fine provider when navigation starts, or to empty when that
		/// provider has no last known fix.
		/// </summary>
		private string _locationProvider;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.GARLAVIOPoint);

			// Load the default position (Milan) and marker.
			LatLng posGARLAVIO = new LatLng (45.4773, 9.1815);
			CameraPosition.Builder builder = CameraPosition.InvokeBuilder();
			builder.Target(posGARLAVIO);
			// Zoom 9 around the fixed target; the update is applied only if the map exists.
			builder.Zoom(9);
			CameraPosition cameraPosition = builder.Build();
			CameraUpdate cameraUpdate = CameraUpdateFactory.NewCameraPosition(cameraPosition);

			// Get a reference to the map fragment from the xml, then wish us luck.
			MapFragment mapFrag = (MapFragment) FragmentManager.FindFragmentById (Resource.Id.map);
			GoogleMap map = mapFrag.Map;
			// A null map means no markers are loaded and no click handler is attached.
			if (map != null) 
			{
				map.MapType = GoogleMap.MapTypeNormal;
				map.MoveCamera(cameraUpdate);

				// Open the Json file from assets folder  
				var fileStream = Assets.Open("Sedi.json");

				// Read the file via a StreamReader  
				StreamReader reader = new StreamReader(fileStream);

				// Read the Json data from the file  
				var jsonData = reader.ReadToEnd();  

				// Parse the data via JObject's parse method  
				JContainer data = JObject.Parse(jsonData);

				// Get the values from JSON (with JArray type for received values)  
				JArray sedi = (JArray)data.First.First;
				// data.First.First is the value of the root object's first property, so the asset
				// must be an object whose first property holds the branch array, e.g. { key: [
				// {...}, {...} ] }.
				foreach (var item in sedi)  
				{ 
					Sede ss = new Sede();
					// Each field is cast from its JSON property; a missing property gives null.
					ss.sede = (string)item["sede"];
					ss.indirizzo = (string)item["indirizzo"];
					ss.CAP = (string)item["CAP"];
					ss.CITTA = (string)item["CITTA"];
					ss.telefono1 = (string)item["telefono1"];
					ss.latitudine = (string)item["latitudine"];
					ss.longitudine = (string)item["longitudine"];
					ss.orario = (string)item["orario"];
					ss.sabato = (string)item["sabato"];
					ss.prelievo = (string)item["prelievo"];
					ss.psabato = (string)item["psabato"];

					// Disegno il marker 
					MarkerOptions m = new MarkerOptions();
					// Parsing with the invariant culture makes a dot the decimal separator on any
					// device locale, e.g. "45.4773" gives 45.4773.
					m.SetPosition(new LatLng(Convert.ToDouble(ss.latitudine, CultureInfo.InvariantCulture), Convert.ToDouble(ss.longitudine, CultureInfo.InvariantCulture)));
					m.SetTitle(ss.sede);
					m.InvokeIcon(BitmapDescriptorFactory.DefaultMarker(BitmapDescriptorFactory.HueAzure));
					// The Id returned by AddMarker is the only link MapOnMarkerClick has back to
					// this record.
					ss.id = map.AddMarker(m).Id;

					ListaSedi.Add(ss);
				}
			}

			if (map != null)
			{
				map.MarkerClick += MapOnMarkerClick;
			}

		}

		/// <summary>
		/// Runs each time navigation is chosen, fetching the system location service.
		/// </summary>
		private void InitializeLocationManager()
		{
			_locationManager = (LocationManager) GetSystemService(LocationService);
		}

		private void MapOnMarkerClick(object sender, GoogleMap.MarkerClickEventArgs markerClickEventArgs)
		{
			// Marking the event handled suppresses the map's default marker behaviour, so only the
			// dialog appears.
			markerClickEventArgs.Handled = true;

			Marker marker = markerClickEventArgs.P0;
			// FirstOrDefault gives null when no record carries this Id, and then no dialog is
			// shown.
			Sede ss = ListaSedi.Where(x => x.id == marker.Id).FirstOrDefault();
			if (ss != null)
			{
				StringBuilder Msgdapalesare = new StringBuilder ();

				// Controllo primo Caso Particolare ?!?! SED CAIROLI
				if (ss.indirizzo.ToLower().Contains("cairoli"))
				{
					// Addresses containing "cairoli" in any letter case get their own heading.
					Msgdapalesare.AppendLine ("GARLAVIO Bionics Cairoli\n");
				}
				else
				{
					Msgdapalesare.Append ("GARLAVIO\n");
				}

				Msgdapalesare.AppendLine (ss.indirizzo + "\n");
				Msgdapalesare.AppendLine ("Telefono: " + "\n" + ss.telefono1);

				// A field counts only if its trimmed length exceeds one character, so blank or
				// one-character values hide their line; the heading appears only if at least one
				// field of the pair qualifies.
				if (ss.orario.Trim ().Length > 1 || ss.sabato.Trim ().Length > 1)
				{
					Msgdapalesare.AppendLine ("\nApertura");
					if (ss.orario.Trim ().Length > 1)
					{
						Msgdapalesare.AppendLine ("Lun - Ven: " + ss.orario);
					}
					if (ss.sabato.Trim ().Length > 1)
					{
						Msgdapalesare.AppendLine ("Sabato: " + ss.sabato);
					}
				}

				if (ss.prelievo.Trim ().Length > 1 || ss.psabato.Trim ().Length > 1)
				{
					Msgdapalesare.AppendLine ("\nPrelievi");
					if (ss.prelievo.Trim ().Length > 1)
					{
						Msgdapalesare.AppendLine ("Lun - Ven: " + ss.prelievo);
					}
					if (ss.psabato.Trim ().Length > 1)
					{
						Msgdapalesare.AppendLine ("Sabato: " + ss.psabato);
					}
				}

				AlertDialog.Builder builder = new AlertDialog.Builder(this);
				builder.SetTitle("GARLAVIO");
				builder.SetIcon(Android.Resource.Drawable.IcDialogInfo);
				builder.SetMessage(Msgdapalesare.ToString());
				builder.SetPositiveButton ("NAVIGAZIONE", (psender, e) => 
				{
					InitializeLocationManager();
					var criteria = new Criteria { Accuracy = Accuracy.Fine };
					var availableProviders = _locationManager.GetProviders(criteria, true);
					// Navigation needs both an enabled fine provider and a cached fix from the
					// first one; otherwise the button does nothing more.
					if (availableProviders.Any() && _locationManager.GetLastKnownLocation(availableProviders.First()) != null)
					{
						_locationProvider = availableProviders.First();

						// The device coordinates have commas turned into dots because ToString
						// follows the current culture, while the branch coordinates go in as their
						// raw JSON strings.
						var uri=String.Format("http://maps.google.com/maps?saddr={0},{1}&daddr= {2},{3}",
							_locationManager.GetLastKnownLocation(_locationProvider).Latitude.ToString().Replace(",", "."),
							_locationManager.GetLastKnownLocation(_locationProvider).Longitude.ToString().Replace(",", "."),
							ss.latitudine, ss.longitudine);

						Android.Net.Uri destinazione= Android.Net.Uri.Parse(uri);
						Intent navigazioneInt = new Intent(Intent.ActionView, destinazione);
						// The view intent lets whatever app handles the maps URL open the route.
						StartActivity(navigazioneInt);
					}
					else
					{
						_locationProvider = string.Empty;
					}
				});
				// The negative button only closes the dialog.
				builder.SetNegativeButton("CHIUDI", (psender, e) => 
				{
				});
				builder.Show();

			}
		}


	}
}
