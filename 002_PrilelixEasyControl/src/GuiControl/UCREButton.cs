/*
 * Renders one device button with a label, a timer badge and a right-click menu. Clicking the
 * button or its label sends a pipe-separated command over the client socket. The menu opens
 * dialogs to rename the device, change its icon, or set, edit and cancel a timer. Their passData
 * callbacks (UpdateDevice, RefreshParent, UpdateTimer) write the results back into the control
 * and, for timers, into the ButtonProduct row. The badge's visibility doubles as the timer state:
 * the menu reads it to choose which timer items to show, and saving or cancelling a timer sets it.
 */
namespace Prilelix.EasyControl.GuiControl
{
    using Prilelix.DAL.DataAccess.Common;
    using Prilelix.DAL.Domain.Prilelix;
    using Prilelix.EasyControl.ClassControl;
    using Prilelix.EasyControl.Properties;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Configuration;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class UCREButton : UserControl
    {
        private Prilelix.EasyControl.ClassControl.CClientSocket _client;
        private long _buttonProductId;
        /// <summary>
        /// Read once per instance from the CharaterLength app setting and used when relabelling
        /// after a rename. Field initializers run before the constructor body, so a missing key
        /// makes int.Parse throw during construction.
        /// </summary>
        private int CLength = int.Parse(ConfigurationSettings.AppSettings["CharaterLength"]);
        private Prilelix.DAL.DataAccess.Common.ProviderConstants PC = Prilelix.DAL.DataAccess.Common.ProviderConstants.Default;
        private string _command = string.Empty;
        private string _description = string.Empty;
        private string _resource = string.Empty;
        private string _groupMCE = string.Empty;
        /// <summary>
        /// Selects the RE4, RE3 or RE2 prefix in the click command; 4 stays in place when the
        /// parameterless constructor is used.
        /// </summary>
        private int _reType = 4;
        private IContainer components;
        private Janus.Windows.Common.JanusSuperTip ctrlTooltip;
        private Janus.Windows.Ribbon.RibbonContextMenu ctrlSetting;
        private Janus.Windows.Ribbon.DropDownCommand mnuRename;
        private Janus.Windows.Ribbon.DropDownCommand mnuTimer;
        private Janus.Windows.Ribbon.DropDownCommand mnuTimerCancel;
        private Janus.Windows.Ribbon.DropDownCommand mnuTimerEdit;
        private Janus.Windows.Ribbon.DropDownCommand mnuChangeIcon;
        private Label lblText;
        public PictureBox ctrlTimer;

        public UCREButton()
        {
            this.InitializeComponent();
        }

        public UCREButton(long buttonProductId, string code, string text, string description, string groupMCE, bool isSetTimer, string resource, Color color, string command, ref CClientSocket client, int REType)
        {
            this.InitializeComponent();
            this.Name = code;
            this._reType = REType;
            this.lblText.Text = text;
            this.lblText.ForeColor = color;
            this.ctrlTimer.Visible = isSetTimer;
            this._description = description;
            this._buttonProductId = buttonProductId;
            this._resource = resource;
            this._groupMCE = groupMCE;
            this.Tag = this._buttonProductId.ToString();
            Janus.Windows.Common.SuperTipSettings settings = new Janus.Windows.Common.SuperTipSettings();
            settings.HeaderText = "Thông tin chi tiết";
            settings.FooterText = "www.homecontrol.example";
            settings.Text = this._description;
            this.ctrlTooltip.SetSuperTip(this.lblText, settings);
            this._command = command;
            this._client = client;
        }

        private void UCREButton_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds and sends the device command. A is "0" only when TabIndex is 1, otherwise "1". B
        /// is the command number offset from the character '0'. The last field is the part of Name
        /// after its first hyphen followed by the raw command. Example: Name "BT-07", command "3",
        /// group "5", TabIndex 2 and RE type 4 give "1|&lt;ProductId&gt;|RE4-3|5-1|073".
        /// </summary>
        private void ctrlPanel_Click(object sender, EventArgs e)
        {
            string A = "0";
            // The command must parse as an integer. 0 to 9 give the digits "0" to "9", while 10
            // gives ":" because the code simply adds 0x30.
            string B = char.ConvertFromUtf32(int.Parse(this._command) + 0x30).ToString();
            if (this.TabIndex == 1)
            {
                A = "0";
            }
            else
            {
                A = "1";
            }
            string text = string.Empty;
            // An RE type other than 2, 3 or 4 leaves text empty, and the empty string is still
            // sent.
            if (this._reType == 4)
            {
                // Name must contain a hyphen, or the index [1] throws IndexOutOfRangeException.
                text = "1|" + FormBase.ProductId + "|RE4-" + B + "|" + this._groupMCE + "-" + A + "|" + this.Name.Split(new char[] { '-' })[1] + this._command;
            }
            else if (this._reType == 3)
            {
                text = "1|" + FormBase.ProductId + "|RE3-" + B + "|" + this._groupMCE + "-" + A + "|" + this.Name.Split(new char[] { '-' })[1] + this._command;
            }
            else if (this._reType == 2)
            {
                text = "1|" + FormBase.ProductId + "|RE2-" + B + "|" + this._groupMCE + "-" + A + "|" + this.Name.Split(new char[] { '-' })[1] + this._command;
            }
            this._client.SendText(text);
        }

        /// <summary>
        /// The icon dialog reports back through passData, which refreshes icons and status on
        /// whichever parent view hosts this button.
        /// </summary>
        private void mnuChangeIcon_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            frmSelectLibrary library = new frmSelectLibrary(this._buttonProductId, false, false);
            library.passData += new frmSelectLibrary.PassData(this.RefreshParent);
            library.ShowDialog(this);
        }

        /// <summary>
        /// Shown modally over the parent form; the new description and colour come back through
        /// UpdateDevice before the dialog is disposed.
        /// </summary>
        private void mnuRename_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            frmRenameDevice device = new frmRenameDevice(this._buttonProductId, this._description, this.lblText.ForeColor);
            device.passData = new frmRenameDevice.PassData(this.UpdateDevice);
            device.ShowDialog(this.ParentForm);
            device.Dispose();
        }

        private void mnuTimer_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // A button with no resource key gets a fresh GUID, so a new timer always has a key for
            // its Timer rows. The key is kept only if the dialog reports a save through
            // UpdateTimer.
            frmSetTimer timer = new frmSetTimer(this.lblText.Text, this.Name, this._command, this._groupMCE, (this._resource == string.Empty) ? Guid.NewGuid().ToString() : this._resource, this._reType);
            timer.passData += new frmSetTimer.PassData(this.UpdateTimer);
            timer.ShowDialog(this);
            timer.Dispose();
        }

        /// <summary>
        /// Clears the timer on the product row and hides the badge. It then deletes every Timer row
        /// whose Resource matches this button's key, passing their primary keys joined by commas;
        /// for example, 12 and 15 give "12,15" once the trailing comma is cut. With no matching
        /// rows, nothing is deleted.
        /// </summary>
        private void mnuTimerCancel_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            ButtonProduct buttonProduct = ButtonProduct.GetByPrimaryKey(this._buttonProductId);
            buttonProduct.IsSetTimer = false;
            buttonProduct.TimerId = 0L;
            buttonProduct.Save();
            this.ctrlTimer.Visible = false;
            FilterCollection filters = new FilterCollection();
            filters.Filters.Add(new FilterColumn(this.PC.Timer.Resource, Prilelix.DAL.DataAccess.Common.FilterOperator.Equals, this._resource));
            ArrayList list = Prilelix.DAL.Domain.Prilelix.Timer.GetList(filters,null);
            if (list.Count != 0)
            {
                string timerIds = string.Empty;
                foreach (Prilelix.DAL.Domain.Prilelix.Timer timer in list)
                {
                    timerIds = timerIds + timer.PrimaryKey.ToString() + ",";
                }
                timerIds = timerIds.Substring(0, timerIds.Length - 1);
                Prilelix.DAL.Domain.Prilelix.Timer.Delete(timerIds);
            }
        }

        private void mnuTimerEdit_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // Passes the existing key unchanged; the menu offers this item only while the badge is
            // visible.
            frmSetTimer timer = new frmSetTimer(this.lblText.Text, this.Name, this._command, this._groupMCE, this._resource, this._reType);
            timer.passData += new frmSetTimer.PassData(this.UpdateTimer);
            timer.ShowDialog(this);
            timer.Dispose();
        }

        /// <summary>
        /// Checks for the RE4 detail form first, by full type name. Otherwise it expects the first
        /// child of the form's first child to be named UCHomeControlV2. A form matching neither is
        /// left unrefreshed.
        /// </summary>
        private void RefreshParent()
        {
            if (this.ParentForm.GetType().ToString() == "Prilelix.EasyControl.GuiControl.frmRE4Detail")
            {
                (this.ParentForm as frmRE4Detail).GetButtonIcon();
                (this.ParentForm as frmRE4Detail).SetStatus();
            }
            else if (this.ParentForm.Controls[0].Controls[0].Name == "UCHomeControlV2")
            {
                (this.ParentForm.Controls[0].Controls[0] as UCHomeControlV2).GetButtonIcon();
                (this.ParentForm.Controls[0].Controls[0] as UCHomeControlV2).SetButtonStatus();
            }
        }

        /// <summary>
        /// Offers "set" when the badge is hidden, and "edit" plus "cancel" when it is visible;
        /// rename and change icon are not touched here.
        /// </summary>
        private void ctrlSetting_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.ctrlTimer.Visible)
            {
                this.mnuTimerEdit.Visible = true;
                this.mnuTimer.Visible = false;
                this.mnuTimerCancel.Visible = true;
            }
            else
            {
                this.mnuTimer.Visible = true;
                this.mnuTimerCancel.Visible = false;
                this.mnuTimerEdit.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Attaches the one context menu to the control, its label and the timer badge. Clicks on
        /// both the control and the label go to ctrlPanel_Click, so clicking the text also sends
        /// the command.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.Common.SuperTipSettings settings = new Janus.Windows.Common.SuperTipSettings();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCREButton));
            this.ctrlTooltip = new Janus.Windows.Common.JanusSuperTip(this.components);
            this.ctrlTimer = new PictureBox();
            this.ctrlSetting = new Janus.Windows.Ribbon.RibbonContextMenu(this.components);
            this.mnuRename = new Janus.Windows.Ribbon.DropDownCommand();
            this.mnuTimer = new Janus.Windows.Ribbon.DropDownCommand();
            this.mnuTimerEdit = new Janus.Windows.Ribbon.DropDownCommand();
            this.mnuTimerCancel = new Janus.Windows.Ribbon.DropDownCommand();
            this.mnuChangeIcon = new Janus.Windows.Ribbon.DropDownCommand();
            this.lblText = new Label();
            ((System.ComponentModel.ISupportInitialize) this.ctrlTimer).BeginInit();
            base.SuspendLayout();
            this.ctrlTooltip.AutoPopDelay = 2000;
            this.ctrlTooltip.BodyWidth = 100;
            this.ctrlTooltip.ImageList = null;
            this.ctrlTooltip.InitialDelay = 200;
            this.ctrlTooltip.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Blue;
            this.ctrlSetting.SetContextMenu(this.ctrlTimer, true);
            this.ctrlTimer.Image = Resources.Timer;
            this.ctrlTimer.Location = new System.Drawing.Point(39, 15);
            this.ctrlTimer.Name = "ctrlTimer";
            this.ctrlTimer.Size = new System.Drawing.Size(16, 16);
            this.ctrlTimer.SizeMode = PictureBoxSizeMode.StretchImage;
            settings.FooterText = "www.homecontrol.example";
            settings.HeaderText = "Trợ giúp";
            settings.ImageListProvider = null;
            settings.Text = "Đã kích hoạt hẹn giờ";
            this.ctrlTooltip.SetSuperTip(this.ctrlTimer, settings);
            this.ctrlTimer.TabIndex = 4;
            this.ctrlTimer.TabStop = false;
            this.ctrlSetting.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] { this.mnuRename, this.mnuTimer, this.mnuTimerEdit, this.mnuTimerCancel, this.mnuChangeIcon });
            this.ctrlSetting.Name = "ctrlSetting";
            this.ctrlSetting.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Blue;
            this.ctrlSetting.Opening += new System.ComponentModel.CancelEventHandler(this.ctrlSetting_Opening);
            this.mnuRename.Icon = (Icon) resources.GetObject("mnuRename.Icon");
            this.mnuRename.Key = "mnuRename";
            this.mnuRename.Name = "mnuRename";
            this.mnuRename.Text = "Đổi tên thiết bị";
            this.mnuRename.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.mnuRename_Click);
            this.mnuTimer.Icon = (Icon) resources.GetObject("mnuTimer.Icon");
            this.mnuTimer.Key = "mnuTimer";
            this.mnuTimer.Name = "mnuTimer";
            this.mnuTimer.Text = "Thiết lập hẹn giờ";
            this.mnuTimer.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.mnuTimer_Click);
            this.mnuTimerEdit.Icon = (Icon) resources.GetObject("mnuTimerEdit.Icon");
            this.mnuTimerEdit.Key = "dropDownCommand1";
            this.mnuTimerEdit.Name = "mnuTimerEdit";
            this.mnuTimerEdit.Text = "Chỉnh sửa hẹn giờ";
            this.mnuTimerEdit.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.mnuTimerEdit_Click);
            this.mnuTimerCancel.Icon = (Icon) resources.GetObject("mnuTimerCancel.Icon");
            this.mnuTimerCancel.Key = "dropDownCommand1";
            this.mnuTimerCancel.Name = "mnuTimerCancel";
            this.mnuTimerCancel.Text = "Hủy bỏ hẹn giờ";
            this.mnuTimerCancel.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.mnuTimerCancel_Click);
            this.mnuChangeIcon.Image = (Image) resources.GetObject("mnuChangeIcon.Image");
            this.mnuChangeIcon.Key = "dropDownCommand1";
            this.mnuChangeIcon.Name = "mnuChangeIcon";
            this.mnuChangeIcon.Text = "Đổi icon";
            this.mnuChangeIcon.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.mnuChangeIcon_Click);
            this.lblText.BackColor = Color.Transparent;
            this.ctrlSetting.SetContextMenu(this.lblText, true);
            this.lblText.Dock = DockStyle.Bottom;
            this.lblText.Font = new System.Drawing.Font("Tahoma", 7.25f);
            this.lblText.Location = new System.Drawing.Point(0, 33);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(63, 12);
            this.lblText.TabIndex = 5;
            this.lblText.Text = "Đèn ngủ ngoài trời";
            this.lblText.TextAlign = ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.BackgroundImage = Resources.LightOff;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.ctrlSetting.SetContextMenu(this, true);
            base.Controls.Add(this.lblText);
            base.Controls.Add(this.ctrlTimer);
            this.Cursor = Cursors.Hand;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25f);
            this.Name = "UCREButton";
            base.Size = new System.Drawing.Size(63, 45);
            base.Click += new EventHandler(this.ctrlPanel_Click);
            this.lblText.Click += new EventHandler(this.ctrlPanel_Click);
            ((System.ComponentModel.ISupportInitialize) this.ctrlTimer).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// color arrives as the decimal form of an ARGB integer; for example, "-16777216" is opaque
        /// black. The label gets the text passed through ControlUI.SplitString with CLength, while
        /// the description and tooltip keep the text whole.
        /// </summary>
        private void UpdateDevice(string text, string color)
        {
            this._description = text;
            this.lblText.Text = ControlUI.SplitString(text, this.CLength);
            this.lblText.ForeColor = Color.FromArgb(int.Parse(color));
            Janus.Windows.Common.SuperTipSettings settings = new Janus.Windows.Common.SuperTipSettings();
            settings.HeaderText = "Mô tả";
            settings.FooterText = "www.homecontrol.example";
            settings.Text = text;
            this.ctrlTooltip.SetSuperTip(this.lblText, settings);
        }

        /// <summary>
        /// A dialog closed without saving (isSaved false) changes nothing. A save stores the key,
        /// marks the row as timed and shows the badge.
        /// </summary>
        private void UpdateTimer(bool isSaved, string resource)
        {
            if (isSaved)
            {
                // The timer rows carry this resource key, which cancel and edit look them up by.
                this._resource = resource;
                ButtonProduct buttonProduct = ButtonProduct.GetByPrimaryKey(this._buttonProductId);
                buttonProduct.Resource = resource;
                buttonProduct.IsSetTimer = true;
                buttonProduct.Save();
                this.ctrlTimer.Visible = true;
            }
        }
    }
}
