/*
 * Lets the user pick a camera channel and tick which product buttons make up that channel's alarm,
 * then saves the ticked buttons' commands as one alarm record per product and channel. On load,
 * the channel list comes from the product's first camera, check boxes are built from the product's
 * buttons, and permission and name lookups follow. hashTimer is the shared state: check box
 * events, loading a saved alarm and rebuilding the grid all read or write it, keyed by box name
 * with the button command as value. Saving joins its values with '*', and loading splits them back
 * and keys each piece by its third '|' field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.Domain.Prilelix;
using Janus.Windows.EditControls;
using System.Collections;
using DevExpress.XtraEditors;
using Prilelix.EasyControl.ClassControl;

namespace Prilelix.EasyControl
{
    public partial class frmAlarm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Channel passed in by the caller; 0, the default from the parameterless constructor,
        /// makes LoadChannel select "1".
        /// </summary>
        private int channel;
        private ProviderConstants PC = ProviderConstants.Default;
        /// <summary>
        /// Permission entries from CheckPermission, keyed "productCode-chkName" with the check box
        /// name as value; SetButtonName reads them.
        /// </summary>
        private Hashtable hashInVisibleButton = new Hashtable();
        /// <summary>
        /// Currently ticked buttons: check box name mapped to the command string saved for it.
        /// </summary>
        private Hashtable hashTimer = new Hashtable();
        /// <summary>
        /// Check box name (button code with "btn" replaced by "chk") mapped to the button's display
        /// name for this product.
        /// </summary>
        private Hashtable hashButton = new Hashtable();
        private string productCode = string.Empty;

        public frmAlarm()
        {
            InitializeComponent();
        }

        public frmAlarm(int chnl)
        {
            this.channel = chnl;
            InitializeComponent();
        }

        private void LoadChannel()
        {
            // Only the first camera of the product is used; its Channel count decides how many
            // entries the combo gets.
            FilterCollection filtercoll = new FilterCollection();
            filtercoll.Filters.Add(new FilterColumn(this.PC.Camera.ProductId, FilterOperator.Equal,FormBase.ProductId));

            ArrayList listObject = Camera.GetList(filtercoll, null);
            if (listObject.Count == 0)
            {
                return;
            }

            Camera cameraObject = listObject[0] as Camera;
            // Items are the strings "1" to Channel, so Channel 4 gives "1","2","3","4"; a count of
            // 0 or less adds none.
            for (int i = 1; i <= cameraObject.Channel; i++)
            {
                this.cboChannel.Items.Add(i.ToString());
            }

            if (this.channel != 0)
            {
                this.cboChannel.SelectedValue = this.channel.ToString();
            }
            else
            {
                this.cboChannel.SelectedValue = "1";
            }
        }

        private void frmAlarm_Load(object sender, EventArgs e)
        {
            // LoadControl runs after the channel is chosen so that, when it builds the boxes, it
            // can tick those already loaded into hashTimer.
            this.LoadChannel();
            this.LoadControl(0);
            this.CheckPermission();
            this.SetButtonName();
        }

        /// <summary>
        /// Unticks only UICheckBoxes sitting directly in ctrlGroup, matching them by full type
        /// name.
        /// </summary>
        private void ClearAddTime()
        {
            cboChannel.SelectedValue = "1";
            foreach (System.Windows.Forms.Control control in this.ctrlGroup.Controls)
            {
                if (control.GetType().ToString() == "Janus.Windows.EditControls.UICheckBox")
                    (control as UICheckBox).Checked = false;
            }
        }

        private void SetButtonName()
        {
            FilterCollection fc = new FilterCollection();
            fc.Filters.Add(new FilterColumn(this.PC.ButtonProduct.ProductId, FilterOperator.Equal, FormBase.ProductKey));
            fc.Operators.Add(FilterCollectionOperator.AND);
            fc.Filters.Add(new FilterColumn(this.PC.ButtonProduct.GroupId, FilterOperator.NotEqual, 1));

            ArrayList objectList = ButtonProduct.GetList(fc, null);
            if (objectList.Count == 0)
            {
                return;
            }

            // Loads each ButtonProduct's Button so its Code can be read below.
            ButtonProduct.ButtonInitAll(objectList);
            foreach (ButtonProduct bp in objectList)
            {
                // The first entry for a check box name wins; later duplicates are skipped.
                if (hashButton[bp.Button.Code.Replace("btn", "chk")] == null)
                    hashButton.Add(bp.Button.Code.Replace("btn", "chk"), bp.Name);
            }

            foreach (System.Windows.Forms.Control control in this.ctrlGroup.Controls)
            {
                if (hashButton[control.Name] != null)
                {
                    (control as UICheckBox).Text = hashButton[control.Name].ToString();

                    // Since the stored value is the box name itself, any box found under the
                    // current product's key ends up disabled.
                    if (hashInVisibleButton.Count > 0)
                    {
                        // CheckPermission keys each button by product code and check box name.
                        if (hashInVisibleButton[FormBase.ProductId + "-" + control.Name] != null)
                        {
                            if ((control as UICheckBox).Name == hashInVisibleButton[FormBase.ProductId + "-" + control.Name].ToString())
                            {
                                (control as UICheckBox).Enabled = false;
                            }
                            else
                            {
                                (control as UICheckBox).Enabled = true;
                            }
                        }
                    }
                }
            }
        }

        private void CheckPermission()
        {
            FilterCollection filterColumn = new FilterCollection();
            filterColumn.Filters.Add(new FilterColumn(this.PC.Product.Code, FilterOperator.Equal,FormBase.ProductId));
            filterColumn.Operators.Add(FilterCollectionOperator.AND);
            // The room filter is an IN subquery over the user-room table, so only buttons of rooms
            // the current user belongs to are returned.
            filterColumn.Filters.Add(new FilterColumn(this.PC.ButtonRoom.RoomId, FilterOperator.In, " (Select " + this.PC.UserRoom.RoomId.QualifiedName + " From " + this.PC.UserRoom.TableName + " Where " + this.PC.UserRoom.UserId + " = " + FormBase.UserId + ")"));

            ArrayList listObject = ButtonProduct.GetListBy(filterColumn, null);
            if (listObject.Count == 0)
            {
                return;
            }

            ButtonProduct.ButtonInitAll(listObject);
            ButtonProduct.ProductInitAll(listObject);

            foreach (ButtonProduct button in listObject)
            {
                // The key pairs product code with check box name so the same button under
                // different products stays distinct.
                if (!hashInVisibleButton.ContainsKey(button.Product.Code + "-" + button.Button.Code.Replace("btn", "chk")))
                    hashInVisibleButton.Add(button.Product.Code + "-" + button.Button.Code.Replace("btn", "chk"), button.Button.Code.Replace("btn", "chk"));
            }
        }

        private void LoadPaging()
        {
            // With more than one product key, one numbered page button is made per key and the
            // first page is shown; otherwise the paging strip is hidden.
            if (FormBase.ListProductKey.Count > 1)
            {
                ctrlPaging.Visible = true;
                UIButton btnPage = null;
                for (int i = 0; i < FormBase.ListProductKey.Count; i++)
                {
                    btnPage = new UIButton();

                    // The page index is kept in Tag and read back by btnPage_Click.
                    btnPage.Tag = i;
                    btnPage.Width = 20;
                    btnPage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
                    btnPage.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Blue;
                    btnPage.Text = (i + 1).ToString();
                    btnPage.Click += new EventHandler(btnPage_Click);

                    ctrlPaging.Controls.Add(btnPage);
                }

                this.LoadControl(0);
            }
            else
            {
                ctrlPaging.Visible = false;
                this.LoadControl(0);
            }
        }

        private void btnPage_Click(object sender, EventArgs e)
        {
            // The waiting splash stays up only while the page's check boxes are rebuilt.
            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(frmWaiting));
            this.LoadControl((int)(sender as UIButton).Tag);
            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
        }

        private void LoadControl(int pageIndex)
        {
            // pageIndex must be a valid index into both ListProductCode and ListProductKey.
            this.productCode = FormBase.ListProductCode[pageIndex];
            ctrlLayout.Controls.Clear();
            FilterCollection filterColumn = new FilterCollection();
            filterColumn.Filters.Add(new FilterColumn(this.PC.ButtonProduct.ProductId, FilterOperator.Equal, FormBase.ListProductKey[pageIndex]));
            filterColumn.Operators.Add(FilterCollectionOperator.AND);
            filterColumn.Filters.Add(new FilterColumn(this.PC.ButtonProduct.GroupMCEId, FilterOperator.LessThanOrEqual, 2));

            // Only buttons whose MCE group is 2 or less are shown.
            ArrayList arrObject = ButtonProduct.GetList(filterColumn, null);

            int i = 0;
            int j = 0;

            ButtonProduct.ButtonInitAll(arrObject);
            UICheckBox chk;
            foreach (ButtonProduct item in arrObject)
            {
                if (item.Button != null)
                {
                    chk = new UICheckBox();
                    chk.Text = item.Name;
                    chk.Name = item.Button.Code;

                    // Tag carries the command that chk_CheckedChanged puts into hashTimer and that
                    // saving joins.
                    chk.Tag = item.Button.Command;

                    chk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
                    chk.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Blue;
                    chk.BackColor = System.Drawing.Color.Transparent;

                    chk.Dock = DockStyle.Fill;
                    chk.CheckedChanged += new EventHandler(chk_CheckedChanged);

                    // Ticking here raises CheckedChanged, but the name is already in hashTimer so
                    // the handler adds nothing.
                    if (hashTimer.ContainsKey(chk.Name))
                        chk.Checked = true;
                    // i is the column and j the row; with 6 buttons the first four go to row 0 and
                    // the next two to row 1 at columns 0 and 1.
                    ctrlLayout.Controls.Add(chk, i, j);
                    i += 1;
                    // After every fourth box the column resets and one row with its percent style
                    // is added, so RowCount is always j + 1.
                    if (i % 4 == 0)
                    {
                        j += 1;

                        ctrlLayout.RowCount = j + 1;

                        ctrlLayout.ColumnCount = 4;
                        ctrlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
                        ctrlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
                        ctrlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
                        ctrlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
                        ctrlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));

                        i = 0;
                    }
                }
            }
        }

        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            UICheckBox chk = sender as UICheckBox;
            // The ContainsKey checks make the handler a no-op when code sets Checked to match
            // hashTimer, as GetAlarmBy and LoadControl do.
            if (chk.Checked && !hashTimer.ContainsKey(chk.Name))
            {
                hashTimer.Add(chk.Name, chk.Tag);
            }
            else if (!chk.Checked && hashTimer.ContainsKey(chk.Name))
            {
                hashTimer.Remove(chk.Name);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no camera there is no channel to save the alarm of.
            if (cboChannel.SelectedValue == null)
                return;
            // Keys of hashTimer are already unique, so this copies every entry.
            Hashtable hashFilter = new Hashtable();
            foreach (DictionaryEntry data in hashTimer)
            {
                if (!hashFilter.ContainsKey(data.Key))
                    hashFilter[data.Key] = data.Value;
            }

            string strCommand = string.Empty;
            // Hashtable order is not defined, so the order of commands in the saved string is not
            // fixed.
            foreach (DictionaryEntry item in hashFilter)
            {
                strCommand = strCommand + item.Value + "*";
            }

            // Drops the trailing separator: "A*B*" becomes "A*B"; with nothing ticked the command
            // saved is empty.
            if (strCommand.Length > 0)
                strCommand = strCommand.Substring(0, strCommand.Length - 1);

            FilterCollection fc = new FilterCollection();
            fc.Filters.Add(new FilterColumn(PC.Alarm.ProductId, FilterOperator.Equal, FormBase.ProductId));
            fc.Operators.Add(FilterCollectionOperator.AND);
            fc.Filters.Add(new FilterColumn(PC.Alarm.CameraId, FilterOperator.Equal, cboChannel.SelectedValue));

            ArrayList arrObject = Alarm.GetList(fc, null);
            Alarm objectAlarm = null;
            // One alarm per product and channel: an existing record is updated, otherwise a new
            // one is created.
            if (arrObject.Count == 0)
            {
                objectAlarm = new Alarm();
            }
            else
            {
                objectAlarm = arrObject[0] as Alarm;
            }

            objectAlarm.ProductCode = FormBase.ProductId;
            objectAlarm.CameraId = int.Parse(cboChannel.SelectedValue.ToString());
            objectAlarm.Command = strCommand;

            objectAlarm.Save();

            MessageBox.Show("Thông tin đã được lưu trữ", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void GetAlarmBy()
        {
            FilterCollection fc = new FilterCollection();
            fc.Filters.Add(new FilterColumn(PC.Alarm.ProductId, FilterOperator.Equal, FormBase.ProductId));
            fc.Operators.Add(FilterCollectionOperator.AND);
            fc.Filters.Add(new FilterColumn(PC.Alarm.CameraId, FilterOperator.Equal, cboChannel.SelectedValue));

            ArrayList arrObject = Alarm.GetList(fc, null);

            // hashTimer is replaced before the boxes are set, so the CheckedChanged events raised
            // below find it already in the target state.
            hashTimer = new Hashtable();
            // An empty saved command ticks nothing, and the boxes below are unticked.
            if (arrObject.Count > 0 && (arrObject[0] as Alarm).Command != string.Empty)
            {
                Alarm objectAlarm = arrObject[0] as Alarm;
                string[] arr = objectAlarm.Command.Split('*');
                for (int i = 0; i < arr.Length; i++)
                {
                    // Each '*' piece is keyed by its third '|' field, which must equal a check box
                    // name to tick it; a piece with fewer than three fields throws.
                    this.hashTimer.Add(arr[i].Split('|')[2], arr[i]);
                }
            }
            // Only boxes in ctrlLayout, the current page's grid, are updated.
            foreach (System.Windows.Forms.Control control in this.ctrlLayout.Controls)
            {
                if (hashTimer.ContainsKey(control.Name))
                {
                    (control as UICheckBox).Checked = true;
                }
                else
                {
                    (control as UICheckBox).Checked = false;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cboChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every channel change reloads that channel's saved alarm and retickes the grid to
            // match.
            this.GetAlarmBy();
        }
    }
}
