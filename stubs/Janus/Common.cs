// Stands in for Janus.Windows.Common (Janus WinForms, not served by any registry): SuperTipSettings
// and JanusSuperTip, which shows the settings' text as the control's tooltip, and the layout
// reference that designer layouts carry.
using System.ComponentModel;
using System.Windows.Forms;

namespace Janus.Windows.Common
{
    public enum Office2007ColorScheme { Default, Blue }

    public class SuperTipSettings
    {
        public string HeaderText { get; set; }
        public string Text { get; set; }
        public string FooterText { get; set; }
        public object ImageListProvider { get; set; }
    }

    public class JanusSuperTip : Component
    {
        readonly ToolTip toolTip = new ToolTip();

        public JanusSuperTip(IContainer container)
        {
            container.Add(this);
        }

        public int AutoPopDelay { get => toolTip.AutoPopDelay; set => toolTip.AutoPopDelay = value; }
        public int InitialDelay { get => toolTip.InitialDelay; set => toolTip.InitialDelay = value; }
        public int BodyWidth { get; set; }
        public ImageList ImageList { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }

        /// <summary>
        /// Only Text reaches the tooltip in this stub. HeaderText, FooterText, images and BodyWidth
        /// are dropped, unlike Janus, which draws them in its own styled tip.
        /// </summary>
        public void SetSuperTip(Control control, SuperTipSettings settings)
        {
            toolTip.SetToolTip(control, settings == null ? null : settings.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace Janus.Windows.Common.Layouts
{
    public class JanusLayoutReference
    {
        public JanusLayoutReference(string path)
        {
            Path = path;
        }

        public string Path { get; }
        public object Instance { get; set; }
    }
}
