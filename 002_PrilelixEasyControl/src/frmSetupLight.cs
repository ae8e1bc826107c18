/*
 * Lets the user rename and recolor the button records of the current product in a grid-and-editor
 * dialog. Loading fills the grid through GridBiding. Double-clicking a row copies its key, name
 * and color into the editors and keeps the key in primary. Saving reloads the record by that key,
 * writes the edited values back and rebinds the grid. Closing calls the optional passData
 * callback.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Prilelix.EasyControl.ClassControl;
using Prilelix.DAL.DataAccess;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.Domain;
using Prilelix.DAL.Domain.Prilelix;
namespace Prilelix.EasyControl
{
    public partial class frmSetupLight : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Key of the row last double-clicked; it stays 0 until a row is picked, and btnSave_Click
        /// loads the record by it.
        /// </summary>
        long primary;
        ProviderConstants PC = ProviderConstants.Default;
        public delegate void PassData();
        /// <summary>
        /// Called from frmSetupLight_FormClosing, and only if it has been assigned.
        /// </summary>
        public PassData passData;
        public frmSetupLight()
        {
            InitializeComponent();

            Prilelix.EasyControl.ClassControl.ControlUI.FormatTextBox(txtDescription);           
            Prilelix.EasyControl.ClassControl.ControlUI.FormatDataGrid(dtgrid, false, false, false, false);
        }

        private void frmSetupLight_Load(object sender, EventArgs e)
        {
            GridBiding();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only exactly empty text is rejected; whitespace-only text passes this check and is
            // then trimmed to empty before saving.
            if (txtDescription.Text == string.Empty)
            {
                MessageBox.Show("Mô tả không thể trống!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtDescription.Focus();
                return;
            }
            ButtonProduct button = ButtonProduct.GetByPrimaryKey(primary);
            button.Name = ControlUI.ProperCase(txtDescription.Text.Trim());            
            // The color is stored as the signed ARGB integer in decimal text; opaque red becomes
            // "-65536". A color whose Name is "0" is stored as an empty string, the same value the
            // double-click handler turns back into FromArgb(0).
            button.Color = cboColor.SelectedColor.Name != "0" ? cboColor.SelectedColor.ToArgb().ToString() : string.Empty;           
            button.Save();
            MessageBox.Show("Thông tin đã được lưu trữ. !!!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            GridBiding();
        }

        /// <summary>
        /// dtgrid_RowDoubleClick reads these columns by index 0 to 2, so their order must not
        /// change.
        /// </summary>
        private DataTable GetDataTable(ArrayList list)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("PrimaryKey", typeof(System.Int64));
            dt.Columns.Add("Description", typeof(System.String));
            dt.Columns.Add("Color", typeof(System.String));
            dt.Columns.Add("GroupMCE", typeof(System.String));
            if (list.Count > 0)
            {                
                ButtonProduct.ButtonInitAll(list);
                foreach (ButtonProduct button in list)
                {
                    DataRow dr = dt.NewRow();
                    dr[0] = button.PrimaryKey; //0
                    dr[1] = button.Name;//1                  
                    dr[2] = button.Color; //2
                    // Shows the linked button's code and GroupMCEId joined by a dash, or an empty
                    // string when Button is null.
                    dr[3] = button.Button == null ? string.Empty : button.Button.Code + "-" + button.GroupMCEId; //3                    
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }

        private void GridBiding()
        {
            FilterCollection r = new FilterCollection();
            // Keeps rows of the current product whose GroupId is not 1; non-owners are further
            // limited to rooms linked to their user id through a subquery built as SQL text.
            r.Filters.Add(new FilterColumn(PC.ButtonProduct.ProductId, FilterOperator.Equal, FormBase.ProductKey));
            r.Operators.Add(FilterCollectionOperator.And);
            r.Filters.Add(new FilterColumn(PC.ButtonProduct.GroupId, FilterOperator.NotEqual, 1));
            if (!FormBase.IsOwner)
            {
                r.Operators.Add(FilterCollectionOperator.And);
                r.Filters.Add(new FilterColumn(PC.ButtonRoom.RoomId, FilterOperator.Inside, " (Select " + PC.UserRoom.RoomId.QualifiedName
                                       + " From " + PC.UserRoom.TableName + " Where " + PC.UserRoom.UserId + " = " + FormBase.UserId + ")"));
            }
            ArrayList sortList = new ArrayList();
            sortList.Add(new SortColumn(PC.ButtonProduct.ProductId, Prilelix.DAL.DataAccess.Common.SortOrder.Ascending));
            sortList.Add(new SortColumn(PC.ButtonProduct.Name, Prilelix.DAL.DataAccess.Common.SortOrder.Ascending));
            ArrayList list = ButtonProduct.GetListBy(r, sortList);
            dtgrid.DataSource = GetDataTable(list);
        }

        private void dtgrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // Returns early when the double-click has no value in the key column.
            if (dtgrid.GetValue(0) == null)
            {
                return;
            }
            primary = long.Parse(dtgrid.GetValue(0).ToString());
            txtDescription.Text = dtgrid.GetValue(1).ToString();
            // An empty color cell becomes 0, so the picker shows FromArgb(0), whose Name is "0".
            cboColor.SelectedColor = Color.FromArgb(int.Parse(dtgrid.GetValue(2).ToString() == "" ? "0" : dtgrid.GetValue(2).ToString()));
         }

        private void frmSetupLight_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (passData != null)
            {
                passData();
            }
        }
    }
}
