/*
 * Shows the HTML description of one exam in a WebView. OnCreate reads the "Titolo" extra, looks up
 * the matching ZDIZIONARIO row in garlavio.sqlite, writes its ZDESCRIZIONE to a tick-named .html
 * file in the personal folder and loads it by file URL. Inside that page, links whose URL contains
 * "Esami" are turned into a title from their last path segment and shown the same way, while other
 * links load normally.
 */
using Android.App;
using Android.OS;
using Android.Webkit;
using System;
using System.IO;
using System.Linq;
using System.Text;
using Android.Widget;
using System.Data;
using Mono.Data.Sqlite;

namespace GARLAVIO
{
	/// <summary>
	/// Web details.
	/// </summary>
	[Activity (Label = "Descrizione Esame")]			
	public class WebDetails : Activity
	{
		/// <summary>
		/// Gets or sets the titolo del PDF.
		/// </summary>
		/// <value>Il Titolo</value>
		public string Titolo { get; set; }

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.WebDetails);

			// Dati da precaricare
			Titolo = this.Intent.GetStringExtra("Titolo");

			WebView webView = FindViewById<WebView> (Resource.Id.webView1);
			webView.SetWebViewClient (new HelloWebViewClient ());
			webView.Settings.JavaScriptEnabled = true;
			webView.Settings.AllowFileAccess = true;
			webView.Settings.BuiltInZoomControls = true;

			// Primo caricamento, controllo eventuale
			if (Titolo != string.Empty) 
			{

				// Prendo Info
				string webdb = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "garlavio.sqlite");
				SqliteConnection cnn = new SqliteConnection("Data Source=" + webdb);

				string SELECT_Query = "SELECT * FROM ZDIZIONARIO WHERE ZTITOLO=@titolo ORDER BY ZTITOLO";
				SqliteDataAdapter adapter = new SqliteDataAdapter(SELECT_Query, cnn);
				adapter.SelectCommand.Parameters.AddWithValue("@titolo", Titolo);
				DataTable ds = new DataTable();
				adapter.Fill (ds);
				if (ds.Rows.Count > 0) 
				{

					// Apro l'html
					String tmpName = DateTime.Now.Ticks.ToString() + ".html";
					string documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
					string tmpPath = System.IO.Path.Combine(documentsPath, tmpName);
					System.IO.File.WriteAllText(tmpPath, (string)ds.Rows[0]["ZDESCRIZIONE"], Encoding.UTF8);

					// AllowFileAccess, set above, lets the WebView load this file URL.
					webView.LoadUrl("file://" + tmpPath);

				}

			}



		}

		private class HelloWebViewClient : WebViewClient 
		{
			public override bool ShouldOverrideUrlLoading (WebView view, string url)
			{
				// Returning true tells the WebView the URL was handled here, so the link itself is
				// not loaded; false lets it load normally.
				if (url.Contains("Esami"))
				{
					url = url.Replace("/index.html",string.Empty);
					// e.g. .../Esami/Exam_name/index.html loses "/index.html", keeps the last
					// segment and turns underscores into spaces, giving "Exam name" to match
					// against ZTITOLO.
					var parsedString = url.Substring(url.LastIndexOf("/")+1).Replace("_"," ");
					// A URL ending in '/' yields an empty segment, loads nothing and is still
					// reported as handled.
					if (parsedString != string.Empty)
					{

						// Prendo Info
						string webdb = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "garlavio.sqlite");
						SqliteConnection cnn = new SqliteConnection("Data Source=" + webdb);

						string SELECT_Query = "SELECT * FROM ZDIZIONARIO WHERE ZTITOLO=@titolo ORDER BY ZTITOLO";
						SqliteDataAdapter adapter = new SqliteDataAdapter(SELECT_Query, cnn);
						adapter.SelectCommand.Parameters.AddWithValue("@titolo", parsedString);
						DataTable ds = new DataTable();
						adapter.Fill (ds);
						if (ds.Rows.Count > 0) 
						{

							// Apro l'html
							String tmpName = DateTime.Now.Ticks.ToString() + ".html";
							string documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
							string tmpPath = System.IO.Path.Combine(documentsPath, tmpName);
							System.IO.File.WriteAllText(tmpPath, (string)ds.Rows[0]["ZDESCRIZIONE"], Encoding.UTF8);

							view.LoadUrl("file://" + tmpPath);

						}

					}

					return true;
				}
				else
				{
					return false;
				}

			}

		}


	}
}
