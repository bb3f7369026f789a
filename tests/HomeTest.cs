/*
 * Opens each of the home screen's four buttons in turn, going back in between, and checks the
 * title and some content of each screen.
 */
using Xunit;

namespace GARLAVIO.Tests
{
	public class HomeTest
	{
		[Fact]
		public void OgniPulsanteApreLaSuaSchermata ()
		{
			using (var telefono = new Telefono ()) {
				var schermi = telefono.Usa ("tap imageButton3", "back", "tap imageButton1", "back", "tap imageButton2", "back", "tap imageButton4");
				// Screens [1], [3], [5] and [7] follow the taps on buttons 3, 1, 2 and 4, and the
				// even ones follow back.
				Assert.StartsWith ("== GARLAVIO APP ==\nimageButton1\nimageButton2\nimageButton3\nimageButton4\n", schermi[0]);
				Assert.StartsWith ("== Numeri Utili ==\ntxtPrivatiFondi: Privati e Fondi\nRightPrivatiFondi: ", schermi[1]);
				Assert.Contains ("txtAnnullamentoPrenotazione: Annullamento Prenotazione\ntxtAPContatto: ", schermi[1]);
				Assert.StartsWith ("== GARLAVIO APP ==", schermi[2]);
				Assert.StartsWith ("== GARLAVIO - Referti ==", schermi[3]);
				Assert.StartsWith ("== Sedi e Orari ==", schermi[5]);
				Assert.Contains ("marker 2: ", schermi[5]);
				Assert.StartsWith ("== Esami lab. A-Z ==", schermi[7]);
				Assert.Contains ("listView1: 6 rows", schermi[7]);
			}
		}
	}
}
