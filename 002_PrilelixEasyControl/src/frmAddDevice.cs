/*
 * Lets the user add one device record to the current product and then creates its per-channel
 * buttons. The device-type combo lists output buttons, read from the data layer into a
 * three-column table whose third column (GroupId) serves as the device type. When the type
 * changes, the channel spinner is reset to a count fixed by that type. On save, the form rejects
 * an order number already used for that product and type, saves a GroupMCEDevice, then writes
 * ButtonProduct rows and, depending on the type, Status rows or ButtonLibrary links. Both buttons
 * report the outcome through passData before closing.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.Domain.Prilelix;
using Prilelix.EasyControl.ClassControl;
using DevExpress.XtraEditors;
namespace Prilelix.EasyControl
{
    public partial class frmAddDevice : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Callback signature: true means a device was saved, false means the dialog was cancelled.
        /// </summary>
        public delegate void PassData(bool isOK);
        public PassData passData;
        /// <summary>
        /// Column and filter constants shared by every query in this form; set before any binding
        /// runs.
        /// </summary>
        private ProviderConstants PC;

        #region Constructor
        public frmAddDevice()
        {
            PC = ProviderConstants.Default;
            InitializeComponent();

            // Runs after InitializeComponent because cboGroup only exists once that call returns.
            ControlUI.FormatRequireDropDonwList(cboGroup);
            ButtonGroupBinding();
        }
        #endregion

        // Convert ArrayList Button to DataTable
        private DataTable GetButtonGroupDataTable(ArrayList list)
        {
            // Column order matters: other methods read the selected row by index, with 0 as
            // PrimaryKey and 2 as GroupId.
            DataTable dt = new DataTable();
            dt.Columns.Add("PrimaryKey", typeof(long));
            dt.Columns.Add("Group", typeof(String));
            dt.Columns.Add("GroupId", typeof(String));

            // An empty list still returns a table with the three columns and no rows, so the combo
            // binds without error.
            if (list.Count > 0)
            {
                int i = 1;
                DataRow dr ;

                // Each item is cast to the domain Button type; the display column "Group" is
                // filled from the button's Name.
                foreach (global::Prilelix.DAL.Domain.Prilelix.Button button in list)
                {
                    dr = dt.NewRow();
                    dr[0] = button.PrimaryKey;
                    dr[1] = button.Name;
                    dr[2] = button.GroupId;
                    dt.Rows.Add(dr);
                    i++;
                }
            }

            return dt;
        }

        private void ButtonGroupBinding()
        {
            FilterCollection filters = new FilterCollection();
            // Only buttons whose IsOutput equals 1 are offered as device types.
            filters.Filters.Add(new FilterColumn(PC.Button.IsOutput, FilterOperator.Equal, 1));
            ArrayList coll = Prilelix.DAL.Domain.Prilelix.Button.GetList(filters, null);

            // The combo shows the button name and uses the button's PrimaryKey as its value.
            cboGroup.DataSource = GetButtonGroupDataTable(coll);
            cboGroup.DisplayMember = "Group";
            cboGroup.ValueMember = "PrimaryKey";
        }

        #region Control's Events

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The device type comes from column 2 (GroupId) of the selected row, not from the
            // combo's value, which is the PrimaryKey.
            long IDGroupType = Int64.Parse(cboGroup.DropDownList.GetValue(2).ToString());

            FilterCollection filters = new FilterCollection();
            // The duplicate check matches on all three columns combined: current product, chosen
            // order number and device type.
            filters.Filters.Add(new FilterColumn(PC.GroupMCEDevice.ProductId, FilterOperator.Equal, FormBase.ProductId));
            filters.Operators.Add(FilterCollectionOperator.And);
            filters.Filters.Add(new FilterColumn(PC.GroupMCEDevice.GroupId, FilterOperator.Equal, cboIndex.Value));
            filters.Operators.Add(FilterCollectionOperator.And);
            filters.Filters.Add(new FilterColumn(PC.GroupMCEDevice.GroupTypeId, FilterOperator.Equal, IDGroupType));

            ArrayList coll = GroupMCEDevice.GetList(filters, null);

            // On a match, nothing is saved and the dialog stays open for another choice.
            if (coll.Count > 0)
            {
                MessageBox.Show("Thứ tự này đã tồn tại. Vui lòng chọn thứ tự khác!!", "Thông báo");
                cboGroup.Focus();
                return;
            }

            //lưu thiết bị mới
            GroupMCEDevice gMCE = new GroupMCEDevice();
            // The device takes the displayed button name, trimmed, as its own name.
            gMCE.Name = cboGroup.Text.Trim();
            gMCE.GroupId = int.Parse(cboIndex.Value.ToString());
            gMCE.ProductId = FormBase.ProductId;
            gMCE.GroupTypeId = IDGroupType;
            gMCE.Save();
            #region Lưu trữ Nút quyền theo thiết bị

            // Types 2, 6 and 7 share one path: one ButtonProduct and one inactive Status row per
            // channel.
            if ((IDGroupType == 2) ||
                (IDGroupType == 6) ||
                (IDGroupType == 7))
            {
                ArrayList collBP = new ArrayList();
                ArrayList collStatus = new ArrayList();
                // Loops from 1 up to the spinner value, so a channel count of 3 creates three
                // buttons with REIndex 1, 2 and 3.
                for (int i = 1; i <= int.Parse(cboChannel.Value.ToString()); i++)
                {
                    ButtonProduct button = new ButtonProduct();
                    button.ButtonId = Int64.Parse(cboGroup.DropDownList.GetValue(0).ToString());
                    // Name pattern is "<type>-<order>/<channel>", e.g. type "X", order 3, channel
                    // 2 gives "X-3/2".
                    button.Name = cboGroup.Text.Trim() + "-" + cboIndex.Value.ToString() + "/" + i.ToString();
                    button.ProductId = FormBase.ProductKey;
                    button.GroupId = (int)IDGroupType;
                    button.GroupMCEId = gMCE.GroupId;
                    button.REIndex = i;
                    // An empty string is stored when the picked colour's Name is "0"; otherwise
                    // the colour's ARGB integer is stored as text.
                    button.Color = cboColor.SelectedColor.Name != "0" ? cboColor.SelectedColor.ToArgb().ToString() : string.Empty;
                    collBP.Add(button);

                    Status status = new Status();
                    status.ProductId = FormBase.ProductId;
                    // The status key joins the same parts without separators, so "X", 3 and 2 give
                    // "X32".
                    status.Button = cboGroup.Text.Trim() + cboIndex.Value.ToString() + i.ToString();
                    status.Active = false;
                    status.Point = 0;
                    // Stores the current time as an OLE Automation date, the number of days since
                    // 30 December 1899 plus a fraction for the time of day.
                    status.DateCreated = Decimal.Parse(DateTime.Now.ToOADate().ToString());
                    collStatus.Add(status);
                }

                // Buttons and statuses are saved as two separate batches after the loop.
                ButtonProduct.Save(collBP);
                Status.Save(collStatus);
            }
            else 
                if (IDGroupType == 3)//Tivi
                {
                    // Type 3 (marked as TV) adds TypeCode "TV" to each button and creates no
                    // Status rows.
                    ArrayList collBP = new ArrayList();
                    for (int i = 1; i <= int.Parse(cboChannel.Value.ToString()); i++)
                    {
                        ButtonProduct button = new ButtonProduct();
                        button.ButtonId = Int64.Parse(cboGroup.DropDownList.GetValue(0).ToString());
                        button.Name = cboGroup.Text.Trim() + "-" + cboIndex.Value.ToString() + "/" + i.ToString();
                        button.ProductId = FormBase.ProductKey;
                        button.TypeCode = "TV";
                        button.GroupId = (int)IDGroupType;
                        button.GroupMCEId = gMCE.GroupId;
                        button.REIndex = i;
                        button.Color = cboColor.SelectedColor.Name != "0" ? cboColor.SelectedColor.ToArgb().ToString() : string.Empty;
                        collBP.Add(button);
                    }

                    ButtonProduct.Save(collBP);

                    //gán thiết bị với cơ sở dữ liệu thuộc tính thiết bị
                    ArrayList collBL = new ArrayList();
                    // The links are built only after ButtonProduct.Save(collBP), so each one reads
                    // item.PrimaryKey as it stands after that save; every button is tied to
                    // library 3.
                    foreach (ButtonProduct item in collBP)
                    {
                        global::Prilelix.DAL.Domain.Prilelix.ButtonLibrary buttonLi = new global::Prilelix.DAL.Domain.Prilelix.ButtonLibrary();
                        buttonLi.ButtonProductId = item.PrimaryKey;
                        buttonLi.LibraryId = 3;
                        collBL.Add(buttonLi);
                    }

                    global::Prilelix.DAL.Domain.Prilelix.ButtonLibrary.Save(collBL);
                }
                 else
                    if (IDGroupType == 4)//Rèm cửa 
                    {
                        // Type 4 follows the same path as types 2, 6 and 7, except that each
                        // button also sets Point to 0.
                        ArrayList collBP = new ArrayList();
                        ArrayList collStatus = new ArrayList();
                        for (int i = 1; i <= int.Parse(cboChannel.Value.ToString()); i++)
                        {
                            ButtonProduct button = new ButtonProduct();
                            button.ButtonId = Int64.Parse(cboGroup.DropDownList.GetValue(0).ToString());
                            button.Name = cboGroup.Text.Trim() + "-" + cboIndex.Value.ToString() + "/" + i.ToString();
                            button.ProductId = FormBase.ProductKey;
                            button.GroupId = (int)IDGroupType;
                            button.GroupMCEId = gMCE.GroupId;
                            button.REIndex = i;
                            button.Point = 0;
                            button.Color = cboColor.SelectedColor.Name != "0" ? cboColor.SelectedColor.ToArgb().ToString() : string.Empty;
                            collBP.Add(button);

                            Status status = new Status();
                            status.ProductId = FormBase.ProductId;
                            status.Button = cboGroup.Text.Trim() + cboIndex.Value.ToString() + i.ToString();
                            status.Active = false;
                            status.Point = 0;
                            status.DateCreated = Decimal.Parse(DateTime.Now.ToOADate().ToString());
                            collStatus.Add(status);
                        }

                        ButtonProduct.Save(collBP);
                        Status.Save(collStatus);
                    }
                    else
                     if (IDGroupType == 5)//Máy lạnh
                     {
                         // Type 5 creates exactly one button with REIndex 1, whatever the spinner
                         // shows, and links it to library 28. Any type not handled here saves only
                         // the GroupMCEDevice row.
                         ArrayList collBP = new ArrayList();
                         ButtonProduct button = new ButtonProduct();
                         button.ButtonId = Int64.Parse(cboGroup.DropDownList.GetValue(0).ToString());
                         // Its name always ends in "/1", e.g. "X-3/1".
                         button.Name = cboGroup.Text.Trim() + "-" + cboIndex.Value.ToString() + "/" + 1.ToString();
                         button.ProductId = FormBase.ProductKey;
                         button.GroupId = (int)IDGroupType;
                         button.GroupMCEId = gMCE.GroupId;
                         button.REIndex = 1;
                         button.Point = 0;
                         button.Color = cboColor.SelectedColor.Name != "0" ? cboColor.SelectedColor.ToArgb().ToString() : string.Empty;
                         collBP.Add(button);

                         ButtonProduct.Save(collBP);

                         //gán thiết bị với cơ sở dữ liệu thuộc tính thiết bị AC đa zones
                         ArrayList collBL = new ArrayList();
                         foreach (ButtonProduct item in collBP)
                         {
                             global::Prilelix.DAL.Domain.Prilelix.ButtonLibrary buttonLi = new global::Prilelix.DAL.Domain.Prilelix.ButtonLibrary();
                             buttonLi.ButtonProductId = item.PrimaryKey;
                             buttonLi.LibraryId = 28;
                             collBL.Add(buttonLi);
                         }

                         global::Prilelix.DAL.Domain.Prilelix.ButtonLibrary.Save(collBL);
                     }
            #endregion

            // The callback is optional; with no subscriber the form simply closes.
            if (passData != null)
                passData(true);

            Close();
        }

        /// <summary>
        /// Cancel saves nothing and reports false to any subscriber.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (passData != null)
                passData(false);

            Close();
        }

        private void cboGroup_ValueChanged(object sender, EventArgs e)
        {
            // The maximum is first reset to 4, so a lower limit left by the previous type does not
            // block the new value.
            cboChannel.Maximum = 4;
            cboChannel.Enabled = false;
            // The spinner is disabled for every type; the checks below set its value and limit
            // from column 2 of the selected row.
            if (Int64.Parse(cboGroup.DropDownList.GetValue(2).ToString()) == 2
                || Int64.Parse(cboGroup.DropDownList.GetValue(2).ToString()) == 3)
            {

                cboChannel.Value = 4;
                cboChannel.Maximum = 4;
            }
            // For type 5, the value is set to 1 before the maximum drops to 1. For types 4 and 7,
            // it is set to 2, and the maximum to 2.
            if (Int64.Parse(cboGroup.DropDownList.GetValue(2).ToString()) == 5)
            {
                cboChannel.Value = 1;
                cboChannel.Maximum = 1;
            }
            else
                if (Int64.Parse(cboGroup.DropDownList.GetValue(2).ToString()) == 4
                    || Int64.Parse(cboGroup.DropDownList.GetValue(2).ToString()) == 7)
                {
                    cboChannel.Value = 2;
                    cboChannel.Maximum = 2;
                }
            // Type 6 gets 3 channels. Types 2 and 3 get 4. Any other type keeps the current value
            // under the limit of 4.
            if (Int64.Parse(cboGroup.DropDownList.GetValue(2).ToString()) == 6)
            {
                cboChannel.Value = 3;
                cboChannel.Maximum = 3;
            }
        }
        #endregion
    }
}
