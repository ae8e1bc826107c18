namespace Prilelix.EasyControl
{
    partial class frmLogin
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.ctrlPicture = new System.Windows.Forms.PictureBox();
            this.txtUserName = new Janus.Windows.GridEX.EditControls.EditBox();
            this.txtPassword = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMainAccount = new Janus.Windows.GridEX.EditControls.EditBox();
            this.chkRemember = new Janus.Windows.EditControls.UICheckBox();
            this.btnLogin = new Janus.Windows.EditControls.UIButton();
            this.lnkForgot = new System.Windows.Forms.LinkLabel();
            this.lnkUpdate = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlPicture
            // 
            this.ctrlPicture.BackColor = System.Drawing.Color.Transparent;
            this.ctrlPicture.BackgroundImage = global::Prilelix.EasyControl.Properties.Resources.Logo;
            this.ctrlPicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctrlPicture.Location = new System.Drawing.Point(4, 5);
            this.ctrlPicture.Name = "ctrlPicture";
            this.ctrlPicture.Size = new System.Drawing.Size(200, 166);
            this.ctrlPicture.TabIndex = 1;
            this.ctrlPicture.TabStop = false;
            this.ctrlPicture.DoubleClick += new System.EventHandler(this.ctrlPicture_DoubleClick);
            // 
            // txtUserName
            // 
            this.txtUserName.BackColor = System.Drawing.Color.White;
            this.txtUserName.Location = new System.Drawing.Point(319, 43);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Default;
            this.txtUserName.Size = new System.Drawing.Size(132, 21);
            this.txtUserName.TabIndex = 2;
            this.txtUserName.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.White;
            this.txtPassword.Location = new System.Drawing.Point(319, 74);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Default;
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(132, 21);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(216, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Tài khoản điều khiển";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(216, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Mật khẩu điều khiển";
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnExit.Icon = ((System.Drawing.Icon)(resources.GetObject("btnExit.Icon")));
            this.btnExit.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnExit.ImageIndex = 1;
            this.btnExit.ImageSize = new System.Drawing.Size(24, 24);
            this.btnExit.Location = new System.Drawing.Point(360, 134);
            this.btnExit.Name = "btnExit";
            this.btnExit.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.btnExit.Size = new System.Drawing.Size(91, 36);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "Thoát";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(216, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 13);
            this.label3.TabIndex = 99;
            this.label3.Text = "Tài khoản sở hữu";
            // 
            // txtMainAccount
            // 
            this.txtMainAccount.BackColor = System.Drawing.Color.White;
            this.txtMainAccount.Location = new System.Drawing.Point(319, 11);
            this.txtMainAccount.Name = "txtMainAccount";
            this.txtMainAccount.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Default;
            this.txtMainAccount.Size = new System.Drawing.Size(132, 21);
            this.txtMainAccount.TabIndex = 1;
            this.txtMainAccount.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // chkRemember
            // 
            this.chkRemember.BackColor = System.Drawing.Color.Transparent;
            this.chkRemember.ForeColor = System.Drawing.Color.Black;
            this.chkRemember.Location = new System.Drawing.Point(319, 100);
            this.chkRemember.Name = "chkRemember";
            this.chkRemember.Size = new System.Drawing.Size(132, 23);
            this.chkRemember.TabIndex = 4;
            this.chkRemember.Text = "Nhớ mật khẩu";
            this.chkRemember.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // btnLogin
            // 
            this.btnLogin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnLogin.Icon = ((System.Drawing.Icon)(resources.GetObject("btnLogin.Icon")));
            this.btnLogin.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnLogin.ImageIndex = 0;
            this.btnLogin.ImageSize = new System.Drawing.Size(24, 24);
            this.btnLogin.Location = new System.Drawing.Point(219, 134);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Default;
            this.btnLogin.Size = new System.Drawing.Size(91, 36);
            this.btnLogin.TabIndex = 5;
            this.btnLogin.Text = "Đăng nhập";
            this.btnLogin.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // lnkForgot
            // 
            this.lnkForgot.AutoSize = true;
            this.lnkForgot.BackColor = System.Drawing.Color.Transparent;
            this.lnkForgot.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lnkForgot.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkForgot.LinkColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lnkForgot.Location = new System.Drawing.Point(229, 118);
            this.lnkForgot.Name = "lnkForgot";
            this.lnkForgot.Size = new System.Drawing.Size(89, 13);
            this.lnkForgot.TabIndex = 7;
            this.lnkForgot.TabStop = true;
            this.lnkForgot.Text = ">>> Đăng ký TK";
            this.lnkForgot.Visible = false;
            this.lnkForgot.VisitedLinkColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lnkForgot.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkForgot_LinkClicked);
            // 
            // lnkUpdate
            // 
            this.lnkUpdate.AutoSize = true;
            this.lnkUpdate.BackColor = System.Drawing.Color.Transparent;
            this.lnkUpdate.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lnkUpdate.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkUpdate.LinkColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lnkUpdate.Location = new System.Drawing.Point(340, 118);
            this.lnkUpdate.Name = "lnkUpdate";
            this.lnkUpdate.Size = new System.Drawing.Size(92, 13);
            this.lnkUpdate.TabIndex = 100;
            this.lnkUpdate.TabStop = true;
            this.lnkUpdate.Text = ">> Phiên bản mới";
            this.lnkUpdate.Visible = false;
            this.lnkUpdate.VisitedLinkColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lnkUpdate.Click += new System.EventHandler(this.lnkUpdate_Click);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(207, 221, 238);
            this.Appearance.ForeColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(453, 174);
            this.Controls.Add(this.lnkUpdate);
            this.Controls.Add(this.lnkForgot);
            this.Controls.Add(this.ctrlPicture);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.txtMainAccount);
            this.Controls.Add(this.chkRemember);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "Metropolis";
            this.MaximizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Đăng nhập hệ thống";
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.Click += new System.EventHandler(this.frmLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox ctrlPicture;
        private Janus.Windows.GridEX.EditControls.EditBox txtUserName;
        private Janus.Windows.GridEX.EditControls.EditBox txtPassword;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.EditControls.UIButton btnExit;
        private System.Windows.Forms.Label label3;
        private Janus.Windows.GridEX.EditControls.EditBox txtMainAccount;
        private Janus.Windows.EditControls.UICheckBox chkRemember;
        private Janus.Windows.EditControls.UIButton btnLogin;
        private System.Windows.Forms.LinkLabel lnkForgot;
        private System.Windows.Forms.LinkLabel lnkUpdate;
    }
}
