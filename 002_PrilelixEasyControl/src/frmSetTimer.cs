/*
 * Lets a user create, edit and delete daily on/off schedules for one device button, stored as
 * Timer records grouped by a resource string. The constructor splits the product code and converts
 * the index. Load fills the hour and minute lists, then fills the grid with every Timer whose
 * Resource matches. Double-clicking a row stores its key in timerId and loads its times, so a
 * later Save updates that record instead of creating one. Save builds and encrypts a command
 * string from the constructor values, saves the Timer, reports back through passData and closes
 * the form.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Prilelix.EasyControl.ClassControl;
using Prilelix.DAL.Domain.Prilelix;
using Prilelix.DAL.DataAccess.Common;
using DevExpress.XtraEditors;
using System.ComponentModel;
using Timer = Prilelix.DAL.Domain.Prilelix.Timer;
namespace Prilelix.EasyControl
{
    public class frmSetTimer : XtraForm
    {
        /// <summary>
        /// Callback signature for passData; btnSave_Click calls it with true and the current timer
        /// resource after a successful save.
        /// </summary>
        public delegate void PassData(bool isSaved, string resource);

        private System.ComponentModel.IContainer components;
        private Janus.Windows.EditControls.UIGroupBox groupOff;
        private Janus.Windows.EditControls.UIComboBox cboEndHour;
        private Janus.Windows.EditControls.UIComboBox cboEndMinute;
        private Janus.Windows.EditControls.UIGroupBox groupOn;
        private Janus.Windows.EditControls.UIComboBox cboStartHour;
        private Janus.Windows.EditControls.UIComboBox cboStartMinute;
        private Janus.Windows.EditControls.UIButton btnCancel;
        private Janus.Windows.EditControls.UIButton btnSave;
        private Janus.Windows.GridEX.GridEX dtgrid;
        /// <summary>
        /// Key of the Timer being edited, where 0 means Save creates a new record; only a grid
        /// double-click sets it.
        /// </summary>
        private long timerId;
        private Hashtable hashTimer = new Hashtable();
        private string _timerResource = string.Empty;
        string productCode = string.Empty;
        string command = string.Empty;
        string buttonName = string.Empty;
        string indexRE = string.Empty;
        string _groupMCE = string.Empty;
        /// <summary>
        /// Selects the RE prefix of the command string; only the values 2, 3 and 4 produce a
        /// non-empty command.
        /// </summary>
        private int _reType = 4;
        public frmSetTimer.PassData passData;
        private Janus.Windows.EditControls.UICheckBox chkOff;
        private Janus.Windows.EditControls.UICheckBox chkOn;
        private DAL.DataAccess.Common.ProviderConstants PC = DAL.DataAccess.Common.ProviderConstants.Default;
        /// <summary>
        /// pCode must contain a '-', with the part before it taken as the product code and the part
        /// after it as the button name, e.g. "P1-B2" gives "P1" and "B2". The index becomes one
        /// character by adding 48 to its value, so 3 becomes "3" while 10 would become ":".
        /// </summary>
        public frmSetTimer(string title, string pCode, string index, string groupMCE, string timerResource, int REType)
        {
            this._reType = REType;
            this._timerResource = timerResource;
            this.productCode = pCode.Split('-')[0];
            this.buttonName = pCode.Split('-')[1];
            this.indexRE = char.ConvertFromUtf32(int.Parse(index) + 48);
            this._groupMCE = groupMCE;
            InitializeComponent();
            ControlUI.FormatDataGrid(this.dtgrid, false, false, true, false);
            this.Text = this.Text + " [" + title + "]";
        }

        /// <summary>
        /// Hours are bound before minutes so the minute handler computes its end time against an
        /// end hour that already mirrors the start hour.
        /// </summary>
        private void frmSetTimer_Load(object sender, EventArgs e)
        {
            FormBase.Create();
            this.HourBinding();
            this.MinuteBinding();
            this.GridBiding(_timerResource);
        }

        private void HourBinding()
        {
            this.cboEndHour.Items.Clear();
            this.cboStartHour.Items.Clear();
            for (int i = 0; i < 24; i++)
            {
                this.cboStartHour.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(i.ToString("0#"), i));
                this.cboEndHour.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(i.ToString("0#"), i));
            }
            // Item values equal their indexes, so the index is the hour; setting it fires
            // cboStartHour_SelectedIndexChanged, which copies the same index into the end hour.
            this.cboStartHour.SelectedIndex = System.DateTime.Now.Hour;
        }

        private void MinuteBinding()
        {
            this.cboEndMinute.Items.Clear();
            this.cboStartMinute.Items.Clear();
            for (int i = 0; i < 60; i++)
            {
                this.cboStartMinute.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(i.ToString("0#"), i));
                this.cboEndMinute.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(i.ToString("0#"), i));
            }
            // Items run 0 to 59 in order, so the index is the minute; the change handler then sets
            // a default end one minute later.
            this.cboStartMinute.SelectedIndex = System.DateTime.Now.Minute;
        }

        private void cboStartHour_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cboEndHour.SelectedIndex = this.cboStartHour.SelectedIndex;
        }

        /// <summary>
        /// Keeps the end time one minute after the start. For example, 10:15 gives 10:16, and 10:59
        /// gives 11:00 by stepping the end hour, which the hour handler made equal to the start
        /// hour. At 23:59 it wraps to 00:00.
        /// </summary>
        private void cboStartMinute_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboStartMinute.SelectedValue.ToString() != "59")
            {
                this.cboEndMinute.SelectedIndex = this.cboStartMinute.SelectedIndex + 1;
                return;
            }
            if (this.cboStartHour.SelectedIndex == 23)
            {
                this.cboEndMinute.SelectedIndex = (this.cboEndHour.SelectedIndex = 0);
                return;
            }
            this.cboEndHour.SelectedIndex = this.cboEndHour.SelectedIndex + 1;
            this.cboEndMinute.SelectedIndex = 0;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!this.chkOn.Checked && !this.chkOff.Checked)
            {
                MessageBox.Show("Vui lòng thiết lập thời gian", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Times are compared as unpadded "hour:minute" strings built from the item values,
            // e.g. "9:5", so identical selections produce identical strings.
            if (this.chkOn.Checked && this.chkOff.Checked && this.cboStartHour.SelectedValue.ToString()+":"+this.cboStartMinute.SelectedValue.ToString() == this.cboEndHour.SelectedValue.ToString() + ":" + this.cboEndMinute.SelectedValue.ToString())
            {
                MessageBox.Show("Thời gian không được trùng nhau", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Timer timer = null;
            // An existing record keeps its own Resource; only a new record takes the resource
            // passed to the constructor.
            if (this.timerId != 0L)
            {
                timer = Timer.GetByPrimaryKey(this.timerId);
            }
            else
            {
                timer = new Timer();
                timer.Resource = this._timerResource;
            }
            timer.Label = base.Text;
            timer.ProductCode = productCode;
            // Every weekday flag is set, so the schedule repeats daily.
            timer.Mon = true;
            timer.Tue = true;
            timer.Wed = true;
            timer.Thu = true;
            timer.Fri = true;
            timer.Sat = true;
            timer.Sun = true;
            // Stored without zero padding, e.g. hour 7 and minute 5 give "7:5"; LoadTimer reads
            // this back with int.Parse on each part.
            timer.TimeStart = this.cboStartHour.SelectedValue.ToString() + ":" + this.cboStartMinute.SelectedValue.ToString();
            timer.TimeEnd = this.cboEndHour.SelectedValue.ToString() + ":" + this.cboEndMinute.SelectedValue.ToString();
            string commandString = string.Empty;
            // Example: product "P1", index "2", group "G", button "B" and type 4 give
            // "1|P1|RE4-2|G-STATUS|B". Any other type leaves the command empty before encryption.
            switch (this._reType)
            {
                case 4:
                    commandString = "1|" + this.productCode + "|RE4-" + this.indexRE + "|" + this._groupMCE + "-STATUS|" + this.buttonName;
                    break;
                case 3:
                    commandString = "1|" + this.productCode + "|RE3-" + this.indexRE + "|" + this._groupMCE + "-STATUS|" + this.buttonName;
                    break;
                case 2:
                    commandString = "1|" + this.productCode + "|RE2-" + this.indexRE + "|" + this._groupMCE + "-STATUS|" + this.buttonName;
                    break;
            }
            timer.Command = CryptorEngine.Encrypt(commandString, true);
            timer.IsActive = true;
            timer.UserId = FormBase.UserId;
            // Each side of the schedule is active only if its checkbox is ticked, but the time of
            // an unticked side is still saved.
            timer.IsOnActived = this.chkOn.Checked;
            timer.IsOffActived = this.chkOff.Checked;
            timer.Save();
            if (this.passData != null)
            {
                this.passData(true, this._timerResource);
            }
            base.Close();
        }

        /// <summary>
        /// Expects TimeStart and TimeEnd as "h:m" strings; joining them with a comma and splitting
        /// again yields the four numbers that select combo items by value.
        /// </summary>
        private void LoadTimer(long Id)
        {
            Timer timer = Timer.GetByPrimaryKey(Id);
            string tme = timer.TimeStart + "," + timer.TimeEnd;
            this.cboStartHour.SelectedValue = int.Parse(tme.Split(',')[0].Split(':')[0]);
            this.cboStartMinute.SelectedValue = int.Parse(tme.Split(',')[0].Split(':')[1]);
            this.cboEndHour.SelectedValue = int.Parse(tme.Split(',')[1].Split(':')[0]);
            this.cboEndMinute.SelectedValue = int.Parse(tme.Split(',')[1].Split(':')[1]);
            this.chkOn.Checked = timer.IsOnActived;
            this.chkOff.Checked = timer.IsOffActived;
            // Replaces the constructor's resource with the loaded record's, so passData reports
            // that record's resource after Save.
            this._timerResource = timer.Resource;
        }

        private DataTable GetDataTable(ArrayList list)
        {
            DataTable dt = new DataTable("Timer");
            dt.Columns.Add("PrimaryKey", typeof(string));
            dt.Columns.Add("Start", typeof(string));
            dt.Columns.Add("End", typeof(string));
            if (list.Count > 0)
            {
                foreach (Timer item in list)
                {
                    DataRow row = dt.NewRow();
                    row[0] = item.PrimaryKey;
                    // Inactive sides show as empty cells rather than the stored time.
                    row[1] = (item.IsOnActived) ? item.TimeStart : string.Empty; 
                    row[2] = (item.IsOffActived) ? item.TimeEnd : string.Empty; 
                    dt.Rows.Add(row);
                }
            }
            return dt; 
        }

        private void GridBiding(string resource)
        {
            FilterCollection itemsFilter = new FilterCollection();
            // Only timers whose Resource equals the given string are listed, so the grid shows one
            // resource's schedules.
            itemsFilter.Filters.Add(new FilterColumn(this.PC.Timer.Resource, FilterOperator.Equal, resource));
            ArrayList itemList = Timer.GetList(itemsFilter, null);
            this.dtgrid.DataSource = GetDataTable(itemList);
        }

        private void dtgrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // Column 0 is expected to hold the primary key, as GetDataTable's first column does; a
            // null value sets timerId to 0 and LoadTimer then looks up key 0.
            this.timerId = this.dtgrid.GetValue(0) == null ? 0L : long.Parse(this.dtgrid.GetValue(0).ToString());
            this.LoadTimer(this.timerId);
        }

        private void chkOn_CheckedChanged(object sender, System.EventArgs e)
        {
            // The combos start disabled in the designer and become editable only while the
            // matching checkbox is ticked.
            this.cboStartHour.Enabled = this.cboStartMinute.Enabled = this.chkOn.Checked;
        }

        private void chkOff_CheckedChanged(object sender, System.EventArgs e)
        {
            this.cboEndHour.Enabled = this.cboEndMinute.Enabled = this.chkOff.Checked;
        }
        private void dtgrid_DeletingRecord(object sender, Janus.Windows.GridEX.RowActionCancelEventArgs e)
        {
            // Answering No cancels the grid's delete; otherwise the record is deleted by the key
            // in column 0 before the grid removes the row.
            if (MessageBox.Show("Bạn có muốn xóa thông tin này không ?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.No)
            {
                e.Cancel = true;
                return;
            }
            Timer.Delete(this.dtgrid.GetValue(0).ToString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Grid columns come from the layout string in the form's resources, and every event
        /// handler used above is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout dtgrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetTimer));
            this.groupOff = new Janus.Windows.EditControls.UIGroupBox();
            this.chkOff = new Janus.Windows.EditControls.UICheckBox();
            this.cboEndHour = new Janus.Windows.EditControls.UIComboBox();
            this.cboEndMinute = new Janus.Windows.EditControls.UIComboBox();
            this.groupOn = new Janus.Windows.EditControls.UIGroupBox();
            this.chkOn = new Janus.Windows.EditControls.UICheckBox();
            this.cboStartHour = new Janus.Windows.EditControls.UIComboBox();
            this.cboStartMinute = new Janus.Windows.EditControls.UIComboBox();
            this.btnCancel = new Janus.Windows.EditControls.UIButton();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.dtgrid = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.groupOff)).BeginInit();
            this.groupOff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupOn)).BeginInit();
            this.groupOn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgrid)).BeginInit();
            base.SuspendLayout();
            this.groupOff.Controls.Add(this.chkOff);
            this.groupOff.Controls.Add(this.cboEndHour);
            this.groupOff.Controls.Add(this.cboEndMinute);
            this.groupOff.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.groupOff.Location = new System.Drawing.Point(97, 2);
            this.groupOff.Name = "groupOff";
            this.groupOff.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Blue;
            this.groupOff.Size = new System.Drawing.Size(85, 49);
            this.groupOff.TabIndex = 53;
            this.groupOff.Text = "Giờ tắt";
            this.groupOff.TextAlignment = Janus.Windows.EditControls.TextAlignment.Center;
            this.groupOff.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            this.chkOff.AutoSize = true;
            this.chkOff.BackColor = System.Drawing.Color.Transparent;
            this.chkOff.Location = new System.Drawing.Point(51, -2);
            this.chkOff.Name = "chkOff";
            this.chkOff.Size = new System.Drawing.Size(21, 18);
            this.chkOff.TabIndex = 40;
            this.chkOff.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.chkOff.CheckedChanged += new System.EventHandler(this.chkOff_CheckedChanged);
            this.cboEndHour.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.cboEndHour.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cboEndHour.Enabled = false;
            this.cboEndHour.ForeColor = System.Drawing.Color.White;
            this.cboEndHour.ItemsFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.cboEndHour.ItemsFormatStyle.ForeColor = System.Drawing.Color.White;
            this.cboEndHour.Location = new System.Drawing.Point(6, 16);
            this.cboEndHour.Name = "cboEndHour";
            this.cboEndHour.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Blue;
            this.cboEndHour.Size = new System.Drawing.Size(35, 21);
            this.cboEndHour.TabIndex = 39;
            this.cboEndHour.TextAlignment = Janus.Windows.EditControls.TextAlignment.Center;
            this.cboEndHour.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.cboEndMinute.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.cboEndMinute.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cboEndMinute.Enabled = false;
            this.cboEndMinute.ForeColor = System.Drawing.Color.White;
            this.cboEndMinute.ItemsFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.cboEndMinute.ItemsFormatStyle.ForeColor = System.Drawing.Color.White;
            this.cboEndMinute.Location = new System.Drawing.Point(44, 16);
            this.cboEndMinute.Name = "cboEndMinute";
            this.cboEndMinute.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Blue;
            this.cboEndMinute.Size = new System.Drawing.Size(35, 21);
            this.cboEndMinute.TabIndex = 40;
            this.cboEndMinute.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.groupOn.Controls.Add(this.chkOn);
            this.groupOn.Controls.Add(this.cboStartHour);
            this.groupOn.Controls.Add(this.cboStartMinute);
            this.groupOn.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.groupOn.Location = new System.Drawing.Point(5, 2);
            this.groupOn.Name = "groupOn";
            this.groupOn.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Blue;
            this.groupOn.Size = new System.Drawing.Size(85, 49);
            this.groupOn.TabIndex = 52;
            this.groupOn.Text = "Giờ mở";
            this.groupOn.TextAlignment = Janus.Windows.EditControls.TextAlignment.Center;
            this.groupOn.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            this.chkOn.AutoSize = true;
            this.chkOn.BackColor = System.Drawing.Color.Transparent;
            this.chkOn.Location = new System.Drawing.Point(53, -2);
            this.chkOn.Name = "chkOn";
            this.chkOn.Size = new System.Drawing.Size(21, 18);
            this.chkOn.TabIndex = 39;
            this.chkOn.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.chkOn.CheckedChanged += new System.EventHandler(this.chkOn_CheckedChanged);
            this.cboStartHour.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.cboStartHour.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cboStartHour.Enabled = false;
            this.cboStartHour.Location = new System.Drawing.Point(6, 18);
            this.cboStartHour.Name = "cboStartHour";
            this.cboStartHour.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Blue;
            this.cboStartHour.Size = new System.Drawing.Size(35, 21);
            this.cboStartHour.TabIndex = 37;
            this.cboStartHour.TextAlignment = Janus.Windows.EditControls.TextAlignment.Center;
            this.cboStartHour.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.cboStartHour.SelectedIndexChanged += new System.EventHandler(this.cboStartHour_SelectedIndexChanged);
            this.cboStartMinute.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.cboStartMinute.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cboStartMinute.Enabled = false;
            this.cboStartMinute.Location = new System.Drawing.Point(44, 18);
            this.cboStartMinute.Name = "cboStartMinute";
            this.cboStartMinute.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Blue;
            this.cboStartMinute.Size = new System.Drawing.Size(35, 21);
            this.cboStartMinute.TabIndex = 38;
            this.cboStartMinute.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.cboStartMinute.SelectedIndexChanged += new System.EventHandler(this.cboStartMinute_SelectedIndexChanged);
            this.btnCancel.ImageIndex = 2;
            this.btnCancel.Location = new System.Drawing.Point(97, 57);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Blue;
            this.btnCancel.Size = new System.Drawing.Size(85, 23);
            this.btnCancel.TabIndex = 49;
            this.btnCancel.Text = "Thoát";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnSave.ImageIndex = 0;
            this.btnSave.Location = new System.Drawing.Point(5, 57);
            this.btnSave.Name = "btnSave";
            this.btnSave.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Blue;
            this.btnSave.Size = new System.Drawing.Size(85, 23);
            this.btnSave.TabIndex = 48;
            this.btnSave.Text = "Lưu trữ";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //
            // dtgrid
            //
            dtgrid_DesignTimeLayout.LayoutString = resources.GetString("dtgrid_DesignTimeLayout.LayoutString");
            this.dtgrid.DesignTimeLayout = dtgrid_DesignTimeLayout;
            this.dtgrid.Location = new System.Drawing.Point(5, 86);
            this.dtgrid.Name = "dtgrid";
            this.dtgrid.Size = new System.Drawing.Size(177, 182);
            this.dtgrid.TabIndex = 54;
            this.dtgrid.DeletingRecord += new Janus.Windows.GridEX.RowActionCancelEventHandler(this.dtgrid_DeletingRecord);
            this.dtgrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtgrid_RowDoubleClick);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(184, 271);
            base.ControlBox = false;
            base.Controls.Add(this.dtgrid);
            base.Controls.Add(this.groupOff);
            base.Controls.Add(this.groupOn);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnSave);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.Name = "frmSetTimer";
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hẹn giờ thiết bị";
            base.Load += new System.EventHandler(this.frmSetTimer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupOff)).EndInit();
            this.groupOff.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupOn)).EndInit();
            this.groupOn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgrid)).EndInit();
            base.ResumeLayout(false);
        }

    }
}
