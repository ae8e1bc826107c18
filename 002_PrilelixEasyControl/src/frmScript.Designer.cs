namespace Prilelix.EasyControl
{
    partial class frmScript
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout dtgridOff_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScript));
            Janus.Windows.GridEX.GridEXLayout dtgridOn_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout dtgridDevice_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlAddTimer = new System.Windows.Forms.Panel();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnBackOff = new Janus.Windows.EditControls.UIButton();
            this.btnNextOff = new Janus.Windows.EditControls.UIButton();
            this.btnNextOn = new Janus.Windows.EditControls.UIButton();
            this.btnBackOn = new Janus.Windows.EditControls.UIButton();
            this.groupOff = new Janus.Windows.EditControls.UIGroupBox();
            this.dtgridOff = new Janus.Windows.GridEX.GridEX();
            this.groupOn = new Janus.Windows.EditControls.UIGroupBox();
            this.dtgridOn = new Janus.Windows.GridEX.GridEX();
            this.chkActive = new Janus.Windows.EditControls.UICheckBox();
            this.btnCancel = new Janus.Windows.EditControls.UIButton();
            this.ctrlImage = new System.Windows.Forms.ImageList(this.components);
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.groupDevice = new Janus.Windows.EditControls.UIGroupBox();
            this.dtgridDevice = new Janus.Windows.GridEX.GridEX();
            this.txtLabel = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlAddTimer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupOff)).BeginInit();
            this.groupOff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgridOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupOn)).BeginInit();
            this.groupOn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgridOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupDevice)).BeginInit();
            this.groupDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgridDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlAddTimer
            // 
            this.pnlAddTimer.BackColor = System.Drawing.Color.Transparent;
            this.pnlAddTimer.Controls.Add(this.uiGroupBox1);
            this.pnlAddTimer.ForeColor = System.Drawing.Color.White;
            this.pnlAddTimer.Location = new System.Drawing.Point(2, 1);
            this.pnlAddTimer.Name = "pnlAddTimer";
            this.pnlAddTimer.Size = new System.Drawing.Size(879, 551);
            this.pnlAddTimer.TabIndex = 1;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Controls.Add(this.btnBackOff);
            this.uiGroupBox1.Controls.Add(this.btnNextOff);
            this.uiGroupBox1.Controls.Add(this.btnNextOn);
            this.uiGroupBox1.Controls.Add(this.btnBackOn);
            this.uiGroupBox1.Controls.Add(this.groupOff);
            this.uiGroupBox1.Controls.Add(this.groupOn);
            this.uiGroupBox1.Controls.Add(this.chkActive);
            this.uiGroupBox1.Controls.Add(this.btnCancel);
            this.uiGroupBox1.Controls.Add(this.btnSave);
            this.uiGroupBox1.Controls.Add(this.groupDevice);
            this.uiGroupBox1.Controls.Add(this.txtLabel);
            this.uiGroupBox1.Controls.Add(this.label3);
            this.uiGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.uiGroupBox1.FormatStyle.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Location = new System.Drawing.Point(3, 2);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiGroupBox1.Size = new System.Drawing.Size(871, 548);
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // btnBackOff
            // 
            this.btnBackOff.Location = new System.Drawing.Point(566, 167);
            this.btnBackOff.Name = "btnBackOff";
            this.btnBackOff.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.btnBackOff.Size = new System.Drawing.Size(55, 23);
            this.btnBackOff.TabIndex = 45;
            this.btnBackOff.Text = "<<";
            this.btnBackOff.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnBackOff.Click += new System.EventHandler(this.btnBackOff_Click);
            // 
            // btnNextOff
            // 
            this.btnNextOff.Location = new System.Drawing.Point(566, 138);
            this.btnNextOff.Name = "btnNextOff";
            this.btnNextOff.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.btnNextOff.Size = new System.Drawing.Size(55, 23);
            this.btnNextOff.TabIndex = 44;
            this.btnNextOff.Text = " >> ";
            this.btnNextOff.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnNextOff.Click += new System.EventHandler(this.btnNextOff_Click);
            // 
            // btnNextOn
            // 
            this.btnNextOn.Location = new System.Drawing.Point(254, 138);
            this.btnNextOn.Name = "btnNextOn";
            this.btnNextOn.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.btnNextOn.Size = new System.Drawing.Size(56, 23);
            this.btnNextOn.TabIndex = 43;
            this.btnNextOn.Text = "<<";
            this.btnNextOn.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnNextOn.Click += new System.EventHandler(this.btnNextOn_Click);
            // 
            // btnBackOn
            // 
            this.btnBackOn.Location = new System.Drawing.Point(254, 167);
            this.btnBackOn.Name = "btnBackOn";
            this.btnBackOn.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.btnBackOn.Size = new System.Drawing.Size(56, 23);
            this.btnBackOn.TabIndex = 42;
            this.btnBackOn.Text = " >> ";
            this.btnBackOn.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnBackOn.Click += new System.EventHandler(this.btnBackOn_Click);
            // 
            // groupOff
            // 
            this.groupOff.BackColor = System.Drawing.Color.Transparent;
            this.groupOff.Controls.Add(this.dtgridOff);
            this.groupOff.FormatStyle.ForeColor = System.Drawing.Color.Black;
            this.groupOff.Location = new System.Drawing.Point(630, 63);
            this.groupOff.Name = "groupOff";
            this.groupOff.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.groupOff.Size = new System.Drawing.Size(235, 479);
            this.groupOff.TabIndex = 36;
            this.groupOff.Text = "Tắt thiết bị";
            this.groupOff.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // dtgridOff
            // 
            dtgridOff_DesignTimeLayout.LayoutString = resources.GetString("dtgridOff_DesignTimeLayout.LayoutString");
            this.dtgridOff.DesignTimeLayout = dtgridOff_DesignTimeLayout;
            this.dtgridOff.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgridOff.Location = new System.Drawing.Point(5, 18);
            this.dtgridOff.Name = "dtgridOff";
            this.dtgridOff.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtgridOff.Size = new System.Drawing.Size(224, 455);
            this.dtgridOff.TabIndex = 2;
            // 
            // groupOn
            // 
            this.groupOn.BackColor = System.Drawing.Color.Transparent;
            this.groupOn.Controls.Add(this.dtgridOn);
            this.groupOn.FormatStyle.ForeColor = System.Drawing.Color.Black;
            this.groupOn.Location = new System.Drawing.Point(6, 63);
            this.groupOn.Name = "groupOn";
            this.groupOn.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.groupOn.Size = new System.Drawing.Size(235, 479);
            this.groupOn.TabIndex = 35;
            this.groupOn.Text = "Mở thiết bị";
            this.groupOn.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // dtgridOn
            // 
            dtgridOn_DesignTimeLayout.LayoutString = resources.GetString("dtgridOn_DesignTimeLayout.LayoutString");
            this.dtgridOn.DesignTimeLayout = dtgridOn_DesignTimeLayout;
            this.dtgridOn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtgridOn.Location = new System.Drawing.Point(4, 18);
            this.dtgridOn.Name = "dtgridOn";
            this.dtgridOn.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtgridOn.Size = new System.Drawing.Size(226, 455);
            this.dtgridOn.TabIndex = 1;
            // 
            // chkActive
            // 
            this.chkActive.AutoSize = true;
            this.chkActive.Checked = true;
            this.chkActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActive.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkActive.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.chkActive.Location = new System.Drawing.Point(58, 40);
            this.chkActive.Name = "chkActive";
            this.chkActive.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.chkActive.Size = new System.Drawing.Size(65, 18);
            this.chkActive.TabIndex = 41;
            this.chkActive.Text = "Kích hoạt";
            this.chkActive.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // btnCancel
            // 
            this.btnCancel.ImageIndex = 2;
            this.btnCancel.ImageList = this.ctrlImage;
            this.btnCancel.Location = new System.Drawing.Point(383, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 36;
            this.btnCancel.Text = "Thoát";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            this.ctrlImage.Images.SetKeyName(5, "page_white_edit.png");
            // 
            // btnSave
            // 
            this.btnSave.ImageIndex = 0;
            this.btnSave.ImageList = this.ctrlImage;
            this.btnSave.Location = new System.Drawing.Point(300, 11);
            this.btnSave.Name = "btnSave";
            this.btnSave.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 35;
            this.btnSave.Text = "Lưu trữ";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupDevice
            // 
            this.groupDevice.BackColor = System.Drawing.Color.Transparent;
            this.groupDevice.Controls.Add(this.dtgridDevice);
            this.groupDevice.FormatStyle.ForeColor = System.Drawing.Color.Black;
            this.groupDevice.Location = new System.Drawing.Point(320, 63);
            this.groupDevice.Name = "groupDevice";
            this.groupDevice.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.groupDevice.Size = new System.Drawing.Size(235, 479);
            this.groupDevice.TabIndex = 34;
            this.groupDevice.Text = "Danh sách thiết bị";
            this.groupDevice.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // dtgridDevice
            // 
            dtgridDevice_DesignTimeLayout.LayoutString = resources.GetString("dtgridDevice_DesignTimeLayout.LayoutString");
            this.dtgridDevice.DesignTimeLayout = dtgridDevice_DesignTimeLayout;
            this.dtgridDevice.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtgridDevice.Location = new System.Drawing.Point(7, 19);
            this.dtgridDevice.Name = "dtgridDevice";
            this.dtgridDevice.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtgridDevice.Size = new System.Drawing.Size(222, 454);
            this.dtgridDevice.TabIndex = 0;
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new System.Drawing.Point(58, 12);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.txtLabel.Size = new System.Drawing.Size(236, 21);
            this.txtLabel.TabIndex = 26;
            this.txtLabel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "Sự kiện";
            // 
            // frmScript
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 549);
            this.ControlBox = false;
            this.Controls.Add(this.pnlAddTimer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmScript";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Thiết lập kịch bản";
            this.Load += new System.EventHandler(this.frmScript_Load);
            this.pnlAddTimer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupOff)).EndInit();
            this.groupOff.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgridOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupOn)).EndInit();
            this.groupOn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgridOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupDevice)).EndInit();
            this.groupDevice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgridDevice)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlAddTimer;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        private Janus.Windows.EditControls.UIGroupBox groupOff;
        private Janus.Windows.GridEX.GridEX dtgridOff;
        private Janus.Windows.EditControls.UIGroupBox groupOn;
        private Janus.Windows.GridEX.GridEX dtgridOn;
        private Janus.Windows.EditControls.UICheckBox chkActive;
        private Janus.Windows.EditControls.UIButton btnCancel;
        private Janus.Windows.EditControls.UIButton btnSave;
        private Janus.Windows.EditControls.UIGroupBox groupDevice;
        private Janus.Windows.GridEX.GridEX dtgridDevice;
        private Janus.Windows.GridEX.EditControls.EditBox txtLabel;
        private System.Windows.Forms.Label label3;
        private Janus.Windows.EditControls.UIButton btnBackOff;
        private Janus.Windows.EditControls.UIButton btnNextOff;
        private Janus.Windows.EditControls.UIButton btnNextOn;
        private Janus.Windows.EditControls.UIButton btnBackOn;
        private System.Windows.Forms.ImageList ctrlImage;
    }
}
