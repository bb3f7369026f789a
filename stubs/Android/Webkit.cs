// Stand-in of Xamarin's Android.Webkit (shared/android-standin.md): the WebView keeps the URL it loads and fetches nothing.
using System;
using System.Collections.Generic;
using Android.Views;

namespace Android.Webkit
{
	public interface IDownloadListener : Android.Runtime.IJavaObject, IDisposable
	{
		void OnDownloadStart (string url, string userAgent, string contentDisposition, string mimetype, long contentLength);
	}

	public class DownloadEventArgs : EventArgs
	{
		public string Url { get; internal set; }
		public string UserAgent { get; internal set; }
		public string ContentDisposition { get; internal set; }
		public string Mimetype { get; internal set; }
		public long ContentLength { get; internal set; }
	}

	public class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
		public bool AllowFileAccess { get; set; }
		public bool BuiltInZoomControls { get; set; }
	}

	public class WebViewClient : Java.Lang.Object
	{
		public virtual bool ShouldOverrideUrlLoading (WebView view, string url)
		{
			return false;
		}
	}

	public class WebView : ViewGroup
	{
		internal WebViewClient Client;
		internal IDownloadListener Ascoltatore;
		private EventHandler<DownloadEventArgs> download;

		public WebSettings Settings { get; } = new WebSettings ();
		internal string Url;

		public void SetWebViewClient (WebViewClient client) { Client = client; }
		public void SetDownloadListener (IDownloadListener listener) { Ascoltatore = listener; }
		public void LoadUrl (string url) { Url = url; }

		// As in Xamarin, the event takes the listener's place.
		public event EventHandler<DownloadEventArgs> Download {
			add { download += value; Ascoltatore = null; }
			remove { download -= value; }
		}

		internal void Scarica (DownloadEventArgs e)
		{
			if (download != null)
				download (this, e);
			else if (Ascoltatore != null)
				Ascoltatore.OnDownloadStart (e.Url, e.UserAgent, e.ContentDisposition, e.Mimetype, e.ContentLength);
		}
	}

	public class MimeTypeMap : Java.Lang.Object
	{
		/// <summary>
		/// Only these two MIME types are known, while Android's map covers many more, so any other
		/// type gives null here.
		/// </summary>
		private static readonly Dictionary<string, string> estensioni = new Dictionary<string, string> {
			{ "application/pdf", "pdf" },
			{ "text/html", "html" }
		};

		public static MimeTypeMap Singleton { get; } = new MimeTypeMap ();

		public string GetExtensionFromMimeType (string mimeType)
		{
			string estensione;
			return estensioni.TryGetValue (mimeType, out estensione) ? estensione : null;
		}
	}
}
