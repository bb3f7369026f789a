/*
 * Launcher screen that loads the main layout and wires four image buttons, each starting a
 * different activity with no extras attached.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using SQLite;
using Android.Views.InputMethods;
using Mono.Data.Sqlite;
using Android.Webkit;
using Java.IO;
using Android.Net;


namespace GARLAVIO
{
	[Activity (Label = "GARLAVIO APP", MainLauncher = true)]
	public class MainActivity : Activity
	{


		protected override void OnCreate (Bundle bundle)
		{



			base.OnCreate (bundle);


			// Set our view from the "main" layout resource
			SetContentView (Resource.Layout.Main);

			// FindViewById returns null for an id missing from the Main layout, so each Click
			// subscription relies on all four buttons existing there.
			ImageButton oButton = FindViewById<ImageButton> (Resource.Id.imageButton1);
			oButton.Click += delegate {
			
				StartActivity (typeof(Referti));
						
			};


			ImageButton oButtonNumeriUtili = FindViewById<ImageButton> (Resource.Id.imageButton3);
			oButtonNumeriUtili.Click += delegate {
				
				StartActivity (typeof(NumeriUtili));

			};

			ImageButton oButtonLaboratorio = FindViewById<ImageButton> (Resource.Id.imageButton4);
			oButtonLaboratorio.Click += delegate {
				
				StartActivity (typeof(Laboratorio));

			};

			// Button ids do not follow the order of their targets, so keep each id and activity
			// pair in step with the layout.
			ImageButton oButtonGARLAVIOPoint = FindViewById<ImageButton> (Resource.Id.imageButton2);
			oButtonGARLAVIOPoint.Click += delegate {

				StartActivity (typeof(GARLAVIOPoint));

			};



		}
			
	}
}
