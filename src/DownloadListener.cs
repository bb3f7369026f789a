/*
 * Implements the WebView download callback with empty members: construction, disposal and a
 * download start do nothing, and Handle is only settable from inside the class.
 */
using System;
using Android.Runtime;
using Android.Webkit;

namespace GARLAVIO
{
	public class DownloadListener : IDownloadListener
	{
		public IntPtr Handle { get; private set; }

		public DownloadListener ()
		{
		}

		public void Dispose ()
		{
		}

		#region IDownloadListener implementation

		public void OnDownloadStart (string url, string userAgent, string contentDisposition, string mimetype, long contentLength)
		{
		}

		#endregion

	}
}
