// Stand-in of Xamarin's Android.App, Android.Content and the support library's FileProvider (shared/android-standin.md):
// activities live on the phone's stack in Device, dialogs and toasts are shown on its screen, intents for other apps
// are shown as sent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
	}

	public class Activity : Context
	{
		internal View Contenuto;

		public Intent Intent { get; set; }
		public FragmentManager FragmentManager { get; } = new FragmentManager ();
		public LayoutInflater LayoutInflater { get { return new LayoutInflater (this); } }
		public AssetManager Assets { get { return new AssetManager (Path.Combine (Device.Cartella (GetType ()), "Assets")); } }

		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		protected virtual void OnRestart ()
		{
		}

		internal void Crea () { OnCreate (null); }
		internal void Riprendi () { OnRestart (); }

		public void SetContentView (int layoutResID)
		{
			Contenuto = LayoutInflater.Inflate (layoutResID, null);
		}

		public T FindViewById<T> (int id) where T : View
		{
			return Contenuto == null ? null : Contenuto.FindViewById<T> (id);
		}

		public void StartActivity (Type type)
		{
			StartActivity (new Intent (this, type));
		}

		public void Finish ()
		{
			Device.Chiudi (this);
		}

		public void RunOnUiThread (Action action)
		{
			// Runs the action at once on the calling thread while holding Device.Blocco; Android
			// instead posts it to the UI thread when called from another thread.
			lock (Device.Blocco)
				action ();
		}

		public void RegisterForContextMenu (View view)
		{
			view.MenuDi = this;
		}

		public virtual void OnCreateContextMenu (IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
		{
		}

		public virtual bool OnContextItemSelected (IMenuItem item)
		{
			return false;
		}

		public virtual bool OnOptionsItemSelected (IMenuItem item)
		{
			return false;
		}
	}

	public class Application : Context
	{
		public static Context Context { get; } = new Application ();
	}

	public class Fragment : Java.Lang.Object
	{
		internal int Id;
	}

	public class FragmentManager : Java.Lang.Object
	{
		internal List<Fragment> Frammenti = new List<Fragment> ();

		public Fragment FindFragmentById (int id)
		{
			return Frammenti.FirstOrDefault (f => f.Id == id);
		}
	}

	public class AlertDialog : Java.Lang.Object
	{
		internal string Titolo, Messaggio;
		internal List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>> Pulsanti = new List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>> ();

		public class Builder : Java.Lang.Object
		{
			private AlertDialog dialogo = new AlertDialog ();

			public Builder (Context context)
			{
			}

			public Builder SetTitle (string title) { dialogo.Titolo = title; return this; }
			public Builder SetMessage (string message) { dialogo.Messaggio = message; return this; }
			/// <summary>
			/// The icon is ignored here; Android shows it in the dialog's title.
			/// </summary>
			public Builder SetIcon (int iconId) { return this; }

			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler)
			{
				dialogo.Pulsanti.Add (new KeyValuePair<string, EventHandler<DialogClickEventArgs>> (text, handler));
				return this;
			}

			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler)
			{
				// Appends the button after any set before it; Android keeps one positive and one
				// negative slot, and a second call replaces the one in that slot.
				return SetPositiveButton (text, handler);
			}

			public AlertDialog Show ()
			{
				lock (Device.Blocco)
					Device.Dialogo = dialogo;
				return dialogo;
			}
		}
	}
}

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
		public const string LocationService = "location";

		public virtual void StartActivity (Intent intent)
		{
			Device.Avvia (intent);
		}

		// The app's private cache: a folder in its private folder (HOME under Mono).
		public Java.IO.File CacheDir {
			get {
				string cartella = Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal), "cache");
				Directory.CreateDirectory (cartella);
				return new Java.IO.File (cartella);
			}
		}

		public Java.Lang.Object GetSystemService (string name)
		{
			// Any other name gives null here; Android returns many more services.
			return name == LocationService ? new Android.Locations.LocationManager () : null;
		}
	}

	[Flags]
	public enum ActivityFlags
	{
		NewTask = 1,
		ReorderToFront = 2,
		ResetTaskIfNeeded = 4,
		PreviousIsTop = 8,
		GrantReadUriPermission = 16
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";

		internal string Azione, Tipo;
		internal Android.Net.Uri Dati;
		internal Type Componente;
		internal ActivityFlags Flags;
		private Dictionary<string, string> extra = new Dictionary<string, string> ();

		public Intent (string action, Android.Net.Uri uri = null) { Azione = action; Dati = uri; }
		public Intent (Context packageContext, Type type) { Componente = type; }
		public Intent (Context packageContext, Java.Lang.Class type) : this (packageContext, type.Tipo) { }

		public Intent PutExtra (string name, string value) { extra[name] = value; return this; }
		public Intent SetData (Android.Net.Uri data) { Dati = data; return this; }
		public Intent SetDataAndType (Android.Net.Uri data, string type) { Dati = data; Tipo = type; return this; }
		public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }

		public string GetStringExtra (string name)
		{
			string valore;
			return extra.TryGetValue (name, out valore) ? valore : null;
		}

		public override string ToString ()
		{
			return Azione + " " + Dati + (Tipo == null ? "" : " (" + Tipo + ")");
		}
	}

	public class ActivityNotFoundException : Exception
	{
		public ActivityNotFoundException (string message) : base (message)
		{
		}
	}

	public class DialogClickEventArgs : EventArgs
	{
	}
}

namespace Android.Support.V4.Content
{
	// The support library's FileProvider: a file of the app's is handed to another app as content://AUTHORITY/NAME.
	public class FileProvider : Java.Lang.Object
	{
		public static Android.Net.Uri GetUriForFile (Context context, string authority, Java.IO.File file)
		{
			// Keeps only the file's name after the authority; the real FileProvider builds the
			// path from the entries of its XML paths file.
			return Android.Net.Uri.Parse ("content://" + authority + "/" + Path.GetFileName (file.Path));
		}
	}
}

namespace Android.Content.Res
{
	public class AssetManager : Java.Lang.Object
	{
		private string cartella;
		internal AssetManager (string cartella) { this.cartella = cartella; }

		public Stream Open (string fileName)
		{
			return File.OpenRead (Path.Combine (cartella, fileName));
		}
	}
}
