// Stands in for Janus.Windows.EditControls (Janus WinForms, not served by any registry): buttons,
// check boxes, group boxes, combo boxes of text/value items and a colour button, built on their
// System.Windows.Forms counterparts. Style properties are accepted and not drawn.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.EditControls
{
    public enum TextAlignment { Near, Center }

    public enum ComboStyle { Combo, DropDownList }

    public enum ImageHorizontalAlignment { Near, Center }

    public enum ImageVerticalAlignment { Center }

    public enum ButtonStyle { Button, Image }

    public class FormatStyle
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    public class StateStyles
    {
        public FormatStyle FormatStyle { get; } = new FormatStyle();
        public FormatStyle SelectedFormatStyle { get; } = new FormatStyle();
        public FormatStyle PressedFormatStyle { get; } = new FormatStyle();
        public FormatStyle DisabledFormatStyle { get; } = new FormatStyle();
    }

    public class UIButton : Button
    {
        Icon icon;
        string toolTipText;
        ToolTip toolTip;

        // Shown as the button's tooltip.
        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
                if (toolTip == null)
                    toolTip = new ToolTip();
                toolTip.SetToolTip(this, value);
            }
        }

        public TextAlignment TextVerticalAlignment { get; set; }

        public Icon Icon
        {
            get { return icon; }
            set
            {
                icon = value;
                Image = value == null ? null : value.ToBitmap();
            }
        }

        /// <summary>
        /// ImageSize is only stored here, and the icon's bitmap keeps its own size, unlike Janus,
        /// which draws the button's icon at this size.
        /// </summary>
        public Size ImageSize { get; set; }
        public ImageHorizontalAlignment ImageHorizontalAlignment { get; set; }
        public ImageVerticalAlignment ImageVerticalAlignment { get; set; }
        public StateStyles StateStyles { get; } = new StateStyles();
        public bool UseThemes { get; set; }
        public bool ShowFocusRectangle { get; set; }
        public bool HighlightActiveButton { get; set; }
        public Color Office2007CustomColor { get; set; }
        public ButtonStyle ButtonStyle { get; set; }
        public UI.Appearance Appearance { get; set; }
        public UI.VisualStyle VisualStyle { get; set; }
        public UI.Office2007ColorScheme Office2007ColorScheme { get; set; }
    }

    public class UICheckBox : CheckBox
    {
        public UI.VisualStyle VisualStyle { get; set; }
        public UI.Office2007ColorScheme Office2007ColorScheme { get; set; }
    }

    public class UIGroupBox : GroupBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public FormatStyle FormatStyle { get; } = new FormatStyle();
        public TextAlignment TextAlignment { get; set; }
        public UI.Dock.PanelVisualStyle VisualStyle { get; set; }
        public UI.Office2007ColorScheme Office2007ColorScheme { get; set; }
    }

    public class UIComboBoxItem
    {
        public UIComboBoxItem(string text, object value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; }
        public object Value { get; }

        public override string ToString()
        {
            return Text;
        }
    }

    public class UIComboBox : ComboBox
    {
        public UIComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        // The value of the selected item (an item that is no UIComboBoxItem is its own value);
        // setting it selects the item with that value, or with that value's text, as a value read
        // back from text is given.
        public new object SelectedValue
        {
            get { return ValueOf(SelectedItem); }
            set
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    object item = ValueOf(Items[i]);
                    if (Equals(item, value) || Equals(Convert.ToString(item), Convert.ToString(value)))
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
                SelectedIndex = -1;
            }
        }

        private static object ValueOf(object item)
        {
            return item is UIComboBoxItem comboItem ? comboItem.Value : item;
        }

        public ComboStyle ComboStyle
        {
            get { return DropDownStyle == ComboBoxStyle.DropDownList ? ComboStyle.DropDownList : ComboStyle.Combo; }
            set { DropDownStyle = value == ComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public FormatStyle ItemsFormatStyle { get; } = new FormatStyle();
        public TextAlignment TextAlignment { get; set; }
        public UI.VisualStyle VisualStyle { get; set; }
        public UI.Office2007ColorScheme Office2007ColorScheme { get; set; }
    }

    public class ColorPicker
    {
        public UI.BorderStyle BorderStyle { get; set; }
        public UI.Office2007ColorScheme Office2007ColorScheme { get; set; }
        public UI.VisualStyle VisualStyle { get; set; }
        public Point Location { get; set; }
        public string Name { get; set; }
        public Size Size { get; set; }
        public int TabIndex { get; set; }
    }

    // A button that shows its colour and lets the user pick another one.
    public class UIColorButton : Button
    {
        Color selectedColor = Color.Empty;

        public Color SelectedColor
        {
            get { return selectedColor; }
            set
            {
                selectedColor = value;
                BackColor = value.IsEmpty ? SystemColors.Control : value;
            }
        }

        public ColorPicker ColorPicker { get; } = new ColorPicker();
        public TextAlignment TextHorizontalAlignment { get; set; }
        public UI.VisualStyle VisualStyle { get; set; }
        public UI.Office2007ColorScheme Office2007ColorScheme { get; set; }

        /// <summary>
        /// In this stub a click opens the standard ColorDialog, and ColorPicker's settings go
        /// unused. Janus instead drops down its own colour picker under the button.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = SelectedColor;
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    SelectedColor = dialog.Color;
            }
        }
    }
}
