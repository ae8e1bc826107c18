/*
 * Shows each app setting as a key/value row in a grid. On save it writes every row back through
 * AppConfigFileSettings, saves the file and closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Prilelix.EasyControl.ClassControl;

namespace Prilelix.EasyControl
{
    /// <summary>
    /// Edits the program's app settings; a save writes them to its configuration file.
    /// </summary>
    public class ConfigEditor : DevExpress.XtraEditors.XtraForm
    {
        private readonly AppConfigFileSettings _settings = new AppConfigFileSettings();
        private DataGridView dtgrid;
        private Janus.Windows.EditControls.UIButton btnSave;

        public ConfigEditor()
        {
            InitializeComponent();
            DataTable table = new DataTable();
            table.Columns.Add("Key", typeof(string));
            table.Columns.Add("Value", typeof(string));
            foreach (string key in _settings.Keys)
                table.Rows.Add(key, _settings.GetValue(key));
            dtgrid.DataSource = table;
            // Keys are read-only and the grid allows no added or deleted rows, so the rows match
            // the keys loaded here; a renamed key would have been added as a new setting.
            dtgrid.Columns[0].ReadOnly = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            foreach (DataRow row in ((DataTable)dtgrid.DataSource).Rows)
                _settings.SetValue(row[0].ToString(), row[1].ToString());
            _settings.Save();
            MessageBox.Show("Đã lưu cấu hình.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dtgrid = new System.Windows.Forms.DataGridView();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.dtgrid)).BeginInit();
            this.SuspendLayout();
            // 
            // dtgrid
            // 
            this.dtgrid.AllowUserToAddRows = false;
            this.dtgrid.AllowUserToDeleteRows = false;
            this.dtgrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgrid.Name = "dtgrid";
            this.dtgrid.RowHeadersVisible = false;
            this.dtgrid.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(420, 28);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Lưu";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ConfigEditor
            // 
            this.ClientSize = new System.Drawing.Size(420, 300);
            this.Controls.Add(this.dtgrid);
            this.Controls.Add(this.btnSave);
            this.Name = "ConfigEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cấu hình";
            ((System.ComponentModel.ISupportInitialize)(this.dtgrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
