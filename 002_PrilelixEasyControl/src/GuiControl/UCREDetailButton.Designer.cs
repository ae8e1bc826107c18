namespace Prilelix.EasyControl.GuiControl
{
    partial class UCREDetailButton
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.Common.SuperTipSettings superTipSettings1 = new Janus.Windows.Common.SuperTipSettings();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCREDetailButton));
            this.ctrlTooltip = new Janus.Windows.Common.JanusSuperTip(this.components);
            this.ctrlTimer = new System.Windows.Forms.PictureBox();
            this.ctrlSetting = new Janus.Windows.Ribbon.RibbonContextMenu(this.components);
            this.mnuRename = new Janus.Windows.Ribbon.DropDownCommand();
            this.mnuTimer = new Janus.Windows.Ribbon.DropDownCommand();
            this.mnuTimerEdit = new Janus.Windows.Ribbon.DropDownCommand();
            this.mnuTimerCancel = new Janus.Windows.Ribbon.DropDownCommand();
            this.mnuChangeIcon = new Janus.Windows.Ribbon.DropDownCommand();
            this.lblText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTimer)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTooltip
            // 
            this.ctrlTooltip.AutoPopDelay = 2000;
            this.ctrlTooltip.BodyWidth = 100;
            this.ctrlTooltip.ImageList = null;
            this.ctrlTooltip.InitialDelay = 200;
            this.ctrlTooltip.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Default;
            // 
            // ctrlTimer
            // 
            this.ctrlTimer.BackColor = System.Drawing.Color.Transparent;
            this.ctrlSetting.SetContextMenu(this.ctrlTimer, true);
            this.ctrlTimer.Image = global::Prilelix.EasyControl.Properties.Resources.Timer;
            this.ctrlTimer.Location = new System.Drawing.Point(40, 13);
            this.ctrlTimer.Name = "ctrlTimer";
            this.ctrlTimer.Size = new System.Drawing.Size(16, 16);
            this.ctrlTimer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            superTipSettings1.FooterText = "www.vendor.example";
            superTipSettings1.HeaderText = "Trợ giúp";
            superTipSettings1.ImageListProvider = null;
            superTipSettings1.Text = "Đã kích hoạt hẹn giờ";
            this.ctrlTooltip.SetSuperTip(this.ctrlTimer, superTipSettings1);
            this.ctrlTimer.TabIndex = 4;
            this.ctrlTimer.TabStop = false;
            // 
            // ctrlSetting
            // 
            this.ctrlSetting.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.mnuRename,
            this.mnuTimer,
            this.mnuTimerEdit,
            this.mnuTimerCancel,
            this.mnuChangeIcon});
            this.ctrlSetting.Name = "ctrlSetting";
            this.ctrlSetting.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Default;
            this.ctrlSetting.Opening += new System.ComponentModel.CancelEventHandler(this.ctrlSetting_Opening);
            // 
            // mnuRename
            // 
            this.mnuRename.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuRename.Icon")));
            this.mnuRename.Key = "mnuRename";
            this.mnuRename.Name = "mnuRename";
            this.mnuRename.Text = "Đổi tên thiết bị";
            this.mnuRename.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.mnuRename_Click);
            // 
            // mnuTimer
            // 
            this.mnuTimer.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuTimer.Icon")));
            this.mnuTimer.Key = "mnuTimer";
            this.mnuTimer.Name = "mnuTimer";
            this.mnuTimer.Text = "Thiết lập hẹn giờ";
            this.mnuTimer.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.mnuTimer_Click);
            // 
            // mnuTimerEdit
            // 
            this.mnuTimerEdit.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuTimerEdit.Icon")));
            this.mnuTimerEdit.Key = "dropDownCommand1";
            this.mnuTimerEdit.Name = "mnuTimerEdit";
            this.mnuTimerEdit.Text = "Chỉnh sửa hẹn giờ";
            this.mnuTimerEdit.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.mnuTimerEdit_Click);
            // 
            // mnuTimerCancel
            // 
            this.mnuTimerCancel.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuTimerCancel.Icon")));
            this.mnuTimerCancel.Key = "dropDownCommand1";
            this.mnuTimerCancel.Name = "mnuTimerCancel";
            this.mnuTimerCancel.Text = "Hủy bỏ hẹn giờ";
            this.mnuTimerCancel.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.mnuTimerCancel_Click);
            // 
            // mnuChangeIcon
            // 
            this.mnuChangeIcon.Image = ((System.Drawing.Image)(resources.GetObject("mnuChangeIcon.Image")));
            this.mnuChangeIcon.Key = "dropDownCommand1";
            this.mnuChangeIcon.Name = "mnuChangeIcon";
            this.mnuChangeIcon.Text = "Đổi icon";
            this.mnuChangeIcon.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.mnuChangeIcon_Click);
            // 
            // lblText
            // 
            this.lblText.BackColor = System.Drawing.Color.Transparent;
            this.ctrlSetting.SetContextMenu(this.lblText, true);
            this.lblText.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblText.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.lblText.Location = new System.Drawing.Point(0, 31);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(63, 14);
            this.lblText.TabIndex = 5;
            this.lblText.Text = "Đèn ngủ ngoài trời";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblText.Click += new System.EventHandler(this.ctrlPanel_Click);
            // 
            // UCREDetailButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::Prilelix.EasyControl.Properties.Resources.LightOff;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ctrlSetting.SetContextMenu(this, true);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.ctrlTimer);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "UCREDetailButton";
            this.Size = new System.Drawing.Size(63, 45);
            this.Click += new System.EventHandler(this.ctrlPanel_Click);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTimer)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Janus.Windows.Common.JanusSuperTip ctrlTooltip;
        private Janus.Windows.Ribbon.RibbonContextMenu ctrlSetting;
        private Janus.Windows.Ribbon.DropDownCommand mnuRename;
        private Janus.Windows.Ribbon.DropDownCommand mnuTimer;
        private Janus.Windows.Ribbon.DropDownCommand mnuTimerCancel;
        private Janus.Windows.Ribbon.DropDownCommand mnuTimerEdit;
        private Janus.Windows.Ribbon.DropDownCommand mnuChangeIcon;
        private System.Windows.Forms.Label lblText;
        public System.Windows.Forms.PictureBox ctrlTimer;
    }
}
