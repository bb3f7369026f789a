/*
 * Checks the saved-reports list opened by the first home button, with three reports stored in its
 * database beforehand. The tests cover search, opening a PDF, the context menu, deleting and
 * editing.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace GARLAVIO.Tests
{
	public class RefertiTest
	{
		/// <summary>
		/// The reports are written before the first Usa, so the app finds them when it starts.
		/// </summary>
		static Telefono ConTreReferti ()
		{
			var telefono = new Telefono ();
			telefono.Salva (Telefono.Referto (1, "Emocromo", "sangue"), Telefono.Referto (2, "Glicemia", "sangue a digiuno"), Telefono.Referto (3, "Urine"));
			return telefono;
		}

		[Fact]
		public void ElencaECercaPerTitoloODescrizione ()
		{
			using (var telefono = ConTreReferti ()) {
				// sangue is found in the descriptions of reports 1 and 2, and Urine in the title
				// of report 3, so search covers both fields.
				var schermi = telefono.Usa ("tap imageButton1", "type etCercaReferto sangue", "enter etCercaReferto", "type etCercaReferto Urine", "enter etCercaReferto", "type etCercaReferto", "enter etCercaReferto");
				Assert.Contains ("listView1: 3 rows\n  [0] Emocromo | Referto del ", schermi[1]);
				// The index lines come from the list's section indexer, one per section with the
				// row it starts at.
				Assert.Contains ("  index: Emocromo -> [0]\n  index: Glicemia -> [1]\n  index: Urine -> [2]\n", schermi[1]);
				Assert.Contains ("listView1: 2 rows\n  [0] Emocromo | ", schermi[3]);
				Assert.Contains ("  [1] Glicemia | ", schermi[3]);
				Assert.Contains ("listView1: 1 rows\n  [0] Urine | ", schermi[5]);
				Assert.Contains ("  index: Urine -> [0]\n", schermi[5]);
				Assert.Contains ("listView1: 3 rows", schermi[7]);
			}
		}

		[Fact]
		public void ApreIlPdfOAvvisaSenzaLettore ()
		{
			using (var telefono = ConTreReferti ()) {
				// Opening row 1 sends a view intent for a content URI. After noapps, opening row 2
				// from the menu shows a dialog instead of an intent.
				var schermi = telefono.Usa ("tap imageButton1", "item listView1 1", "noapps", "hold listView1 2", "menu Visualizza");
				Assert.Contains ("toast: Glicemia", schermi[2]);
				Assert.Matches ("intent: android.intent.action.VIEW content://com.garlavio.app.fileprovider/[0-9]+\\.pdf \\(application/pdf\\)", schermi[2]);
				Assert.Contains ("dialog: GARLAVIO\n  Non è stata trovata un'applicazione", schermi[5]);
				Assert.DoesNotContain ("intent:", schermi[5]);
				Assert.False (Directory.Exists (Path.Combine (telefono.Sdcard, "GARLAVIO_TempFolder")));
				// Only one file is expected in the cache folder, holding report 3's bytes; Referto
				// rebuilds them because they depend only on z_pk.
				string pdf = Directory.GetFiles (Path.Combine (telefono.Home, "cache", "GARLAVIO_TempFolder")).Single ();
				Assert.Equal (Telefono.Referto (3, "Urine").contenuto, File.ReadAllBytes (pdf));
			}
		}

		[Fact]
		public void EliminaSoloDopoOk ()
		{
			using (var telefono = ConTreReferti ()) {
				var schermi = telefono.Usa ("tap imageButton1", "hold listView1 0", "menu Elimina", "button ANNULLA");
				Assert.Contains ("menu: GESTISCI REFERTO\n  Visualizza\n  Elimina\n  Informazioni\n", schermi[2]);
				Assert.Contains ("[OK] [ANNULLA]", schermi[3]);
				Assert.Contains ("listView1: 3 rows", schermi[4]);
				Assert.Equal (3, telefono.Salvati ().Count);

				// A second Usa starts the app afresh on the same storage, and after the delete the
				// list at [6] is still filtered by the search.
				schermi = telefono.Usa ("tap imageButton1", "type etCercaReferto sangue", "enter etCercaReferto", "hold listView1 0", "menu Elimina", "button OK");
				Assert.Contains ("etCercaReferto: sangue\nbutton1: Scarica nuovi referti\nlistView1: 1 rows\n  [0] Glicemia | ", schermi[6]);
				Assert.Equal (new[] { 2, 3 }, telefono.Salvati ().Select (r => r.z_pk));
			}
		}

		[Fact]
		public void ModificaEdEliminaDaInformazioni ()
		{
			using (var telefono = ConTreReferti ()) {
				// Only the first space after the view name splits the command, so the typed text
				// starts with a space. The expected title drops that space, the percent sign and
				// the dashes, but keeps the space before them.
				var schermi = telefono.Usa ("tap imageButton1", "hold listView1 1", "menu Informazioni", "type inf_titolo  Glicemia 100% --", "tap btn_modifica", "back",
					"hold listView1 2", "menu Informazioni", "tap btn_elimina", "button OK");
				Assert.Contains ("== Informazioni ==\ninf_titolo: Glicemia\ninf_descrizione: sangue a digiuno\ninf_note\n", schermi[3]);
				Assert.Contains ("toast: Informazioni referto aggiornate", schermi[5]);
				Assert.Contains ("  [1] Glicemia 100  | ", schermi[6]);
				Assert.Contains ("inf_titolo: Urine", schermi[8]);
				Assert.StartsWith ("== GARLAVIO - Referti ==", schermi[10]);
				Assert.Contains ("listView1: 2 rows", schermi[10]);
				Assert.Equal (new[] { "Emocromo", "Glicemia 100 " }, telefono.Salvati ().Select (r => r.ztitolo));
			}
		}
	}
}
