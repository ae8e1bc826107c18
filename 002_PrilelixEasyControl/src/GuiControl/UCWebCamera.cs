/*
 * Hosts a web browser showing the camera page at FormBase.Camera.Url under a status strip with
 * text, encryption, privacy and progress indicators. The constructor builds the strip and then
 * loads the browser. The public Set methods forward to private setters, each of which copies
 * container properties into the strip. Hiding the control tears the browser down, and showing it
 * again rebuilds it.
 */
namespace Prilelix.EasyControl.GuiControl
{
    using Prilelix.EasyControl.ClassControl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class UCWebCamera : UserControl
    {
        private WebBrowserContainer webBrowserContainer;
        private IContainer components;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusStripWebBrowserStatusLabel;
        private ToolStripStatusLabel stautsStripEncrytionLabel;
        private ToolStripStatusLabel stautsStripPrivacyLabel;
        private ToolStripProgressBar webBrowserProgressBar;

        public UCWebCamera()
        {
          
            this.InitializeComponent();
            this.LoadCamera();
        }

        private void UCWebCamera_VisibleChanged(object sender, EventArgs e)
        {
            // Becoming hidden disposes the browser and removes every child control, the status
            // strip included; being shown again puts the strip back with a new browser.
            if (!this.Visible)
            {
                this.webBrowserContainer.Dispose();
                this.Controls.Clear();
            }
            else if (this.webBrowserContainer.IsDisposed)
            {
                base.Controls.Add(this.statusStrip);
                this.LoadCamera();
            }
        }

        /// <summary>
        /// Makes a new container, passing in this control, and fills the area below the strip. It
        /// then copies the container's current status text, encryption level and privacy flag into
        /// the strip; progress waits until SetProgress is called.
        /// </summary>
        public void LoadCamera()
        {
            this.webBrowserContainer = new WebBrowserContainer(this, FormBase.Camera.Url);
            this.webBrowserContainer.Dock = DockStyle.Fill;
            this.webBrowserContainer.BackColor = Color.Transparent;
            base.Controls.Add(this.webBrowserContainer);
            this.SetStatusTextPrivate(this.webBrowserContainer);
            this.SetEncrytionPrivate(this.webBrowserContainer);
            this.SetPrivacyPrivate(this.webBrowserContainer);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWebCamera));
            this.statusStrip = new StatusStrip();
            this.statusStripWebBrowserStatusLabel = new ToolStripStatusLabel();
            this.stautsStripEncrytionLabel = new ToolStripStatusLabel();
            this.stautsStripPrivacyLabel = new ToolStripStatusLabel();
            this.webBrowserProgressBar = new ToolStripProgressBar();
            this.statusStrip.SuspendLayout();
            base.SuspendLayout();
            this.statusStrip.BackColor = Color.Transparent;
            this.statusStrip.Dock = DockStyle.Top;
            this.statusStrip.Items.AddRange(new ToolStripItem[] { this.statusStripWebBrowserStatusLabel, this.stautsStripEncrytionLabel, this.stautsStripPrivacyLabel, this.webBrowserProgressBar });
            this.statusStrip.Location = new System.Drawing.Point(0, 0);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip.ShowItemToolTips = true;
            this.statusStrip.Size = new System.Drawing.Size(746, 22);
            this.statusStrip.TabIndex = 11;
            this.statusStripWebBrowserStatusLabel.Name = "statusStripWebBrowserStatusLabel";
            this.statusStripWebBrowserStatusLabel.Size = new System.Drawing.Size(562, 17);
            this.statusStripWebBrowserStatusLabel.Spring = true;
            this.statusStripWebBrowserStatusLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.stautsStripEncrytionLabel.AutoSize = false;
            this.stautsStripEncrytionLabel.Image = (Image) resources.GetObject("stautsStripEncrytionLabel.Image");
            this.stautsStripEncrytionLabel.Name = "stautsStripEncrytionLabel";
            this.stautsStripEncrytionLabel.Size = new System.Drawing.Size(20, 17);
            this.stautsStripEncrytionLabel.Visible = false;
            this.stautsStripPrivacyLabel.Image = (Image) resources.GetObject("stautsStripPrivacyLabel.Image");
            this.stautsStripPrivacyLabel.Name = "stautsStripPrivacyLabel";
            this.stautsStripPrivacyLabel.Size = new System.Drawing.Size(16, 17);
            this.stautsStripPrivacyLabel.ToolTipText = "Privacy Impacted";
            this.stautsStripPrivacyLabel.Visible = false;
            this.webBrowserProgressBar.Name = "webBrowserProgressBar";
            this.webBrowserProgressBar.Size = new System.Drawing.Size(100, 16);
            this.webBrowserProgressBar.ToolTipText = "Progress";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.statusStrip);
            base.Name = "UCWebCamera";
            base.Size = new System.Drawing.Size(746, 495);
            base.VisibleChanged += new EventHandler(this.UCWebCamera_VisibleChanged);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            base.ResumeLayout(false);
            this.PerformLayout();
        }

        public void SetEncrytion(WebBrowserContainer webBrowserContainer)
        {
            this.SetEncrytionPrivate(webBrowserContainer);
        }

        private void SetEncrytionPrivate(WebBrowserContainer webBrowserContainer)
        {
            WebBrowserEncryptionLevel webBrowserEncryptionLevel = webBrowserContainer.WebBrowserEncryptionLevel;
            // Any level other than Insecure shows the label, with the level's name as its tooltip.
            if (webBrowserEncryptionLevel != WebBrowserEncryptionLevel.Insecure)
            {
                this.stautsStripEncrytionLabel.ToolTipText = webBrowserEncryptionLevel.ToString();
                this.stautsStripEncrytionLabel.Visible = true;
            }
            else
            {
                this.stautsStripEncrytionLabel.Visible = false;
            }
        }

        public void SetPrivacy(WebBrowserContainer webBrowserContainer)
        {
            this.SetPrivacyPrivate(webBrowserContainer);
        }

        private void SetPrivacyPrivate(WebBrowserContainer webBrowserContainer)
        {
            this.stautsStripPrivacyLabel.Visible = webBrowserContainer.WebBrowserPrivacyImpacted;
        }

        public void SetProgress(WebBrowserContainer webBrowserContainer)
        {
            this.SetProgressPrivate(webBrowserContainer);
        }

        /// <summary>
        /// Hides the bar and sets it to zero when loading is finished or when either value is not
        /// positive. Otherwise the order of the two assignments keeps Value within Maximum, as
        /// ProgressBar requires: when current exceeds the bar's old maximum, Maximum is raised
        /// first. Example: after a reset the maximum is 0, so current 30 of 100 sets Maximum to 100
        /// and then Value to 30.
        /// </summary>
        private void SetProgressPrivate(WebBrowserContainer webBrowserContainer)
        {
            int webBrowserCurrentProgress = webBrowserContainer.WebBrowserCurrentProgress;
            int webBrowserMaximumProgress = webBrowserContainer.WebBrowserMaximumProgress;
            if ((webBrowserCurrentProgress >= webBrowserMaximumProgress) || ((webBrowserMaximumProgress <= 0) || (webBrowserCurrentProgress <= 0)))
            {
                this.webBrowserProgressBar.Visible = false;
                this.webBrowserProgressBar.Value = 0;
                this.webBrowserProgressBar.Maximum = 0;
            }
            else
            {
                this.webBrowserProgressBar.Visible = true;
                // In this branch current is below the new maximum, so setting Value first and
                // Maximum second never leaves Value above the limit.
                if (webBrowserCurrentProgress <= this.webBrowserProgressBar.Maximum)
                {
                    this.webBrowserProgressBar.Value = webBrowserCurrentProgress;
                    this.webBrowserProgressBar.Maximum = webBrowserMaximumProgress;
                }
                else
                {
                    this.webBrowserProgressBar.Maximum = webBrowserMaximumProgress;
                    this.webBrowserProgressBar.Value = webBrowserCurrentProgress;
                }
            }
        }

        public void SetStatusText(WebBrowserContainer webBrowserContainer)
        {
            this.SetStatusTextPrivate(webBrowserContainer);
        }

        private void SetStatusTextPrivate(WebBrowserContainer webBrowserContainer)
        {
            this.statusStripWebBrowserStatusLabel.Text = webBrowserContainer.WebBrowserStatusText;
        }
    }
}
