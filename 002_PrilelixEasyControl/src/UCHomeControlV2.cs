using System.Windows.Forms;
using Prilelix.DAL.Domain.Prilelix;
using Prilelix.EasyControl.ClassControl;
using Prilelix.EasyControl.GuiControl;

namespace Prilelix.EasyControl
{
    /// <summary>
    /// The home panel: every device of the product as its button, with its icon and, for the
    /// lights, whether it is on. The relay buttons send through the panel's connection to the
    /// device server, and each answer of the server shows the lights' states anew.
    /// </summary>
    public class UCHomeControlV2 : UserControl
    {
        private FlowLayoutPanel ctrlLayout;
        private CClientSocket _client;

        public UCHomeControlV2()
        {
            InitializeComponent();
            _client = new CClientSocket(FormBase.Host, FormBase.Port);
            _client.OnRead += new CClientSocket.ConnectionDelegate(client_OnRead);
            _client.Connect();
            LoadControl();
        }

        private void client_OnRead(System.Net.Sockets.Socket soc)
        {
            BeginInvoke(new MethodInvoker(SetButtonStatus));
        }

        public void LoadControl()
        {
            ctrlLayout.Controls.Clear();
            foreach (ButtonProduct device in DeviceButtons.GetDevices(null, null))
                ctrlLayout.Controls.Add(DeviceButtons.Create(device, DeviceButtons.GroupCode(device), ref _client, false));
            GetButtonIcon();
            SetButtonStatus();
        }

        public void GetButtonIcon()
        {
            DeviceButtons.SetIcons(ctrlLayout.Controls);
        }

        public void SetButtonStatus()
        {
            DeviceButtons.SetStatus(ctrlLayout.Controls);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _client.Disconnect();
            base.Dispose(disposing);
        }

        #region Designer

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
            // UCHomeControlV2
            // 
            this.Controls.Add(this.ctrlLayout);
            this.Name = "UCHomeControlV2";
            this.Size = new System.Drawing.Size(800, 500);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
