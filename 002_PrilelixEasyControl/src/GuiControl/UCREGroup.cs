/*
 * Shows a group button whose identifier, written "type-group", is split so that the type decides
 * which modal detail form opens on click. Types 2, 6 and 7 share the RE4 detail form, while 3, 4
 * and 5 each open their own form. Any other type does nothing.
 */
namespace Prilelix.EasyControl.GuiControl
{
    using Prilelix.EasyControl.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class UCREGroup : UserControl
    {
        private IContainer components;
        private Janus.Windows.EditControls.UIButton btnREGroup;
        private string _groupMCE = string.Empty;
        private string _groupTypeId = string.Empty;

        public UCREGroup(string name, string groupMCEId, string text)
        {
            this.InitializeComponent();
            this.btnREGroup.Text = text;
            // groupMCEId must contain a hyphen. For example, "2-15" gives group "15" and type "2",
            // and the control is named name plus "15".
            this._groupMCE = groupMCEId.Split(new char[] { '-' })[1];
            this._groupTypeId = groupMCEId.Split(new char[] { '-' })[0];
            this.Name = name + this._groupMCE;
        }

        /// <summary>
        /// Each form gets the type, group, this control's name and the button text. It is shown
        /// modally over this control and disposed once closed.
        /// </summary>
        private void btnREGroup_Click(object sender, EventArgs e)
        {
            if (this._groupTypeId == "2")
            {
                frmRE4Detail detail = new frmRE4Detail(this._groupTypeId, this._groupMCE, this.Name, this.btnREGroup.Text);
                detail.ShowDialog(this);
                detail.Dispose();
            }
            else if (this._groupTypeId == "6")
            {
                frmRE4Detail detail = new frmRE4Detail(this._groupTypeId, this._groupMCE, this.Name, this.btnREGroup.Text);
                detail.ShowDialog(this);
                detail.Dispose();
            }
            else if (this._groupTypeId == "7")
            {
                frmRE4Detail detail = new frmRE4Detail(this._groupTypeId, this._groupMCE, this.Name, this.btnREGroup.Text);
                detail.ShowDialog(this);
                detail.Dispose();
            }
            else if (this._groupTypeId == "3")
            {
                frmIRDetail detail = new frmIRDetail(this._groupTypeId, this._groupMCE, this.Name, this.btnREGroup.Text);
                detail.ShowDialog(this);
                detail.Dispose();
            }
            else if (this._groupTypeId == "4")
            {
                frmDIDetail detail = new frmDIDetail(this._groupTypeId, this._groupMCE, this.Name, this.btnREGroup.Text);
                detail.ShowDialog(this);
                detail.Dispose();
            }
            else if (this._groupTypeId == "5")
            {
                frmDCDetail detail = new frmDCDetail(this._groupTypeId, this._groupMCE, this.Name, this.btnREGroup.Text);
                detail.ShowDialog(this);
                detail.Dispose();
            }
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
            this.btnREGroup = new Janus.Windows.EditControls.UIButton();
            base.SuspendLayout();
            this.btnREGroup.Appearance = Janus.Windows.UI.Appearance.Flat;
            this.btnREGroup.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Image;
            this.btnREGroup.HighlightActiveButton = false;
            this.btnREGroup.Location = new System.Drawing.Point(0, 0);
            this.btnREGroup.Margin = new System.Windows.Forms.Padding(0);
            this.btnREGroup.Name = "btnREGroup";
            this.btnREGroup.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.btnREGroup.Office2007CustomColor = System.Drawing.SystemColors.HotTrack;
            this.btnREGroup.ShowFocusRectangle = false;
            this.btnREGroup.Size = new System.Drawing.Size(65, 64);
            this.btnREGroup.StateStyles.DisabledFormatStyle.BackColor = Color.Transparent;
            this.btnREGroup.StateStyles.FormatStyle.BackColor = Color.Transparent;
            this.btnREGroup.StateStyles.FormatStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnREGroup.StateStyles.PressedFormatStyle.BackColor = Color.Transparent;
            this.btnREGroup.StateStyles.SelectedFormatStyle.BackColor = Color.Transparent;
            this.btnREGroup.TabIndex = 0;
            this.btnREGroup.Text = "RE4";
            this.btnREGroup.UseThemes = false;
            this.btnREGroup.Click += new EventHandler(this.btnREGroup_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.BackgroundImage = Resources.Circleblue;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.Controls.Add(this.btnREGroup);
            this.Cursor = Cursors.Hand;
            this.DoubleBuffered = true;
            base.Name = "UCREGroup";
            base.Size = new System.Drawing.Size(65, 64);
            base.ResumeLayout(false);
        }
    }
}
