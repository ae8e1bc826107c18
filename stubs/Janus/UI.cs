// Stands in for the style enums of Janus WinForms (Janus.Windows.UI, not served by any registry):
// the values the program sets are accepted; nothing is drawn from them.
namespace Janus.Windows.UI
{
    public enum VisualStyle { Standard, Office2007, Office2010 }

    public enum Office2007ColorScheme { Default, Blue, Custom }

    public enum BorderStyle { Default, None }

    public enum Appearance { Normal, Flat }
}

namespace Janus.Windows.UI.Dock
{
    public enum PanelVisualStyle { Standard, Office2007, Office2010 }
}
