using System.Windows.Forms;
using Prilelix.EasyControl.GuiControl;

namespace Prilelix.EasyControl.ClassControl
{
    /// <summary>
    /// Hosts the extended web browser on the web camera panel: it opens the camera's page and
    /// tells the panel the browser's status text, progress and encryption level as they change.
    /// </summary>
    public class WebBrowserContainer : UserControl
    {
        private readonly UCWebCamera _parent;
        private readonly Prilelix.WebBrowserEx.Windows.WebBrowser.WebBrowser _browser;
        private int _currentProgress;
        private int _maximumProgress;

        public WebBrowserContainer(UCWebCamera parent, string url)
        {
            _parent = parent;
            _browser = new Prilelix.WebBrowserEx.Windows.WebBrowser.WebBrowser();
            _browser.Dock = DockStyle.Fill;
            _browser.ScriptErrorsSuppressed = true;
            _browser.StatusTextChanged += delegate { _parent.SetStatusText(this); };
            _browser.EncryptionLevelChanged += delegate { _parent.SetEncrytion(this); };
            _browser.ProgressChanged += browser_ProgressChanged;
            Controls.Add(_browser);
            _browser.Navigate(url);
        }

        public WebBrowserEncryptionLevel WebBrowserEncryptionLevel
        {
            get { return _browser.EncryptionLevel; }
        }

        /// <summary>
        /// The browser raises no privacy report here, so the page never counts as impacted.
        /// </summary>
        public bool WebBrowserPrivacyImpacted
        {
            get { return false; }
        }

        public int WebBrowserCurrentProgress
        {
            get { return _currentProgress; }
        }

        public int WebBrowserMaximumProgress
        {
            get { return _maximumProgress; }
        }

        public string WebBrowserStatusText
        {
            get { return _browser.StatusText; }
        }

        private void browser_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            _currentProgress = (int)e.CurrentProgress;
            _maximumProgress = (int)e.MaximumProgress;
            _parent.SetProgress(this);
        }
    }
}
