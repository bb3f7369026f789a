/*
 * Maps a row of the zfilesalvati table for the SQLite ORM: metadata columns plus contenuto, the
 * stored file bytes that Referti writes to disk and opens.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using SQLite;
using Mono.Data.Sqlite;

namespace GARLAVIO
{
	[Table ("zfilesalvati")]

	public class zfilesalvati
	{

		public zfilesalvati ()
		{
		}

		public int z_pk { get; set; }
		[PrimaryKey, AutoIncrement]
		public int z_ent { get; set; }
		public int z_opt { get; set; }
		public int ztag { get; set; }
		public DateTime zdata { get; set; }
		public string zdescrizione { get; set; }
		public string znome { get; set; }
		public string znote { get; set; }
		public string ztitolo { get; set; }
		public byte[] contenuto { get; set; }
	}
}
