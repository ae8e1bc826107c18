/*
 * Checks a typed password against user rows whose ParentId is 0 by comparing encrypted text, then
 * reports the outcome as a bool through _passData and closes; Cancel closes without calling it, so
 * the host gets no result.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.Domain.Prilelix;
using Prilelix.EasyControl.ClassControl;

namespace Prilelix.EasyControl
{
    /// <summary>
    /// A second password before the configuration: it must be the password of an owner account.
    /// The result goes to _passData.
    /// </summary>
    public class frmSecondSecurity : DevExpress.XtraEditors.XtraForm
    {
        public delegate void PassData(bool isLogined);
        /// <summary>
        /// The host assigns this delegate before showing the form; if it is left null, the check
        /// still runs but nobody receives the result.
        /// </summary>
        public PassData _passData;

        private ProviderConstants PC = ProviderConstants.Default;
        private Label label1;
        private Janus.Windows.GridEX.EditControls.EditBox txtPassword;
        private Janus.Windows.EditControls.UIButton btnOk;
        private Janus.Windows.EditControls.UIButton btnCancel;

        public frmSecondSecurity()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtPassword.Text == string.Empty)
            {
                MessageBox.Show("Mật khẩu không thể trống !", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPassword.Focus();
                return;
            }
            FilterCollection fc = new FilterCollection();
            // Stored passwords are matched in encrypted form, so the input is trimmed and passed
            // through the same CryptorEngine call before the query; spaces around the typed text
            // are ignored.
            fc.Filters.Add(new FilterColumn(PC.User.PassWord, FilterOperator.Equal, CryptorEngine.Encrypt(txtPassword.Text.Trim(), true)));
            fc.Operators.Add(FilterCollectionOperator.And);
            fc.Filters.Add(new FilterColumn(PC.User.ParentId, FilterOperator.Equal, 0));
            ArrayList owners = User.GetList(fc, null);
            if (owners.Count == 0)
            {
                MessageBox.Show("Mật khẩu không hợp lệ.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // This also runs after a failed check, passing false, so the form closes on either
            // outcome and a retry needs a new dialog.
            if (_passData != null)
                _passData(owners.Count > 0);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtPassword = new Janus.Windows.GridEX.EditControls.EditBox();
            this.btnOk = new Janus.Windows.EditControls.UIButton();
            this.btnCancel = new Janus.Windows.EditControls.UIButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Text = "Mật khẩu:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(80, 14);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(150, 21);
            this.txtPassword.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(80, 45);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(70, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Đồng ý";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(160, 45);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Hủy";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSecondSecurity
            // 
            this.AcceptButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(245, 82);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSecondSecurity";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bảo mật";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
