/*
 * Drives the online report download page. A download there is handed to the browser, and the PDF
 * the browser saves must then appear as a new report in the list.
 */
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace GARLAVIO.Tests
{
	public class WViewTest
	{
		static string[] Scarica (Telefono telefono, string nome, string pulsante)
		{
			string file = Path.Combine (telefono.Cartella, nome);
			File.WriteAllText (file, "%PDF-1.4 " + nome);
			// The five commands open the download page, raise a download named by
			// Content-Disposition, and answer the dialog. They then put the file into the sdcard
			// Download folder as a browser would, and wait three seconds.
			return new[] { "tap button1", "download https://referti.example/RefertiOnline/get?id=" + nome + " attachment; filename=\"" + nome + "\"", "button " + pulsante, "downloaded " + file, "wait 3" };
		}

		[Fact]
		public void ScaricaDueRefertiDalPortale ()
		{
			using (var telefono = new Telefono ()) {
				var schermi = telefono.Usa (new[] { "tap imageButton1" }.Concat (Scarica (telefono, "primo.pdf", "APRI BROWSER")).Concat (Scarica (telefono, "secondo.pdf", "APRI BROWSER")).ToArray ());
				Assert.Contains ("== GARLAVIO - Download Referti ==\nwebView1: https://referti.example/RefertiOnline/main.aspx\n", schermi[2]);
				Assert.Contains ("dialog: GARLAVIO\n  E' stata rilevata un'incompatibilità", schermi[3]);
				Assert.Contains ("intent: android.intent.action.VIEW https://referti.example/RefertiOnline/get?id=primo.pdf", schermi[4]);
				// Screen [11] follows the second wait; both files are now rows and the Download
				// folder is empty.
				Assert.Contains ("listView1: 2 rows\n  [0] primo.pdf | Referto del ", schermi[11]);
				Assert.Contains ("  [1] secondo.pdf | ", schermi[11]);
				var salvati = telefono.Salvati ();
				Assert.Equal (new[] { 1, 2 }, salvati.Select (r => r.z_pk));
				Assert.Equal (new[] { "primo.pdf", "secondo.pdf" }, salvati.Select (r => r.znome));
				Assert.Equal ("%PDF-1.4 secondo.pdf", Encoding.ASCII.GetString (salvati[1].contenuto));
				Assert.Empty (Directory.GetFiles (Path.Combine (telefono.Sdcard, "Download")));
			}
		}

		[Fact]
		public void ChiudiNonScaricaNulla ()
		{
			using (var telefono = new Telefono ()) {
				var schermi = telefono.Usa (new[] { "tap imageButton1" }.Concat (Scarica (telefono, "primo.pdf", "CHIUDI")).ToArray ());
				// With CHIUDI no intent is sent, the page stays open and the copied file is left
				// in Download.
				Assert.DoesNotContain ("intent:", schermi[4]);
				Assert.StartsWith ("== GARLAVIO - Download Referti ==", schermi[6]);
				Assert.Empty (telefono.Salvati ());
				Assert.Single (Directory.GetFiles (Path.Combine (telefono.Sdcard, "Download")));
			}
		}
	}
}
