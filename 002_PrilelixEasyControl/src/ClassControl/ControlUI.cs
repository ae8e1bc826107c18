using System.Drawing;
using System.Globalization;
using System.Text;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace Prilelix.EasyControl.ClassControl
{
    /// <summary>
    /// The look and the editing rules shared by the program's grids, lists and text boxes, and
    /// the text helpers of its labels.
    /// </summary>
    public static class ControlUI
    {
        private static readonly Color RequiredColor = Color.FromArgb(255, 255, 192);

        public static void FormatDataGrid(GridEX grid, bool allowAddNew, bool allowEdit, bool allowDelete, bool allowColumnMove)
        {
            grid.AllowUserToAddRows = allowAddNew;
            grid.ReadOnly = !allowEdit;
            grid.AllowUserToDeleteRows = allowDelete;
            grid.AllowUserToOrderColumns = allowColumnMove;
        }

        public static void FormatDropDonwList(MultiColumnCombo combo)
        {
            combo.ComboStyle = ComboStyle.DropDownList;
        }

        /// <summary>
        /// A list that must be filled in: shown in the colour of required fields.
        /// </summary>
        public static void FormatRequireDropDonwList(MultiColumnCombo combo)
        {
            FormatDropDonwList(combo);
            combo.BackColor = RequiredColor;
        }

        public static void FormatTextBox(EditBox textBox)
        {
            textBox.BackColor = RequiredColor;
        }

        /// <summary>
        /// Capitalises the first letter of each word and lowers the others.
        /// </summary>
        public static string ProperCase(string text)
        {
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower(CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Wraps the text into lines of at most length characters, breaking between words; a word
        /// longer than a line is cut.
        /// </summary>
        public static string SplitString(string text, int length)
        {
            StringBuilder result = new StringBuilder();
            StringBuilder line = new StringBuilder();
            foreach (string word in text.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                string rest = word;
                while (rest.Length > 0)
                {
                    if (line.Length > 0 && line.Length + 1 + rest.Length > length)
                    {
                        result.Append(line).Append('\n');
                        line.Length = 0;
                    }
                    int take = System.Math.Min(rest.Length, length - (line.Length > 0 ? line.Length + 1 : 0));
                    if (line.Length > 0)
                        line.Append(' ');
                    line.Append(rest, 0, take);
                    rest = rest.Substring(take);
                }
            }
            return result.Append(line).ToString();
        }
    }
}
