/*
 * Lists saved PDF reports from a local SQLite file and lets the user search, open, inspect or
 * delete them. CaricaReferti rebuilds the shared items list from the zfilesalvati table,
 * optionally filtered, and binds it to the list view. It runs on create, on each Enter in the
 * search box, after a delete and on restart. A row tap or context-menu opening stores an index in
 * idselezionato, and the open, info and delete paths read it back to pick the row from items.
 * Opening writes the row's bytes to a cache folder and hands the file to an external viewer
 * through a file provider URI.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using SQLite;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using Android.Views.InputMethods;
using Android.Webkit;
using Java.IO;
using Android.Net;

namespace GARLAVIO
{
	[Activity (Label = "GARLAVIO - Referti")]			
	public class Referti : Activity
	{
		/// <summary>
		/// Full path of the database file, recomputed on each load and delete.
		/// </summary>
		string _pathToDatabase;
		/// <summary>
		/// Rows currently shown, in list order; click and menu indexes are used directly against
		/// it, so it must match the adapter's data.
		/// </summary>
		JavaList<zfilesalvati> items;

		/// <summary>
		/// Menu item ids, passed to menu.Add and compared in OnContextItemSelected.
		/// </summary>
		private const int EDIT_ITEM = 0;
		private const int VIEW_ITEM = 1;
		private const int DELETE_ITEM = 2;
		private AdapterView.AdapterContextMenuInfo menuInfo;
		/// <summary>
		/// Index into items of the row last tapped or long-pressed; it is stored as a long and
		/// converted to int before indexing.
		/// </summary>
		private long idselezionato { get; set;}
	
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// Create your application here

			SetContentView (Resource.Layout.Referti);

			Button oButton = FindViewById<Button> (Resource.Id.button1);
			oButton.Click += delegate {

				StartActivity (typeof(WView));

			};

			EditText eCerca = FindViewById<EditText> (Resource.Id.etCercaReferto);
			// The first load shows all rows, before the search box's key handler is attached.
			CaricaReferti();


			eCerca.KeyPress += (object sender, View.KeyEventArgs e) => {
			
				// Other keys stay unhandled, so the EditText still receives typed characters.
				e.Handled = false;

				// Checking for Down runs the search once per Enter press and not again on key up.
				if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter) {

					CaricaReferti(eCerca.Text.Trim());
					e.Handled = true;
				}

			};
		}


		public void CaricaReferti()
		{
			CaricaReferti("");
		}

		public void CaricaReferti(string filtro)
		{
			string documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			_pathToDatabase = Path.Combine(documentsPath, "dbGARLAVIO.sqlite");

			// This connection only makes sure the table exists, so the query below does not fail
			// on a fresh install.
			using (var conn = new SQLiteConnection(_pathToDatabase, false)) //crea il database se non esiste
			{
				conn.CreateTable<zfilesalvati>();	//crea la tabella se non esiste
			}

			using (var conn = new SQLiteConnection(_pathToDatabase, false))
			{

				// A blank or whitespace filter returns every row; otherwise, for example, the
				// filter "eco" keeps rows whose ztitolo or zdescrizione contains "eco".
				if (filtro.Trim()==string.Empty) {
						items = new JavaList<zfilesalvati>(from i in conn.Table<zfilesalvati>()
					                                   select i);
				}else{
					items = new JavaList<zfilesalvati>(from i in conn.Table<zfilesalvati>().Where(x=>x.ztitolo.Contains(filtro) || x.zdescrizione.Contains(filtro))
				                                        select i);
				}

				ListView lvReferti = FindViewById<ListView> (Resource.Id.listView1);
				lvReferti.FastScrollEnabled = true;
				// A new adapter is built on every load, so the list shows the freshly queried
				// items.
				var refertiAdapter = new RefertiAdapter(this, items);
				RunOnUiThread(
					() => refertiAdapter.NotifyDataSetChanged()
				);

				lvReferti.Adapter = refertiAdapter;
				// Removing the handler before adding it keeps a single subscription, although this
				// method runs many times.
				lvReferti.ItemClick -= OnListItemClick;
				lvReferti.ItemClick += OnListItemClick;

				RegisterForContextMenu (lvReferti);

			}

		}

		protected void  OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			var t = items[e.Position].ztitolo;
			// Position is the zero-based row: tapping the third row stores 2 and opens items[2].
			idselezionato=e.Position;
			Android.Widget.Toast.MakeText(this, t, ToastLength.Short).Show();
			ApriItemSelezionato();
		}

		public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo info)
		{
			menuInfo = (AdapterView.AdapterContextMenuInfo)info;
			// The row id supplied by the adapter is stored as the index.
			idselezionato = menuInfo.Id;
			menu.SetHeaderTitle("GESTISCI REFERTO");
			menu.Add(0, VIEW_ITEM, 0, "Visualizza");
			menu.Add(0, DELETE_ITEM, 0, "Elimina");
			menu.Add(0, EDIT_ITEM, 0, "Informazioni");
		}

		public override bool OnContextItemSelected(IMenuItem item)
		{           
			if (item.ItemId.Equals(VIEW_ITEM))
			{
				ApriItemSelezionato();

			} else if (item.ItemId.Equals(EDIT_ITEM)) {
				// The row's z_pk is passed to the info screen as a string extra under the key
				// idselezionato.
				var zfs = items[Convert.ToInt32(idselezionato)];
				Intent informationActivity = new Intent(this, typeof(Informazioni));
				informationActivity.PutExtra("idselezionato", zfs.z_pk.ToString());
				this.StartActivity(informationActivity);

			} else if (item.ItemId.Equals(DELETE_ITEM)) {
				EliminaElementoSelezionato();
			}
		
			return base.OnOptionsItemSelected(item);
		}

		void EliminaElementoSelezionato() {


			// The row is captured before the dialog opens, so the OK handler deletes that row even
			// if items is reloaded in between.
			var zfs = items[Convert.ToInt32(idselezionato)];
						string documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			_pathToDatabase = Path.Combine(documentsPath, "dbGARLAVIO.sqlite");

			using (var conn = new SQLiteConnection(_pathToDatabase, false)) 
			{
				conn.CreateTable<zfilesalvati>();	
			}



			var dialog = new Android.App.AlertDialog.Builder(this);
			dialog.SetTitle("GARLAVIO");
			dialog.SetIcon (global::Android.Resource.Drawable.IcDialogInfo);
			dialog.SetMessage("Info: I referti sono disponibili sul sito del GARLAVIO per un periodo di tempo limitato. Procedere ugualmente con l'eliminazione del referto?");
			dialog.SetPositiveButton ("OK", (psender, e) => {

				EditText	eCerca = FindViewById<EditText> (Resource.Id.etCercaReferto);
				string documentsPath2 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
				string pathToDatabase2 = Path.Combine(documentsPath2, "dbGARLAVIO.sqlite");
			
				string connectionString = "Data Source=" + pathToDatabase2;

				SqliteConnection Connection = new SqliteConnection(connectionString);

				// Deletes by z_pk through a bound parameter, on a separate ADO.NET connection.
				SqliteCommand command = new SqliteCommand("delete from ZFILESALVATI where \"Z_PK\"=@pk", Connection);
				command.Parameters.AddWithValue("@pk", zfs.z_pk.ToString());
				try
				{
					Connection.Open();
					command.ExecuteNonQuery();
					// The reload reuses the current search text, so the list keeps its filter
					// after the delete.
					if (eCerca.Text.Trim()==string.Empty)
					{
						CaricaReferti();
					}else
					{
						CaricaReferti(eCerca.Text.Trim());
					}
				}
				finally
				{
					// The connection is closed even if the delete or reload throws; the exception
					// still propagates.
					Connection.Close();
				}
			});
			dialog.SetNegativeButton ("ANNULLA", (psender, e) => {
				return;
			});
			dialog.Show();

		}


		void ApriItemSelezionato()	{
			
			var zfs = items[Convert.ToInt32(idselezionato)];
			// The tick count gives each opened file its own name.
			string fileName = DateTime.Now.Ticks.ToString () + ".pdf"; // preferrably with unique name
			this.loadFile(fileName, "application/pdf", zfs.contenuto);

		}
		/// <summary>
		/// Returns string.Empty, never null, for an empty input, a missing MimeTypeMap or a null
		/// lookup result.
		/// </summary>
		public string getMimeType(string extension) {
			if (extension.Length > 0) {
				
				if (MimeTypeMap.Singleton != null)
				{
					string _mimeType = MimeTypeMap.Singleton.GetExtensionFromMimeType(extension);
					if (_mimeType != null)
						return _mimeType;
					else
						return string.Empty;
				}
				else
					return string.Empty;


			} else {
				return string.Empty;			
			}
		}

		protected override void OnRestart ()
		{
			base.OnRestart ();

			// Rebuilds the list from the database each time the activity comes back to the
			// foreground.
			CaricaReferti ();
		}


		void loadFile(string filename, string extension, byte[] data)
		{
			//check folder
			string tmpDirectory = System.IO.Path.Combine(CacheDir.Path, "GARLAVIO_TempFolder");
			if (!Directory.Exists(tmpDirectory))
			{
				Directory.CreateDirectory(tmpDirectory);
			}

			//clean files in tmp folder
			String[] files = Directory.GetFiles(tmpDirectory);
			// Earlier files are deleted first, so the folder mainly holds the latest opened
			// document; a file that cannot be deleted is skipped silently.
			if (files != null)
			{
				if (files.Length > 0)
				{
					foreach(String file in files)
					{ 
						try
						{
							System.IO.File.Delete(file);
						}
						catch {}
					}
				}
			}			

			//write to the file
			string targetPath = System.IO.Path.Combine(tmpDirectory, filename);
			// FileMode.Create truncates any existing file with the same name.
			using (System.IO.FileStream stream = new System.IO.FileStream(targetPath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite))
			{
				stream.Write(data, 0, data.Length);
				stream.Close();
			}

			//set uri target
			Android.Net.Uri uri = Android.Support.V4.Content.FileProvider.GetUriForFile(this, "com.garlavio.app.fileprovider", new Java.IO.File(targetPath));

			//launch file handler
			Intent intent = new Intent(Intent.ActionView);
			intent.SetDataAndType(uri, "application/pdf");
			// Lets the receiving app read the content URI without holding a storage permission.
			intent.AddFlags(ActivityFlags.GrantReadUriPermission);


			// StartActivity throws when no installed app handles the PDF intent, and the catch
			// shows an alert instead.
			try
			{
				this.StartActivity(intent);

			}
			catch
			{
				var dialog = new Android.App.AlertDialog.Builder(this);
				dialog.SetTitle("GARLAVIO");
				dialog.SetIcon (global::Android.Resource.Drawable.IcDialogAlert);
				dialog.SetMessage("Non è stata trovata un'applicazione che consente di visualizzare il documento selezionato. Scaricare un lettore PDF (es.: Acrobat Reader) e riprovare.");
				dialog.SetPositiveButton ("OK", (psender, ex) => {
				
					return;
				});
				dialog.Show();
			}

		}



	}
}
