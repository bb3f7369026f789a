using Android.App;
using Android.OS;

namespace GARLAVIO
{
	/// <summary>
	/// Numeri utili se ti informazioni medicina.
	/// </summary>
	[Activity (Label = "Numeri Utili")]			
	public class NumeriUtili : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{

			base.OnCreate (bundle);
			// The screen is just this layout; no extras or handlers are read.
			SetContentView(Resource.Layout.NumeriUtili);

		}


	}
}
