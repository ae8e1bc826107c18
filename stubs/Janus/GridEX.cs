// Stands in for Janus.Windows.GridEX (Janus WinForms, not served by any registry): a grid bound to
// a DataTable on a DataGridView, read through GetValue and SelectedItems; the designer layout is
// accepted and the bound table's columns are shown.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.Common.Layouts;

namespace Janus.Windows.GridEX
{
    public enum VisualStyle { Standard, Office2007, Office2010 }

    public enum Office2007ColorScheme { Default, Custom }

    public enum SelectionMode { SingleSelection, MultipleSelection }

    public enum ComboStyle { Combo, DropDownList }

    public class GridEXLayout
    {
        public string LayoutString { get; set; }
        public List<JanusLayoutReference> LayoutReferences { get; } = new List<JanusLayoutReference>();
    }

    public class GridEXCell
    {
        internal GridEXCell(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }

    public class GridEXRow
    {
        internal GridEXRow(DataGridViewRow row)
        {
            Cells = row.Cells.Cast<DataGridViewCell>().Select(c => new GridEXCell(c.Value)).ToArray();
        }

        public GridEXCell[] Cells { get; }
    }

    public class GridEXSelectedItem
    {
        readonly DataGridViewRow row;

        internal GridEXSelectedItem(DataGridViewRow row)
        {
            this.row = row;
        }

        public GridEXRow GetRow()
        {
            return new GridEXRow(row);
        }
    }

    public class RowActionEventArgs : EventArgs
    {
    }

    public class RowActionCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
    }

    public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);

    public delegate void RowActionCancelEventHandler(object sender, RowActionCancelEventArgs e);

    public class GridEX : DataGridView
    {
        public GridEX()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            MultiSelect = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            base.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public GridEXLayout DesignTimeLayout { get; set; }

        public new SelectionMode SelectionMode
        {
            get { return MultiSelect ? SelectionMode.MultipleSelection : SelectionMode.SingleSelection; }
            set { MultiSelect = value == SelectionMode.MultipleSelection; }
        }

        // Column i of the current row, null when there is no current row.
        public object GetValue(int column)
        {
            return CurrentRow == null ? null : CurrentRow.Cells[column].Value;
        }

        // The selected rows in the order they are shown.
        public List<GridEXSelectedItem> SelectedItems
        {
            get
            {
                return SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => new GridEXSelectedItem(r)).ToList();
            }
        }

        public event RowActionEventHandler RowDoubleClick;

        public event RowActionCancelEventHandler DeletingRecord;

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (e.RowIndex >= 0)
                RowDoubleClick?.Invoke(this, new RowActionEventArgs());
        }

        // A row the user deletes (when deleting is allowed) asks DeletingRecord first, which may cancel.
        protected override void OnUserDeletingRow(DataGridViewRowCancelEventArgs e)
        {
            RowActionCancelEventArgs args = new RowActionCancelEventArgs();
            DeletingRecord?.Invoke(this, args);
            e.Cancel = args.Cancel;
            base.OnUserDeletingRow(e);
        }
    }
}

namespace Janus.Windows.GridEX.EditControls
{
    public enum EditButtonStyle { NoButton, TextButton }

    // A text box; with EditButtonStyle.TextButton it carries a button that raises ButtonClick.
    public class EditBox : TextBox
    {
        readonly Button button = new Button { Dock = DockStyle.Right, Width = 24, Visible = false, Cursor = Cursors.Default };

        public EditBox()
        {
            Controls.Add(button);
            button.Click += (s, e) => ButtonClick?.Invoke(this, EventArgs.Empty);
        }

        public EditButtonStyle ButtonStyle
        {
            get { return button.Visible ? EditButtonStyle.TextButton : EditButtonStyle.NoButton; }
            set { button.Visible = value == EditButtonStyle.TextButton; }
        }

        public string ButtonText
        {
            get { return button.Text; }
            set { button.Text = value; }
        }

        public event EventHandler ButtonClick;

        public VisualStyle VisualStyle { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }
    }

    // The row list that a MultiColumnCombo drops down.
    public class DropDownList
    {
        readonly MultiColumnCombo combo;

        internal DropDownList(MultiColumnCombo combo)
        {
            this.combo = combo;
        }

        // Column i of the selected row, null when no row is selected.
        public object GetValue(int column)
        {
            return combo.SelectedItem is System.Data.DataRowView row ? row[column] : null;
        }
    }

    // A drop-down list bound to a DataTable: DisplayMember is shown, ValueMember is the Value.
    public class MultiColumnCombo : ComboBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// In this stub the list shows only each row's DisplayMember text, unlike Janus, which
        /// drops down a grid of several columns. DropDownList only reads values from the selected
        /// row.
        /// </summary>
        public MultiColumnCombo()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DropDownList = new DropDownList(this);
        }

        public DropDownList DropDownList { get; }
        public GridEXLayout DesignTimeLayout { get; set; }

        public ComboStyle ComboStyle
        {
            get { return DropDownStyle == ComboBoxStyle.DropDownList ? ComboStyle.DropDownList : ComboStyle.Combo; }
            set { DropDownStyle = value == ComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        // Setting it selects the row whose ValueMember column has that value or that value's text.
        public object Value
        {
            get { return SelectedValue; }
            set
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i] is System.Data.DataRowView row && Convert.ToString(row[ValueMember]) == Convert.ToString(value))
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
                SelectedIndex = -1;
            }
        }

        public event EventHandler ValueChanged;

        protected override void OnSelectedValueChanged(EventArgs e)
        {
            base.OnSelectedValueChanged(e);
            ValueChanged?.Invoke(this, e);
        }
    }

    // A number box of whole numbers.
    public class IntegerUpDown : NumericUpDown
    {
        public int MaxLength { get; set; }

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = value; }
        }

        public new int Maximum
        {
            get { return (int)base.Maximum; }
            set { base.Maximum = value; }
        }

        public new int Minimum
        {
            get { return (int)base.Minimum; }
            set { base.Minimum = value; }
        }

        public VisualStyle VisualStyle { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }
    }
}
