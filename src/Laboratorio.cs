/*
 * Lists exam titles from the ZDIZIONARIO table of a local garlavio.sqlite copy and opens the
 * detail page of a tapped title. On first run the database is copied from the app assets into the
 * personal folder. Each load queries either all titles or only those containing the search text,
 * sorted by title, and rebinds the list. Pressing Enter in the search box reloads with the trimmed
 * text, and a tap passes the title to WebDetails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Content;
using System.Data;
using Mono.Data.Sqlite;

namespace GARLAVIO
{
	/// <summary>
	/// Laboratorio
	/// </summary>
	[Activity (Label = "Esami lab. A-Z")]            
	public class Laboratorio : Activity
	{
		/// <summary>
		/// Titles in displayed order, rebuilt on each load so tap positions index into the current
		/// list.
		/// </summary>
		private List<string> items;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.Laboratorio);

			//paerformo dizionario come sotto
			CaricaEsami ();

			EditText edittext = FindViewById<EditText> (Resource.Id.ricerca);
			edittext.KeyPress += ((sender, e) => 
				{
					e.Handled = false;
					// Only an Enter key-down reloads; other keys stay unhandled so the box still
					// receives them.
					if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter) 
					{
						this.CaricaEsami (edittext.Text.Trim());
						e.Handled = true;
					}
				});

		}

		private void CaricaEsami()
		{
			CaricaEsami (string.Empty);
		}

		private void CaricaEsami(string filtro)
		{

			// Trovo se esiste il file webdb (al primo avvio NON ESISTERA') e copio il main db nella cartella locale
			string webdb = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "garlavio.sqlite");
			// The asset is copied in 1024-byte chunks until Read returns 0; an existing file is
			// not overwritten, so later changes to it persist.
			if (!File.Exists(webdb))
			{
				Stream assetStream = Assets.Open("garlavio.sqlite");
				Stream output = new FileStream(webdb, FileMode.OpenOrCreate);

				byte[] buffer = new byte[1024];
				int bytesRead = 0;

				while ((bytesRead = assetStream.Read(buffer, 0, buffer.Length)) > 0)
				{
					output.Write(buffer, 0, bytesRead);
				}
				output.Flush();
				output.Close();
				assetStream.Close();
			}

			SqliteConnection cnn = new SqliteConnection("Data Source=" + webdb);

			// Caricamento Informazioni
			string SELECT_Query = string.Empty;

			// An empty filter selects the unfiltered query.
			if (filtro == string.Empty) 
			{

				SELECT_Query = "SELECT * FROM ZDIZIONARIO ORDER BY ZTITOLO";

			}
			else
			{
				SELECT_Query = "SELECT * FROM ZDIZIONARIO WHERE ZTITOLO LIKE @filtro ORDER BY ZTITOLO";
			}

			SqliteDataAdapter adapter = new SqliteDataAdapter(SELECT_Query, cnn);
			if (filtro != string.Empty)
			{
				// The filter is wrapped in % wildcards after stripping % and --, so "emo" matches
				// any title containing it.
				adapter.SelectCommand.Parameters.AddWithValue("@filtro", "%" + filtro.Replace("%",string.Empty).Replace("--",string.Empty) + "%");
			}
			DataTable ds = new DataTable();
			adapter.Fill (ds);

			if (ds != null) 
			{
				items = new List<string>();
				foreach (DataRow row in ds.Rows)
				{
					items.Add(row["ZTITOLO"].ToString());
				}  

				var esamiAdapter= new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, items);
				var listView= FindViewById<ListView>(Resource.Id.listView1);
				listView.DeferNotifyDataSetChanged ();
				listView.Adapter= esamiAdapter;
				listView.FastScrollEnabled = true;
				// Removing before adding keeps exactly one handler attached across repeated
				// reloads.
				listView.ItemClick-= OnListItemClick;
				listView.ItemClick+= OnListItemClick;
			}
		}

		protected void OnListItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			// The position maps straight into items because the adapter shows that same list.
			var t = items [e.Position];
			Toast.MakeText (this, t, ToastLength.Short).Show ();

			{
				var myActivity= new Intent(this, typeof(WebDetails));
				myActivity.PutExtra("Titolo", t);
				this.StartActivity(myActivity);
			}
		}
	}
}
