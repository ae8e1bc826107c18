namespace Prilelix.EasyControl
{
    partial class frmAlarm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAlarm));
            this.ctrlGroup = new Janus.Windows.EditControls.UIGroupBox();
            this.btnCancel = new Janus.Windows.EditControls.UIButton();
            this.ctrlImage = new System.Windows.Forms.ImageList(this.components);
            this.ctrlPaging = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.cboChannel = new Janus.Windows.EditControls.UIComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ctrlLayout = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlGroup)).BeginInit();
            this.ctrlGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlGroup
            // 
            this.ctrlGroup.BackColor = System.Drawing.Color.Transparent;
            this.ctrlGroup.Controls.Add(this.btnCancel);
            this.ctrlGroup.Controls.Add(this.ctrlPaging);
            this.ctrlGroup.Controls.Add(this.btnSave);
            this.ctrlGroup.Controls.Add(this.cboChannel);
            this.ctrlGroup.Controls.Add(this.label3);
            this.ctrlGroup.Controls.Add(this.ctrlLayout);
            this.ctrlGroup.Location = new System.Drawing.Point(3, 0);
            this.ctrlGroup.Name = "ctrlGroup";
            this.ctrlGroup.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Blue;
            this.ctrlGroup.Size = new System.Drawing.Size(860, 416);
            this.ctrlGroup.TabIndex = 0;
            this.ctrlGroup.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // btnCancel
            // 
            this.btnCancel.ImageIndex = 2;
            this.btnCancel.ImageList = this.ctrlImage;
            this.btnCancel.Location = new System.Drawing.Point(300, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Blue;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 38;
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
            // ctrlPaging
            // 
            this.ctrlPaging.BackColor = System.Drawing.Color.Transparent;
            this.ctrlPaging.Location = new System.Drawing.Point(676, 18);
            this.ctrlPaging.Name = "ctrlPaging";
            this.ctrlPaging.Size = new System.Drawing.Size(178, 25);
            this.ctrlPaging.TabIndex = 40;
            // 
            // btnSave
            // 
            this.btnSave.ImageIndex = 0;
            this.btnSave.ImageList = this.ctrlImage;
            this.btnSave.Location = new System.Drawing.Point(219, 13);
            this.btnSave.Name = "btnSave";
            this.btnSave.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Blue;
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 37;
            this.btnSave.Text = "Lưu trữ";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cboChannel
            // 
            this.cboChannel.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cboChannel.Location = new System.Drawing.Point(110, 14);
            this.cboChannel.Name = "cboChannel";
            this.cboChannel.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Blue;
            this.cboChannel.Size = new System.Drawing.Size(103, 21);
            this.cboChannel.TabIndex = 45;
            this.cboChannel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.cboChannel.SelectedIndexChanged += new System.EventHandler(this.cboChannel_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 13);
            this.label3.TabIndex = 42;
            this.label3.Text = "Chọn kênh camera";
            // 
            // ctrlLayout
            // 
            this.ctrlLayout.ColumnCount = 4;
            this.ctrlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.ctrlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.ctrlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.ctrlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.ctrlLayout.Location = new System.Drawing.Point(2, 45);
            this.ctrlLayout.Name = "ctrlLayout";
            this.ctrlLayout.RowCount = 1;
            this.ctrlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.ctrlLayout.Size = new System.Drawing.Size(853, 364);
            this.ctrlLayout.TabIndex = 41;
            // 
            // frmAlarm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(866, 418);
            this.ControlBox = false;
            this.Controls.Add(this.ctrlGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAlarm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Thiết lập chế độ cảnh báo";
            this.Load += new System.EventHandler(this.frmAlarm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlGroup)).EndInit();
            this.ctrlGroup.ResumeLayout(false);
            this.ctrlGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        private Janus.Windows.EditControls.UIGroupBox ctrlGroup;
        private System.Windows.Forms.TableLayoutPanel ctrlLayout;
        private System.Windows.Forms.Label label3;
        private Janus.Windows.EditControls.UIComboBox cboChannel;
        private System.Windows.Forms.FlowLayoutPanel ctrlPaging;
        private Janus.Windows.EditControls.UIButton btnCancel;
        private System.Windows.Forms.ImageList ctrlImage;
        private Janus.Windows.EditControls.UIButton btnSave;
    }
}
