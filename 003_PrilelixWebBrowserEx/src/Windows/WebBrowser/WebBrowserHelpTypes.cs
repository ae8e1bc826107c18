namespace Prilelix.WebBrowserEx.Windows.WebBrowser
{
    /// <summary>
    /// The kind of help asked for, carried by the ShowHelp event.
    /// </summary>
    public enum WebBrowserHelpTypes
    {
    }
}
