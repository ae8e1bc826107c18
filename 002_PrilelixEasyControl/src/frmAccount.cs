/*
 * Lets the signed-in user rename their own account and, for owners, list, create, edit and delete
 * the accounts under them, each with an optional set of restricted rooms. The constructor and Load
 * prepare the grid, and double-clicking a row copies that account into the edit fields and sets
 * primary. btnSave_Click then creates a new account when primary is 0 or updates the loaded one,
 * and rewrites that account's UserRoom rows from the IDs held in txtRoom.Tag. The room dialog
 * reports each toggle through getRoom, which keeps tempRoom and tempRoomId (codes and IDs, same
 * order) in step with txtRoom.Text and txtRoom.Tag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.Domain.Prilelix;
using Prilelix.EasyControl.ClassControl;

namespace Prilelix.EasyControl
{
    public partial class frmAccount : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Supplies the column names used to build every filter in this form.
        /// </summary>
        private ProviderConstants PC = ProviderConstants.Default;
        /// <summary>
        /// Primary key of the account loaded for editing; 0 means the next save creates a new
        /// account. It is reset to 0 after each save or delete.
        /// </summary>
        private long primary;
        /// <summary>
        /// Comma-terminated room codes and IDs kept in the same order, e.g. "A1,B2," and "5,9,",
        /// trimmed into txtRoom.Text and txtRoom.Tag.
        /// </summary>
        private string tempRoom = string.Empty;
        private string tempRoomId = string.Empty;
        /// <summary>
        /// Name of the account loaded by double-click, so an edited account may keep its own name
        /// without failing the duplicate check.
        /// </summary>
        private string lastUserName = string.Empty;
        public frmAccount()
        {
            InitializeComponent();
            ControlUI.FormatDataGrid(dtgrid, false, false, false, false);
            txtOwner.Text = FormBase.UserName;
            // Only an owner may use the grid and the add-account panel.
            ctrlAddAccount.Enabled = dtgrid.Enabled = FormBase.IsOwner;
        }
        private void frmAccount_Load(object sender, EventArgs e)
        {
            GridBinding();
            RoomBinding();
        }
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // btnUpdate and btnSaveOwner sit at the same position, so swapping their visibility
            // switches the owner box between view and edit mode.
            txtOwner.Enabled = true;
            btnUpdate.Visible = false;
            btnSaveOwner.Visible = true;
        }
        private void btnSaveOwner_Click(object sender, EventArgs e)
        {
            if (txtOwner.Text == string.Empty)
            {
                MessageBox.Show("Vui lòng nhập tên tài khoản.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtOwner.Focus();
                return;
            }
            // The uniqueness lookup runs only when the name actually changes, and it searches all
            // users with no product filter.
            if (txtOwner.Text.Trim() != FormBase.UserName)
            {
                FilterCollection f = new FilterCollection();
                f.Filters.Add(new FilterColumn(PC.User.UserName, FilterOperator.Equal, txtOwner.Text.Trim()));
                System.Collections.ArrayList list = User.GetList(f, null);
                if (list.Count > 0) { MessageBox.Show("Tài khoản đã tồn tại !!!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            }
            // Only the name of the signed-in user's record changes; FormBase.UserName is updated
            // afterwards so the rest of the program sees the new name.
            User user = User.GetByPrimaryKey(FormBase.UserId);
            user.UserName = txtOwner.Text.Trim();
            user.Save();
            MessageBox.Show("Thông tin đã được lưu trữ. !!!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            FormBase.UserName = txtOwner.Text.Trim();
            btnUpdate.Visible = true; btnSaveOwner.Visible = false; txtOwner.Enabled = false;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtUserName.Text == string.Empty)
            {
                MessageBox.Show("Vui lòng nhập tên tài khoản.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtUserName.Focus();
                return;
            }
            if (txtPassword.Text == string.Empty)
            {
                MessageBox.Show("Vui lòng nhập mật khẩu.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtPassword.Focus();
                return;
            }
            User user = null;
            // Finds accounts with this name inside the current product; both the create and the
            // edit path use this result.
            FilterCollection f = new FilterCollection();
            f.Filters.Add(new FilterColumn(PC.User.UserName, FilterOperator.Equal, txtUserName.Text.Trim()));
            f.Operators.Add(FilterCollectionOperator.And);
            f.Filters.Add(new FilterColumn(PC.User.ProductId, FilterOperator.Equal, FormBase.ProductKey));
            System.Collections.ArrayList list = User.GetList(f, null);
            // A new account is refused if the name exists in this product, or if any owner account
            // (IsOwner = 1) already uses it in any product.
            if (primary == 0)
            {
                if (list.Count > 0)
                {
                    MessageBox.Show("Tài khoản  này đã tồn tại !!!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtUserName.Focus();
                    return;
                }
                f = new FilterCollection();
                f.Filters.Add(new FilterColumn(PC.User.UserName, FilterOperator.Equal, txtUserName.Text.Trim()));
                f.Operators.Add(FilterCollectionOperator.And);
                f.Filters.Add(new FilterColumn(PC.User.IsOwner, FilterOperator.Equal, 1));
                list = User.GetList(f, null);
                if (list.Count > 0)
                {
                    MessageBox.Show("Tài khoản  này đã tồn tại !!!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtUserName.Focus();
                    return;
                }
                user = new User();
            }
            else
            {
                user = User.GetByPrimaryKey(primary);
                // When editing, a match counts only if the name was changed: keeping "bob" on the
                // loaded "bob" passes, but renaming to an existing name is refused.
                if (list.Count > 0 && txtUserName.Text.Trim() != lastUserName)
                {
                    MessageBox.Show("Tài khoản này đã tồn tại !!!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtUserName.Focus();
                    return;
                }
            }
            // Accounts made by an owner hang under that owner; otherwise they hang under the
            // current user's own parent.
            user.ParentId = FormBase.IsOwner ? FormBase.UserId : FormBase.UserParentId;
            user.UserName = txtUserName.Text.Trim();
            // txtPassword.Tag holds the stored encrypted password from the grid, so Password is
            // rewritten only when the encrypted text differs. A new account has an empty Tag, so
            // its password is always set.
            if (CryptorEngine.Encrypt(txtPassword.Text, true) != (txtPassword.Tag == null ? string.Empty : txtPassword.Tag.ToString())) { user.Password = CryptorEngine.Encrypt(txtPassword.Text.Trim(), true); }
            // Product fields are copied from the signed-in user's record.
            User usr = User.GetByPrimaryKey(FormBase.UserId);
            user.ProductId = usr.ProductId;
            user.UpgradedProduct = usr.UpgradedProduct;
            user.IsLocked = chkLock.Checked;
            user.IsAdmin = chkAdmin.Checked;
            user.IsActived = true;
            user.Save();
            // After Save, primary holds the key of the new or updated account, which the room rows
            // below need.
            primary = user.PrimaryKey;

            // Existing room rows for the account are collected as "12,15," and, with the trailing
            // comma cut, removed in one Delete call before the current set is written.
            f = new FilterCollection();
            f.Filters.Add(new FilterColumn(PC.UserRoom.UserId, FilterOperator.Equal, primary));
            list = UserRoom.GetList(f, null);
            string key = string.Empty;
            foreach (UserRoom r in list)
            {
                key += r.PrimaryKey.ToString() + ",";
            }
            if (key.Length > 0)
            {
                UserRoom.Delete(key.Substring(0, key.Length - 1));
            }
            if (txtRoom.Text != string.Empty) //Phong hạn chế truy cập
            {
                // Tag holds the selected room IDs joined by commas; each is parsed with long.Parse
                // and all rows are saved in one batch.
                string[] room = txtRoom.Tag.ToString().Split(',');
                list = new System.Collections.ArrayList();
                for (int i = 0; i < room.Length; i++)
                {
                    UserRoom ur = new UserRoom();
                    ur.RoomId = long.Parse(room[i]);
                    ur.UserId = primary;
                    list.Add(ur);
                }
                UserRoom.Save(list);
            }
            MessageBox.Show("Thông tin đã được lưu trữ. !!!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Clears the form back to create mode and reloads the grid so the saved account shows
            // up.
            primary = 0;
            txtRoom.Tag = txtPassword.Tag = txtRoom.Text = txtPassword.Text = txtUserName.Text = tempRoom = tempRoomId = string.Empty; chkAdmin.Checked = btnDelete.Enabled = false;
            GridBinding();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Bạn có muốn xóa tài khoản này không ?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // btnDelete is enabled only after a double-click has set primary, so this deletes
                // the loaded account.
                User.Delete(primary.ToString());
                GridBinding();
                primary = 0;
                txtRoom.Tag = txtPassword.Tag = txtRoom.Text = txtPassword.Text = txtUserName.Text = tempRoom = tempRoomId = string.Empty;
                btnDelete.Enabled = false;
            }
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Empties the room selection on screen, in Tag and in both accumulators so later
            // toggles start fresh.
            txtRoom.Tag = txtRoom.Text = string.Empty;
            tempRoom = tempRoomId = string.Empty;
        }
        /// <summary>
        /// Builds the grid table; the column order (key, name, lock text, encrypted password,
        /// admin) is the position order dtgrid_RowDoubleClick reads back. An empty list gives a
        /// table with columns and no rows.
        /// </summary>
        private DataTable GetDataTable(System.Collections.ArrayList list)
        {
            // Declare DataTable and DataRow
            DataTable table = new DataTable();

            // Define table's structure
            table.Columns.Add("PrimaryKey", typeof(long));
            table.Columns.Add("UserName", typeof(string));
            table.Columns.Add("IsLocked", typeof(string));
            table.Columns.Add("Password", typeof(string));
            table.Columns.Add("IsAdmin", typeof(bool));

            if (list.Count > 0)
            {
                int count = 1;
                DataRow row;
                foreach (User obj in list)
                {
                    row = table.NewRow();
                    row[0] = obj.PrimaryKey;
                    row[1] = obj.UserName;
                    // The lock flag becomes display text; the double-click handler maps it back by
                    // comparing with "Đã khóa", so the two literals must match.
                    row[2] = obj.IsLocked ? "Đã khóa" : "Kích hoạt";
                    row[3] = obj.Password;
                    row[4] = obj.IsAdmin;
                    table.Rows.Add(row);
                    count++;
                }
            }

            return table;
        }
        private void GridBinding()
        {
            System.Collections.ArrayList sortList = new System.Collections.ArrayList();
            sortList.Add(new SortColumn(PC.User.UserName, Prilelix.DAL.DataAccess.Common.SortOrder.Ascending));
            FilterCollection f = new FilterCollection();
            // Shows only accounts whose parent is the signed-in user, sorted by name.
            f.Filters.Add(new FilterColumn(PC.User.ParentId, FilterOperator.Equal, FormBase.UserId));
            System.Collections.ArrayList list = Prilelix.DAL.Domain.Prilelix.User.GetList(f, sortList);
            dtgrid.DataSource = GetDataTable(list);
        }

        #region "Selecting The Room"
        private void dtgrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // The accumulators are rebuilt from the database, so earlier selections are dropped
            // first.
            tempRoomId = tempRoom = string.Empty;
            // Values are read from the current row by position, in the column order GetDataTable
            // defines.
            primary = long.Parse(dtgrid.GetValue(0).ToString());
            txtUserName.Text = lastUserName = dtgrid.GetValue(1).ToString();
            txtPassword.Text = string.IsNullOrEmpty(dtgrid.GetValue(3).ToString()) ? string.Empty : CryptorEngine.Decrypt(dtgrid.GetValue(3).ToString(), true) ;
            chkLock.Checked = dtgrid.GetValue(2).ToString() == "Đã khóa" ? true : false;
            chkAdmin.Checked = bool.Parse(dtgrid.GetValue(4).ToString());
            // Keeps the stored encrypted password so btnSave_Click can tell whether the user typed
            // a new one.
            txtPassword.Tag = dtgrid.GetValue(3).ToString();
            FilterCollection f = new FilterCollection();
            f.Filters.Add(new FilterColumn(PC.UserRoom.UserId, FilterOperator.Equal, primary));
            System.Collections.ArrayList list = UserRoom.GetList(f, null);
            // Loads each row's Room so Code can be read; a missing Room still adds a comma, which
            // keeps codes aligned with IDs.
            UserRoom.RoomInitAll(list);
            foreach (UserRoom ur in list)
            {
                tempRoomId += ur.RoomId.ToString() + ",";
                tempRoom += (ur.Room == null ? string.Empty : ur.Room.Code) + ",";
            }
            // Cuts the trailing comma, e.g. "5,9," becomes "5,9".
            txtRoom.Tag = tempRoomId.Length > 0 ? tempRoomId.Substring(0, tempRoomId.Length - 1) : string.Empty;
            txtRoom.Text = tempRoom.Length > 0 ? tempRoom.Substring(0, tempRoom.Length - 1) : string.Empty;
            btnDelete.Enabled = true;
        }
        private void txtRoom_ButtonClick(object sender, EventArgs e)
        {
            // The dialog gets the current codes and calls getRoom once for each room the user
            // checks or unchecks.
            frmSelectRoom frm = new frmSelectRoom(txtRoom.Text);
            frm.passData = new frmSelectRoom.PassData(getRoom);
            frm.ShowDialog(this);
        }
        /// <summary>
        /// A check appends the code and ID. An uncheck rebuilds both lists from txtRoom.Text and
        /// Tag without that code, e.g. Text "A1,B2", Tag "5,9", uncheck "A1" gives "B2" and "9".
        /// With a single entry the whole selection is cleared.
        /// </summary>
        private void getRoom(long primaryKey, string code, string name, bool isSelected)
        {
            //get room selected
            if (isSelected)
            {
                tempRoom += code + ",";
                tempRoomId += primaryKey.ToString() + ",";
            }
            else
            {
                string[] split = txtRoom.Text.Split(','), tsplit = txtRoom.Tag.ToString().Split(',');
                tempRoom = string.Empty; tempRoomId = string.Empty;
                for (int i = 0; i < split.Length; i++)
                {
                    if (split.Length != 1 && split[i] != code)
                    {
                        tempRoom += split[i] + ",";
                        tempRoomId += tsplit[i] + ",";
                    }
                    else if (split.Length == 1)
                    {
                        tempRoom = txtRoom.Text = string.Empty;
                        txtRoom.Tag = string.Empty;
                    }
                }
            }
            // Writes back only when rooms remain; the single-entry case has already cleared Text
            // and Tag.
            if (tempRoom != string.Empty)
            {
                txtRoom.Text = tempRoom.Substring(0, tempRoom.Length - 1);
                txtRoom.Tag = tempRoomId.Substring(0, tempRoomId.Length - 1);
            }
            // An accumulator holding only a comma means nothing is selected, so both are reset.
            if (tempRoom == ",") tempRoom = tempRoomId = string.Empty;
        }
        /// <summary>
        /// Builds a "Room" table of key, floor name and room name; FloorInitAll loads each room's
        /// Floor before Floor.Name is read.
        /// </summary>
        private DataTable GetRoomDataTable(System.Collections.ArrayList list)
        {
            // Declare DataTable and DataRow
            DataTable table = new DataTable("Room");

            // Define table's structure
            table.Columns.Add("PrimaryKey", typeof(long));
            table.Columns.Add("Floor", typeof(string));
            table.Columns.Add("Room", typeof(string));

            if (list.Count > 0)
            {
                Prilelix.DAL.Domain.Prilelix.Room.FloorInitAll(list);

                DataRow row;

                foreach (Prilelix.DAL.Domain.Prilelix.Room r in list)
                {
                    row = table.NewRow();
                    row[0] = r.PrimaryKey;
                    row[1] = r.Floor.Name;
                    row[2] = r.Name;
                    table.Rows.Add(row);
                }
            }
            return table;
        }
        private void RoomBinding()
        {
            FilterCollection f = new FilterCollection();
            // Fetches rooms whose floor belongs to the current product and turns them into a
            // table.
            f.Filters.Add(new FilterColumn(PC.Floor.ProductId, FilterOperator.Equal, FormBase.ProductId));
            System.Collections.ArrayList list = Prilelix.DAL.Domain.Prilelix.Room.GetListBy(f, null);
            Binding b = new Binding("Checked", GetRoomDataTable(list), "Room");
        }
        #endregion
    }
}
