/*
 * Checks the Sedi e Orari map opened by the second home button. It shows one marker per site, and
 * tapping a marker opens a dialog with that site's details and hours. A navigation intent is sent
 * only once the phone has a location.
 */
using Xunit;

namespace GARLAVIO.Tests
{
	public class GARLAVIOPointTest
	{
		[Fact]
		public void UnMarkerPerOgniSede ()
		{
			using (var telefono = new Telefono ()) {
				var schermi = telefono.Usa ("tap imageButton2");
				Assert.Contains ("map: type 1, centre 45.4773, 9.1815, zoom 9\n  marker 0: GARLAVIO Centro (45.4612, 9.193)\n  marker 1: GARLAVIO Bionics (45.4689, 9.1823)\n  marker 2: GARLAVIO Sesto (45.5328, 9.2297)\n", schermi[1]);
			}
		}

		[Fact]
		public void LaSedeMostraSoloGliOrariCheHa ()
		{
			using (var telefono = new Telefono ()) {
				// Screen [2] follows the tap on marker 1, [3] the closing of its dialog, and [4]
				// the tap on marker 2, whose dialog also has a Prelievi block.
				var schermi = telefono.Usa ("tap imageButton2", "marker 1", "button CHIUDI", "marker 2");
				Assert.Contains ("dialog: GARLAVIO\n  GARLAVIO Bionics Cairoli\n  \n  Via Cairoli 4, Milano\n  \n  Telefono: \n  02 5550 1200\n  \n  Apertura\n  Lun - Ven: 9.00 - 18.00\n  Sabato: 9.00 - 13.00\n  \n  [NAVIGAZIONE] [CHIUDI]\n", schermi[2]);
				Assert.DoesNotContain ("dialog:", schermi[3]);
				Assert.Contains ("dialog: GARLAVIO\n  GARLAVIO\n  Viale Marelli 25, Sesto San Giovanni\n  \n  Telefono: \n  02 5550 1300\n  \n  Apertura\n  Lun - Ven: 8.00 - 17.00\n  \n  Prelievi\n  Lun - Ven: 7.30 - 10.00\n  \n  [NAVIGAZIONE] [CHIUDI]\n", schermi[4]);
			}
		}

		[Fact]
		public void NavigazioneSoloQuandoIlTelefonoSaDoveSiTrova ()
		{
			using (var telefono = new Telefono ()) {
				var schermi = telefono.Usa ("tap imageButton2", "marker 0", "button NAVIGAZIONE", "gps 45.46 9.19", "marker 0", "button NAVIGAZIONE");
				// Before the gps command the phone reports no provider, so the first NAVIGAZIONE
				// must send no intent.
				Assert.DoesNotContain ("intent:", schermi[3]);
				Assert.Contains ("intent: android.intent.action.VIEW http://maps.google.com/maps?saddr=45.46,9.19&daddr= 45.4612,9.1930\n", schermi[6]);
			}
		}
	}
}
