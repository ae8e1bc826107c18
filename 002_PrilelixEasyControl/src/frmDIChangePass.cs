/*
 * Lets the user replace a device's stored password after typing the current one. The device is
 * read anew on each save, so the check runs against the stored value. On success the record is
 * saved and the dialog closes; on either failure it stays open, with focus on the field at fault.
 */
using System;
using System.Windows.Forms;
using Prilelix.DAL.Domain.Prilelix;

namespace Prilelix.EasyControl
{
    /// <summary>
    /// Changes the password of a DC device: the old password must match, the new one may not be
    /// empty.
    /// </summary>
    public class frmDIChangePass : DevExpress.XtraEditors.XtraForm
    {
        private readonly long _buttonProductId;
        private Label label1;
        private Label label2;
        private Janus.Windows.GridEX.EditControls.EditBox txtOldPassword;
        private Janus.Windows.GridEX.EditControls.EditBox txtNewPassword;
        private Janus.Windows.EditControls.UIButton btnSave;

        public frmDIChangePass(long buttonProductId)
        {
            InitializeComponent();
            _buttonProductId = buttonProductId;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ButtonProduct device = ButtonProduct.GetByPrimaryKey(_buttonProductId);
            // This is an exact, case-sensitive match of the whole text; nothing is trimmed.
            if (txtOldPassword.Text != device.Password)
            {
                MessageBox.Show("Mật khẩu cũ không đúng !", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtOldPassword.Focus();
                return;
            }
            // Only the empty text is refused: spaces count as a password, and the box holds at
            // most 50 characters.
            if (txtNewPassword.Text == string.Empty)
            {
                MessageBox.Show("Mật khẩu mới không thể trống !", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNewPassword.Focus();
                return;
            }
            device.Password = txtNewPassword.Text;
            device.Save();
            MessageBox.Show("Đổi mật khẩu thành công.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtOldPassword = new Janus.Windows.GridEX.EditControls.EditBox();
            this.txtNewPassword = new Janus.Windows.GridEX.EditControls.EditBox();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Text = "Mật khẩu cũ:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 47);
            this.label2.Name = "label2";
            this.label2.Text = "Mật khẩu mới:";
            // 
            // txtOldPassword
            // 
            this.txtOldPassword.Location = new System.Drawing.Point(100, 14);
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.PasswordChar = '*';
            this.txtOldPassword.Size = new System.Drawing.Size(140, 21);
            this.txtOldPassword.TabIndex = 0;
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Location = new System.Drawing.Point(100, 44);
            this.txtNewPassword.MaxLength = 50;
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword.Size = new System.Drawing.Size(140, 21);
            this.txtNewPassword.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(170, 75);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 25);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Lưu";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmDIChangePass
            // 
            this.AcceptButton = this.btnSave;
            this.ClientSize = new System.Drawing.Size(255, 112);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtOldPassword);
            this.Controls.Add(this.txtNewPassword);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDIChangePass";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Đổi mật khẩu";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
