/*
 * A clickable device tile whose label and super tooltip come from constructor arguments. Clicking
 * the tile or its label opens a modal dialog, frmCurtain or frmRollDoor, picked by the
 * ButtonLibrary record linked to the product id. The context menu on both tile and label offers
 * rename, icon change and password dialogs. The rename and icon dialogs call back into
 * UpdateDevice or RefreshParent. The library record is loaded in the constructor and loaded again
 * in RefreshParent after an icon change, so a later click follows the new choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Ribbon;
using Prilelix.DAL.Domain.Prilelix;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.EasyControl.ClassControl;
using System.Configuration;
using SuperTipSettings = Janus.Windows.Common.SuperTipSettings;

namespace Prilelix.EasyControl.GuiControl
{
    /// <summary>
    /// Điều khiển thiết bị DC (curtain, and rolldoor)
    /// </summary>
    public partial class UCDCButton : UserControl
    {
        #region Private
        /// <summary>
        /// Read once per instance from the CharaterLength app setting and used only to wrap renamed
        /// text; int.Parse throws during construction if the key is missing or not a number.
        /// </summary>
        private int CLength = int.Parse(ConfigurationSettings.AppSettings["CharaterLength"]);
        private long _buttonProductId;
        private long _groupMCEId;
        private long _IndexIRId;
        private ProviderConstants PC = ProviderConstants.Default;
        private string _description = string.Empty;
        #endregion Private

        /// <summary>
        /// Stays null when no record matches the product id, which sends clicks to the roll door
        /// dialog.
        /// </summary>
        private ButtonLibrary buttonLibrary;

        public UCDCButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The full constructor used to build a working tile; the parameterless one leaves the ids
        /// at zero and buttonLibrary null.
        /// </summary>
        public UCDCButton(long buttonProductId, string code, string text, string description, Color color, long groupMCEId, long IndexIRId)
        {
            InitializeComponent();
            this.Name = code; _IndexIRId = IndexIRId; _groupMCEId = groupMCEId;
            lblText.Text = text;
            lblText.ForeColor = color;
            _description = description;
            _buttonProductId = buttonProductId;
            // The product id is also exposed as a string in Tag.
            this.Tag = _buttonProductId.ToString();
            SuperTipSettings superTipPanel = new SuperTipSettings();
            superTipPanel.HeaderText = "Thông tin chi tiết";
            superTipPanel.FooterText = "www.vendor.example";
            superTipPanel.Text = _description;
            ctrlTooltip.SetSuperTip(lblText, superTipPanel);

            //Kiểm tra trọng buttonLibrary, curtain => Mở rèm
            FilterCollection filterCollection = new FilterCollection();
            filterCollection.Filters.Add(new FilterColumn(PC.ButtonLibrary.ButtonProductId, FilterOperator.EqualTo, _buttonProductId));
            // Only the first returned record is kept; an empty result leaves buttonLibrary as it
            // was.
            System.Collections.ArrayList list = ButtonLibrary.GetList(1, filterCollection, null);
            if (list.Count > 0)
            {
                buttonLibrary = list[0] as ButtonLibrary;
            }
     
        }

        private void UCDCButton_Load(object sender, EventArgs e)
        {
            
        }

        private void ctrlPanel_Click(object sender, EventArgs e)
        {
            // A null record or any LibraryId other than 28 falls through to frmRollDoor.
            if (buttonLibrary != null && buttonLibrary.LibraryId == 28)
            {
                Prilelix.EasyControl.MCE.frmCurtain frm = new Prilelix.EasyControl.MCE.frmCurtain(_buttonProductId, _groupMCEId, _IndexIRId, lblText.Text);
                frm.ShowDialog(this);
                // ShowDialog does not dispose the form when it closes, so it is disposed here once
                // the dialog returns.
                frm.Dispose();
            }
            else
            {
                Prilelix.EasyControl.MCE.frmRollDoor frm = new Prilelix.EasyControl.MCE.frmRollDoor(_buttonProductId, _groupMCEId, _IndexIRId, lblText.Text);
                frm.ShowDialog(this);
                frm.Dispose();
            }
        }

        private void mnuPassword_Click(object sender, CommandEventArgs e)
        {
            frmDIChangePass frm = new frmDIChangePass(_buttonProductId);
            frm.ShowDialog(this);
        }

   
        #region Đổi tên thiết bị
        private void mnuRename_Click(object sender, CommandEventArgs e)
        {
            frmRenameDevice frm = new frmRenameDevice(_buttonProductId, _description, lblText.ForeColor);
            // The dialog reports the new text and colour through this delegate, which runs
            // UpdateDevice.
            frm.passData = new frmRenameDevice.PassData(UpdateDevice);
            frm.ShowDialog(this.ParentForm);
        }

        /// <summary>
        /// The colour arrives as a decimal ARGB integer string, for example "-16777216" becomes
        /// opaque black. The label shows the text wrapped by CLength, while the tooltip keeps the
        /// full text under a new header.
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
            frmSelectLibrary frm = new frmSelectLibrary(_buttonProductId, false, true);
            // RefreshParent runs only when the library dialog raises its passData callback.
            frm.passData += new frmSelectLibrary.PassData(RefreshParent);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// The record is reloaded first so that later clicks use the updated record. The parent is
        /// then told to refresh icons, either a frmDCDetail matched by full type name or a
        /// UCHomeControlV2 found as the first child of the parent form's first control.
        /// </summary>
        private void RefreshParent()
        {
            //Kiểm tra trọng buttonLibrary, curtain => Mở rèm
            FilterCollection filterCollection = new FilterCollection();
            filterCollection.Filters.Add(new FilterColumn(PC.ButtonLibrary.ButtonProductId, FilterOperator.EqualTo, _buttonProductId));
            System.Collections.ArrayList list = ButtonLibrary.GetList(1, filterCollection, null);
            if (list.Count > 0)
            {
                buttonLibrary = list[0] as ButtonLibrary;
            }

            if (this.ParentForm.GetType().ToString() == "Prilelix.EasyControl.GuiControl.frmDCDetail")
            {
                ((frmDCDetail)this.ParentForm).GetButtonIcon();
            }
            else if (this.ParentForm.Controls[0].Controls[0].Name == "UCHomeControlV2")
            {
                ((UCHomeControlV2)this.ParentForm.Controls[0].Controls[0]).GetButtonIcon();
                ((UCHomeControlV2)this.ParentForm.Controls[0].Controls[0]).SetButtonStatus();
            }
        }
    }
}
