/*
 * Lets the user edit a code of at most two characters and hands the trimmed text to any passData
 * handler on save; the form itself stores nothing.
 */
using System;
using System.Windows.Forms;

namespace Prilelix.EasyControl
{
    /// <summary>
    /// Edits the code of an IR device's remote; the code goes to passData.
    /// </summary>
    public class frmProductCode : DevExpress.XtraEditors.XtraForm
    {
        public delegate void PassData(string code);
        public event PassData passData;

        private Label label1;
        private Janus.Windows.GridEX.EditControls.EditBox txtCode;
        private Janus.Windows.EditControls.UIButton btnSave;

        public frmProductCode(string code)
        {
            InitializeComponent();
            txtCode.Text = code;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no handler attached, the edit is dropped; the dialog closes either way.
            if (passData != null)
                passData(txtCode.Text.Trim());
            Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtCode = new Janus.Windows.GridEX.EditControls.EditBox();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Text = "Mã thiết bị:";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(90, 14);
            this.txtCode.MaxLength = 2;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(100, 21);
            this.txtCode.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(120, 45);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 25);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Lưu";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmProductCode
            // 
            this.AcceptButton = this.btnSave;
            this.ClientSize = new System.Drawing.Size(205, 82);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProductCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mã thiết bị";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
