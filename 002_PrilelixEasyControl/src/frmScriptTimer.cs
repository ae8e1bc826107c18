/*
 * Edits when a scene starts, kept as an hour and a minute joined by a colon, or as empty for no
 * time. The constructor fills the hour and minute lists and preselects the stored time or the
 * current one. Both buttons go through Save, which writes the scene and tells passData only when
 * the scene gains or loses a time.
 */
using System;
using System.Windows.Forms;
using Prilelix.DAL.Domain.Prilelix;
using Prilelix.EasyControl.ClassControl;

namespace Prilelix.EasyControl
{
    /// <summary>
    /// Sets, changes or clears the time a scene starts (ScriptGroup.TimeStart, "H:M" as the device
    /// timers keep it). The panel hears ProcessAction.Add when the scene gets a time and Delete
    /// when it loses it, so that its timer mark appears or goes.
    /// </summary>
    public class frmScriptTimer : DevExpress.XtraEditors.XtraForm
    {
        public delegate void PassData(int status);
        public event PassData passData;

        private readonly ScriptGroup _scriptGroup;
        private Label label1;
        private Janus.Windows.EditControls.UIComboBox cboHour;
        private Janus.Windows.EditControls.UIComboBox cboMinute;
        private Janus.Windows.EditControls.UIButton btnSave;
        private Janus.Windows.EditControls.UIButton btnClear;

        public frmScriptTimer(long scriptGroupId)
        {
            InitializeComponent();
            for (int i = 0; i < 60; i++)
            {
                if (i < 24)
                    cboHour.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(i.ToString("0#"), i));
                cboMinute.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(i.ToString("0#"), i));
            }
            _scriptGroup = ScriptGroup.GetByPrimaryKey(scriptGroupId);
            // An empty TimeStart splits into one empty part, so both lists fall back to the
            // present hour and minute.
            string[] time = _scriptGroup.TimeStart.Split(':');
            cboHour.SelectedValue = time.Length == 2 ? time[0] : DateTime.Now.Hour.ToString();
            cboMinute.SelectedValue = time.Length == 2 ? time[1] : DateTime.Now.Minute.ToString();
            btnClear.Enabled = _scriptGroup.TimeStart != string.Empty;
        }

        private void Save(string timeStart, ProcessAction action)
        {
            bool hadTime = _scriptGroup.TimeStart != string.Empty;
            _scriptGroup.TimeStart = timeStart;
            _scriptGroup.Save();
            // This fires only when the presence of a time changes: a first time gives Add,
            // clearing gives Delete, and moving 7:5 to 8:0 fires nothing.
            if (passData != null && hadTime != (timeStart != string.Empty))
                passData((int)action);
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The values are the list items' integers, not their padded texts, so 07 and 05 are
            // saved as "7:5".
            Save(cboHour.SelectedValue + ":" + cboMinute.SelectedValue, ProcessAction.Add);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            Save(string.Empty, ProcessAction.Delete);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cboHour = new Janus.Windows.EditControls.UIComboBox();
            this.cboMinute = new Janus.Windows.EditControls.UIComboBox();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.btnClear = new Janus.Windows.EditControls.UIButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Text = "Bắt đầu lúc:";
            // 
            // cboHour
            // 
            this.cboHour.Location = new System.Drawing.Point(95, 14);
            this.cboHour.Name = "cboHour";
            this.cboHour.Size = new System.Drawing.Size(50, 21);
            this.cboHour.TabIndex = 0;
            // 
            // cboMinute
            // 
            this.cboMinute.Location = new System.Drawing.Point(150, 14);
            this.cboMinute.Name = "cboMinute";
            this.cboMinute.Size = new System.Drawing.Size(50, 21);
            this.cboMinute.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(55, 48);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 25);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Lưu";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(130, 48);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(70, 25);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Xóa";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // frmScriptTimer
            // 
            this.AcceptButton = this.btnSave;
            this.ClientSize = new System.Drawing.Size(215, 85);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboHour);
            this.Controls.Add(this.cboMinute);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClear);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmScriptTimer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hẹn giờ kịch bản";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
