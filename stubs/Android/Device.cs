// The phone's side of the Android stand-in (shared/android-standin.md): its activity stack, the open dialog or
// context menu, what it has shown since the last command, and the inflation of the app's own layouts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android
{
	internal static class Device
	{
		internal static readonly object Blocco = new object ();
		internal static readonly List<Activity> Pila = new List<Activity> ();
		internal static readonly List<string> Mostrati = new List<string> ();
		internal static AlertDialog Dialogo;
		internal static ContextMenu Menu;
		internal static bool NessunaApp;
		internal static Android.Locations.Location Posizione;

		internal static string Cartella (Type tipo)
		{
			return Path.GetDirectoryName (tipo.Assembly.Location);
		}

		internal static void Mostra (string cosa)
		{
			lock (Blocco)
				Mostrati.Add (cosa);
		}

		internal static void Avvia (Intent intent)
		{
			lock (Blocco) {
				if (intent.Componente == null) {
					if (NessunaApp)
						throw new ActivityNotFoundException ("No Activity found to handle Intent " + intent);
					Mostrati.Add ("intent: " + intent);
					return;
				}
				var attivita = (intent.Flags & ActivityFlags.ReorderToFront) != 0 ? Pila.FirstOrDefault (a => a.GetType () == intent.Componente) : null;
				if (attivita != null) {
					Pila.Remove (attivita);
					Pila.Add (attivita);
					// Android also passes the new intent to the reordered activity's OnNewIntent
					// and resumes it, but this stub only moves the activity to the top of Pila and
					// keeps its old Intent.
					return;
				}
				attivita = (Activity) Activator.CreateInstance (intent.Componente);
				attivita.Intent = intent;
				Pila.Add (attivita);
				attivita.Crea ();
			}
		}

		internal static void Chiudi (Activity attivita)
		{
			lock (Blocco) {
				bool inCima = Pila.LastOrDefault () == attivita;
				Pila.Remove (attivita);
				if (inCima && Pila.Count > 0)
					Pila.Last ().Riprendi ();
			}
		}

		// The app's layouts: Resources/layout/NAME.axml beside the app's assembly, NAME found in its Resource.Layout.
		internal static View Inflate (Activity attivita, int layout)
		{
			if (layout == Resource.Layout.SimpleListItem1)
				return new TextView { Id = Resource.Id.Text1 };
			if (layout == Resource.Layout.SimpleListItem2) {
				var riga = new ViewGroup ();
				riga.Figli.Add (new TextView { Id = Resource.Id.Text1 });
				riga.Figli.Add (new TextView { Id = Resource.Id.Text2 });
				return riga;
			}
			var risorse = attivita.GetType ().Assembly.GetTypes ().First (t => t.Name == "Resource" && t.GetNestedType ("Layout") != null);
			string nome = Nome (risorse.GetNestedType ("Layout"), layout);
			var xml = XDocument.Load (Path.Combine (Cartella (attivita.GetType ()), "Resources", "layout", nome + ".axml"));
			return Vista (attivita, risorse.GetNestedType ("Id"), xml.Root);
		}

		private static string Nome (Type classe, int valore)
		{
			return classe.GetFields ().First (f => (int) f.GetValue (null) == valore).Name;
		}

		private static View Vista (Activity attivita, Type id, XElement elemento)
		{
			XNamespace android = "http://schemas.android.com/apk/res/android";
			string nomeId = ((string) elemento.Attribute (android + "id") ?? "").Replace ("@+id/", "");
			int valoreId = nomeId == "" ? 0 : (int) id.GetField (nomeId).GetValue (null);
			if (elemento.Name.LocalName == "fragment") {
				string classe = ((string) elemento.Attribute ("class")).Split ('.').Last ();
				var frammento = (Fragment) Activator.CreateInstance (typeof (Device).Assembly.GetTypes ().First (t => t.Name == classe));
				frammento.Id = valoreId;
				attivita.FragmentManager.Frammenti.Add (frammento);
			}
			// A tag that names no View class of this assembly becomes a plain ViewGroup here,
			// whereas Android's inflater throws an InflateException for a class it cannot find.
			var tipo = typeof (Device).Assembly.GetTypes ().FirstOrDefault (t => t.Name == elemento.Name.LocalName && typeof (View).IsAssignableFrom (t)) ?? typeof (ViewGroup);
			var vista = (View) Activator.CreateInstance (tipo);
			vista.Id = valoreId;
			vista.NomeId = nomeId == "" ? null : nomeId;
			if (vista is TextView)
				((TextView) vista).Text = (string) elemento.Attribute (android + "text") ?? "";
			foreach (var figlio in elemento.Elements ())
				vista.Figli.Add (Vista (attivita, id, figlio));
			return vista;
		}
	}

	// Android's own resources that the app names.
	public static class Resource
	{
		public static class Drawable
		{
			public const int IcDialogAlert = 1;
			public const int IcDialogInfo = 2;
		}

		public static class Layout
		{
			public const int SimpleListItem1 = 1;
			public const int SimpleListItem2 = 2;
		}

		public static class Id
		{
			/// <summary>
			/// Android's resource ids are large distinct values, but here they are small and equal
			/// those of Layout and Drawable.
			/// </summary>
			public const int Text1 = 1;
			public const int Text2 = 2;
		}
	}
}

namespace Android.Graphics
{
	// Only imported by the app: the namespace exists.
	internal class Spazio { }
}

namespace Android.Util
{
	internal class Spazio { }
}

namespace Android.Views.InputMethods
{
	internal class Spazio { }
}
