/*
 * Event data for NavigateError that carries a cancel flag and, from the full constructor, the
 * browser, target URL, frame name and status code. These values are read-only after construction.
 */
using System;
using System.ComponentModel;

namespace Prilelix.WebBrowserEx.Windows.WebBrowser
{
    /// <summary>
    /// 提供用于 NavigateError 事件的数据。
    /// </summary>
    public class WebBrowserNavigateErrorEventArgs : CancelEventArgs
    {
        public WebBrowserNavigateErrorEventArgs(WebBrowser webBrowser, System.Uri url, string targetFrame, WebBrowserNavigateErrorStatus statusCode, bool cancel) :
			base(cancel)
        {
            this.WebBrowser = webBrowser ;
            this.Url = url ;
            this.TargetFrameName = targetFrame ;
            this.StatusCode = statusCode ;
        }

        /// <summary>
        /// Sets only Cancel, so WebBrowser, Url and TargetFrameName stay null and StatusCode keeps
        /// its enum default.
        /// </summary>
        public WebBrowserNavigateErrorEventArgs(bool cancel) :
			base(cancel)
		{
        }

		/// <summary>
		/// Leaves every property at its default and Cancel false.
		/// </summary>
		private WebBrowserNavigateErrorEventArgs() :
			base(false)
		{
        }

		public WebBrowser WebBrowser { get; private set; }

		public System.Uri Url { get; private set; }

		public string TargetFrameName { get; private set; }

		public WebBrowserNavigateErrorStatus StatusCode { get; private set; }

    }
}
