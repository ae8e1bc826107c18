/*
 * Edits a script group, which is a named set of device actions with an active flag, in a
 * three-grid dialog: the centre grid lists available devices, the left grid holds "on" Script rows
 * and the right grid holds "off" Script rows. The move buttons create Script rows under
 * scriptGroupId, and the back buttons delete them. After each move, both grids are rebuilt from
 * the database, so a device sits in exactly one place. scriptGroupId is the shared state: while it
 * is zero the group is unsaved and the move buttons stay disabled, and Save fills it in. Cancel
 * calls the passData callback before closing.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Prilelix.DAL.DataAccess.Common;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Prilelix.EasyControl.ClassControl;
namespace Prilelix.EasyControl
{
    public partial class frmScript : XtraForm
    {
        /// <summary>
        /// Formats the three grids, then fills them from the database. With a non-zero parentId,
        /// the group's name, its active flag and both status grids are loaded. With zero, only the
        /// device grid is filled, and the move buttons are disabled because new Script rows would
        /// have no group key.
        /// </summary>
        public frmScript(long parentId = 0)
        {
            InitializeComponent();
            ControlUI.FormatDataGrid(dtgridDevice, false, false, true, false);
            ControlUI.FormatDataGrid(dtgridOff, false, false, true, false);
            ControlUI.FormatDataGrid(dtgridOn, false, false, true, false);
            scriptGroupId = parentId;
            if (scriptGroupId != 0)
            {
                LoadScript();
            }
            else
            {
                GridDeviceBiding();
            }
            btnBackOff.Enabled = btnBackOn.Enabled = btnNextOff.Enabled = btnNextOn.Enabled = (scriptGroupId != 0);
        }
        /// <summary>
        /// Supplies the column and table names used in the filters and in the SQL subqueries built
        /// below.
        /// </summary>
        ProviderConstants PC = ProviderConstants.Default;
        /// <summary>
        /// Called by btnCancel_Click, if a handler is attached, just before the form closes.
        /// </summary>
        public PassData passData;
        public delegate void PassData();
        long scriptGroupId = 0;
        /// <summary>
        /// Holds the ButtonProduct objects whose Point the move buttons changed. The list lives as
        /// long as the form, so each ButtonProduct.Save call passes every object added so far.
        /// </summary>
        ArrayList listbuttonProduct = new ArrayList();
        /// <summary>
        /// Written by UpdateIRValue from the IR dialog and read as DLevel for non-DC devices in
        /// btnNextOn_Click.
        /// </summary>
        int irValue = 0;
        private void frmScript_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Builds the rows for the on and off grids. Column 0 holds the Script key, not the device
        /// key, and the back buttons pass that key to Script.Delete. Scripts with no ButtonProduct
        /// are dropped. GroupMCE is Button.Code joined to GroupMCEId by a dash, so code "A" with id
        /// 3 gives "A-3".
        /// </summary>
        private DataTable GetStatusDeviceDataTable(ArrayList list)
        {
            DataTable tbl = new DataTable("Device");
            tbl.Columns.Add("PrimaryKey", typeof(string));
            tbl.Columns.Add("Device", typeof(string));
            tbl.Columns.Add("GroupMCE", typeof(string));
            if (list.Count > 0)
            {
                // Loads the ButtonProduct of every script in one call before the loop reads
                // item.ButtonProduct.
                DAL.Domain.Prilelix.Script.ButtonProductInitAll(list);
                foreach (DAL.Domain.Prilelix.Script item in list)
                {
                    if (item.ButtonProduct != null)
                    {
                        DataRow dr = tbl.NewRow();
                        ArrayList al = new ArrayList();
                        al.Add(item.ButtonProduct);
                        // Each product is wrapped in its own list so ButtonInitAll can load its
                        // Button, which is needed for the code in column 2.
                        DAL.Domain.Prilelix.ButtonProduct.ButtonInitAll(al);
                        DAL.Domain.Prilelix.ButtonProduct bp = al.Count > 0 ? al[0] as DAL.Domain.Prilelix.ButtonProduct : null;
                        dr[0] = item.PrimaryKey;
                        dr[1] = bp == null ? string.Empty : bp.Name;
                        dr[2] = bp == null ? string.Empty : bp.Button.Code + "-" + bp.GroupMCEId.ToString();
                        tbl.Rows.Add(dr);
                    }
                }
            }
            return tbl;
        }
        /// <summary>
        /// Loads the scripts whose ParentId equals scriptGroupId and splits them by Status. Only a
        /// true status goes to the on grid, and anything else goes to the off grid.
        /// </summary>
        private void GridStatusDeviceBiding()
        {
            FilterCollection filters = new FilterCollection();
            filters.Filters.Add(new FilterColumn(PC.Script.ParentId, FilterOperator.Equal, scriptGroupId));
            ArrayList list = DAL.Domain.Prilelix.Script.GetList(filters);
            ArrayList lisOn = new ArrayList();
            ArrayList lisOff = new ArrayList();
            foreach (DAL.Domain.Prilelix.Script item in list)
            {
                if (item.Status == true)
                {
                    lisOn.Add(item);
                }
                else lisOff.Add(item);
            }
            dtgridOn.DataSource = GetStatusDeviceDataTable(lisOn);
            dtgridOff.DataSource = GetStatusDeviceDataTable(lisOff);
        }
        /// <summary>
        /// Builds the device grid's rows, with TypeCode in column 3, which btnNextOn_Click reads to
        /// choose the IR dialog. Products with a non-empty Password are skipped.
        /// </summary>
        private DataTable GetDeviceDataTable(ArrayList list)
        {
            DataTable tbl = new DataTable("Device");
            tbl.Columns.Add("PrimaryKey", typeof(string));
            tbl.Columns.Add("Device", typeof(string));
            tbl.Columns.Add("GroupMCE", typeof(string));
            tbl.Columns.Add("TypeCode", typeof(string));
            if (list.Count > 0)
            {
                DAL.Domain.Prilelix.ButtonProduct.ButtonInitAll(list);
                foreach (DAL.Domain.Prilelix.ButtonProduct item in list)
                {
                    if (item.Password != string.Empty) continue;
                    DataRow dr = tbl.NewRow();
                    dr[0] = item.PrimaryKey;
                    dr[1] = item.Name;
                    dr[2] = item.Button.Code + "-" + item.GroupMCEId.ToString();
                    dr[3] = item.TypeCode;
                    tbl.Rows.Add(dr);
                }
            }
            return tbl;
        }
        /// <summary>
        /// Lists devices that can still be added. They must belong to FormBase.ProductKey, have a
        /// GroupId other than 1, not already be in this group's scripts, and appear in ButtonRoom.
        /// For a non-owner, buttons whose room joins to a UserRoom row of the current user are also
        /// left out.
        /// </summary>
        private void GridDeviceBiding()
        {
            FilterCollection filters = new FilterCollection();
            filters.Filters.Add(new FilterColumn(PC.ButtonProduct.ProductId, FilterOperator.Equal, FormBase.ProductKey));
            filters.Operators.Add(FilterCollectionOperator.And);
            filters.Filters.Add(new FilterColumn(PC.ButtonProduct.GroupId, FilterOperator.NotEqual, 1));
            filters.Operators.Add(FilterCollectionOperator.And);
            // Because scriptGroupId is concatenated into this subquery, any device already placed
            // in either status grid of this group is missing from the device list. That is why
            // each move refreshes this grid as well.
            filters.Filters.Add(new FilterColumn(PC.ButtonProduct.Id, FilterOperator.NotIn, " ( Select " + PC.Script.ButtonProductId + " From " + PC.Script.TableName + " Where " + PC.Script.ParentId + "=" + scriptGroupId + ")"));
            filters.Operators.Add(FilterCollectionOperator.And);
            filters.Filters.Add(new FilterColumn(PC.ButtonProduct.Id, FilterOperator.In, " ( Select " + PC.ButtonRoom.ButtonId + " From " + PC.ButtonRoom.TableName + " )"));
            if (FormBase.IsOwner == false)
            {
                filters.Operators.Add(FilterCollectionOperator.And);
                filters.Filters.Add(new FilterColumn(PC.ButtonProduct.Id, FilterOperator.NotIn, " ( Select " + PC.ButtonRoom.ButtonId + " From " + PC.ButtonRoom.TableName
                    + " Inner Join " + PC.UserRoom.TableName + " On " + PC.ButtonRoom.RoomId + "=" + PC.UserRoom.Id
                     + " And " + PC.UserRoom.UserId + " = " + FormBase.UserId.ToString() + ")"));
            }
            ArrayList list = DAL.Domain.Prilelix.ButtonProduct.GetList(filters);
            dtgridDevice.DataSource = GetDeviceDataTable(list);
        }
        /// <summary>
        /// Needs a saved group key. It fills the name and the active box first, then both sides of
        /// the grid pair.
        /// </summary>
        private void LoadScript()
        {
            DAL.Domain.Prilelix.ScriptGroup objScript = DAL.Domain.Prilelix.ScriptGroup.GetByPrimaryKey(scriptGroupId);
            txtLabel.Text = objScript.Name;
            chkActive.Checked = objScript.IsActived;
            GridDeviceBiding();
            GridStatusDeviceBiding();
        }
        /// <summary>
        /// Handler attached to frmPutValueIR.passData. The dialog is shown modally, so the value is
        /// stored before the loop in btnNextOn_Click continues.
        /// </summary>
        private void UpdateIRValue(int value)
        {
            irValue = value;
        }
        /// <summary>
        /// The guard checks only the current row. Each selected row with a key becomes a Script
        /// with Status true. TV and AC types first open the IR dialog. For DC devices, Point is set
        /// to 300 and DLevel comes from the first ButtonLibrary entry. Every other device takes
        /// irValue, which stays 0 if no dialog was shown or the dialog did not call back. Scripts
        /// are saved first, then the queued products, and then both grids are rebuilt.
        /// </summary>
        private void btnNextOn_Click(object sender, EventArgs e)
        {
            if (dtgridDevice.GetValue(0) == null)
            {
                MessageBox.Show("Vui lòng chọn thiết bị !!!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ArrayList al = new ArrayList();
            for (int i = 0; i < dtgridDevice.SelectedItems.Count; i++)
            {
                if (dtgridDevice.SelectedItems[i].GetRow().Cells[0].Value == null) continue;
                // Each device starts from no IR value, so none is carried over from the last one.
                irValue = 0;
                if (dtgridDevice.SelectedItems[i].GetRow().Cells[3].Value.ToString() == "TV")
                {
                    MCE.frmPutValueIR frmPutTV = new MCE.frmPutValueIR("TV");
                    frmPutTV.passData += new MCE.frmPutValueIR.PassData(UpdateIRValue);
                    frmPutTV.ShowDialog(this);
                }
                else if (dtgridDevice.SelectedItems[i].GetRow().Cells[3].Value.ToString() == "AC")
                {
                    MCE.frmPutValueIR frmPutAC = new MCE.frmPutValueIR("AC");
                    frmPutAC.passData += new MCE.frmPutValueIR.PassData(UpdateIRValue);
                    frmPutAC.ShowDialog(this);
                }
                DAL.Domain.Prilelix.Script objScript = new DAL.Domain.Prilelix.Script();
                objScript.ButtonProductId = long.Parse(dtgridDevice.SelectedItems[i].GetRow().Cells[0].Value.ToString());
                objScript.ScriptGroupId = scriptGroupId;
                objScript.Status = true;
                // This is a substring test on the "code-GroupMCEId" text, so any button code
                // containing DC takes this branch.
                if (dtgridDevice.SelectedItems[i].GetRow().Cells[2].Value.ToString().IndexOf("DC") >= 0)
                {
                    DAL.Domain.Prilelix.ButtonProduct objButtonProduct = DAL.Domain.Prilelix.ButtonProduct.GetByPrimaryKey(objScript.ButtonProductId);
                    objButtonProduct.Point = 300;
                    listbuttonProduct.Add(objButtonProduct);
                    FilterCollection filters = new FilterCollection();
                    filters.Filters.Add(new FilterColumn(PC.ButtonLibrary.ButtonProductId, FilterOperator.Equal, objScript.ButtonProductId));
                    ArrayList ls = DAL.Domain.Prilelix.ButtonLibrary.GetList(filters);
                    if (ls.Count > 0)
                    {
                        DAL.Domain.Prilelix.ButtonLibrary buttonLib = ls[0] as DAL.Domain.Prilelix.ButtonLibrary;
                        // LibraryId 27 gives DLevel 10 and 28 gives 0. Any other id, or no library
                        // row, leaves DLevel unset here.
                        if (buttonLib.LibraryId == 27)
                        {
                            objScript.DLevel = 10;
                        }
                        else if (buttonLib.LibraryId == 28)
                        {
                            objScript.DLevel = 0;
                        }
                    }
                }
                else
                {
                    objScript.DLevel = irValue;
                }
                al.Add(objScript);
            }
            DAL.Domain.Prilelix.Script.Save(al);
            DAL.Domain.Prilelix.ButtonProduct.Save(listbuttonProduct);
            GridStatusDeviceBiding();
            GridDeviceBiding();
        }

        /// <summary>
        /// Works like btnNextOn_Click, with Status false and no IR dialog. DC devices get Point 10.
        /// The library lookup runs for every device, with the levels swapped: 27 gives 0 and 28
        /// gives 10.
        /// </summary>
        private void btnNextOff_Click(object sender, EventArgs e)
        {
            if (dtgridDevice.GetValue(0) == null)
            {
                MessageBox.Show("Vui lòng chọn thiết bị !!!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ArrayList al = new ArrayList();
            for (int i = 0; i < dtgridDevice.SelectedItems.Count; i++)
            {
                if (dtgridDevice.SelectedItems[i].GetRow().Cells[0].Value == null) continue;
                DAL.Domain.Prilelix.Script objScript = new DAL.Domain.Prilelix.Script();
                objScript.ButtonProductId = long.Parse(dtgridDevice.SelectedItems[i].GetRow().Cells[0].Value.ToString());
                objScript.ScriptGroupId = scriptGroupId;
                objScript.Status = false;
                if (dtgridDevice.SelectedItems[i].GetRow().Cells[2].Value.ToString().IndexOf("DC") >= 0)
                {
                    DAL.Domain.Prilelix.ButtonProduct objButtonProduct = DAL.Domain.Prilelix.ButtonProduct.GetByPrimaryKey(objScript.ButtonProductId);
                    objButtonProduct.Point = 10;
                    listbuttonProduct.Add(objButtonProduct);
                }
                FilterCollection filters = new FilterCollection();
                filters.Filters.Add(new FilterColumn(PC.ButtonLibrary.ButtonProductId, FilterOperator.Equal, objScript.ButtonProductId));
                ArrayList ls = DAL.Domain.Prilelix.ButtonLibrary.GetList(filters);
                if (ls.Count > 0)
                {
                    DAL.Domain.Prilelix.ButtonLibrary buttonLib = ls[0] as DAL.Domain.Prilelix.ButtonLibrary;
                    if (buttonLib.LibraryId == 27)
                    {
                        objScript.DLevel = 0;
                    }
                    else if (buttonLib.LibraryId == 28)
                    {
                        objScript.DLevel = 10;
                    }
                }
                al.Add(objScript);
            }
            DAL.Domain.Prilelix.Script.Save(al);
            DAL.Domain.Prilelix.ButtonProduct.Save(listbuttonProduct);
            GridStatusDeviceBiding();
            GridDeviceBiding();
        }

        /// <summary>
        /// Joins the selected Script keys into a comma list, so keys 5 and 8 become "5,8", and
        /// deletes those scripts. On refresh the devices reappear in the centre grid because the
        /// subquery no longer excludes them.
        /// </summary>
        private void btnBackOn_Click(object sender, EventArgs e)
        {
            if (dtgridOn.GetValue(0) == null)
            {
                MessageBox.Show("Vui lòng chọn thiết bị !!!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            String keyPro = string.Empty;
            for (int i = 0; i < dtgridOn.SelectedItems.Count; i++)
            {
                if (dtgridOn.SelectedItems[i].GetRow().Cells[0].Value == null) continue;
                keyPro = keyPro + dtgridOn.SelectedItems[i].GetRow().Cells[0].Value.ToString() + ",";
            }
            // Strips the comma left after the last key.
            keyPro = keyPro.Substring(0, keyPro.Length - 1);
            DAL.Domain.Prilelix.Script.Delete(keyPro);
            GridStatusDeviceBiding();
            GridDeviceBiding();
        }
        /// <summary>
        /// Does the same as btnBackOn_Click for the off grid.
        /// </summary>
        private void btnBackOff_Click(object sender, EventArgs e)
        {
            if (dtgridOff.GetValue(0) == null)
            {
                MessageBox.Show("Vui lòng chọn thiết bị !!!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            String keyPro = string.Empty;
            for (int i = 0; i < dtgridOff.SelectedItems.Count; i++)
            {
                if (dtgridOff.SelectedItems[i].GetRow().Cells[0].Value == null) continue;
                keyPro = keyPro + dtgridOff.SelectedItems[i].GetRow().Cells[0].Value.ToString() + ",";
            }
            keyPro = keyPro.Substring(0, keyPro.Length - 1);
            DAL.Domain.Prilelix.Script.Delete(keyPro);
            GridStatusDeviceBiding();
            GridDeviceBiding();
        }

        /// <summary>
        /// A name is required. If the active box is unchecked, the user is asked whether to
        /// activate the group, and Yes checks the box. A zero key creates a new group, and
        /// otherwise the stored group is loaded and overwritten. The name is stored after
        /// ControlUI.ProperCase.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtLabel.Text == string.Empty)
            {
                MessageBox.Show("Vui lòng đặt tên kịch bản", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtLabel.Focus();
                return;
            }

            if (chkActive.Checked == false)
            {
                if (MessageBox.Show("Bạn có muốn kích hoạt kịch bản này không ?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    chkActive.Checked = true;
                }
                else chkActive.Checked = false;
            }
            DAL.Domain.Prilelix.ScriptGroup objScript = null;
            if (scriptGroupId == 0)
            {
                objScript = new DAL.Domain.Prilelix.ScriptGroup();
            }
            else
            {
                objScript = DAL.Domain.Prilelix.ScriptGroup.GetByPrimaryKey(scriptGroupId);
            }
            objScript.ProductId = FormBase.ProductId;
            objScript.Name = ControlUI.ProperCase(txtLabel.Text);
            objScript.IsActived = chkActive.Checked;
            objScript.UserId = FormBase.UserId;
            objScript.Save();

            // Reading the key back lets later moves attach Script rows to this group and lets a
            // second Save update the same group instead of adding another.
            scriptGroupId = objScript.PrimaryKey;
            btnBackOff.Enabled = btnBackOn.Enabled = btnNextOff.Enabled = btnNextOn.Enabled = true;
            MessageBox.Show("Thông tin đã được lưu trữ !!!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Save does not call passData. Only this button calls it, so the opener is told only when
        /// the dialog closes.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (passData != null)
            {
                passData();
            }
            this.Close();
        }

    }
}
