/*
 * Lists icon libraries, filtered by id, in an icon view, then saves the picked one as the device's
 * ButtonLibrary row and raises passData. The constructor fills the ImageList and the ListView in
 * step, and each item carries its library key in Tag. btnSave_Click reads that Tag back, updates
 * the device's existing row or creates one, and then closes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.Domain.Prilelix;
using Prilelix.EasyControl.Properties;

namespace Prilelix.EasyControl
{
    /// <summary>
    /// Chooses a device's icon library: the IR kind (TV 3, air conditioner 24), the DC kind (roll
    /// door 27, curtain 28) or, with neither flag, the other icons. The choice is saved as the
    /// device's ButtonLibrary row and passData tells the host to redraw.
    /// </summary>
    public class frmSelectLibrary : DevExpress.XtraEditors.XtraForm
    {
        public delegate void PassData();
        public event PassData passData;

        private ProviderConstants PC = ProviderConstants.Default;
        private readonly long _buttonProductId;
        private ListView lstLibrary;
        private ImageList ctrlImage;
        private Janus.Windows.EditControls.UIButton btnSave;

        public frmSelectLibrary(long buttonProductId, bool isIR, bool isDC)
        {
            InitializeComponent();
            _buttonProductId = buttonProductId;
            FilterCollection filters = new FilterCollection();
            if (isIR || isDC)
                filters.Filters.Add(new FilterColumn(PC.Library.Id, FilterOperator.Inside, isIR ? "(3, 24)" : "(27, 28)"));
            else
                filters.Filters.Add(new FilterColumn(PC.Library.Id, FilterOperator.NotIn, "(3, 24, 27, 28)"));
            foreach (Library library in Library.GetList(filters, null))
            {
                Image icon = Resources.ResourceManager.GetObject(library.IconOff, Resources.Culture) as Image;
                // A blank 32x32 bitmap stands in when the resource is missing or is not an Image,
                // so each library adds exactly one image and the index below stays matched.
                ctrlImage.Images.Add(icon ?? new Bitmap(32, 32));
                // Count - 1 is the image just added: with two libraries already loaded, the third
                // gets image index 2.
                ListViewItem item = new ListViewItem(library.IconOff, ctrlImage.Images.Count - 1);
                item.Tag = library.PrimaryKey;
                lstLibrary.Items.Add(item);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (lstLibrary.SelectedItems.Count == 0)
            {
                MessageBox.Show("Vui lòng chọn icon !!!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            FilterCollection filters = new FilterCollection();
            filters.Filters.Add(new FilterColumn(PC.ButtonLibrary.ButtonProductId, FilterOperator.Equal, _buttonProductId));
            ArrayList old = ButtonLibrary.GetList(filters, null);
            // An existing row for this device is reused (the first, if several come back), so a
            // new choice overwrites the old one instead of adding a row.
            ButtonLibrary choice = old.Count > 0 ? (ButtonLibrary)old[0] : new ButtonLibrary();
            choice.ButtonProductId = _buttonProductId;
            // This unboxes the Tag set in the constructor and succeeds only if PrimaryKey was
            // boxed as a long; MultiSelect is off, so index 0 is the only selection.
            choice.LibraryId = (long)lstLibrary.SelectedItems[0].Tag;
            choice.Save();
            if (passData != null)
                passData();
            Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lstLibrary = new System.Windows.Forms.ListView();
            this.ctrlImage = new System.Windows.Forms.ImageList();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.SuspendLayout();
            // 
            // ctrlImage
            // 
            this.ctrlImage.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ctrlImage.ImageSize = new System.Drawing.Size(32, 32);
            // 
            // lstLibrary
            // 
            this.lstLibrary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstLibrary.LargeImageList = this.ctrlImage;
            this.lstLibrary.MultiSelect = false;
            this.lstLibrary.Name = "lstLibrary";
            this.lstLibrary.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(300, 28);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Chọn";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmSelectLibrary
            // 
            this.ClientSize = new System.Drawing.Size(300, 220);
            this.Controls.Add(this.lstLibrary);
            this.Controls.Add(this.btnSave);
            this.Name = "frmSelectLibrary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Chọn icon";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
