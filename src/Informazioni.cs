/*
 * Edits or deletes one saved report row in the ZFILESALVATI table of dbGARLAVIO.sqlite in the
 * personal folder. OnCreate reads the row key from the "idselezionato" string extra, fills the
 * title, description and notes fields from that row, then wires the save and delete buttons.
 * Saving writes the three trimmed and filtered values back by key; deleting asks for confirmation,
 * removes the row and closes the activity.
 */
using System;
using System.Data;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Widget;
using System.IO;
using Android.Content;
using Mono.Data.Sqlite;

namespace GARLAVIO
{
	/// <summary>
	/// Informazioni.
	/// </summary>
	[Activity (Label = "Informazioni")]			
	public class Informazioni : Activity
	{
		/// <summary>
		/// Key of the report row, set once in OnCreate and shared by load, save and delete.
		/// </summary>
		private int idselezionato;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.Informazioni);

			var btnSave = FindViewById<Button>(Resource.Id.btn_modifica);
			var btnDelete = FindViewById<Button>(Resource.Id.btn_elimina);

			// Convert.ToInt32 returns 0 for a null extra and throws on non-numeric text.
			idselezionato = Convert.ToInt32(this.Intent.GetStringExtra("idselezionato"));

			// Loading happens before the buttons are wired, so the fields already show stored
			// values when editing starts.
			CaricaReferto (idselezionato);

			btnSave.Click += HandleSalva;
			btnDelete.Click += HandleElimina;

		}

		void HandleElimina (object sender, EventArgs e)
		{
			EliminaElementoSelezionato ();
		}

		private void EliminaElementoSelezionato()
		{

			AlertDialog.Builder builder = new AlertDialog.Builder(this);
			builder.SetTitle("GARLAVIO");
			builder.SetIcon(Android.Resource.Drawable.IcDialogInfo);
			builder.SetMessage("Info: I referti sono disponibili sul sito del GARLAVIO per un periodo di tempo limitato. Procedere ugualmente con l'eliminazione del referto?");
			builder.SetPositiveButton("OK", (psender, e) => 
				{
					// Only the OK button touches the database; ANNULLA leaves the row as it is.
					string webdb = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "dbGARLAVIO.sqlite");

					SqliteConnection cnn = new SqliteConnection("Data Source=" + webdb);

					SqliteCommand cmd = new SqliteCommand("delete from ZFILESALVATI where \"Z_PK\"='" + idselezionato.ToString() + "'", cnn );
					try
					{
						cnn.Open();
						cmd.ExecuteNonQuery();
						// Finish runs only after the delete succeeds, and the finally block closes
						// the connection either way.
						Finish();
					}
					finally
					{
						cnn.Close();
					}

				});
			builder.SetNegativeButton("ANNULLA", (psender, e) => 
				{
				});
			builder.Show();

		}


		private void HandleSalva (object sender, EventArgs e)
		{
			EditText ztitolo = FindViewById<EditText> (Resource.Id.inf_titolo);
			EditText zdescrizione = FindViewById<EditText> (Resource.Id.inf_descrizione);
			EditText znote = FindViewById<EditText> (Resource.Id.inf_note);

			// SAVE IN DB
			string webdb = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "dbGARLAVIO.sqlite");

			SqliteConnection cnn = new SqliteConnection("Data Source=" + webdb);

			SqliteCommand cmd = new SqliteCommand("update ZFILESALVATI set \"ztitolo\"=@ztitolo, \"zdescrizione\"=@zdescrizione, \"znote\"=@znote where \"Z_PK\"='" + idselezionato.ToString() + "'", cnn );
			// Each value passes through ValoreP before it is bound as a parameter.
			cmd.Parameters.AddWithValue("@ztitolo", ValoreP(ztitolo.Text));
			cmd.Parameters.AddWithValue("@zdescrizione", ValoreP(zdescrizione.Text));
			cmd.Parameters.AddWithValue("@znote", ValoreP(znote.Text));
			try
			{
				cnn.Open();
				cmd.ExecuteNonQuery();
				Toast.MakeText(this, "Informazioni referto aggiornate", ToastLength.Short).Show();
			}
			finally
			{
				cnn.Close();
			}

		}

		/// <summary>
		/// Trims, then removes every % and every -- sequence, e.g. " 50% -- ok " becomes "50  ok".
		/// </summary>
		private string ValoreP (string parametro)
		{
			return parametro.Trim().Replace("%",string.Empty).Replace("--",string.Empty);
		}


		public void CaricaReferto(int idselezionato)
		{

			EditText ztitolo = FindViewById<EditText> (Resource.Id.inf_titolo);
			EditText zdescrizione = FindViewById<EditText> (Resource.Id.inf_descrizione);
			EditText znote = FindViewById<EditText> (Resource.Id.inf_note);

			// Prendo Info
			string webdb = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "dbGARLAVIO.sqlite");
			SqliteConnection cnn = new SqliteConnection("Data Source=" + webdb);

			string SELECT_Query = "select * from zfilesalvati where \"z_pk\"='" + idselezionato.ToString() + "'";
			SqliteDataAdapter adapter = new SqliteDataAdapter(SELECT_Query, cnn);
			DataTable ds = new DataTable();
			// Fill opens and closes the connection itself, so no explicit Open is needed.
			adapter.Fill (ds);
			// When no row matches, the fields keep their layout defaults.
			if (ds.Rows.Count > 0)
			{
				DataRow row = ds.Rows[0];
				ztitolo.Text = row["ztitolo"].ToString();
				zdescrizione.Text = row["zdescrizione"].ToString();
				znote.Text = row["znote"].ToString();
			}


		}

	}
}
