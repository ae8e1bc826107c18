// Stands in for DevExpress XtraEditors.XtraForm (not served by any registry): a Form whose
// Appearance colours are applied when it loads; the skin name is accepted.
using System;
using System.Drawing;

namespace DevExpress.XtraEditors
{
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class LookAndFeel
    {
        public string SkinName { get; set; }
    }

    public class XtraForm : System.Windows.Forms.Form
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel LookAndFeel { get; } = new LookAndFeel();

        protected override void OnLoad(EventArgs e)
        {
            if (Appearance.Options.UseBackColor)
                BackColor = Appearance.BackColor;
            if (Appearance.Options.UseForeColor)
                ForeColor = Appearance.ForeColor;
            base.OnLoad(e);
        }
    }
}
