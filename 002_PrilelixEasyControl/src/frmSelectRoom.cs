/*
 * Shows the product's rooms as a ticked list, ticking those whose code appears in the
 * comma-separated string passed in. On OK it reports through passData only the rooms whose tick
 * changed; closing the form any other way reports nothing.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.Domain.Prilelix;
using Prilelix.EasyControl.ClassControl;

namespace Prilelix.EasyControl
{
    /// <summary>
    /// Chooses the rooms a user may reach: the product's rooms with their floors, those already
    /// chosen (by code) ticked. Each room ticked or unticked goes to passData when the choice is
    /// confirmed.
    /// </summary>
    public class frmSelectRoom : DevExpress.XtraEditors.XtraForm
    {
        public delegate void PassData(long primaryKey, string code, string name, bool isSelected);
        public PassData passData;

        private ProviderConstants PC = ProviderConstants.Default;
        private CheckedListBox lstRoom;
        private Janus.Windows.EditControls.UIButton btnOk;
        private Room[] _rooms;
        /// <summary>
        /// Matches _rooms and the list items by index and holds each room's tick state at load
        /// time.
        /// </summary>
        private bool[] _chosen;

        public frmSelectRoom(string rooms)
        {
            InitializeComponent();
            // The string is split on commas only and codes are compared exactly: "A1,B2" ticks
            // rooms A1 and B2, while "A1, B2" yields " B2", which matches no code.
            string[] codes = rooms.Split(',');
            FilterCollection filters = new FilterCollection();
            filters.Filters.Add(new FilterColumn(PC.Floor.ProductId, FilterOperator.Equal, FormBase.ProductId));
            ArrayList list = Room.GetListBy(filters, null);
            // This runs before the labels are built, because they read each room's Floor.Name.
            Room.FloorInitAll(list);
            _rooms = list.Cast<Room>().ToArray();
            _chosen = _rooms.Select(r => codes.Contains(r.Code)).ToArray();
            for (int i = 0; i < _rooms.Length; i++)
                lstRoom.Items.Add(_rooms[i].Floor.Name + " - " + _rooms[i].Name + " (" + _rooms[i].Code + ")", _chosen[i]);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _rooms.Length; i++)
            {
                bool isSelected = lstRoom.GetItemChecked(i);
                // Unchanged rooms are skipped: a room ticked at load and still ticked sends
                // nothing, while one the user unticked sends isSelected false.
                if (isSelected != _chosen[i] && passData != null)
                    passData(_rooms[i].PrimaryKey, _rooms[i].Code, _rooms[i].Name, isSelected);
            }
            Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lstRoom = new System.Windows.Forms.CheckedListBox();
            this.btnOk = new Janus.Windows.EditControls.UIButton();
            this.SuspendLayout();
            // 
            // lstRoom
            // 
            this.lstRoom.CheckOnClick = true;
            this.lstRoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstRoom.Name = "lstRoom";
            this.lstRoom.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(280, 28);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Đồng ý";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmSelectRoom
            // 
            this.ClientSize = new System.Drawing.Size(280, 240);
            this.Controls.Add(this.lstRoom);
            this.Controls.Add(this.btnOk);
            this.Name = "frmSelectRoom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Chọn phòng";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
