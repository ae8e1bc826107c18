/*
 * A tile for one device output that, when clicked, builds a pipe-separated command string and
 * sends it through the CClientSocket given at construction. Its context menu renames the device,
 * changes its icon, and sets, edits or cancels a timer. Which timer items appear depends on
 * whether the ctrlTimer icon is visible. Timer state is kept in step across three places: the
 * ButtonProduct record's IsSetTimer and Resource, the _resource field, and the Timer rows whose
 * Resource matches that key. Dialog results come back through passData delegates into
 * UpdateDevice, UpdateTimer and RefreshParent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Prilelix.EasyControl.ClassControl;
using Prilelix.DAL.Domain.Prilelix;
using System.Collections;
using Prilelix.DAL.DataAccess.Common;

namespace Prilelix.EasyControl.GuiControl
{
    public partial class UCREDetailButton : UserControl
    {
        #region Define
        /// <summary>
        /// This socket is supplied by the creator, and every click sends its command through it.
        /// </summary>
        private CClientSocket _client;
        private long _buttonProductId = 0;
        int CLength = int.Parse(System.Configuration.ConfigurationSettings.AppSettings["CharaterLength"]);
        ProviderConstants PC = ProviderConstants.Default;
        /// <summary>
        /// _command holds a number in string form. It is both turned into a character inside the
        /// command and appended to the end of it.
        /// </summary>
        private string _command = string.Empty;
        private string _description = string.Empty;
        /// <summary>
        /// This key ties the button to its Timer rows. It is empty before any timer resource is
        /// saved and after a cancel.
        /// </summary>
        private string _resource = string.Empty;
        private string _groupMCE = string.Empty;
        /// <summary>
        /// Selects the RE2, RE3 or RE4 prefix in the sent command, with 4 as the default.
        /// </summary>
        private int _reType = 4;
        #endregion

        public UCREDetailButton()
        {
            InitializeComponent();
        }

        public UCREDetailButton(long buttonProductId, string code, string text, string description, string groupMCE, bool isSetTimer, string resource, Color color, string command, CClientSocket client, int REType)
        {
            InitializeComponent();
            this.Name = code;
            _reType = REType;
            lblText.Text = text;
            lblText.ForeColor = color;
            // The timer icon's visibility also serves as the timer-is-set flag that
            // ctrlSetting_Opening reads.
            ctrlTimer.Visible = isSetTimer;
            _description = description;
            _buttonProductId = buttonProductId;
            _resource = resource;
            _groupMCE = groupMCE;
            // Here Tag holds the product id as a string.
            this.Tag = _buttonProductId.ToString();
            Janus.Windows.Common.SuperTipSettings stp = new Janus.Windows.Common.SuperTipSettings();
            stp.HeaderText = "Mô tả";
            stp.FooterText = "www.vendor.example";
            stp.Text = _description;
            ctrlTooltip.SetSuperTip(lblText, stp);
            _command = command;
            _client = client;
        }

        private void UCREButton_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds "1|product|REn-c|group-type|suffix+command" and sends it. For example, Name
        /// "B-05", _command "2", _groupMCE "G1", TabIndex 1, _reType 4 and ProductId P give
        /// "1|P|RE4-2|G1-0|052".
        /// </summary>
        private void ctrlPanel_Click(object sender, EventArgs e)
        {
            string type = "0";
            // Adding 48 maps 0 through 9 onto the characters '0' through '9', so "2" stays "2",
            // while 10 would give ':'. A non-numeric _command makes int.Parse throw.
            string commandRE = char.ConvertFromUtf32(int.Parse(_command) + 48);
            // TabIndex 1 selects type 0, and any other tab index selects type 1.
            if (this.TabIndex == 1)
            {
                type = "0";
            }
            else
            {
                type = "1";
            }
            string command = string.Empty;
            if (_reType == 4)
            {
                // Name must contain a '-', because the segment between the first and second dash
                // starts the final field.
                command = "1|" + FormBase.ProductId + "|RE4-" + commandRE + "|" + _groupMCE + "-" + type + "|" + this.Name.Split('-')[1] + _command;
            }
            else if (_reType == 3)
            {
                command = "1|" + FormBase.ProductId + "|RE3-" + commandRE + "|" + _groupMCE + "-" + type + "|" + this.Name.Split('-')[1] + _command;
            }
            else if (_reType == 2)
            {
                command = "1|" + FormBase.ProductId + "|RE2-" + commandRE + "|" + _groupMCE + "-" + type + "|" + this.Name.Split('-')[1] + _command;
            }
            _client.SendText(command);
        }

        private void mnuRename_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            frmRenameDevice frm = new frmRenameDevice(_buttonProductId, _description, lblText.ForeColor);
            frm.passData = new frmRenameDevice.PassData(UpdateDevice);
            frm.ShowDialog(this.ParentForm);
        }

        private void UpdateDevice(string text, string color)
        {
            _description = text;
            lblText.Text = ControlUI.SplitString(text, CLength);
            // The colour string is a decimal ARGB integer; for example "-65536" gives opaque red.
            lblText.ForeColor = Color.FromArgb(int.Parse(color));
            Janus.Windows.Common.SuperTipSettings stp = new Janus.Windows.Common.SuperTipSettings();
            stp.HeaderText = "Mô tả";
            stp.FooterText = "www.vendor.example";
            stp.Text = text;
            ctrlTooltip.SetSuperTip(lblText, stp);
        }

        private void mnuTimer_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // When no resource exists yet, a fresh Guid string is offered as the key. UpdateTimer
            // keeps whatever key the dialog returns.
            frmSetTimer frm = new frmSetTimer(lblText.Text, this.Name, _command, _groupMCE, _resource == string.Empty ? Guid.NewGuid().ToString() : _resource, _reType);
            frm.passData += new frmSetTimer.PassData(UpdateTimer);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Does nothing unless the dialog reports a save. Otherwise it stores the key, flags the
        /// ButtonProduct record as timed and shows the timer icon.
        /// </summary>
        private void UpdateTimer(bool isSaved, string resource)
        {
            if (isSaved == false)
                return;
            // The timer rows carry this resource key, which cancel and edit look them up by.
            _resource = resource;
            ButtonProduct bp = ButtonProduct.GetByPrimaryKey(_buttonProductId);
            bp.Resource = resource;
            bp.IsSetTimer = true;
            bp.Save();
            ctrlTimer.Visible = true;
        }

        /// <summary>
        /// Runs before the context menu shows. With the timer icon visible, only edit and cancel
        /// are offered; otherwise only set is offered.
        /// </summary>
        private void ctrlSetting_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ctrlTimer.Visible)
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

        /// <summary>
        /// Clears the record's timer flag and TimerId, hides the icon, then deletes every Timer row
        /// whose Resource matches the old key. _resource is cleared before the count check, so a
        /// later set starts from a new Guid even when no rows were found.
        /// </summary>
        private void mnuTimerCancel_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {

            ButtonProduct bp = ButtonProduct.GetByPrimaryKey(_buttonProductId);
            bp.IsSetTimer = false;
            bp.TimerId = 0;
            bp.Save();
            ctrlTimer.Visible = false;
            //Xóa Timer trên ButtonProduct
            FilterCollection fc = new FilterCollection();
            fc.Filters.Add(new FilterColumn(PC.Timer.Resource, FilterOperator.Equals, _resource));
            ArrayList list = DAL.Domain.Prilelix.Timer.GetList(fc, null);
            _resource = string.Empty;
            if (list.Count == 0)
                return;
            string TimerIds = string.Empty;
            foreach (DAL.Domain.Prilelix.Timer t in list)
            {
                // The primary keys are joined into one comma-separated list for a single Delete
                // call; for example, rows 7 and 9 give "7,9".
                TimerIds += t.PrimaryKey.ToString() + ",";
            }
            // Drops the trailing comma, which is safe because the list is known to be non-empty
            // here.
            TimerIds = TimerIds.Substring(0, TimerIds.Length - 1);
            DAL.Domain.Prilelix.Timer.Delete(TimerIds);
        }

        private void mnuTimerEdit_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // Editing passes the current key instead of a new Guid.
            frmSetTimer frm = new frmSetTimer(lblText.Text, this.Name, _command, _groupMCE, _resource, _reType);
            frm.passData += new frmSetTimer.PassData(UpdateTimer);
            frm.ShowDialog(this);
        }

        private void mnuChangeIcon_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            frmSelectLibrary frm = new frmSelectLibrary(_buttonProductId, false, false);
            frm.passData += new frmSelectLibrary.PassData(RefreshParent);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Only a frmRE4Detail host is refreshed: its icons are reloaded and then its status is set
        /// again. Other hosts are left as they are.
        /// </summary>
        private void RefreshParent()
        {
            if (this.ParentForm.GetType().ToString() == "Prilelix.EasyControl.GuiControl.frmRE4Detail")
            {
                (this.ParentForm as frmRE4Detail).GetButtonIcon();
                (this.ParentForm as frmRE4Detail).SetStatus();
            }
            else if (this.ParentForm is frmRE4Detail)
            {
                (this.ParentForm as frmRE4Detail).GetButtonIcon();
                (this.ParentForm as frmRE4Detail).SetStatus();
            }

        }
    }
}
