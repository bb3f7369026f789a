/*
 * Holds one branch record read from Sedi.json; coordinates stay strings until parsed for the
 * marker, and id keeps the map marker's Id for click lookup.
 */
namespace GARLAVIO
{
	/// <summary>
	/// Sede.
	/// </summary>
	public class Sede
	{
		public string sede {get; set;}
		public string indirizzo {get; set;}
		public string CAP {get; set;}
		public string CITTA {get; set;}
		public string telefono1 {get; set;}
		public string latitudine {get; set;}
		public string longitudine {get; set;}
		public string orario {get; set;}
		public string sabato {get; set;}
		public string prelievo {get; set;}
		public string psabato {get; set;}
		public string id {get; set;}
	}
}
