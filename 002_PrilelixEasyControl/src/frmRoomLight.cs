/*
 * Assigns a room to ButtonRoom records. The grid lists the records the current user may see, a
 * double-click loads one into the floor and room pickers, and Save writes the chosen room back.
 * Choosing a floor rebinds the room list through cboFloor_ValueChanged and RoomBinding, and both
 * lists begin with a blank row whose key is 0, which the save checks reject. The fields primary
 * and floorId carry the selection between these handlers. Closing the form by any path calls the
 * passData callback.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.EasyControl.ClassControl;

namespace Prilelix.EasyControl
{
    public class frmRoomLight : XtraForm
    {
        /// <summary>
        /// Callback type with no arguments; passData is invoked from FormClosing whenever it is
        /// set.
        /// </summary>
        public delegate void PassData();
        public PassData passData;
        #region Define Class
        ProviderConstants PC = ProviderConstants.Default;
        #endregion
        #region Function
        public frmRoomLight()
        {
            InitializeComponent();
            ClassControl.ControlUI.FormatDataGrid(dtgrid, false, false, false, false);
            ClassControl.ControlUI.FormatDropDonwList(cboRoom);
            ClassControl.ControlUI.FormatDropDonwList(cboFloor);
        }
        /// <summary>
        /// On load the floor list and the grid are filled; rooms stay empty until a floor with a
        /// nonzero key is chosen.
        /// </summary>
        private void frmRoomLight_Load(object sender, EventArgs e)
        {
            FloorBinding();
            GridBiding();
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // primary is 0 until a grid row is double-clicked, and again after each save, so Save
            // first requires a selected device.
            if (primary == 0)
            {
                MessageBox.Show("Vui lòng chọn thiết bị", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Index 0 is the blank placeholder row that the floor and room table builders put
            // first; -1 is no row at all, as for a floor without rooms.
            if (cboFloor.SelectedIndex <= 0)
            {
                MessageBox.Show("Vui lòng chọn tầng", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboFloor.Focus();
                return;
            }
            if (cboRoom.SelectedIndex <= 0)
            {
                MessageBox.Show("Vui lòng chọn phòng", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboRoom.Focus();
                return;
            }

            // The record is fetched again by key, and only its RoomId is set before Save.
            DAL.Domain.Prilelix.ButtonRoom bt = DAL.Domain.Prilelix.ButtonRoom.GetByPrimaryKey(primary);
            // Column 0 of the room picker's current row is its PrimaryKey, that is, the room id.
            bt.RoomId = long.Parse(cboRoom.DropDownList.GetValue(0).ToString());
            bt.Save();

            MessageBox.Show("Thông tin đã được lưu trữ. !!!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // The grid is refreshed to show the new room, and the selection is reset, so another
            // Save needs a new double-click.
            GridBiding();

            primary = 0;
            cboFloor.Text=cboRoom.Text = String.Empty;
            lblDevice.Text = String.Empty;
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Flattens ButtonRoom records into grid rows, using empty text where Room or ButtonProduct
        /// is missing. An empty list gives a table with columns but no rows.
        /// </summary>
        private System.Data.DataTable GetDataTable(System.Collections.ArrayList list) {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("PrimaryKey", typeof(long));
            dt.Columns.Add("Light", typeof(string));
            dt.Columns.Add("Room", typeof(string));
            dt.Columns.Add("FloorId", typeof(string));
            dt.Columns.Add("RoomId", typeof(string));
            dt.Columns.Add("Floor", typeof(string));
            dt.Columns.Add("ProductCode", typeof(string));
            if (list.Count > 0) {
                int i = 1;
                // RoomInitAll and ButtonProductInitAll run once over the whole list, before the
                // loop that reads Room and ButtonProduct of every item.
                DAL.Domain.Prilelix.ButtonRoom.RoomInitAll(list);
                DAL.Domain.Prilelix.ButtonRoom.ButtonProductInitAll(list);
                foreach (DAL.Domain.Prilelix.ButtonRoom item in list) {
                    DataRow dr = dt.NewRow();
                    dr[0] = item.PrimaryKey;
                    dr[1] = item.ButtonProduct==null ? string.Empty: item.ButtonProduct.Name;
                    dr[2] = item.Room == null ? string.Empty : item.Room.Name;
                    // FloorId is a string column, so a record without a room gets the text "0"
                    // here.
                    dr[3] = item.Room == null ? 0 : item.Room.FloorId;
                    dr[4] = item.RoomId;
                    if (item.Room != null) {
                        // FloorInitAll takes a list, so the single room is wrapped in one to load
                        // its floor.
                        System.Collections.ArrayList room = new System.Collections.ArrayList();
                        room.Add(item.Room);
                        DAL.Domain.Prilelix.Room.FloorInitAll(room);
                        dr[5] = item.Room.Floor != null ? item.Room.Floor.Name : string.Empty;
                    } else {
                        dr[5] = string.Empty;
                    }
                    // ListProductKey and ListProductCode are read as parallel lists. The code is
                    // taken at the index whose key text matches the button's ProductId; the last
                    // match wins, and with no match the cell stays DBNull.
                    for (int j = 0; j < FormBase.ListProductKey.Count; j++) {
                        if (item.ButtonProduct != null && FormBase.ListProductKey[j].ToString() == item.ButtonProduct.ProductId.ToString())
                        {
                            dr[6] = FormBase.ListProductCode[j];
                        }
                    }
                    dt.Rows.Add(dr);
                    i++;
                }
            }
            return dt;
        }
        /// <summary>
        /// Loads ButtonRoom records for FormBase.ProductKey. A user who is not the owner only sees
        /// records whose room is listed in UserRoom for FormBase.UserId, through an IN subquery
        /// built as text.
        /// </summary>
        private void GridBiding() {
            var fc = new FilterCollection();
            fc.Filters.Add(new FilterColumn(PC.Product.Id, FilterOperator.Equal, FormBase.ProductKey));
            if (!FormBase.IsOwner) {
                fc.Operators.Add(FilterCollectionOperator.And);
                fc.Filters.Add(new FilterColumn(PC.ButtonRoom.RoomId, FilterOperator.In, "( Select RoomId From UserRoom Where UserId=" + FormBase.UserId + ")"));
            }
            var ls = DAL.Domain.Prilelix.ButtonRoom.GetListBy(fc);
            dtgrid.DataSource = GetDataTable(ls);
        }

        /// <summary>
        /// Key of the ButtonRoom picked by double-click; 0 means none is picked.
        /// </summary>
        private long primary = 0;
        private void dtgrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e) {
            if (dtgrid.GetValue(0) == null) {
                return;
            }
            // The room is cleared first, so the previous row's room does not stay shown when this
            // row has none.
            cboRoom.Text = String.Empty;
            primary = Int64.Parse(dtgrid.GetValue(0).ToString());
            // The floor is set before the room. When the floor value changes,
            // cboFloor_ValueChanged rebinds the room list to that floor before the room key is
            // applied.
            if (dtgrid.GetValue(3).ToString() != string.Empty) {
                cboFloor.Value = dtgrid.GetValue(3).ToString();
            }
            // The room-name column decides whether a room exists, but the value applied is taken
            // from the RoomId column.
            if (dtgrid.GetValue(2).ToString() != string.Empty) {
                cboRoom.Value = dtgrid.GetValue(4).ToString();
            }
            lblDevice.Text = dtgrid.GetValue(1).ToString();
        }

        /// <summary>
        /// This method and GetFloorDataTable both put a blank row with key 0 first, so index 0
        /// means no choice. For example, floors A and B give rows 0, A, B, and index 1 selects A.
        /// An empty list gives no rows at all, which leaves the picker at -1.
        /// </summary>
        private System.Data.DataTable GetRoomDataTable(System.Collections.ArrayList list)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("PrimaryKey", typeof(long));
            dt.Columns.Add("Description", typeof(string));
            dt.Columns.Add("Code", typeof(string));
            if (list.Count > 0)
            {
                DataRow dr = dt.NewRow();
                dr[0] = 0;
                dr[1] = String.Empty;
                dr[2] = String.Empty;
                dt.Rows.Add(dr);
                int i = 1;
                foreach (DAL.Domain.Prilelix.Room item in list)
                {
                    dr = dt.NewRow();
                    dr[0] = item.PrimaryKey;
                    dr[1] = item.Name;
                    dr[2] = item.Code;
                    dt.Rows.Add(dr);
                    i++;
                }
            }
            return dt;
        }
        private void RoomBinding()
        {
            // The blank key-0 floor selects nothing, so the room list is left as it was.
            if (floorId == 0) return;
            System.Collections.ArrayList sort = new System.Collections.ArrayList();
            sort.Add(new SortColumn(PC.Room.Code, Prilelix.DAL.DataAccess.Common.SortOrder.Ascending));
            FilterCollection fc = new FilterCollection();
            fc.Filters.Add(new FilterColumn(PC.Room.FloorId, FilterOperator.Equal, floorId));
            System.Collections.ArrayList list = Prilelix.DAL.Domain.Prilelix.Room.GetList(fc, sort);
            cboRoom.DataSource = GetRoomDataTable(list);
            cboRoom.DisplayMember = "Description";
            cboRoom.ValueMember = "PrimaryKey";
            // Index 0 is the blank row, so the user must still choose a room before Save accepts
            // it.
            if (list.Count > 0)
                cboRoom.SelectedIndex = 0;
        }
        private System.Data.DataTable GetFloorDataTable(System.Collections.ArrayList list)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("PrimaryKey", typeof(long));
            dt.Columns.Add("Description", typeof(string));
            dt.Columns.Add("Code", typeof(string));
            if (list.Count > 0)
            {
                DataRow dr = dt.NewRow();
                dr[0] = 0;
                dr[1] = String.Empty;
                dr[2] = String.Empty;
                dt.Rows.Add(dr);
                int i = 1;
                foreach (Prilelix.DAL.Domain.Prilelix.Floor item in list)
                {
                    dr = dt.NewRow();
                    dr[0] = item.PrimaryKey;
                    dr[1] = item.Name;
                    dr[2] = item.Code;
                    dt.Rows.Add(dr);
                    i++;
                }
            }
            return dt;
        }

        private void FloorBinding()
        {
            System.Collections.ArrayList sort = new System.Collections.ArrayList();
            sort.Add(new SortColumn(PC.Floor.Code, Prilelix.DAL.DataAccess.Common.SortOrder.Ascending));
            FilterCollection fc = new FilterCollection();
            fc.Filters.Add(new FilterColumn(PC.Floor.ProductId,FilterOperator.Equal,Prilelix.EasyControl.ClassControl.FormBase.ProductId));            
            System.Collections.ArrayList list = Prilelix.DAL.Domain.Prilelix.Floor.GetList(fc, sort);
            cboFloor.DataSource = GetFloorDataTable(list);
            cboFloor.DisplayMember = "Description";
            cboFloor.ValueMember = "PrimaryKey";
            if (list.Count > 0)
                cboFloor.SelectedIndex = 0;
        }

        #endregion       
        /// <summary>
        /// Key of the currently selected floor row, 0 for the blank row; RoomBinding reads it.
        /// </summary>
        private long floorId = 0;
        private void cboFloor_ValueChanged(object sender, EventArgs e)
        {
            // Column 0 of the selected floor row is its PrimaryKey.
            floorId = Int64.Parse(cboFloor.DropDownList.GetValue(0).ToString());
            RoomBinding();
        }
        #region Close
        private void frmRoomLight_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the one from btnExit, so the caller can react to room
            // changes.
            if (passData != null) { passData.Invoke(); }
        }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;
        private Janus.Windows.GridEX.GridEX dtgrid;
        private Janus.Windows.EditControls.UIButton btnExit;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cboRoom;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cboFloor;
        private System.Windows.Forms.Label label6;
        private Janus.Windows.EditControls.UIButton btnSave;
        private System.Windows.Forms.ImageList ctrlImage;
        private Janus.Windows.EditControls.UIGroupBox groupName;
        private System.Windows.Forms.Label lblDevice;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout dtgrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRoomLight));
            Janus.Windows.GridEX.GridEXLayout cboRoom_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cboFloor_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.dtgrid = new Janus.Windows.GridEX.GridEX();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.ctrlImage = new System.Windows.Forms.ImageList(this.components);
            this.cboRoom = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.cboFloor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.groupName = new Janus.Windows.EditControls.UIGroupBox();
            this.lblDevice = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dtgrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFloor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupName)).BeginInit();
            this.groupName.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtgrid
            // 
            dtgrid_DesignTimeLayout.LayoutString = resources.GetString("dtgrid_DesignTimeLayout.LayoutString");
            this.dtgrid.DesignTimeLayout = dtgrid_DesignTimeLayout;
            this.dtgrid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgrid.Location = new System.Drawing.Point(4, 3);
            this.dtgrid.Name = "dtgrid";
            this.dtgrid.Size = new System.Drawing.Size(334, 435);
            this.dtgrid.TabIndex = 0;
            this.dtgrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtgrid_RowDoubleClick);
            // 
            // btnExit
            // 
            this.btnExit.ImageIndex = 3;
            this.btnExit.ImageList = this.ctrlImage;
            this.btnExit.Location = new System.Drawing.Point(144, 97);
            this.btnExit.Name = "btnExit";
            this.btnExit.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "Thoát";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // ctrlImage
            // 
            this.ctrlImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ctrlImage.ImageStream")));
            this.ctrlImage.TransparentColor = System.Drawing.Color.Transparent;
            this.ctrlImage.Images.SetKeyName(0, "Save_16x16.png");
            this.ctrlImage.Images.SetKeyName(1, "Delete_16x16.png");
            this.ctrlImage.Images.SetKeyName(2, "cancel.png");
            this.ctrlImage.Images.SetKeyName(3, "Log Out_16x16.png");
            this.ctrlImage.Images.SetKeyName(4, "New_16x16.png");
            // 
            // cboRoom
            // 
            this.cboRoom.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            cboRoom_DesignTimeLayout.LayoutString = resources.GetString("cboRoom_DesignTimeLayout.LayoutString");
            this.cboRoom.DesignTimeLayout = cboRoom_DesignTimeLayout;
            this.cboRoom.Location = new System.Drawing.Point(46, 71);
            this.cboRoom.Name = "cboRoom";
            this.cboRoom.SelectedIndex = -1;
            this.cboRoom.SelectedItem = null;
            this.cboRoom.Size = new System.Drawing.Size(173, 21);
            this.cboRoom.TabIndex = 26;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(4, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Phòng";
            // 
            // cboFloor
            // 
            this.cboFloor.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            cboFloor_DesignTimeLayout.LayoutString = resources.GetString("cboFloor_DesignTimeLayout.LayoutString");
            this.cboFloor.DesignTimeLayout = cboFloor_DesignTimeLayout;
            this.cboFloor.Location = new System.Drawing.Point(46, 45);
            this.cboFloor.Name = "cboFloor";
            this.cboFloor.SelectedIndex = -1;
            this.cboFloor.SelectedItem = null;
            this.cboFloor.Size = new System.Drawing.Size(94, 21);
            this.cboFloor.TabIndex = 23;
            this.cboFloor.ValueChanged += new System.EventHandler(this.cboFloor_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(4, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 24;
            this.label6.Text = "Tầng";
            // 
            // btnSave
            // 
            this.btnSave.ImageIndex = 0;
            this.btnSave.ImageList = this.ctrlImage;
            this.btnSave.Location = new System.Drawing.Point(46, 97);
            this.btnSave.Name = "btnSave";
            this.btnSave.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 27;
            this.btnSave.Text = "Lưu trữ";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupName
            // 
            this.groupName.BackColor = System.Drawing.Color.Transparent;
            this.groupName.Controls.Add(this.lblDevice);
            this.groupName.Controls.Add(this.btnSave);
            this.groupName.Controls.Add(this.btnExit);
            this.groupName.Controls.Add(this.cboRoom);
            this.groupName.Controls.Add(this.label6);
            this.groupName.Controls.Add(this.label1);
            this.groupName.Controls.Add(this.cboFloor);
            this.groupName.ForeColor = System.Drawing.Color.Black;
            this.groupName.FormatStyle.ForeColor = System.Drawing.Color.White;
            this.groupName.Location = new System.Drawing.Point(340, -3);
            this.groupName.Name = "groupName";
            this.groupName.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.groupName.Size = new System.Drawing.Size(225, 155);
            this.groupName.TabIndex = 28;
            this.groupName.TextAlignment = Janus.Windows.EditControls.TextAlignment.Center;
            this.groupName.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.BackColor = System.Drawing.Color.Transparent;
            this.lblDevice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDevice.ForeColor = System.Drawing.Color.Maroon;
            this.lblDevice.Location = new System.Drawing.Point(46, 24);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(0, 13);
            this.lblDevice.TabIndex = 28;
            // 
            // frmRoomLight
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 443);
            this.ControlBox = false;
            this.Controls.Add(this.groupName);
            this.Controls.Add(this.dtgrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmRoomLight";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Thiết lập vị trí thiết bị";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRoomLight_FormClosing);
            this.Load += new System.EventHandler(this.frmRoomLight_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtgrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFloor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupName)).EndInit();
            this.groupName.ResumeLayout(false);
            this.groupName.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
