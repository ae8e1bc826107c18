namespace Prilelix.EasyControl
{
    partial class UCScript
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCScript));
            this.ctrlImage = new System.Windows.Forms.ImageList(this.components);
            this.uiGroupBox4 = new Janus.Windows.EditControls.UIGroupBox();
            this.ctrlScript = new System.Windows.Forms.TableLayoutPanel();
            this.pnlListTimer = new System.Windows.Forms.Panel();
            this.mnuTool = new Janus.Windows.Ribbon.RibbonContextMenu(this.components);
            this.mnuEdit = new Janus.Windows.Ribbon.DropDownCommand();
            this.mnuDelete = new Janus.Windows.Ribbon.DropDownCommand();
            this.mnuTimer = new Janus.Windows.Ribbon.DropDownCommand();
            this.mnuEditTime = new Janus.Windows.Ribbon.DropDownCommand();
            this.mnuDeleteTimer = new Janus.Windows.Ribbon.DropDownCommand();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).BeginInit();
            this.uiGroupBox4.SuspendLayout();
            this.pnlListTimer.SuspendLayout();
            this.SuspendLayout();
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
            // uiGroupBox4
            // 
            this.uiGroupBox4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.mnuTool.SetContextMenu(this.uiGroupBox4, true);
            this.uiGroupBox4.Controls.Add(this.ctrlScript);
            this.uiGroupBox4.Location = new System.Drawing.Point(3, 0);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Blue;
            this.uiGroupBox4.Size = new System.Drawing.Size(886, 614);
            this.uiGroupBox4.TabIndex = 1;
            this.uiGroupBox4.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // ctrlScript
            // 
            this.ctrlScript.ColumnCount = 6;
            this.ctrlScript.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.ctrlScript.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.ctrlScript.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.ctrlScript.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.ctrlScript.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.ctrlScript.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
            this.ctrlScript.Location = new System.Drawing.Point(3, 13);
            this.ctrlScript.Name = "ctrlScript";
            this.ctrlScript.RowCount = 6;
            this.ctrlScript.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.ctrlScript.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.ctrlScript.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.ctrlScript.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.ctrlScript.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.ctrlScript.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.ctrlScript.Size = new System.Drawing.Size(879, 595);
            this.ctrlScript.TabIndex = 1;
            // 
            // pnlListTimer
            // 
            this.pnlListTimer.Controls.Add(this.uiGroupBox4);
            this.pnlListTimer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlListTimer.Location = new System.Drawing.Point(0, 0);
            this.pnlListTimer.Name = "pnlListTimer";
            this.pnlListTimer.Size = new System.Drawing.Size(892, 617);
            this.pnlListTimer.TabIndex = 22;
            // 
            // mnuTool
            // 
            this.mnuTool.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.mnuEdit,
            this.mnuDelete,
            this.mnuTimer,
            this.mnuEditTime,
            this.mnuDeleteTimer});
            this.mnuTool.ImageList = this.ctrlImage;
            this.mnuTool.Name = "mnuTool";
            this.mnuTool.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Blue;
            this.mnuTool.Opening += new System.ComponentModel.CancelEventHandler(this.mnuTool_Opening);
            // 
            // mnuEdit
            // 
            this.mnuEdit.ImageIndex = 5;
            this.mnuEdit.Key = "mnuEdit";
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Text = "Chỉnh sửa kịch bản";
            this.mnuEdit.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.mnuEdit_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.ImageIndex = 1;
            this.mnuDelete.Key = "mnuDelete";
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Text = "Xóa bỏ kịch bản";
            this.mnuDelete.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.mnuDelete_Click);
            // 
            // mnuTimer
            // 
            this.mnuTimer.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuTimer.Icon")));
            this.mnuTimer.Key = "mnuTimer";
            this.mnuTimer.Name = "mnuTimer";
            this.mnuTimer.Text = "Thiết lập hẹn giờ";
            this.mnuTimer.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.mnuTimer_Click);
            // 
            // mnuEditTime
            // 
            this.mnuEditTime.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuEditTime.Icon")));
            this.mnuEditTime.Key = "mnuEditTime";
            this.mnuEditTime.Name = "mnuEditTime";
            this.mnuEditTime.Text = "Chỉnh sửa hẹn giờ";
            this.mnuEditTime.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.mnuEditTime_Click);
            // 
            // mnuDeleteTimer
            // 
            this.mnuDeleteTimer.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuDeleteTimer.Icon")));
            this.mnuDeleteTimer.Key = "dropDownCommand1";
            this.mnuDeleteTimer.Name = "mnuDeleteTimer";
            this.mnuDeleteTimer.Text = "Xóa bỏ hẹn giờ";
            this.mnuDeleteTimer.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.mnuDeleteTimer_Click);
            // 
            // UCScript
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlListTimer);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UCScript";
            this.Size = new System.Drawing.Size(892, 617);
            this.Load += new System.EventHandler(this.UCScript_Load);
            this.VisibleChanged += new System.EventHandler(this.UCScript_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).EndInit();
            this.uiGroupBox4.ResumeLayout(false);
            this.pnlListTimer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlListTimer;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox4;
        private System.Windows.Forms.ImageList ctrlImage;
        private System.Windows.Forms.TableLayoutPanel ctrlScript;
        private Janus.Windows.Ribbon.RibbonContextMenu mnuTool;
        private Janus.Windows.Ribbon.DropDownCommand mnuEdit;
        private Janus.Windows.Ribbon.DropDownCommand mnuDelete;
        private Janus.Windows.Ribbon.DropDownCommand mnuTimer;
        private Janus.Windows.Ribbon.DropDownCommand mnuDeleteTimer;
        private Janus.Windows.Ribbon.DropDownCommand mnuEditTime;


    }
}
