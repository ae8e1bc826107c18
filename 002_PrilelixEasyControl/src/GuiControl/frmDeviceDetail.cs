/*
 * Builds a dialog for one device group. The constructor opens a socket client to the device
 * server, asks DeviceButtons for the group's devices and adds a button for each, all sharing that
 * client, then sets their icons; closing the dialog disconnects. The relay subclass also repaints
 * the buttons' on/off state at load and after every answer from the server.
 */
using System;
using System.Windows.Forms;
using Prilelix.DAL.Domain.Prilelix;
using Prilelix.EasyControl.ClassControl;

namespace Prilelix.EasyControl.GuiControl
{
    /// <summary>
    /// A device group's dialog, opened from its UCREGroup button: the group's devices as buttons,
    /// and the connection to the device server that they send through.
    /// </summary>
    public class frmDeviceDetail : DevExpress.XtraEditors.XtraForm
    {
        protected FlowLayoutPanel ctrlLayout;
        /// <summary>
        /// Protected so that subclasses can subscribe to its events once the base constructor has
        /// connected it.
        /// </summary>
        protected CClientSocket _client;

        public frmDeviceDetail(string groupTypeId, string groupMCE, string name, string text)
        {
            InitializeComponent();
            Text = text;
            _client = new CClientSocket(FormBase.Host, FormBase.Port);
            // Connect is asynchronous, so the buttons are built while the connection is still
            // being made.
            _client.Connect();
            foreach (ButtonProduct device in DeviceButtons.GetDevices(groupTypeId, groupMCE))
                ctrlLayout.Controls.Add(DeviceButtons.Create(device, name, ref _client, true));
            GetButtonIcon();
        }

        public void GetButtonIcon()
        {
            DeviceButtons.SetIcons(ctrlLayout.Controls);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (_client != null)
                _client.Disconnect();
            base.OnFormClosed(e);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ctrlLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // ctrlLayout
            // 
            this.ctrlLayout.AutoScroll = true;
            this.ctrlLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlLayout.Name = "ctrlLayout";
            this.ctrlLayout.Padding = new System.Windows.Forms.Padding(6);
            // 
            // frmDeviceDetail
            // 
            this.ClientSize = new System.Drawing.Size(320, 140);
            this.Controls.Add(this.ctrlLayout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// The relay groups (RE4, RE3, RE2): the buttons also show whether each light is on, anew at
    /// each answer of the device server.
    /// </summary>
    public class frmRE4Detail : frmDeviceDetail
    {
        public frmRE4Detail(string groupTypeId, string groupMCE, string name, string text)
            : base(groupTypeId, groupMCE, name, text)
        {
            _client.OnRead += new CClientSocket.ConnectionDelegate(client_OnRead);
            SetStatus();
        }

        private void client_OnRead(System.Net.Sockets.Socket soc)
        {
            // OnRead is raised on the socket's receive thread, so the refresh is posted to the
            // form's UI thread.
            BeginInvoke(new MethodInvoker(SetStatus));
        }

        public void SetStatus()
        {
            DeviceButtons.SetStatus(ctrlLayout.Controls);
        }
    }

    /// <summary>
    /// The IR, DI and DC dialogs behave exactly as the base dialog.
    /// </summary>
    public class frmIRDetail : frmDeviceDetail
    {
        public frmIRDetail(string groupTypeId, string groupMCE, string name, string text)
            : base(groupTypeId, groupMCE, name, text)
        {
        }
    }

    public class frmDIDetail : frmDeviceDetail
    {
        public frmDIDetail(string groupTypeId, string groupMCE, string name, string text)
            : base(groupTypeId, groupMCE, name, text)
        {
        }
    }

    public class frmDCDetail : frmDeviceDetail
    {
        public frmDCDetail(string groupTypeId, string groupMCE, string name, string text)
            : base(groupTypeId, groupMCE, name, text)
        {
        }
    }
}
