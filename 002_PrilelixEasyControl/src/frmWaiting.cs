/*
 * A borderless, topmost form, kept out of the taskbar, that shows one centred label while other
 * work runs.
 */
using System.Windows.Forms;

namespace Prilelix.EasyControl
{
    /// <summary>
    /// The splash shown while a long task runs (SplashScreenManager.ShowForm).
    /// </summary>
    public class frmWaiting : DevExpress.XtraEditors.XtraForm
    {
        private Label lblMessage;

        public frmWaiting()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Text = "Đang xử lý, vui lòng chờ...";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmWaiting
            // 
            this.ClientSize = new System.Drawing.Size(240, 60);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmWaiting";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
