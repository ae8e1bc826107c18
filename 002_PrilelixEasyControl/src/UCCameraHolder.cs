/*
 * Fills a fixed 3-by-3 table with one UCCamera per channel of the first Camera record found for
 * FormBase.ProductId. When the control is hidden, it calls CloseCurrentVideoSource on every camera
 * in the table. The constructor builds the table, then LoadInitCamera reads the channel count and
 * GenerateColumn places the cells.
 */
using System;
using System.Windows.Forms;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.Domain.Prilelix;
using System.Collections;
using Prilelix.EasyControl.ClassControl;

namespace Prilelix.EasyControl
{
    public class UCCameraHolder : UserControl
    {
        /// <summary>
        /// Number of UCCamera cells to create; it stays 0, and the table stays empty, when no
        /// camera record exists.
        /// </summary>
        private int channel = 0;

        #region Define

        ProviderConstants PC = ProviderConstants.Default;

        #endregion
        #region Function

        public UCCameraHolder()
        {
            InitializeComponent();
            LoadInitCamera();
        }
        void UCCameraHolder_VisibleChanged(object sender, EventArgs e)
        {
            // Only the hide transition is handled; showing the control again does not rebuild or
            // reopen anything.
            if (!this.Visible)
            {
                foreach (Control item in this.ctrlTable.Controls)
                {
                    (item as UCCamera).CloseCurrentVideoSource();
                }
            }
        }

        public void LoadInitCamera()
        {
            Camera cam = null;
            var fc = new FilterCollection();
            fc.Filters.Add(new FilterColumn(PC.Camera.ProductId, FilterOperator.Equal, FormBase.ProductId));
            ArrayList ls = Camera.GetList(fc, null);
            if (ls.Count == 0) return;
            cam = ls[0] as Camera;
            // A stored channel count of 0 still gives one cell.
            channel = (cam.Channel == 0) ? 1 : cam.Channel;
            GenerateColumn();
        }
        private void GenerateColumn()
        {
            this.ctrlTable.Controls.Clear();
            int j = 0;
            for (int i = 0; i < channel; i++)
            {
                // j is the row index; it goes up at i = 3, 6, 9…, so each row holds three cells.
                if (i != 0 && i % 3 == 0) j++;
                // The first three channels fill row 0 directly; later ones go to column i - 3*j,
                // since RoomCount is 3. For example, i = 4 gives cell (1, 1) and i = 7 gives cell
                // (1, 2).
                if (i < this.ctrlTable.ColumnCount)
                    this.ctrlTable.Controls.Add(new UCCamera(i), i, 0);
                else
                    this.ctrlTable.Controls.Add(new UCCamera(i), i - (this.ctrlTable.RowCount * j), j);
            }
        }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel ctrlTable;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ctrlTable = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // ctrlTable
            // 
            this.ctrlTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.ctrlTable.ColumnCount = 3;
            this.ctrlTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 294F));
            this.ctrlTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 294F));
            this.ctrlTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 305F));
            this.ctrlTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTable.Location = new System.Drawing.Point(0, 0);
            this.ctrlTable.Name = "ctrlTable";
            this.ctrlTable.RowCount = 3;
            this.ctrlTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 207F));
            this.ctrlTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 207F));
            this.ctrlTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 207F));
            this.ctrlTable.Size = new System.Drawing.Size(892, 620);
            this.ctrlTable.TabIndex = 0;
            // 
            // UCCameraHolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.Controls.Add(this.ctrlTable);
            this.Name = "UCCameraHolder";
            this.Size = new System.Drawing.Size(892, 620);
            this.VisibleChanged += new System.EventHandler(this.UCCameraHolder_VisibleChanged);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
