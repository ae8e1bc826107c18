/*
 * Shows one number box whose range depends on the device type, and hands the chosen value to the
 * passData subscriber when OK is clicked.
 */
using System;
using System.Windows.Forms;

namespace Prilelix.EasyControl.MCE
{
    /// <summary>
    /// Asks the value a scene gives an IR device: the TV's channel or the air conditioner's
    /// temperature; the value goes to passData.
    /// </summary>
    public class frmPutValueIR : DevExpress.XtraEditors.XtraForm
    {
        public delegate void PassData(int value);
        public event PassData passData;

        private Label label1;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown txtValue;
        private Janus.Windows.EditControls.UIButton btnOk;

        public frmPutValueIR(string type)
        {
            InitializeComponent();
            // Any type but "AC" keeps the designer's channel range, 1 to 999, starting at 1.
            if (type == "AC")
            {
                label1.Text = "Nhiệt độ:";
                txtValue.Minimum = 16;
                txtValue.Maximum = 30;
                txtValue.Value = 25;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (passData != null)
                passData(txtValue.Value);
            // The dialog closes even when nothing subscribed, in which case the value goes
            // nowhere.
            Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtValue = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.btnOk = new Janus.Windows.EditControls.UIButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Text = "Kênh:";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(80, 14);
            this.txtValue.Maximum = 999;
            this.txtValue.Minimum = 1;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(70, 21);
            this.txtValue.TabIndex = 0;
            this.txtValue.Value = 1;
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
            // frmPutValueIR
            // 
            this.AcceptButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(170, 82);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPutValueIR";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Giá trị";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
