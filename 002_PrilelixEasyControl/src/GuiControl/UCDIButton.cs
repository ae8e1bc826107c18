/*
 * A clickable dimmer tile whose label and super tooltip come from constructor arguments. Clicking
 * the tile or its label opens frmDI modally with the tile's ids and current label text. The
 * context menu offers rename and icon change. The rename dialog calls back into UpdateDevice to
 * restyle the label, and the icon dialog calls RefreshParent to make the hosting form reload its
 * icons. Unlike the DC tile it loads no library record, so clicks always open the same dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.UI.Dock;
using Prilelix.DAL.Domain.Prilelix;
using Janus.Windows.GridEX;
using Prilelix.EasyControl.GuiControl;
using Prilelix.EasyControl.ClassControl;
using System.Configuration;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.DataAccess;
using Janus.Windows.Ribbon;
using SuperTipSettings = Janus.Windows.Common.SuperTipSettings;

namespace Prilelix.EasyControl.GuiControl
{
    /// <summary>
    /// Điều khiển Dimmer
    /// </summary>
    public partial class UCDIButton : UserControl
    {
        #region Private
        /// <summary>
        /// Read from the CharaterLength app setting at construction, so a missing or non-numeric
        /// value throws there. Used only to wrap renamed label text.
        /// </summary>
        private int CLength = int.Parse(ConfigurationSettings.AppSettings["CharaterLength"]);
        private long _buttonProductId;
        private long _groupMCEId;
        private long _IndexDIId;
        private ProviderConstants PC = ProviderConstants.Default;
        private string _description = string.Empty;
        #endregion Private

        public UCDIButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the control Name to the code and keeps the product id both in a field and as a
        /// string in Tag.
        /// </summary>
        public UCDIButton(long buttonProductId, string code, string text, string description, Color color, long groupMCEId, long IndexDIId)
        {
            InitializeComponent();
            this.Name = code; _IndexDIId = IndexDIId; _groupMCEId = groupMCEId;
            lblText.Text = text;
            lblText.ForeColor = color;
            _description = description;
            _buttonProductId = buttonProductId;
            this.Tag = _buttonProductId.ToString();
            SuperTipSettings superTipPanel = new SuperTipSettings();
            superTipPanel.HeaderText = "Thông tin chi tiết";
            superTipPanel.FooterText = "www.vendor.example";
            superTipPanel.Text = _description;
            ctrlTooltip.SetSuperTip(lblText, superTipPanel);
        }

        /// <summary>
        /// The dialog gets the label text as currently shown, which after a rename is the wrapped
        /// form. It is disposed after closing because ShowDialog leaves the form undisposed.
        /// </summary>
        private void ctrlPanel_Click(object sender, EventArgs e)
        {
            Prilelix.EasyControl.MCE.frmDI frm = new Prilelix.EasyControl.MCE.frmDI(_buttonProductId, _groupMCEId, _IndexDIId, lblText.Text);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        #region Đổi tên thiết bị
        private void mnuRename_Click(object sender, CommandEventArgs e)
        {
            frmRenameDevice frm = new frmRenameDevice(_buttonProductId, _description, lblText.ForeColor);
            frm.passData = new frmRenameDevice.PassData(UpdateDevice);
            frm.ShowDialog(this.ParentForm);
        }

        /// <summary>
        /// The colour string is parsed as a signed ARGB integer, so "-1" gives opaque white. The
        /// tooltip is rebuilt with the full unwrapped text.
        /// </summary>
        private void UpdateDevice(string text, string color)
        {
            _description = text;
            lblText.Text = ControlUI.SplitString(text, CLength);
            lblText.ForeColor = Color.FromArgb(int.Parse(color));

            SuperTipSettings superTipPanel = new SuperTipSettings();
            superTipPanel.HeaderText = "Mô tả";
            superTipPanel.FooterText = "www.vendor.example";
            superTipPanel.Text = text;
            ctrlTooltip.SetSuperTip(lblText, superTipPanel);
        }
        #endregion

        private void mnuChangeIcon_Click(object sender, CommandEventArgs e)
        {
            frmSelectLibrary frm = new frmSelectLibrary(_buttonProductId, false, false);
            frm.passData += new frmSelectLibrary.PassData(RefreshParent);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Only the parent is notified here, with no local state reloaded. It is matched either as
        /// a frmDIDetail by full type name or through the parent form's first child's first child
        /// named UCHomeControlV2, which also gets SetButtonStatus.
        /// </summary>
        private void RefreshParent()
        {
            if (this.ParentForm.GetType().ToString() == "Prilelix.EasyControl.GuiControl.frmDIDetail")
            {
                ((frmDIDetail)this.ParentForm).GetButtonIcon();
            }
            else if (this.ParentForm.Controls[0].Controls[0].Name == "UCHomeControlV2")
            {
                ((UCHomeControlV2)this.ParentForm.Controls[0].Controls[0]).GetButtonIcon();
                ((UCHomeControlV2)this.ParentForm.Controls[0].Controls[0]).SetButtonStatus();
            }
        }
    }
}
