/*
 * Event data for DownloadingFile that combines a cancel flag with a loading indicator, both fixed
 * at construction.
 */
using System.ComponentModel;

namespace Prilelix.WebBrowserEx.Windows.WebBrowser
{
    /// <summary>
    /// 提供用于 DownloadingFile 事件的数据。
    /// </summary>
    public class WebBrowserDownloadingFileEventArgs : CancelEventArgs
    {
        public WebBrowserDownloadingFileEventArgs(bool activeDocumentServerLoading, bool cancel) :
			base(cancel)
        {
            this.ActiveDocumentServerLoading = activeDocumentServerLoading;
        }

        /// <summary>
        /// Leaves ActiveDocumentServerLoading null and Cancel false.
        /// </summary>
        private WebBrowserDownloadingFileEventArgs() :
			base(false)
        {
        }


		/// <summary>
		/// Typed as object, so the public constructor stores the bool boxed and readers must cast
		/// it back.
		/// </summary>
		public object ActiveDocumentServerLoading { get; private set ; }

    }
}
