/*
 * Shows one group panel for each device group of the current product that has buttons. LoadControl
 * runs on Load. It first calls LoadGroup to fill _hashGroup with group names. It then reads the
 * product's buttons and copies each matching group name into _hashMCE. Each entry of _hashMCE
 * becomes a UCREGroup in the flow layout. Both dictionaries and the layout are cleared at the
 * start, so a repeat call rebuilds the panels instead of adding to them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Prilelix.EasyControl.ClassControl;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.Domain.Prilelix;

namespace Prilelix.EasyControl
{
    public class UCClasssicV2 : UserControl
    {
        #region Declare
        private System.ComponentModel.IContainer components;
        private Janus.Windows.EditControls.UIGroupBox groupDevice;
        private Janus.Windows.Common.JanusSuperTip ctrlTooltip;
        private System.Windows.Forms.FlowLayoutPanel ctrlLayout;
        /// <summary>
        /// Group names for groups that have at least one button, keyed "GroupId-GroupMCEId". The
        /// keys sort as strings, so "10-1" comes before "2-1" and the panels appear in that order.
        /// </summary>
        SortedDictionary<String, String> _hashMCE = new SortedDictionary<String, String>();
        /// <summary>
        /// Every group name LoadGroup read, keyed "GroupTypeId-GroupId".
        /// </summary>
        SortedDictionary<String, String> _hashGroup = new SortedDictionary<String, String>();
        ProviderConstants PC = ProviderConstants.Default;
        #endregion
        #region Constructor
        public UCClasssicV2()
        {
            InitializeComponent();
        }
        #endregion
        #region Event Control
        private void UCClasssicV2_Load(object sender, EventArgs e)
        {         
            LoadControl();
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// load tên nhóm thiết bị
        /// </summary>
        private void LoadGroup()
        {
            FilterCollection filter = new FilterCollection();
            filter.Filters.Add(new FilterColumn(PC.GroupMCEDevice.GroupId, FilterOperator.NotEqual, 0));
            filter.Operators.Add(FilterCollectionOperator.And);
            filter.Filters.Add(new FilterColumn(PC.GroupMCEDevice.ProductId, FilterOperator.Equal, FormBase.ProductId ));
            ArrayList groups =  GroupMCEDevice.GetList(filter, null);
            foreach (GroupMCEDevice item in groups)
            {
                // The indexer is used instead of Add, so a repeated key keeps the last name rather
                // than throwing. For example, type 3 and group 7 are stored under "3-7".
                _hashGroup[item.GroupTypeId + "-" + item.GroupId] = item.Name;
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Hiển thị ra các thiết bị mạch công nghiệp và các server mạch công nghiệp
        /// </summary>
        public void LoadControl()
        {
            _hashGroup.Clear();
            _hashMCE.Clear();
            LoadGroup();
            ctrlLayout.Controls.Clear();

            FilterCollection filterBTN = new FilterCollection();
            filterBTN.Filters.Add(new FilterColumn(PC.ButtonProduct.ProductId, FilterOperator.Equal, FormBase.ProductKey));
            filterBTN.Operators.Add(FilterCollectionOperator.And);
            filterBTN.Filters.Add(new FilterColumn(PC.ButtonProduct.GroupId, FilterOperator.GreaterThan, 1));

            ArrayList sorts = new ArrayList();
            sorts.Add(new SortColumn(PC.ButtonProduct.GroupMCEId, Prilelix.DAL.DataAccess.Common.SortOrder.Asc));

            ArrayList btns = ButtonProduct.GetList(filterBTN, sorts);
            // Buttons whose Button is still null after this call are skipped in the loop below.
            ButtonProduct.ButtonInitAll(btns);

            foreach (ButtonProduct item in btns)
            {
                if (item.Button != null)
                {
                    if (item.GroupId==1)
                    {
                        continue;
                    }
                    // Checking first keeps one panel per group pair, since Add throws on a
                    // duplicate key. A pair that the group query did not return gets no panel.
                    if (!_hashMCE.ContainsKey(item.GroupId + "-" + item.GroupMCEId) && _hashGroup.ContainsKey(item.GroupId + "-" + item.GroupMCEId))
                    {
                        // The button's GroupId is matched against a group's GroupTypeId here.
                        _hashMCE.Add(item.GroupId + "-" + item.GroupMCEId, _hashGroup[item.GroupId + "-" + item.GroupMCEId]);
                    }
                }
            }

            foreach (KeyValuePair<string, string> item in _hashMCE)
            {
                // The first argument joins FormBase.ProductId with the group name without its
                // hyphens. For example, product 5 and name "Floor-1" give "5-Floor1".
                GuiControl.UCREGroup ucMCE = new GuiControl.UCREGroup(FormBase.ProductId+"-"+item.Value.ToString().Replace("-",""), item.Key.ToString(), item.Value.ToString());
                ctrlLayout.Controls.Add(ucMCE);
            }
        }
        #endregion
        #region Designer
        /// <summary>
        /// Disposes the designer container, which owns the tooltip, before the base control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the flow panel inside the group box, which is anchored to all four sides. It also
        /// wires Load, so LoadControl runs when the control loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupDevice = new Janus.Windows.EditControls.UIGroupBox();
            this.ctrlLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.ctrlTooltip = new Janus.Windows.Common.JanusSuperTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupDevice)).BeginInit();
            this.groupDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupDevice
            // 
            this.groupDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupDevice.BackColor = System.Drawing.Color.Transparent;
            this.groupDevice.Controls.Add(this.ctrlLayout);
            this.groupDevice.ForeColor = System.Drawing.Color.Black;
            this.groupDevice.FormatStyle.ForeColor = System.Drawing.Color.Black;
            this.groupDevice.Location = new System.Drawing.Point(3, 0);
            this.groupDevice.Name = "groupDevice";
            this.groupDevice.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Blue;
            this.groupDevice.Size = new System.Drawing.Size(884, 613);
            this.groupDevice.TabIndex = 2;
            this.groupDevice.Text = "Thiết bị";
            this.groupDevice.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // ctrlLayout
            // 
            this.ctrlLayout.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ctrlLayout.Location = new System.Drawing.Point(4, 43);
            this.ctrlLayout.Name = "ctrlLayout";
            this.ctrlLayout.Size = new System.Drawing.Size(873, 566);
            this.ctrlLayout.TabIndex = 28;
            // 
            // ctrlTooltip
            // 
            this.ctrlTooltip.AutoPopDelay = 2000;
            this.ctrlTooltip.ImageList = null;
            this.ctrlTooltip.InitialDelay = 200;
            this.ctrlTooltip.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Blue;
            // 
            // UCClasssicV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupDevice);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UCClasssicV2";
            this.Size = new System.Drawing.Size(892, 617);
            this.Load += new System.EventHandler(this.UCClasssicV2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupDevice)).EndInit();
            this.groupDevice.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
