/*
 * A clickable device tile for an infrared remote. It shows a caption with a description tooltip,
 * looks up the device's ButtonLibrary row by product id, and on click opens one of two modal
 * remote dialogs. Its context menu opens dialogs to rename the device, change its icon or edit a
 * code. Each dialog calls back into this control through a passData delegate, which updates the
 * label, tooltip, cached library or stored record. After an icon change, the callback also asks
 * the hosting form or home control to redraw its icons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Prilelix.EasyControl.ClassControl;
using Prilelix.DAL.DataAccess.Common;
using System.Collections;
using Prilelix.EasyControl.MCE;
using Prilelix.DAL.Domain.Prilelix;
using Prilelix.EasyControl.Properties;

namespace Prilelix.EasyControl.GuiControl
{
    public partial class UCIRButton : UserControl
    {
        /// <summary>
        /// The parameterless constructor leaves every id at 0 and buttonLibrary null, so a click
        /// then opens frmIRTV with zero ids.
        /// </summary>
        public UCIRButton()
        {
            InitializeComponent();
        }


        #region Define

        /// <summary>
        /// These ids are passed through to the remote dialogs, and _buttonProductId also keys the
        /// ButtonLibrary and ButtonProduct lookups.
        /// </summary>
        private long _buttonProductId = 0, _groupMCEId = 0, _IndexIRId = 0;
        private ButtonLibrary buttonLibrary;
        /// <summary>
        /// This is the length given to ControlUI.SplitString when a rename reformats the caption.
        /// It is read from the CharaterLength app setting when the control is built, so a missing
        /// or non-numeric setting makes construction throw.
        /// </summary>
        int CLength = int.Parse(System.Configuration.ConfigurationSettings.AppSettings["CharaterLength"]);
        ProviderConstants PC = ProviderConstants.Default;
        private string _description = string.Empty;

        public UCIRButton(long buttonProductId, string code, string text, string description, Color color, long groupMCEId, long IndexIRId)
        {
            InitializeComponent();
            // The code becomes the control's Name, and Tag carries the product id boxed as a long.
            this.Name = code;
            _IndexIRId = IndexIRId;
            _groupMCEId = groupMCEId;
            lblText.Text = text;
            lblText.ForeColor = color;
            _description = description;
            _buttonProductId = buttonProductId;
            this.Tag = _buttonProductId;
            // The tooltip shows the full description, while the label shows only the text
            // argument.
            Janus.Windows.Common.SuperTipSettings stp = new Janus.Windows.Common.SuperTipSettings();
            stp.HeaderText = "Thông tin chi tiết";
            stp.FooterText = "www.vendor.example";
            stp.Text = _description;
            ctrlTooltip.SetSuperTip(lblText, stp);
            FilterCollection filterCollection = new FilterCollection();
            filterCollection.Filters.Add(new FilterColumn(PC.ButtonLibrary.ButtonProductId, FilterOperator.Equals, _buttonProductId));
            // Only the first matching row is kept. With no rows, buttonLibrary stays null and
            // clicks fall back to frmIRTV.
            ArrayList list = ButtonLibrary.GetList(1, filterCollection, null);
            if (list.Count > 0)
            {
                buttonLibrary = list[0] as ButtonLibrary;
            }
        }

        #endregion

        private void UCIRButton_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Picks the dialog from the cached library: LibraryId 24 opens frmAC, while any other
        /// value, or no library row, opens frmIRTV. Both dialogs get the group and index ids plus
        /// the caption, and each is disposed once the modal dialog closes.
        /// </summary>
        private void ctrlPanel_Click(object sender, EventArgs e)
        {
            if (buttonLibrary != null && buttonLibrary.LibraryId == 24)
            {
                frmAC frm = new frmAC(_groupMCEId, _IndexIRId, lblText.Text);
                frm.ShowDialog(this);
                frm.Dispose();
            }
            else
            {
                frmIRTV frm = new frmIRTV(_groupMCEId, _IndexIRId, lblText.Text);
                frm.ShowDialog(this);
                frm.Dispose();
            }


        }

        private void mnuRename_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            frmRenameDevice frm = new frmRenameDevice(_buttonProductId, _description, lblText.ForeColor);
            // The rename dialog reports the new text and colour through UpdateDevice, and the
            // parent form owns the dialog.
            frm.passData = new frmRenameDevice.PassData(UpdateDevice);
            frm.ShowDialog(this.ParentForm);
        }

        /// <summary>
        /// color arrives as a decimal ARGB integer string; for example "-65536" parses to
        /// 0xFFFF0000, which is opaque red. The full text goes to _description and the tooltip,
        /// while the label gets ControlUI.SplitString(text, CLength).
        /// </summary>
        private void UpdateDevice(string text, string color)
        {
            _description = text;
            lblText.Text = ControlUI.SplitString(text, CLength);
            lblText.ForeColor = Color.FromArgb(int.Parse(color));
            Janus.Windows.Common.SuperTipSettings stp = new Janus.Windows.Common.SuperTipSettings();
            stp.HeaderText = "Mô tả";
            stp.FooterText = "www.vendor.example";
            stp.Text = text;
            ctrlTooltip.SetSuperTip(lblText, stp);
        }

        private void mnuChangeIcon_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            frmSelectLibrary frm = new frmSelectLibrary(_buttonProductId, true, false);
            // The library dialog reports back through RefreshParent.
            frm.passData += new frmSelectLibrary.PassData(RefreshParent);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Reloads the library row first, so the next click opens the dialog that matches the new
        /// choice. It then asks the host to redraw its icons. An frmIRDetail host is called
        /// directly. Otherwise the first child of the form's first control is used if it is named
        /// UCHomeControlV2, and it also refreshes button status. Any other host is left as it is.
        /// </summary>
        private void RefreshParent()
        {
            FilterCollection filterCollection = new FilterCollection();
            filterCollection.Filters.Add(new FilterColumn(PC.ButtonLibrary.ButtonProductId, FilterOperator.Equals, _buttonProductId));
            ArrayList list = ButtonLibrary.GetList(1, filterCollection, null);
            if (list.Count > 0)
            {
                buttonLibrary = list[0] as ButtonLibrary;
            }
            if (this.ParentForm.GetType().ToString() == "Prilelix.EasyControl.GuiControl.frmIRDetail")
            {
                (this.ParentForm as frmIRDetail).GetButtonIcon();
            }
            else if (this.ParentForm.Controls[0].Controls[0].Name == "UCHomeControlV2")
            {
                (this.ParentForm.Controls[0].Controls[0] as UCHomeControlV2).GetButtonIcon();
                (this.ParentForm.Controls[0].Controls[0] as UCHomeControlV2).SetButtonStatus();
            }
        }

        private void mnuCode_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // mnuCode starts hidden in the designer. The current code lives in AccessibleName, and
            // an unset one is passed as an empty string.
            frmProductCode frm = new frmProductCode(this.AccessibleName == null ? string.Empty : this.AccessibleName.ToString());
            frm.passData += new frmProductCode.PassData(UpdateCode);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Saves the code on the ButtonProduct record before mirroring it in AccessibleName, so the
        /// next dialog opens with the saved value.
        /// </summary>
        private void UpdateCode(string code)
        {
            ButtonProduct bp = ButtonProduct.GetByPrimaryKey(_buttonProductId);
            bp.TypeCode = code;
            bp.Save();
            this.AccessibleName = code;
        }
    }
}
