using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Prilelix.DAL.DataAccess.Common;
using SortOrder = Prilelix.DAL.DataAccess.Common.SortOrder;
using Prilelix.DAL.Domain.Prilelix;
using Prilelix.EasyControl.ClassControl;
using Prilelix.EasyControl.Properties;

namespace Prilelix.EasyControl.GuiControl
{
    /// <summary>
    /// What the device panels share: the button of each device (ButtonProduct) by its group type,
    /// its icon from its icon library, and the on/off state of the relay buttons.
    /// </summary>
    public static class DeviceButtons
    {
        private static readonly ProviderConstants PC = ProviderConstants.Default;
        private static readonly int CLength = int.Parse(System.Configuration.ConfigurationSettings.AppSettings["CharaterLength"]);

        /// <summary>
        /// The product's devices of one group type and group, or of every group when groupMCE is
        /// null, in group and channel order.
        /// </summary>
        public static ArrayList GetDevices(string groupTypeId, string groupMCE)
        {
            FilterCollection filters = new FilterCollection();
            filters.Filters.Add(new FilterColumn(PC.ButtonProduct.ProductId, FilterOperator.Equal, FormBase.ProductKey));
            filters.Operators.Add(FilterCollectionOperator.And);
            if (groupMCE == null)
            {
                filters.Filters.Add(new FilterColumn(PC.ButtonProduct.GroupId, FilterOperator.GreaterThan, 1));
            }
            else
            {
                filters.Filters.Add(new FilterColumn(PC.ButtonProduct.GroupId, FilterOperator.Equal, long.Parse(groupTypeId)));
                filters.Operators.Add(FilterCollectionOperator.And);
                filters.Filters.Add(new FilterColumn(PC.ButtonProduct.GroupMCEId, FilterOperator.Equal, long.Parse(groupMCE)));
            }
            ArrayList sorts = new ArrayList();
            sorts.Add(new SortColumn(PC.ButtonProduct.GroupMCEId, SortOrder.Asc));
            sorts.Add(new SortColumn(PC.ButtonProduct.REIndex, SortOrder.Asc));
            return ButtonProduct.GetList(filters, sorts);
        }

        /// <summary>
        /// The code of a group's buttons: the product code, then the group's name without hyphens
        /// and its number, as UCREGroup names it ("PX0001-RE45").
        /// </summary>
        public static string GroupCode(ButtonProduct device)
        {
            FilterCollection filters = new FilterCollection();
            filters.Filters.Add(new FilterColumn(PC.GroupMCEDevice.ProductId, FilterOperator.Equal, FormBase.ProductId));
            filters.Operators.Add(FilterCollectionOperator.And);
            filters.Filters.Add(new FilterColumn(PC.GroupMCEDevice.GroupTypeId, FilterOperator.Equal, device.GroupId));
            filters.Operators.Add(FilterCollectionOperator.And);
            filters.Filters.Add(new FilterColumn(PC.GroupMCEDevice.GroupId, FilterOperator.Equal, device.GroupMCEId));
            ArrayList groups = GroupMCEDevice.GetList(filters, null);
            string name = groups.Count > 0 ? ((GroupMCEDevice)groups[0]).Name : string.Empty;
            return FormBase.ProductId + "-" + name.Replace("-", "") + device.GroupMCEId;
        }

        /// <summary>
        /// The relay buttons' type (RE4, RE3 or RE2) of group types 2, 6 and 7.
        /// </summary>
        public static int RelayType(long groupTypeId)
        {
            return groupTypeId == 6 ? 3 : groupTypeId == 7 ? 2 : 4;
        }

        /// <summary>
        /// The button of a device by its group type: relays (2, 6, 7) as UCREDetailButton in a
        /// group dialog or UCREButton on the home panel, IR (3), DI (4) and DC (5).
        /// </summary>
        public static Control Create(ButtonProduct device, string code, ref CClientSocket client, bool detail)
        {
            string text = ControlUI.SplitString(device.Name, CLength);
            Color color = device.Color == string.Empty ? Color.Black : Color.FromArgb(int.Parse(device.Color));
            switch (device.GroupId)
            {
                case 3:
                    UCIRButton ir = new UCIRButton(device.PrimaryKey, code, text, device.Name, color, device.GroupMCEId, device.REIndex);
                    ir.AccessibleName = device.TypeCode;
                    return ir;
                case 4:
                    return new UCDIButton(device.PrimaryKey, code, text, device.Name, color, device.GroupMCEId, device.REIndex);
                case 5:
                    return new UCDCButton(device.PrimaryKey, code, text, device.Name, color, device.GroupMCEId, device.REIndex);
                default:
                    if (detail)
                        return new UCREDetailButton(device.PrimaryKey, code, text, device.Name, device.GroupMCEId.ToString(), device.IsSetTimer, device.Resource, color, device.REIndex.ToString(), client, RelayType(device.GroupId));
                    return new UCREButton(device.PrimaryKey, code, text, device.Name, device.GroupMCEId.ToString(), device.IsSetTimer, device.Resource, color, device.REIndex.ToString(), ref client, RelayType(device.GroupId));
            }
        }

        private static Library GetLibrary(Control button)
        {
            FilterCollection filters = new FilterCollection();
            filters.Filters.Add(new FilterColumn(PC.ButtonLibrary.ButtonProductId, FilterOperator.Equal, long.Parse(button.Tag.ToString())));
            ArrayList list = ButtonLibrary.GetList(1, filters, null);
            return list.Count == 0 ? null : Library.GetByPrimaryKey(((ButtonLibrary)list[0]).LibraryId);
        }

        private static Image Icon(string name)
        {
            return Resources.ResourceManager.GetObject(name, Resources.Culture) as Image;
        }

        /// <summary>
        /// Each button with an icon library shows that library's icon.
        /// </summary>
        public static void SetIcons(Control.ControlCollection buttons)
        {
            foreach (Control button in buttons)
            {
                Library library = GetLibrary(button);
                if (library != null && Icon(library.IconOff) != null)
                    button.BackgroundImage = Icon(library.IconOff);
            }
        }

        /// <summary>
        /// Each relay button takes its on/off state from its Status row, named by the group code
        /// and the channel ("RE452"): TabIndex 1 when on, so that a click turns it off, and the
        /// on or off icon.
        /// </summary>
        public static void SetStatus(Control.ControlCollection buttons)
        {
            foreach (Control button in buttons)
            {
                if (!(button is UCREButton) && !(button is UCREDetailButton))
                    continue;
                ButtonProduct device = ButtonProduct.GetByPrimaryKey(long.Parse(button.Tag.ToString()));
                FilterCollection filters = new FilterCollection();
                filters.Filters.Add(new FilterColumn(PC.Status.ProductId, FilterOperator.Equal, FormBase.ProductId));
                filters.Operators.Add(FilterCollectionOperator.And);
                filters.Filters.Add(new FilterColumn(PC.Status.Button, FilterOperator.Equal, button.Name.Split('-')[1] + device.REIndex));
                ArrayList list = Status.GetList(filters, null);
                bool on = list.Count > 0 && ((Status)list[0]).Active;
                button.TabIndex = on ? 1 : 0;
                Library library = GetLibrary(button);
                Image icon = library == null ? null : Icon(on ? library.IconOn : library.IconOff);
                button.BackgroundImage = icon ?? (on ? Resources.LightOn : Resources.LightOff);
            }
        }
    }
}
