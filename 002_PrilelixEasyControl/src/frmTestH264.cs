/*
 * Shows a form filled by a horizontally split container with a blue background and an orange lower
 * panel; it has no logic beyond building and disposing its controls.
 */
using System.Drawing;
using System.Windows.Forms;
namespace Prilelix.EasyControl
{
    public class frmTestH264 : Form
    {
        private System.ComponentModel.IContainer components = null;
        private SplitContainer ctrlSplit;

        public frmTestH264()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container only when called through Dispose(), not during
        /// finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlSplit = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlSplit)).BeginInit();
            this.ctrlSplit.SuspendLayout();
            this.SuspendLayout();

            this.ctrlSplit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.ctrlSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlSplit.Location = new System.Drawing.Point(0, 0);
            this.ctrlSplit.Name = "ctrlSplit";
            this.ctrlSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;

            this.ctrlSplit.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.ctrlSplit.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ctrlSplit.Panel1MinSize = 3;

            this.ctrlSplit.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.ctrlSplit.Panel2MinSize = 3;

            this.ctrlSplit.Size = new System.Drawing.Size(191, 262);
            this.ctrlSplit.SplitterDistance = 208;
            this.ctrlSplit.SplitterIncrement = 5;
            this.ctrlSplit.SplitterWidth = 5;
            this.ctrlSplit.TabIndex = 1;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(191, 262);
            this.Controls.Add(this.ctrlSplit);
            this.Name = "frmTestH264";
            this.Text = "frmTestH264";
            ((System.ComponentModel.ISupportInitialize)(this.ctrlSplit)).EndInit();
            this.ctrlSplit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
