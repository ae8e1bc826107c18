namespace Prilelix.EasyControl
{
    partial class frmAccount
    {
        private System.ComponentModel.IContainer components;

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
            Janus.Windows.Common.Layouts.JanusLayoutReference dtgrid_DesignTimeLayout_Reference_0 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.RootTable.FormatConditions.Condition0.FormatStyle.BackgroundImage");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccount));
            this.dtgrid = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnSaveOwner = new Janus.Windows.EditControls.UIButton();
            this.ctrlImage = new System.Windows.Forms.ImageList(this.components);
            this.btnUpdate = new Janus.Windows.EditControls.UIButton();
            this.txtOwner = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlAddAccount = new Janus.Windows.EditControls.UIGroupBox();
            this.chkAdmin = new Janus.Windows.EditControls.UICheckBox();
            this.btnClear = new Janus.Windows.EditControls.UIButton();
            this.btnDelete = new Janus.Windows.EditControls.UIButton();
            this.txtRoom = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkLock = new Janus.Windows.EditControls.UICheckBox();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.txtPassword = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUserName = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnClose = new Janus.Windows.EditControls.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.dtgrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlAddAccount)).BeginInit();
            this.ctrlAddAccount.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtgrid
            // 
            dtgrid_DesignTimeLayout_Reference_0.Instance = resources.GetObject("dtgrid_DesignTimeLayout_Reference_0.Instance");
            dtgrid_DesignTimeLayout.LayoutReferences.AddRange(new Janus.Windows.Common.Layouts.JanusLayoutReference[] {
            dtgrid_DesignTimeLayout_Reference_0});
            dtgrid_DesignTimeLayout.LayoutString = resources.GetString("dtgrid_DesignTimeLayout.LayoutString");
            this.dtgrid.DesignTimeLayout = dtgrid_DesignTimeLayout;
            this.dtgrid.Location = new System.Drawing.Point(5, 4);
            this.dtgrid.Name = "dtgrid";
            this.dtgrid.Size = new System.Drawing.Size(244, 362);
            this.dtgrid.TabIndex = 7;
            this.dtgrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtgrid_RowDoubleClick);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Controls.Add(this.btnSaveOwner);
            this.uiGroupBox1.Controls.Add(this.btnUpdate);
            this.uiGroupBox1.Controls.Add(this.txtOwner);
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.uiGroupBox1.FormatStyle.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.uiGroupBox1.Location = new System.Drawing.Point(255, 35);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.uiGroupBox1.Size = new System.Drawing.Size(384, 84);
            this.uiGroupBox1.TabIndex = 8;
            this.uiGroupBox1.Text = "Thay đổi tài khoản sở hữu";
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // btnSaveOwner
            // 
            this.btnSaveOwner.ImageIndex = 0;
            this.btnSaveOwner.ImageList = this.ctrlImage;
            this.btnSaveOwner.Location = new System.Drawing.Point(84, 48);
            this.btnSaveOwner.Name = "btnSaveOwner";
            this.btnSaveOwner.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.btnSaveOwner.Size = new System.Drawing.Size(75, 23);
            this.btnSaveOwner.TabIndex = 3;
            this.btnSaveOwner.Text = "Lưu trữ";
            this.btnSaveOwner.Visible = false;
            this.btnSaveOwner.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSaveOwner.Click += new System.EventHandler(this.btnSaveOwner_Click);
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
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(84, 48);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 2;
            this.btnUpdate.Text = "Cập nhật";
            this.btnUpdate.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // txtOwner
            // 
            this.txtOwner.Enabled = false;
            this.txtOwner.Location = new System.Drawing.Point(84, 20);
            this.txtOwner.Name = "txtOwner";
            this.txtOwner.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Default;
            this.txtOwner.Size = new System.Drawing.Size(147, 21);
            this.txtOwner.TabIndex = 1;
            this.txtOwner.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tên tài khoản";
            // 
            // ctrlAddAccount
            // 
            this.ctrlAddAccount.BackColor = System.Drawing.Color.Transparent;
            this.ctrlAddAccount.Controls.Add(this.chkAdmin);
            this.ctrlAddAccount.Controls.Add(this.btnClear);
            this.ctrlAddAccount.Controls.Add(this.btnDelete);
            this.ctrlAddAccount.Controls.Add(this.txtRoom);
            this.ctrlAddAccount.Controls.Add(this.label4);
            this.ctrlAddAccount.Controls.Add(this.chkLock);
            this.ctrlAddAccount.Controls.Add(this.btnSave);
            this.ctrlAddAccount.Controls.Add(this.txtPassword);
            this.ctrlAddAccount.Controls.Add(this.label3);
            this.ctrlAddAccount.Controls.Add(this.txtUserName);
            this.ctrlAddAccount.Controls.Add(this.label2);
            this.ctrlAddAccount.ForeColor = System.Drawing.Color.Black;
            this.ctrlAddAccount.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.ctrlAddAccount.Location = new System.Drawing.Point(255, 129);
            this.ctrlAddAccount.Name = "ctrlAddAccount";
            this.ctrlAddAccount.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.ctrlAddAccount.Size = new System.Drawing.Size(384, 237);
            this.ctrlAddAccount.TabIndex = 9;
            this.ctrlAddAccount.Text = "Tài khoản điều khiển";
            this.ctrlAddAccount.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // chkAdmin
            // 
            this.chkAdmin.Location = new System.Drawing.Point(208, 77);
            this.chkAdmin.Name = "chkAdmin";
            this.chkAdmin.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.chkAdmin.Size = new System.Drawing.Size(104, 23);
            this.chkAdmin.TabIndex = 11;
            this.chkAdmin.Text = "Tài khoản quản trị";
            this.chkAdmin.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // btnClear
            // 
            this.btnClear.Icon = ((System.Drawing.Icon)(resources.GetObject("btnClear.Icon")));
            this.btnClear.ImageList = this.ctrlImage;
            this.btnClear.Location = new System.Drawing.Point(345, 106);
            this.btnClear.Name = "btnClear";
            this.btnClear.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.btnClear.Size = new System.Drawing.Size(30, 23);
            this.btnClear.TabIndex = 10;
            this.btnClear.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.ImageIndex = 1;
            this.btnDelete.ImageList = this.ctrlImage;
            this.btnDelete.Location = new System.Drawing.Point(267, 201);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "Xóa bỏ";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtRoom
            // 
            this.txtRoom.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.TextButton;
            this.txtRoom.ButtonText = "Chọn phòng";
            this.txtRoom.Location = new System.Drawing.Point(84, 106);
            this.txtRoom.Multiline = true;
            this.txtRoom.Name = "txtRoom";
            this.txtRoom.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Default;
            this.txtRoom.ReadOnly = true;
            this.txtRoom.Size = new System.Drawing.Size(258, 89);
            this.txtRoom.TabIndex = 8;
            this.txtRoom.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.txtRoom.ButtonClick += new System.EventHandler(this.txtRoom_ButtonClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Phòng hạn chế";
            // 
            // chkLock
            // 
            this.chkLock.Location = new System.Drawing.Point(84, 77);
            this.chkLock.Name = "chkLock";
            this.chkLock.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.chkLock.Size = new System.Drawing.Size(104, 23);
            this.chkLock.TabIndex = 6;
            this.chkLock.Text = "Khóa tài khoản";
            this.chkLock.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // btnSave
            // 
            this.btnSave.ImageIndex = 0;
            this.btnSave.ImageList = this.ctrlImage;
            this.btnSave.Location = new System.Drawing.Point(84, 201);
            this.btnSave.Name = "btnSave";
            this.btnSave.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Lưu trữ";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(84, 51);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Default;
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(147, 21);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Mật khẩu";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(84, 25);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Default;
            this.txtUserName.Size = new System.Drawing.Size(147, 21);
            this.txtUserName.TabIndex = 3;
            this.txtUserName.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Tên tài khoản";
            // 
            // btnClose
            // 
            this.btnClose.ImageIndex = 3;
            this.btnClose.ImageList = this.ctrlImage;
            this.btnClose.Location = new System.Drawing.Point(571, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.btnClose.Size = new System.Drawing.Size(68, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Thoát";
            this.btnClose.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmAccount
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(207, 221, 238);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 372);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.ctrlAddAccount);
            this.Controls.Add(this.uiGroupBox1);
            this.Controls.Add(this.dtgrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmAccount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Thông tin tài khoản";
            this.Load += new System.EventHandler(this.frmAccount_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtgrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlAddAccount)).EndInit();
            this.ctrlAddAccount.ResumeLayout(false);
            this.ctrlAddAccount.PerformLayout();
            this.ResumeLayout(false);
        }

        private Janus.Windows.GridEX.GridEX dtgrid;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        private Janus.Windows.EditControls.UIGroupBox ctrlAddAccount;
        private Janus.Windows.GridEX.EditControls.EditBox txtOwner;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.EditControls.UIButton btnUpdate;
        private Janus.Windows.EditControls.UIButton btnSave;
        private Janus.Windows.GridEX.EditControls.EditBox txtPassword;
        private System.Windows.Forms.Label label3;
        private Janus.Windows.GridEX.EditControls.EditBox txtUserName;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.EditControls.UIButton btnSaveOwner;
        private Janus.Windows.EditControls.UICheckBox chkLock;
        private Janus.Windows.EditControls.UIButton btnClose;
        private System.Windows.Forms.ImageList ctrlImage;
        private Janus.Windows.GridEX.EditControls.EditBox txtRoom;
        private System.Windows.Forms.Label label4;
        private Janus.Windows.EditControls.UIButton btnDelete;
        private Janus.Windows.EditControls.UIButton btnClear;
        private Janus.Windows.EditControls.UICheckBox chkAdmin;
    }
}
