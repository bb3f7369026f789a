/*
 * Drives the lab exam list opened by the fourth home button: its search, the page describing an
 * exam, and the links followed from that page.
 */
using System.IO;
using Xunit;

namespace GARLAVIO.Tests
{
	public class LaboratorioTest
	{
		[Fact]
		public void ElencaECercaGliEsami ()
		{
			using (var telefono = new Telefono ()) {
				var schermi = telefono.Usa ("tap imageButton4", "type ricerca GLI", "enter ricerca", "type ricerca xyz", "enter ricerca", "type ricerca", "enter ricerca");
				// The exam database file is expected in the phone's home folder.
				Assert.True (File.Exists (Path.Combine (telefono.Home, "garlavio.sqlite")));
				Assert.Contains ("listView1: 6 rows\n  [0] Colesterolo totale\n  [1] Creatinina\n", schermi[1]);
				Assert.Contains ("  [5] Glicemia\n", schermi[1]);
				// GLI matches two names whatever their letter case, and the empty search at [7]
				// brings back all six rows.
				Assert.Contains ("listView1: 2 rows\n  [0] Emoglobina glicata\n  [1] Glicemia\n", schermi[3]);
				Assert.EndsWith ("listView1: 0 rows\n", schermi[5]);
				Assert.Contains ("listView1: 6 rows", schermi[7]);
			}
		}

		[Fact]
		public void MostraLaDescrizioneDellEsame ()
		{
			using (var telefono = new Telefono ()) {
				var schermi = telefono.Usa ("tap imageButton4", "item listView1 5");
				Assert.Matches ("^== Descrizione Esame ==\nwebView1: file://.*\\.html\n", schermi[2]);
				Assert.Contains ("<h1>Glicemia</h1><p>Misura lo zucchero nel sangue.", schermi[2]);
				Assert.Contains ("toast: Glicemia", schermi[2]);
			}
		}

		[Fact]
		public void UnLinkAprePaginaDiUnAltroEsame ()
		{
			using (var telefono = new Telefono ()) {
				// A link to another exam's index.html opens that exam's description, while any
				// other address is loaded as it is into webView1.
				var schermi = telefono.Usa ("tap imageButton4", "item listView1 5", "link https://www.garlavio.example/Esami/Emoglobina_glicata/index.html", "link https://www.garlavio.example/contatti.html");
				Assert.Contains ("<h1>Emoglobina glicata</h1><p>Media della glicemia", schermi[3]);
				Assert.EndsWith ("webView1: https://www.garlavio.example/contatti.html\n", schermi[4]);
			}
		}
	}
}
