namespace Prilelix.EasyControl.GuiControl
{
    partial class UCDIButton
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDIButton));
            this.ctrlTooltip = new Janus.Windows.Common.JanusSuperTip(this.components);
            this.ctrlSetting = new Janus.Windows.Ribbon.RibbonContextMenu(this.components);
            this.mnuRename = new Janus.Windows.Ribbon.DropDownCommand();
            this.mnuChangeIcon = new Janus.Windows.Ribbon.DropDownCommand();
            this.lblText = new System.Windows.Forms.Label();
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
            // ctrlSetting
            // 
            this.ctrlSetting.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.mnuRename,
            this.mnuChangeIcon});
            this.ctrlSetting.Name = "ctrlSetting";
            this.ctrlSetting.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Default;
            // 
            // mnuRename
            // 
            this.mnuRename.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuRename.Icon")));
            this.mnuRename.Key = "mnuRename";
            this.mnuRename.Name = "mnuRename";
            this.mnuRename.Text = "Đổi tên thiết bị";
            this.mnuRename.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.mnuRename_Click);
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
            this.lblText.Location = new System.Drawing.Point(0, 35);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(63, 10);
            this.lblText.TabIndex = 4;
            this.lblText.Text = "Dimmer";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblText.Click += new System.EventHandler(this.ctrlPanel_Click);
            // 
            // UCDIButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::Prilelix.EasyControl.Properties.Resources.LightRadial;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ctrlSetting.SetContextMenu(this, true);
            this.Controls.Add(this.lblText);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "UCDIButton";
            this.Size = new System.Drawing.Size(63, 45);
            this.Click += new System.EventHandler(this.ctrlPanel_Click);
            this.ResumeLayout(false);
        }

        #endregion

        private Janus.Windows.Common.JanusSuperTip ctrlTooltip;
        private Janus.Windows.Ribbon.RibbonContextMenu ctrlSetting;
        private Janus.Windows.Ribbon.DropDownCommand mnuRename;
        private Janus.Windows.Ribbon.DropDownCommand mnuChangeIcon;
        private System.Windows.Forms.Label lblText;
    }
}
