namespace Prilelix.WebBrowserEx.Windows.WebBrowser
{
    /// <summary>
    /// The status code of a failed navigation, carried by the NavigateError event.
    /// </summary>
    public enum WebBrowserNavigateErrorStatus
    {
    }
}
