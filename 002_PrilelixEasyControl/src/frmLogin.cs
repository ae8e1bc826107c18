/*
 * Runs the login dialog for the control client. The constructor asks a web service for an
 * encrypted value and decrypts it to get the server host and port. The Login button checks the
 * three text fields, opens a socket to that server, and queries the user table through a filter
 * collection. On a match it copies the user's data into the static FormBase fields, saves or
 * clears the remembered credentials, and opens frmMain. Side paths open a protected config editor,
 * start an external updater, or exit.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Net;
using System.Collections;
using Prilelix.EasyControl.ClassControl;
using DevExpress.XtraSplashScreen;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.Domain.Prilelix;
using System.ServiceModel.Description;
using System.ServiceModel;
using Prilelix.EasyControl.prilelix9342;

namespace Prilelix.EasyControl
{
    public partial class frmLogin : DevExpress.XtraEditors.XtraForm
    {
        // The object used to communicate with the server.
        CClientSocket _client;
        ////Open connection to server
        private bool OpenConnection()
        {
            // A connection left from a refused login is closed before a new one is opened.
            if (_client != null && _client.Connected)
            {
                // The error handler is unhooked before disconnecting, so closing the old socket
                // cannot trigger the restart logic in client_OnError.
                _client.OnError -= new CClientSocket.ErrorDelegate(client_OnError);
                _client.Disconnect();
            }
            _client = new CClientSocket(FormBase.Host, FormBase.Port);

            _client.OnError += new CClientSocket.ErrorDelegate(client_OnError);
            _client.Connect();
            // Waits 200 ms before Connected is read, so the result reflects the connect attempt
            // rather than the socket's first state.
            System.Threading.Thread.Sleep(200);

            return _client.Connected;
        }

        void client_OnError(string ErroMessage, System.Net.Sockets.Socket soc, int ErroCode)
        {
            // Any socket error ends the session: the user is told, this form closes, and the
            // application restarts from scratch.
            MessageBox.Show("Không thể kết nối server. Vui lòng kiểm tra lại dịch vụ", "Thông báo",
                  MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.Close();
            Application.Restart();
        }

        readonly AppConfigFileSettings _appCofig = new AppConfigFileSettings();
        private ProviderConstants PC = ProviderConstants.Default;
        private string _version = ConfigurationSettings.AppSettings["Version"];
        private string _repeatCounter = ConfigurationSettings.AppSettings["RepeatCounter"];
        private ServicePageSoapClient services = new ServicePageSoapClient();
        public frmLogin()
        {
            // The decrypted text is split on '~'. Field 1 is parsed as the port and field 2 is the
            // host. OpenConnection later reads both, so this must run before any login attempt. A
            // failed call, decrypt or parse throws here, before the form is built.
            var info = services.RetriveEntityObject("1816461976");
            var data = CryptorEngine.Decrypt("DECRYPTION_KEY_PLACEHOLDER",info,true);
            FormBase.Port = int.Parse(data.Split('~')[1]);
            FormBase.Host = data.Split('~')[2];
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;
            // The title shows the Port app setting, not the port just read from the service.
            this.Text = ">>> Connecting: " + ConfigurationSettings.AppSettings["Port"] + " >>> " + _version;
        }
        private void frmLogin_Load(object sender, EventArgs e)
        {
            // The designer also wires this handler to the form's Click event, so clicking the form
            // reloads the saved values and overwrites any typed text.
            chkRemember.Checked = Properties.Settings.Default.Remember;
            if (chkRemember.Checked)
            {
                txtUserName.Text = Properties.Settings.Default.UserName;
                // The password is stored encrypted in settings, matching what ShowMainControl
                // saves.
                txtPassword.Text = CryptorEngine.Decrypt(Properties.Settings.Default.Password, true);
                txtMainAccount.Text = Properties.Settings.Default.MainAccount;
            }

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            if (_client != null && _client.Connected)
            {
                _client.Disconnect();
            }
            Application.Exit();
        }

        /// <summary>
        /// The fields are checked in on-screen order: owner account, then user name, then password.
        /// The first empty one gets a warning and focus, and nothing else runs.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (txtMainAccount.Text == string.Empty)
            {
                MessageBox.Show("Tài khoản sở hữu không thể trống !", "Thông báo",
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtMainAccount.Focus();
                return;
            }
            if (txtUserName.Text == string.Empty)
            {
                MessageBox.Show("Tên đăng nhập không thể trống !", "Thông báo",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtUserName.Focus();
                return;
            }
            if (txtPassword.Text == string.Empty)
            {
                MessageBox.Show("Mật khẩu không thể trống !", "Thông báo",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPassword.Focus();
                return;
            }

            if (!OpenConnection())
            {
                MessageBox.Show("Không thể kết nối server. Vui lòng kiểm tra lại dịch vụ", "Thông báo",
                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                SplashScreenManager.ShowForm(typeof(frmWaiting));
                btnLogin.Enabled = false;

                FormBase.Create();

                // All four conditions are joined with And. The user name and password must match,
                // the user must belong to the product of the owner account, and the account must
                // not be locked.
                var fc = new FilterCollection();
                fc.Filters.Add(new FilterColumn(PC.User.UserName, FilterOperator.Equal, txtUserName.Text.Trim()));
                fc.Operators.Add(FilterCollectionOperator.And);
                // Stored passwords are compared in encrypted form, so the typed password is
                // encrypted the same way before matching.
                fc.Filters.Add(new FilterColumn(PC.User.PassWord, FilterOperator.Equal,
                    CryptorEngine.Encrypt(txtPassword.Text.Trim(),true)));
                fc.Operators.Add(FilterCollectionOperator.And);
                // The value is a subquery that finds the product of the user whose name is the
                // owner account and whose ParentId is 0. Single quotes are doubled so the name
                // stays one literal, for example O'Neil becomes O''Neil.
                fc.Filters.Add(new FilterColumn(PC.Product.Id, FilterOperator.Equal,
                    " ( Select " + PC.User.ProductId + " From " + PC.User.TableName +
                    " Where " + PC.User.UserName + "= N'" + txtMainAccount.Text.Trim().Replace("'", "''") + "' and " + PC.User.ParentId+ " = 0)"));
                fc.Operators.Add(FilterCollectionOperator.And);
                fc.Filters.Add(new FilterColumn(PC.User.IsLocked, FilterOperator.Equal, false));

                var list = User.GetListJoin(fc);
                if (list.Count == 0)
                {
                    // This early return sits inside the try with no finally, so it must close the
                    // splash and re-enable the button itself.
                    SplashScreenManager.CloseForm();
                    MessageBox.Show("Tên đăng nhập hoặc mật khẩu không hợp lệ.", "Thông báo",
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnLogin.Enabled = true;
                    return;
                }
                User.ProductInitAll(list);

                var user = list[0] as User;
                FormBase.UserParentId = user.ParentId;
                    FormBase.UserId = user.PrimaryKey;
                    FormBase.ProductId = user.Product.Code;
                    FormBase.ProductKey = user.ProductId;
                    FormBase.IsClientCached = user.Product.ClientCached;
                    FormBase.IsAdmin = user.IsAdmin;
                    FormBase.IsOwner = user.IsOwner;
                    FormBase.Version = _version;
                    // The RepeatCounter app setting is parsed only here. If it is missing or not
                    // numeric, the exception goes to the catch block and login fails.
                    FormBase.RepeatCounter = int.Parse(_repeatCounter);
                    fc = new FilterCollection();
                    // UpgradedProduct is inserted as-is into an IN list, so it must already be a
                    // comma-separated list of codes.
                    fc.Filters.Add(new FilterColumn(PC.Product.Code, FilterOperator.In,
                        "(" + user.UpgradedProduct + ")"));
                    list = Product.GetList(fc, null);
                    var i = 0;
                    FormBase.ListProductCode = new string[list.Count];
                    // A non-empty key list from an earlier login is replaced. An empty one is
                    // reused, so ListProductKey must not be null at this point.
                    if (FormBase.ListProductKey.Count > 0)
                    {
                        FormBase.ListProductKey = new ArrayList();
                    }
                    foreach (Product item in list)
                    {
                        FormBase.ListProductKey.Add(item.PrimaryKey);
                        FormBase.ListProductCode.SetValue(item.Code, i);
                        i++;
                    }

                    fc = new FilterCollection();
                    // Cameras are matched against FormBase.ProductId, which holds the product
                    // Code, not the key. Only the first match is kept, and null means there is no
                    // camera.
                    fc.Filters.Add(new FilterColumn(PC.Camera.ProductId, FilterOperator.Equal, FormBase.ProductId));
                    list = Camera.GetList(fc, null);
                    if (list.Count > 0)
                    {
                        FormBase.Camera = list[0] as Camera;
                    }
                    else
                    {
                        FormBase.Camera = null;
                    }
                btnLogin.Enabled = true;
                SplashScreenManager.CloseForm();
                ShowMainControl();
            }
            catch (Exception ex)
            {
                // Any failure while logging in is written to the console. The user sees one
                // generic message, and the form becomes usable again for a retry.
                Console.WriteLine(ex.ToString());
                SplashScreenManager.CloseForm();
                MessageBox.Show("Đăng nhập không thành công. Vui lòng liên hệ với chúng tôi!!!", "Thông báo",
                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnLogin.Enabled = true;
            }
        }

        private void lnkForgot_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("portal.example");
        }

        private void ShowMainControl()
        {
            // The encrypted password is kept in FormBase and is also the exact value saved to
            // settings when Remember is checked.
            FormBase.Password = CryptorEngine.Encrypt(txtPassword.Text.Trim(),true);
            FormBase.UserName = txtUserName.Text.Trim();
            FormBase.IsLogined = true;
            // Tag is set only by GetIP. If that has not run, the IP is empty.
            FormBase.Ip = Tag == null ? string.Empty : Tag.ToString();
            if (chkRemember.Checked)
            {
                Properties.Settings.Default.UserName = txtUserName.Text.Trim();
                Properties.Settings.Default.Password = FormBase.Password;
                Properties.Settings.Default.MainAccount = txtMainAccount.Text.Trim();
                Properties.Settings.Default.Remember = chkRemember.Checked;
                Properties.Settings.Default.Save();
            }
            else
            {
                Properties.Settings.Default.UserName = string.Empty;
                Properties.Settings.Default.Password = string.Empty;
                Properties.Settings.Default.MainAccount = string.Empty;
                Properties.Settings.Default.Remember = chkRemember.Checked;
                Properties.Settings.Default.Save();
            }
            // The login form is hidden, not closed, before the main window is shown.
            Hide();
            frmMain frm = new frmMain();
            frm.Show();
        }

        private string GetIP()
        {
            string ip = "";
            try
            {
                WebRequest wr = WebRequest.Create("http://checkip.dyndns.org/");
                using (WebResponse response = wr.GetResponse())
                {
                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        ip = sr.ReadToEnd();
                    }
                }
                // The IP is the text between "Address: " (9 characters, hence +9) and the last
                // "</body>". For "...Address: X</body>" the result is X.
                int first = ip.IndexOf("Address: ") + 9;
                int last = ip.LastIndexOf("</body>");
                ip = ip.Substring(first, last - first);
                Tag = ip;
                FormBase.Ip = ip;
            }
            catch { }
            return ip;
        }

        private void ctrlPicture_DoubleClick(object sender, EventArgs e)
        {
            var fix= new frmSecondSecurity();
            // ShowConfig runs when the security dialog raises _passData, and it opens the config
            // editor only when the flag is true.
            fix._passData += ShowConfig;
            fix.ShowDialog(this);

        }
        void ShowConfig(bool isLogined)
        {
            if (isLogined)
            {
                ConfigEditor cfg = new ConfigEditor();
                cfg.ShowDialog(this);
            }
        }

        private void lnkUpdate_Click(object sender, EventArgs e)
        {
            // Answering No cancels. Otherwise the updater named by the Update app setting is
            // started from the startup folder, and this application exits.
            if (
               MessageBox.Show("eSmart sẽ tự động thoát khi cập nhật phiên bản mới!!!", "Thông báo",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }
            var startInfo = new ProcessStartInfo
            {
                FileName =
                    Application.StartupPath + @"\" + ConfigurationSettings.AppSettings["Update"]
            };
           Process.Start(startInfo);
           Application.Exit();
        }

     
    }
}
