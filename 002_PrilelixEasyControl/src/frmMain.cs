using System;
using System.Windows.Forms;
using Prilelix.EasyControl.ClassControl;

namespace Prilelix.EasyControl
{
    /// <summary>
    /// The main window: a tool bar that switches the panels shown below it and opens the dialogs.
    /// Each panel is created the first time it is shown and kept; the home panel is the first
    /// child of the panel area.
    /// </summary>
    public class frmMain : DevExpress.XtraEditors.XtraForm
    {
        private Panel ctrlContent;
        private ToolStrip ctrlMenu;

        public frmMain()
        {
            InitializeComponent();
            Text = "Prilelix - " + FormBase.UserName + " [" + FormBase.ProductId + "]";
            ShowPanel<UCHomeControlV2>();
            AddMenu("Trang chủ", delegate { ShowPanel<UCHomeControlV2>(); });
            AddMenu("Thiết bị", delegate { ShowPanel<UCClasssicV2>(); });
            AddMenu("Ngữ cảnh", delegate { ShowPanel<UCScript>(); });
            AddMenu("Nhật ký", delegate { ShowPanel<UCLog>(); });
            AddMenu("Ngữ cảnh mới", delegate
            {
                frmScript frm = new frmScript();
                frm.passData = ScenesChanged;
                frm.ShowDialog(this);
            });
            AddMenu("Tài khoản", delegate { new frmAccount().ShowDialog(this); });
            AddMenu("Thêm thiết bị", delegate
            {
                frmAddDevice frm = new frmAddDevice();
                frm.passData = DeviceAdded;
                frm.ShowDialog(this);
            });
            AddMenu("Tên thiết bị", delegate { new frmSetupLight().ShowDialog(this); });
            AddMenu("Phòng", delegate { new frmRoomLight().ShowDialog(this); });
            AddMenu("Báo động", delegate { new frmAlarm().ShowDialog(this); });
        }

        /// <summary>
        /// A new scene shows on the scene panel, which reloads whenever it becomes visible.
        /// </summary>
        private void ScenesChanged()
        {
            UCScript scenes = FindPanel<UCScript>();
            if (scenes != null && scenes.Visible)
            {
                scenes.Visible = false;
                scenes.Visible = true;
            }
        }

        /// <summary>
        /// A new device shows on the home and group panels.
        /// </summary>
        private void DeviceAdded(bool isOK)
        {
            if (!isOK)
                return;
            FindPanel<UCHomeControlV2>().LoadControl();
            if (FindPanel<UCClasssicV2>() != null)
                FindPanel<UCClasssicV2>().LoadControl();
        }

        /// <summary>
        /// Shows the panel of type T, creating it on first use; the others are hidden.
        /// </summary>
        private T ShowPanel<T>() where T : Control, new()
        {
            T panel = null;
            foreach (Control control in ctrlContent.Controls)
            {
                if (control is T)
                    panel = (T)control;
            }
            if (panel == null)
            {
                panel = new T();
                panel.Dock = DockStyle.Fill;
                ctrlContent.Controls.Add(panel);
            }
            foreach (Control control in ctrlContent.Controls)
                control.Visible = control == panel;
            return panel;
        }

        private T FindPanel<T>() where T : Control
        {
            foreach (Control control in ctrlContent.Controls)
            {
                if (control is T)
                    return (T)control;
            }
            return null;
        }

        private void AddMenu(string text, EventHandler click)
        {
            ctrlMenu.Items.Add(new ToolStripButton(text, null, click));
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ctrlContent = new System.Windows.Forms.Panel();
            this.ctrlMenu = new System.Windows.Forms.ToolStrip();
            this.SuspendLayout();
            // 
            // ctrlContent
            // 
            this.ctrlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlContent.Name = "ctrlContent";
            // 
            // ctrlMenu
            // 
            this.ctrlMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlMenu.Name = "ctrlMenu";
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(1000, 660);
            this.Controls.Add(this.ctrlContent);
            this.Controls.Add(this.ctrlMenu);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
