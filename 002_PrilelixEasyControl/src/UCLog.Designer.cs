namespace Prilelix.EasyControl
{
    partial class UCLog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Janus.Windows.GridEX.GridEX dtgrid;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout dtgrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCLog));
            this.dtgrid = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.dtgrid)).BeginInit();
            this.SuspendLayout();
            // 
            // dtgrid
            // 
            dtgrid_DesignTimeLayout.LayoutString = resources.GetString("dtgrid_DesignTimeLayout.LayoutString");
            this.dtgrid.DesignTimeLayout = dtgrid_DesignTimeLayout;
            this.dtgrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgrid.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtgrid.Location = new System.Drawing.Point(0, 0);
            this.dtgrid.Name = "dtgrid";
            this.dtgrid.Size = new System.Drawing.Size(999, 351);
            this.dtgrid.TabIndex = 6;
            // 
            // UCLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dtgrid);
            this.Name = "UCLog";
            this.Size = new System.Drawing.Size(999, 351);
            this.Load += new System.EventHandler(this.UCLog_Load);
            this.VisibleChanged += new System.EventHandler(this.UCLog_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dtgrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
