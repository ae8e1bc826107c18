/*
 * Event data for ShowHelp that records the window, help file, help type, data word, mouse point
 * and hit object at construction. Handled is the only property with a public setter, so it is the
 * only value a handler can change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Prilelix.WebBrowserEx.Windows.WebBrowser
{
    /// <summary>
    /// 提供用于 ShowHelp 事件的数据。
    /// </summary>
    public class WebBrowserShowHelpEventArgs : EventArgs
    {
        /// <summary>
        /// Internal, so only code in this assembly can build these arguments.
        /// </summary>
        internal WebBrowserShowHelpEventArgs(NativeWindow window, string helpFile, WebBrowserHelpTypes helpType, uint data, Point mousePosition, object objectHit)
        {
            this.Window = window;
            this.HelpFile = helpFile;
            this.HelpType = helpType;
            this.Data = data;
            this.MousePosition = mousePosition;
            this.ObjectHit = objectHit;
            // Starts false, so Handled stays false unless a handler sets it.
            this.Handled = false;
        }

        /// <summary>
        /// Leaves the reference properties null and Handled false.
        /// </summary>
        private WebBrowserShowHelpEventArgs()
        {
        }

		public bool Handled { get; set; }

		public NativeWindow Window { get; private set; }

		public string HelpFile { get; private set; }

		public WebBrowserHelpTypes HelpType { get; private set; }

		public uint Data { get; private set; }

		public Point MousePosition { get; private set; }

		public object ObjectHit { get; private set; }

    }
}
