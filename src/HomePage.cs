/*
 * Activity that exposes a string property backed by a private field; on creation it only calls the
 * base and sets no layout.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;


namespace GARLAVIO
{
	[Activity (Label = "GARLAVIO - Second Page")]			
	public class HomePage : Activity
	{
		private string proprieta1;
		public string Proprieta1
		{
			get { return proprieta1; }
			set { proprieta1 = value; }
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			// Create your application here

		}
	}
}
