/*
 * Runs the phone program as a separate mono process on each Usa call. HOME and EXTERNAL_STORAGE
 * point into a fresh temporary folder per instance, so tests share no files. Salva and Salvati
 * open the app's SQLite report table directly to prepare and check its data.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using SQLite;
using Xunit;

namespace GARLAVIO.Tests
{
	// The phone (Telefono.exe, beside the tests) used as a person would: its own private folder and storage,
	// the commands typed one a line; Usa gives back each screen, [0] the first, [i] the one after command i.
	public class Telefono : IDisposable
	{
		public readonly string Cartella = Path.Combine (Path.GetTempPath (), "garlavio-" + Guid.NewGuid ().ToString ("N"));
		public string Home { get { return Path.Combine (Cartella, "home"); } }
		public string Sdcard { get { return Path.Combine (Cartella, "sdcard"); } }
		public string Db { get { return Path.Combine (Home, "dbGARLAVIO.sqlite"); } }

		public Telefono ()
		{
			Directory.CreateDirectory (Home);
			Directory.CreateDirectory (Sdcard);
		}

		public string[] Usa (params string[] comandi)
		{
			var avvio = new ProcessStartInfo ("mono", "\"" + Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "Telefono.exe") + "\"") {
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true
			};
			avvio.EnvironmentVariables["HOME"] = Home;
			avvio.EnvironmentVariables["EXTERNAL_STORAGE"] = Sdcard;
			using (var telefono = Process.Start (avvio)) {
				// Closing the input makes the phone's ReadLine return null, so its loop ends after
				// the last command.
				telefono.StandardInput.Write (string.Join ("\n", comandi) + "\n");
				telefono.StandardInput.Close ();
				string schermo = telefono.StandardOutput.ReadToEnd ();
				telefono.WaitForExit ();
				// The phone prints every caught exception as an error: line, so any such line
				// fails the test.
				Assert.DoesNotContain ("error:", schermo);
				// With two commands the split gives three screens: the start screen and one after
				// each echoed command.
				return Regex.Split (schermo, "^> .*\n", RegexOptions.Multiline);
			}
		}

		// Reports stored as WView stores them.
		public static zfilesalvati Referto (int z_pk, string ztitolo, string zdescrizione = "")
		{
			// The content depends only on z_pk, so a second call with the same number gives the
			// same bytes to compare against.
			return new zfilesalvati { z_pk = z_pk, ztitolo = ztitolo, znome = ztitolo, zdescrizione = zdescrizione, zdata = DateTime.Now, contenuto = System.Text.Encoding.ASCII.GetBytes ("%PDF-1.4 referto " + z_pk) };
		}

		public void Salva (params zfilesalvati[] referti)
		{
			using (var db = new SQLiteConnection (Db, false)) {
				db.CreateTable<zfilesalvati> ();
				db.InsertAll (referti);
			}
		}

		public List<zfilesalvati> Salvati ()
		{
			using (var db = new SQLiteConnection (Db, false))
				return db.Table<zfilesalvati> ().OrderBy (r => r.z_pk).ToList ();
		}

		public void Dispose ()
		{
			Directory.Delete (Cartella, true);
		}
	}
}
