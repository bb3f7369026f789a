// The phone of shared/android-standin.md: it loads the app (GARLAVIO.dll beside it), starts the activity whose
// [Activity] has MainLauncher = true, prints the screen, then takes one command a line and prints the screen again.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android;
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Locations;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Telefono
{
	static class Programma
	{
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		static void Main ()
		{
			var app = Assembly.Load ("GARLAVIO");
			var principale = app.GetTypes ().First (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
			Esegui (() => Application.Context.StartActivity (new Intent (Application.Context, principale)));
			string riga;
			while (Device.Pila.Count > 0 && (riga = Console.ReadLine ()) != null) {
				Console.WriteLine ("> " + riga);
				string[] parti = riga.Trim ().Split (new[] { ' ' }, 2);
				string resto = parti.Length > 1 ? parti[1] : "";
				if (parti[0] == "wait")
					Thread.Sleep ((int) (double.Parse (resto, Inv) * 1000));
				Esegui (() => Comando (parti[0], resto));
			}
		}

		static void Esegui (Action azione)
		{
			lock (Device.Blocco) {
				try {
					azione ();
				} catch (Exception e) {
					Console.WriteLine ("error: " + e);
				}
				Stampa ();
			}
		}

		static void Comando (string comando, string resto)
		{
			string[] a = resto.Split (new[] { ' ' }, 2);
			var attivita = Device.Pila.Last ();
			switch (comando) {
			case "tap":
				Vista<View> (attivita.Contenuto, a[0]).Tocca ();
				break;
			case "type":
				Vista<EditText> (attivita.Contenuto, a[0]).Text = a.Length > 1 ? a[1] : "";
				break;
			case "enter":
				Vista<View> (attivita.Contenuto, a[0]).Premi (new View.KeyEventArgs (false, Keycode.Enter, new KeyEvent (KeyEventActions.Down, Keycode.Enter)));
				break;
			case "item":
				Vista<ListView> (attivita.Contenuto, a[0]).ToccaRiga (int.Parse (a[1]));
				break;
			case "hold":
				var lista = Vista<ListView> (attivita.Contenuto, a[0]);
				int riga = int.Parse (a[1]);
				if (lista.MenuDi != null) {
					var menu = new ContextMenu { Attivita = lista.MenuDi };
					lista.MenuDi.OnCreateContextMenu (menu, lista, new AdapterView.AdapterContextMenuInfo (lista, riga, lista.Adapter.GetItemId (riga)));
					Device.Menu = menu;
				}
				break;
			case "menu":
				var aperto = Device.Menu;
				var voce = aperto?.Voci.FirstOrDefault (v => v.Titolo == resto) ?? throw new Exception ("no menu item " + resto);
				Device.Menu = null;
				aperto.Attivita.OnContextItemSelected (voce);
				break;
			case "button":
				var dialogo = Device.Dialogo;
				int i = dialogo == null ? -1 : dialogo.Pulsanti.FindIndex (p => p.Key == resto);
				if (i < 0)
					throw new Exception ("no button " + resto);
				Device.Dialogo = null;
				dialogo.Pulsanti[i].Value?.Invoke (dialogo, new DialogClickEventArgs ());
				break;
			case "marker":
				var mappa = attivita.FragmentManager.Frammenti.OfType<MapFragment> ().First ().Map;
				mappa.Tocca (mappa.Marcatori[int.Parse (a[0])]);
				break;
			case "link":
				var pagina = Web (attivita.Contenuto);
				if (pagina.Client == null || !pagina.Client.ShouldOverrideUrlLoading (pagina, resto))
					pagina.LoadUrl (resto);
				break;
			case "download":
				Web (attivita.Contenuto).Scarica (new DownloadEventArgs { Url = a[0], ContentDisposition = a.Length > 1 ? a[1] : "", UserAgent = "Mozilla/5.0 (Linux; Android)", Mimetype = "application/octet-stream" });
				break;
			case "downloaded":
				string scaricati = Path.Combine (Android.OS.Environment.ExternalStorageDirectory.Path, Android.OS.Environment.DirectoryDownloads);
				File.Copy (resto, Path.Combine (scaricati, Path.GetFileName (resto)), true);
				break;
			case "gps":
				Device.Posizione = new Location { Latitude = double.Parse (a[0], Inv), Longitude = double.Parse (a[1], Inv) };
				break;
			case "noapps":
				Device.NessunaApp = true;
				break;
			case "wait":
				break;
			case "back":
				if (Device.Dialogo != null || Device.Menu != null)
					Device.Dialogo = null;
				else
					attivita.Finish ();
				Device.Menu = null;
				break;
			default:
				throw new Exception ("unknown command " + comando);
			}
		}

		static T Vista<T> (View radice, string nome) where T : View
		{
			return (T) Trova (radice, nome) ?? throw new Exception ("no view " + nome + " on the screen");
		}

		static View Trova (View radice, string nome)
		{
			return radice.NomeId == nome ? radice : radice.Figli.Select (f => Trova (f, nome)).FirstOrDefault (v => v != null);
		}

		static WebView Web (View radice)
		{
			return radice as WebView ?? radice.Figli.Select (Web).FirstOrDefault (v => v != null);
		}

		static void Stampa ()
		{
			if (Device.Pila.Count == 0) {
				Console.WriteLine ("== (app closed) ==");
				return;
			}
			var attivita = Device.Pila.Last ();
			Console.WriteLine ("== " + attivita.GetType ().GetCustomAttribute<ActivityAttribute> ().Label + " ==");
			if (attivita.Contenuto != null)
				Stampa (attivita.Contenuto);
			foreach (var mappa in attivita.FragmentManager.Frammenti.OfType<MapFragment> ().Select (f => f.Map)) {
				var camera = mappa.Camera;
				Console.WriteLine (string.Format (Inv, "map: type {0}, centre {1}, {2}, zoom {3}", mappa.MapType, camera?.Target.Latitude, camera?.Target.Longitude, camera?.Zoom));
				for (int i = 0; i < mappa.Marcatori.Count; i++)
					Console.WriteLine (string.Format (Inv, "  marker {0}: {1} ({2}, {3})", i, mappa.Marcatori[i].Title, mappa.Marcatori[i].Position.Latitude, mappa.Marcatori[i].Position.Longitude));
			}
			if (Device.Dialogo != null) {
				Console.WriteLine ("dialog: " + Device.Dialogo.Titolo);
				foreach (string riga in Device.Dialogo.Messaggio.Split ('\n'))
					Console.WriteLine ("  " + riga);
				Console.WriteLine ("  " + string.Join (" ", Device.Dialogo.Pulsanti.Select (p => "[" + p.Key + "]")));
			}
			if (Device.Menu != null) {
				Console.WriteLine ("menu: " + Device.Menu.Titolo);
				foreach (var voce in Device.Menu.Voci)
					Console.WriteLine ("  " + voce.Titolo);
			}
			foreach (string mostrato in Device.Mostrati)
				Console.WriteLine (mostrato);
			Device.Mostrati.Clear ();
		}

		static void Stampa (View vista)
		{
			var lista = vista as ListView;
			var pagina = vista as WebView;
			string testo = (vista as TextView)?.Text ?? pagina?.Url;
			if (lista != null)
				testo = (lista.Adapter?.Count ?? 0) + " rows";
			if (vista.NomeId != null || !string.IsNullOrEmpty (testo))
				Console.WriteLine (string.Join (": ", new[] { vista.NomeId, testo }.Where (s => !string.IsNullOrEmpty (s))));
			if (lista?.Adapter != null) {
				for (int i = 0; i < lista.Adapter.Count; i++)
					Console.WriteLine ("  [" + i + "] " + string.Join (" | ", Testi (lista.Adapter.GetView (i, null, lista))));
				var indice = lista.Adapter as ISectionIndexer;
				if (lista.FastScrollEnabled && indice != null) {
					var sezioni = indice.GetSections ();
					for (int i = 0; i < sezioni.Length; i++)
						Console.WriteLine ("  index: " + sezioni[i] + " -> [" + indice.GetPositionForSection (i) + "]");
				}
			}
			if (pagina?.Url != null && pagina.Url.StartsWith ("file://") && File.Exists (pagina.Url.Substring (7)))
				foreach (string riga in File.ReadAllLines (pagina.Url.Substring (7)))
					Console.WriteLine ("  " + riga);
			foreach (var figlio in vista.Figli)
				Stampa (figlio);
		}

		static string[] Testi (View vista)
		{
			return new[] { (vista as TextView)?.Text }.Where (t => t != null).Concat (vista.Figli.SelectMany (Testi)).ToArray ();
		}
	}
}
