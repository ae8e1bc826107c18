/*
 * Edits a device's name and text colour and saves both to its record. The constructor only fills
 * the fields from the caller's values. Save re-reads the device by id, writes the trimmed name and
 * the colour, then reports them through passData so the caller can redraw without a reload.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Prilelix.DAL.Domain.Prilelix;

namespace Prilelix.EasyControl
{
    /// <summary>
    /// Renames a device and sets its colour; the saved name and colour (as ARGB text) go to
    /// passData.
    /// </summary>
    public class frmRenameDevice : DevExpress.XtraEditors.XtraForm
    {
        public delegate void PassData(string text, string color);
        public PassData passData;

        private readonly long _buttonProductId;
        private Label label1;
        private Label label2;
        private Janus.Windows.GridEX.EditControls.EditBox txtName;
        private Janus.Windows.EditControls.UIColorButton cboColor;
        private Janus.Windows.EditControls.UIButton btnSave;
        private Janus.Windows.EditControls.UIButton btnCancel;

        public frmRenameDevice(long buttonProductId, string description, Color color)
        {
            InitializeComponent();
            _buttonProductId = buttonProductId;
            txtName.Text = description;
            cboColor.SelectedColor = color;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Tên thiết bị không thể trống !", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtName.Focus();
                return;
            }
            // The colour is stored as the signed ARGB integer in decimal: opaque red, 0xFFFF0000,
            // becomes "-65536".
            string color = cboColor.SelectedColor.ToArgb().ToString();
            ButtonProduct device = ButtonProduct.GetByPrimaryKey(_buttonProductId);
            device.Name = txtName.Text.Trim();
            device.Color = color;
            device.Save();
            // The handler gets the trimmed name as saved, not the raw text; Cancel closes without
            // saving or calling it.
            if (passData != null)
                passData(device.Name, color);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtName = new Janus.Windows.GridEX.EditControls.EditBox();
            this.cboColor = new Janus.Windows.EditControls.UIColorButton();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.btnCancel = new Janus.Windows.EditControls.UIButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Text = "Tên thiết bị:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 47);
            this.label2.Name = "label2";
            this.label2.Text = "Màu chữ:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(90, 14);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(180, 21);
            this.txtName.TabIndex = 0;
            // 
            // cboColor
            // 
            this.cboColor.Location = new System.Drawing.Point(90, 42);
            this.cboColor.Name = "cboColor";
            this.cboColor.Size = new System.Drawing.Size(60, 23);
            this.cboColor.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(120, 78);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 25);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Lưu";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(200, 78);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Hủy";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmRenameDevice
            // 
            this.AcceptButton = this.btnSave;
            this.ClientSize = new System.Drawing.Size(285, 115);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.cboColor);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRenameDevice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Đổi tên thiết bị";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
