/*
 * Builds remote-control dialogs. The base form opens its own socket client and lays out one button
 * per command. Each click becomes a command line built from the board, group and channel given to
 * the constructor, and the form disconnects on close. Each subclass only chooses the board and
 * adds its commands; the air conditioner also keeps a temperature that its up and down buttons
 * change and send.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Prilelix.EasyControl.ClassControl;
using Prilelix.EasyControl.Properties;

namespace Prilelix.EasyControl.MCE
{
    /// <summary>
    /// The remote of one device: a button per command, each sent to the device server in the
    /// format of the device buttons, "1|product|board-channel|group-command|board group channel";
    /// for example the AC on IR board 3, channel 1: "1|PX0001|IR-1|3-POWERON|IR31".
    /// </summary>
    public class frmRemote : DevExpress.XtraEditors.XtraForm
    {
        protected FlowLayoutPanel ctrlLayout;
        private CClientSocket _client;
        private readonly string _board;
        private readonly long _groupMCEId;
        private readonly long _index;

        /// <summary>
        /// Protected, so only the device subclasses create remotes, each passing its board name.
        /// </summary>
        protected frmRemote(string board, long groupMCEId, long index, string text)
        {
            InitializeComponent();
            _board = board;
            _groupMCEId = groupMCEId;
            _index = index;
            Text = text;
            _client = new CClientSocket(FormBase.Host, FormBase.Port);
            // Connect returns before the connection is made; the buttons are laid out meanwhile.
            _client.Connect();
        }

        protected void Send(string command)
        {
            // The channel becomes a character by adding 48, the code of '0', so channel 2 gives
            // "2". For a DC curtain in group 5, channel 2, the command STOP gives
            // "1|PX0001|DC-2|5-STOP|DC52".
            _client.SendText("1|" + FormBase.ProductId + "|" + _board + "-" + char.ConvertFromUtf32((int)_index + 48) + "|" + _groupMCEId + "-" + command + "|" + _board + _groupMCEId + _index);
        }

        protected Janus.Windows.EditControls.UIButton AddCommand(string text, Image image, string command)
        {
            Janus.Windows.EditControls.UIButton button = new Janus.Windows.EditControls.UIButton();
            button.Image = image;
            button.Size = new Size(90, 40);
            button.Text = text;
            // A null command adds a button that sends nothing, for callers that attach their own
            // Click handler.
            if (command != null)
                button.Click += delegate { Send(command); };
            ctrlLayout.Controls.Add(button);
            return button;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Each remote owns its client, so closing the dialog ends that connection.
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
            this.ctrlLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlLayout.Name = "ctrlLayout";
            this.ctrlLayout.Padding = new System.Windows.Forms.Padding(6);
            // 
            // frmRemote
            // 
            this.ClientSize = new System.Drawing.Size(300, 160);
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
    /// The air conditioner on an IR board: power, temperature (16 to 30 degrees) and mode.
    /// </summary>
    public class frmAC : frmRemote
    {
        /// <summary>
        /// Starts at 25 in each new dialog; it is not read back from the device.
        /// </summary>
        private int _temperature = 25;
        private Label lblTemperature;

        public frmAC(long groupMCEId, long index, string text) : base("IR", groupMCEId, index, text)
        {
            AddCommand("Bật", Resources.TurnOn, "POWERON");
            AddCommand("Tắt", Resources.TurnOff, "POWEROFF");
            // The temperature label sits between the power buttons and the up/down buttons in the
            // flow layout.
            lblTemperature = new Label { AutoSize = false, Size = new Size(90, 40), TextAlign = ContentAlignment.MiddleCenter, Text = _temperature + " °C" };
            ctrlLayout.Controls.Add(lblTemperature);
            // Up and down have no fixed command; their handlers send the new temperature through
            // SetTemperature.
            AddCommand("Tăng", Resources.Up, null).Click += delegate { SetTemperature(_temperature + 1); };
            AddCommand("Giảm", Resources.Down, null).Click += delegate { SetTemperature(_temperature - 1); };
            AddCommand("Làm lạnh", Resources.Cool, "COOL");
            AddCommand("Hút ẩm", Resources.Dry, "DRY");
            AddCommand("Quạt", Resources.Fan, "FAN");
            AddCommand("Sưởi", Resources.Heat, "HEAT");
        }

        private void SetTemperature(int temperature)
        {
            // Clamped to 16..30, so at 30 another press keeps 30 and sends TEMP30 again.
            _temperature = Math.Max(16, Math.Min(30, temperature));
            lblTemperature.Text = _temperature + " °C";
            Send("TEMP" + _temperature);
        }
    }

    /// <summary>
    /// The television on an IR board: power, channels, volume and mute.
    /// </summary>
    public class frmIRTV : frmRemote
    {
        public frmIRTV(long groupMCEId, long index, string text) : base("IR", groupMCEId, index, text)
        {
            AddCommand("Nguồn", Resources.power_on_tv, "POWER");
            AddCommand("Kênh +", Resources.ch_a_hover, "CHUP");
            AddCommand("Kênh -", Resources.ch_b_hover, "CHDOWN");
            AddCommand("Âm lượng +", Resources.vol_height_normal, "VOLUP");
            AddCommand("Âm lượng -", Resources.vol_low_normal, "VOLDOWN");
            AddCommand("Tắt tiếng", Resources.vol_a_hover, "MUTE");
        }
    }

    /// <summary>
    /// The curtain on a DC board: open, stop and close.
    /// </summary>
    public class frmCurtain : frmRemote
    {
        public frmCurtain(long buttonProductId, long groupMCEId, long index, string text) : base("DC", groupMCEId, index, text)
        {
            AddCommand("Mở", Resources.curtain, "OPEN");
            AddCommand("Dừng", Resources.Stop, "STOP");
            AddCommand("Đóng", Resources._1_curtain, "CLOSE");
        }
    }

    /// <summary>
    /// The roll door on a DC board: up, stop and down.
    /// </summary>
    public class frmRollDoor : frmRemote
    {
        public frmRollDoor(long buttonProductId, long groupMCEId, long index, string text) : base("DC", groupMCEId, index, text)
        {
            AddCommand("Lên", Resources.Up, "UP");
            AddCommand("Dừng", Resources.Stop, "STOP");
            AddCommand("Xuống", Resources.Down, "DOWN");
        }
    }

    /// <summary>
    /// A device on a DI board: on and off.
    /// </summary>
    public class frmDI : frmRemote
    {
        public frmDI(long buttonProductId, long groupMCEId, long index, string text) : base("DI", groupMCEId, index, text)
        {
            // On and off send "1" and "0"; for group 4, channel 2 the on line is
            // "1|PX0001|DI-2|4-1|DI42".
            AddCommand("Bật", Resources.TurnOn, "1");
            AddCommand("Tắt", Resources.TurnOff, "0");
        }
    }
}
