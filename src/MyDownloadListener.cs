/*
 * Supplies a WebView download listener derived from Java.Lang.Object, which gives it the Java peer
 * Android requires; its callback builds a view intent without starting it.
 */
using Android.Content;
using Android.Net;
using Android.Webkit;
using Java.Lang;

namespace GARLAVIO
{
	public class MyDownloadListener :Java.Lang.Object, IDownloadListener
	{

		public MyDownloadListener ()
		{
		}
		#region IDownloadListener implementation

		public void OnDownloadStart (string url, string userAgent, string contentDisposition, string mimetype, long contentLength)
		{
			Intent i = new Intent (Intent.ActionView);
			i.SetData (Uri.Parse ("url"));		
		}

		#endregion
	}
}
