namespace Prilelix.WebBrowserEx.Windows.WebBrowser
{
    /// <summary>
    /// The extended web browser control that the event arguments of this namespace carry.
    /// </summary>
    public class WebBrowser : System.Windows.Forms.WebBrowser
    {
    }
}
