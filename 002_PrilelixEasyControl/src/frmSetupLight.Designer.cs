namespace Prilelix.EasyControl
{
    partial class frmSetupLight
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetupLight));
            Janus.Windows.GridEX.GridEXLayout dtgrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.ctrlImage = new System.Windows.Forms.ImageList(this.components);
            this.dtgrid = new Janus.Windows.GridEX.GridEX();
            this.label2 = new System.Windows.Forms.Label();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.cboColor = new Janus.Windows.EditControls.UIColorButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.txtDescription = new Janus.Windows.GridEX.EditControls.EditBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtgrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnSave.ImageIndex = 0;
            this.btnSave.ImageList = this.ctrlImage;
            this.btnSave.Location = new System.Drawing.Point(310, 93);
            this.btnSave.Name = "btnSave";
            this.btnSave.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Lưu trữ";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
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
            // dtgrid
            // 
            dtgrid_DesignTimeLayout.LayoutString = resources.GetString("dtgrid_DesignTimeLayout.LayoutString");
            this.dtgrid.DesignTimeLayout = dtgrid_DesignTimeLayout;
            this.dtgrid.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtgrid.Location = new System.Drawing.Point(5, 15);
            this.dtgrid.Name = "dtgrid";
            this.dtgrid.Size = new System.Drawing.Size(294, 337);
            this.dtgrid.TabIndex = 5;
            this.dtgrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtgrid_RowDoubleClick);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(309, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Mô tả";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Controls.Add(this.cboColor);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Controls.Add(this.btnSave);
            this.uiGroupBox1.Controls.Add(this.dtgrid);
            this.uiGroupBox1.Controls.Add(this.label2);
            this.uiGroupBox1.Controls.Add(this.txtDescription);
            this.uiGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.uiGroupBox1.Location = new System.Drawing.Point(4, 1);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.uiGroupBox1.Size = new System.Drawing.Size(496, 358);
            this.uiGroupBox1.TabIndex = 1;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // cboColor
            // 
            this.cboColor.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.cboColor.ColorPicker.Location = new System.Drawing.Point(0, 0);
            this.cboColor.ColorPicker.Name = "";
            this.cboColor.ColorPicker.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.cboColor.ColorPicker.Size = new System.Drawing.Size(100, 100);
            this.cboColor.ColorPicker.TabIndex = 0;
            this.cboColor.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.cboColor.Location = new System.Drawing.Point(309, 59);
            this.cboColor.Name = "cboColor";
            this.cboColor.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.cboColor.Size = new System.Drawing.Size(179, 23);
            this.cboColor.TabIndex = 15;
            this.cboColor.TextHorizontalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
            this.cboColor.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnExit.ImageIndex = 3;
            this.btnExit.ImageList = this.ctrlImage;
            this.btnExit.Location = new System.Drawing.Point(412, 93);
            this.btnExit.Name = "btnExit";
            this.btnExit.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 9;
            this.btnExit.Text = "Thoát";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(309, 33);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Default;
            this.txtDescription.Size = new System.Drawing.Size(178, 21);
            this.txtDescription.TabIndex = 13;
            this.txtDescription.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // frmSetupLight
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(502, 361);
            this.ControlBox = false;
            this.Controls.Add(this.uiGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetupLight";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tùy chỉnh thiết bị";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSetupLight_FormClosing);
            this.Load += new System.EventHandler(this.frmSetupLight_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtgrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private Janus.Windows.EditControls.UIButton btnSave;
        private Janus.Windows.GridEX.GridEX dtgrid;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        private Janus.Windows.EditControls.UIButton btnExit;
        private Janus.Windows.GridEX.EditControls.EditBox txtDescription;
        private System.Windows.Forms.ImageList ctrlImage;
        private Janus.Windows.EditControls.UIColorButton cboColor;
    }
}
