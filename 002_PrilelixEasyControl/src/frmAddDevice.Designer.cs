namespace Prilelix.EasyControl
{
    partial class frmAddDevice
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout cboGroup_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddDevice));
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.cboChannel = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.cboIndex = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboGroup = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.label3 = new System.Windows.Forms.Label();
            this.cboColor = new Janus.Windows.EditControls.UIColorButton();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlImage = new System.Windows.Forms.ImageList(this.components);
            this.btnCancel = new Janus.Windows.EditControls.UIButton();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.cboChannel);
            this.uiGroupBox1.Controls.Add(this.cboIndex);
            this.uiGroupBox1.Controls.Add(this.label5);
            this.uiGroupBox1.Controls.Add(this.label4);
            this.uiGroupBox1.Controls.Add(this.cboGroup);
            this.uiGroupBox1.Controls.Add(this.label3);
            this.uiGroupBox1.Controls.Add(this.cboColor);
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.Location = new System.Drawing.Point(5, 5);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(233, 109);
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // cboChannel
            // 
            this.cboChannel.Location = new System.Drawing.Point(171, 45);
            this.cboChannel.Maximum = 4;
            this.cboChannel.MaxLength = 1;
            this.cboChannel.Minimum = 1;
            this.cboChannel.Name = "cboChannel";
            this.cboChannel.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Default;
            this.cboChannel.Size = new System.Drawing.Size(46, 21);
            this.cboChannel.TabIndex = 26;
            this.cboChannel.Value = 4;
            this.cboChannel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // cboIndex
            // 
            this.cboIndex.Location = new System.Drawing.Point(74, 45);
            this.cboIndex.Maximum = 1000;
            this.cboIndex.MaxLength = 4;
            this.cboIndex.Minimum = 1;
            this.cboIndex.Name = "cboIndex";
            this.cboIndex.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Default;
            this.cboIndex.Size = new System.Drawing.Size(46, 21);
            this.cboIndex.TabIndex = 25;
            this.cboIndex.Value = 1;
            this.cboIndex.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(134, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 22;
            this.label5.Text = "Kênh";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "Thứ tự";
            // 
            // cboGroup
            // 
            this.cboGroup.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            cboGroup_DesignTimeLayout.LayoutString = resources.GetString("cboGroup_DesignTimeLayout.LayoutString");
            this.cboGroup.DesignTimeLayout = cboGroup_DesignTimeLayout;
            this.cboGroup.Location = new System.Drawing.Point(74, 19);
            this.cboGroup.Name = "cboGroup";
            this.cboGroup.SelectedIndex = -1;
            this.cboGroup.SelectedItem = null;
            this.cboGroup.Size = new System.Drawing.Size(144, 21);
            this.cboGroup.TabIndex = 20;
            this.cboGroup.ValueChanged += new System.EventHandler(this.cboGroup_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Màu sắc";
            // 
            // cboColor
            // 
            // 
            // 
            // 
            this.cboColor.ColorPicker.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.cboColor.ColorPicker.Location = new System.Drawing.Point(0, 0);
            this.cboColor.ColorPicker.Name = "";
            this.cboColor.ColorPicker.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.cboColor.ColorPicker.Size = new System.Drawing.Size(100, 100);
            this.cboColor.ColorPicker.TabIndex = 0;
            this.cboColor.ColorPicker.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.cboColor.Location = new System.Drawing.Point(74, 76);
            this.cboColor.Name = "cboColor";
            this.cboColor.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.cboColor.Size = new System.Drawing.Size(143, 23);
            this.cboColor.TabIndex = 17;
            this.cboColor.TextHorizontalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
            this.cboColor.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Loại thiết bị";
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
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnCancel.ImageIndex = 1;
            this.btnCancel.ImageList = this.ctrlImage;
            this.btnCancel.Location = new System.Drawing.Point(162, 144);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Hủy bỏ";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnSave.ImageIndex = 0;
            this.btnSave.ImageList = this.ctrlImage;
            this.btnSave.Location = new System.Drawing.Point(5, 144);
            this.btnSave.Name = "btnSave";
            this.btnSave.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "Lưu trữ";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmAddDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(242, 174);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.uiGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmAddDevice";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Thêm thiết bị mới";
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboGroup)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private Janus.Windows.EditControls.UIColorButton cboColor;
        private System.Windows.Forms.ImageList ctrlImage;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cboGroup;
        private Janus.Windows.EditControls.UIButton btnCancel;
        private Janus.Windows.EditControls.UIButton btnSave;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown cboChannel;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown cboIndex;
    }
}
