/*
 * Opens the online report site in a WebView and stores downloaded reports in the local database. A
 * download shows a prompt, then takes the file name from the Content-Disposition header, starts a
 * one-second polling timer and opens the URL in an external browser. Each tick checks the public
 * Downloads folder for that file for up to five minutes. Once it appears, its bytes are inserted
 * as a new zfilesalvati row keyed one above the current maximum Z_PK, the downloaded file and a
 * cache temp folder's files are deleted, and the activity relaunches itself and finishes.
 */
using Android.App;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using Android.Content;
using SQLite;
using Newtonsoft.Json.Linq;
using System.IO;
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace GARLAVIO
{
	/// <summary>
	/// Referti
	/// </summary>
	[Activity (Label = "GARLAVIO - Download Referti")]			
	public class WView : Activity
	{
		/// <summary>
		/// Gets or sets the pod URL.
		/// </summary>
		/// <value>The pod URL.</value>
		public string PodUrl { get; set; }

		/// <summary>
		/// Created per download in StartTimer; its Elapsed handler runs on a thread-pool thread,
		/// not the UI thread.
		/// </summary>
		private System.Timers.Timer timer;
		/// <summary>
		/// Set when the user accepts the download; HandleElapsed builds the watched path from it.
		/// </summary>
		private string nomefile = string.Empty;
		/// <summary>
		/// Start of polling; ticks stop once five minutes have passed since this time.
		/// </summary>
		private DateTime timestart = new DateTime();

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.WView);

			WebView webView = FindViewById<WebView> (Resource.Id.webView1);

			webView.SetDownloadListener(new MyDownloadListener());
			webView.Settings.AllowFileAccess = true;
			webView.Settings.BuiltInZoomControls = true;
				
			// A plain WebViewClient keeps link navigation inside this WebView.
			webView.SetWebViewClient (new WebViewClient ());
			webView.Download += HandleDownload;

			PodUrl = "https://referti.example/RefertiOnline/main.aspx";
			webView.LoadUrl (PodUrl);
				
			WebSettings webSettings = webView.Settings;
			webSettings.JavaScriptEnabled = true;

		}

		private void HandleDownload (object sender, DownloadEventArgs e)
		{

			AlertDialog.Builder builder = new AlertDialog.Builder(this);
			builder.SetTitle("GARLAVIO");
			builder.SetIcon(Android.Resource.Drawable.IcDialogInfo);
			builder.SetMessage("E' stata rilevata un'incompatibilità del sistema in uso. Verrà aperto il Browser Internet per effettuare il download dei referti. Se il download dovesse fallire, provare con un Browser Internet differente.");
			builder.SetPositiveButton("APRI BROWSER", (psender, ex) => 
				{
						// Takes the text after the last '=' in the header and drops quotes, e.g.
						// attachment; filename="r1.pdf" gives r1.pdf; GetFileName then strips any
						// directory part.
						nomefile = Path.GetFileName (e.ContentDisposition.Substring (e.ContentDisposition.LastIndexOf ("=") + 1).Replace ("\"", string.Empty));
						Android.Net.Uri uri = Android.Net.Uri.Parse (e.Url);
						Intent intent = new Intent (Intent.ActionView, uri);

						// The timer starts before the browser opens, so polling is already running
						// when the download begins.
						StartTimer ();
						StartActivity (intent);

				});
			builder.SetNegativeButton("CHIUDI", (psender, ex) => 
				{
				});
			builder.Show();

		}

		private void StartTimer()
		{
			timestart = DateTime.Now;

			timer = new System.Timers.Timer ();
			timer.Enabled = true;
			timer.Interval = 1000;
			timer.Elapsed += HandleElapsed;
			timer.Start ();
		}

		private void HandleElapsed (object sender, System.Timers.ElapsedEventArgs e)
		{
			TimeSpan trascorso = DateTime.Now.Subtract(timestart);
			// Before five minutes each tick checks for the file; after that the else branch stops
			// the timer and nothing is saved.
			if (trascorso.TotalMinutes < 5)
			{
				string percorsoFileScaricato = Android.OS.Environment.ExternalStorageDirectory + "/" + Android.OS.Environment.DirectoryDownloads + "/" + nomefile;
				if (System.IO.File.Exists(percorsoFileScaricato))
				{
					timer.Stop ();
					timer.Enabled = false;

					// Eseguo operazione di INSERT
					string documentsFolder = System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal);
					string pathdb = System.IO.Path.Combine(documentsFolder, "dbGARLAVIO.sqlite");
					var db = new SQLiteConnection(pathdb, false);
					// CreateTable adds the table only when it is missing, so the insert also works
					// on a fresh database.
					db.CreateTable<zfilesalvati>();

					zfilesalvati referto = new zfilesalvati();
					// The key is the current maximum plus one, e.g. a maximum of 7 gives 8, and an
					// empty table or failed query gives 1.
					referto.z_pk = TotaleRighe() + 1;
					referto.contenuto = System.IO.File.ReadAllBytes(percorsoFileScaricato);
					referto.zdata = DateTime.Now;
					referto.ztitolo = nomefile;
					referto.znome = nomefile;
					db.Insert(referto);

					// Elimino ed attendo eliminazione del file scrivendo in ASSOLUTO nel DB !!!
					bool pronto = true;

					// Attendo un momento per la chiusura da parte di dell'APP del GARLAVIO
					System.Threading.Thread.Sleep(250);

					// Retries the delete every 250 ms for at most 20 failures, about five seconds,
					// then leaves the file in place.
					int tentativi = 0;
					while (pronto == true)
					{
						try
						{
							// Elimino file dopo tot secondi (ovviamente dopo aver scritto il DB)
							System.IO.File.Delete(percorsoFileScaricato);
							pronto = false;
						}
						catch
						{
							// Riprovo per qualche secondo, poi lascio il file
							System.Threading.Thread.Sleep(250);
							pronto = ++tentativi < 20;
						}
					}

					//provo a cancellare anche i FILE della cartella temporanea
					try
					{
						// Creating the folder when missing keeps GetFiles from failing on it; each
						// file's delete failure is ignored separately.
						string pathtf = System.IO.Path.Combine(CacheDir.Path, "GARLAVIO_TempFolder");
						if (!System.IO.Directory.Exists(pathtf))
						{
							System.IO.Directory.CreateDirectory(pathtf);
						}
						string[] files = System.IO.Directory.GetFiles (pathtf); 
						if (files != null) 
						{
							foreach (string file in files) 
							{
								try
								{
									File.Delete (file);
								}
								catch
								{
								}
							}
						}
					}
					catch
					{
					}

					// Al termine del processo, faccio ripartire l'APP SENZA ESPLICITARE IL TAB ERRATO !!!
					try
					{
						// Starting from the application context requires NewTask; ReorderToFront
						// brings an existing instance of this activity forward.
						Intent intent = new Intent(global::Android.App.Application.Context, this.Class);
						intent.AddFlags(ActivityFlags.ReorderToFront);
						intent.AddFlags(ActivityFlags.ResetTaskIfNeeded);
						intent.AddFlags(ActivityFlags.PreviousIsTop);
						intent.AddFlags(ActivityFlags.NewTask);

						global::Android.App.Application.Context.StartActivity(intent);

						// fondamentale!
						Finish ();
					}
					catch
					{
					}


				}
			}
			else
			{
				// Timeout: polling stops with no record written.
				timer.Stop ();
				timer.Enabled = false;
			}
		}

		/// <summary>
		/// Returns the highest Z_PK; an empty table gives NULL, whose empty string makes
		/// Convert.ToInt32 throw, so the catch returns 0, as it does for a missing table.
		/// </summary>
		private int TotaleRighe()
		{
			try
			{
				string webdb = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "dbGARLAVIO.sqlite");
				SqliteDataAdapter adapter = new SqliteDataAdapter("Select MAX(Z_PK) from zfilesalvati", "Data Source=" + webdb);
				DataTable ds = new DataTable();
				adapter.Fill (ds);
				if (ds.Rows.Count > 0)
				{
					return Convert.ToInt32(ds.Rows[0][0].ToString());
				}
				return 0;
			}
			catch
			{
				return 0;
			}

		}

	}
}
