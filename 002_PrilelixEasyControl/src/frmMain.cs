/*
 * Hosts the application's panels under a row of tool bar buttons and opens its dialogs. The
 * constructor shows the home panel first, then adds the buttons in order. Each button either swaps
 * the visible panel through ShowPanel or opens a modal dialog whose callback refreshes the panels
 * that show its data. Panels other than home exist only while shown, so the callbacks check for
 * them before refreshing.
 */
using System;
using System.Windows.Forms;
using Prilelix.EasyControl.ClassControl;

namespace Prilelix.EasyControl
{
    /// <summary>
    /// The main window: a tool bar that switches the panels shown below it and opens the dialogs.
    /// </summary>
    public class frmMain : DevExpress.XtraEditors.XtraForm
    {
        private Panel ctrlContent;
        private ToolStrip ctrlMenu;

        public frmMain()
        {
            InitializeComponent();
            Text = "Prilelix - " + FormBase.UserName + " [" + FormBase.ProductId + "]";
            // This runs before any button exists, so the home panel, which ShowPanel never drops,
            // is created once here and stays first in the content area.
            ShowPanel<UCHomeControlV2>();
            // Going home also re-reads the light states, since the home panel stayed alive while
            // hidden.
            AddMenu("Trang chủ", delegate { ShowPanel<UCHomeControlV2>().SetButtonStatus(); });
            AddMenu("Thiết bị", delegate { ShowPanel<UCClasssicV2>(); });
            AddMenu("Ngữ cảnh", delegate { ShowPanel<UCScript>(); });
            AddMenu("Camera", delegate { ShowPanel<UCCameraHolder>(); });
            AddMenu("Web camera", delegate { ShowPanel<Prilelix.EasyControl.GuiControl.UCWebCamera>(); });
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
            AddMenu("Tên thiết bị", delegate
            {
                frmSetupLight frm = new frmSetupLight();
                // An anonymous method without a parameter list fits whatever signature passData
                // has, and here it reports success to DeviceAdded.
                frm.passData = delegate { DeviceAdded(true); };
                frm.ShowDialog(this);
            });
            AddMenu("Phòng", delegate
            {
                frmRoomLight frm = new frmRoomLight();
                frm.passData = delegate { DeviceAdded(true); };
                frm.ShowDialog(this);
            });
            AddMenu("Báo động", delegate { new frmAlarm().ShowDialog(this); });
        }

        /// <summary>
        /// A new scene shows on the scene panel, which reloads whenever it becomes visible.
        /// </summary>
        private void ScenesChanged()
        {
            UCScript scenes = FindPanel<UCScript>();
            // A scene panel exists only while shown, and a later ShowPanel builds a fresh one, so
            // only a present, visible panel needs the toggle.
            if (scenes != null && scenes.Visible)
            {
                scenes.Visible = false;
                scenes.Visible = true;
            }
        }

        /// <summary>
        /// A new, renamed or placed device shows on the home and group panels.
        /// </summary>
        private void DeviceAdded(bool isOK)
        {
            if (!isOK)
                return;
            // The home panel is never dropped, so it is always found; the group panel exists only
            // while shown, hence the null check.
            FindPanel<UCHomeControlV2>().LoadControl();
            if (FindPanel<UCClasssicV2>() != null)
                FindPanel<UCClasssicV2>().LoadControl();
        }

        /// <summary>
        /// Shows the panel of type T. The home panel stays, the first child of the panel area;
        /// any other panel is made anew each time it is shown and dropped when another one is,
        /// as the camera panels stop their players when hidden.
        /// </summary>
        private T ShowPanel<T>() where T : Control, new()
        {
            T panel = FindPanel<T>();
            // It walks a copy, so removing and disposing children does not alter the collection
            // being enumerated.
            foreach (Control control in new System.Collections.ArrayList(ctrlContent.Controls))
            {
                if (control == panel)
                    continue;
                control.Visible = false;
                if (!(control is UCHomeControlV2))
                {
                    ctrlContent.Controls.Remove(control);
                    control.Dispose();
                }
            }
            // A found panel is either the home panel or the one already on screen; otherwise a new
            // one is made to fill the area.
            if (panel == null)
            {
                panel = new T();
                panel.Dock = DockStyle.Fill;
                ctrlContent.Controls.Add(panel);
            }
            panel.Visible = true;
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
            // Main ran the message loop on the login form, so closing this window alone would not
            // end the application.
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
            this.ctrlMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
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
