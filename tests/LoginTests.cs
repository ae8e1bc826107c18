/*
 * Checks the login form against the seeded owner account, the socket client against the local
 * device server on port 19000, and the encryption helper together with the SOAP lookup whose
 * decrypted answer names that server.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Prilelix.EasyControl;
using Prilelix.EasyControl.ClassControl;
using Prilelix.EasyControl.prilelix9342;
using Xunit;

namespace Prilelix.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Fills the three login fields without showing the form.
        /// </summary>
        static frmLogin LoginForm(string mainAccount, string userName, string password)
        {
            frmLogin form = new frmLogin();
            Ui.Get<TextBox>(form, "txtMainAccount").Text = mainAccount;
            Ui.Get<TextBox>(form, "txtUserName").Text = userName;
            Ui.Get<TextBox>(form, "txtPassword").Text = password;
            return form;
        }

        [Fact]
        public void SeededOwnerReachesTheMainWindow()
        {
            // Cleared first so the assertions below show that this login set it.
            FormBase.IsLogined = false;
            frmLogin form = LoginForm("owner", "owner", "123456");
            // The title carries the server port.
            Assert.Contains("19000", form.Text);

            Assert.Empty(Ui.Run(() => Ui.Click(form, "btnLogin_Click")));

            Assert.True(FormBase.IsLogined);
            Assert.Equal("PX0001", FormBase.ProductId);
            Assert.Equal(1, FormBase.ProductKey);
            Assert.True(FormBase.IsOwner);
            Form main = Application.OpenForms.Cast<Form>().Single(f => f is frmMain);
            UserControl home = (UserControl)main.Controls[0].Controls[0];
            Assert.Equal("UCHomeControlV2", home.Name);
            // The main window is hidden rather than closed.
            main.Hide();
            form.Dispose();
        }

        [Fact]
        public void WrongPasswordOrEmptyFieldIsRefused()
        {
            frmLogin form = LoginForm("owner", "owner", "654321");
            Assert.Equal(new[] { "Tên đăng nhập hoặc mật khẩu không hợp lệ." }, Ui.Run(() => Ui.Click(form, "btnLogin_Click")));

            form = LoginForm("owner", "", "123456");
            Assert.Equal(new[] { "Tên đăng nhập không thể trống !" }, Ui.Run(() => Ui.Click(form, "btnLogin_Click")));
            // The empty name is refused before any client socket is created.
            Assert.Null(Ui.Get<CClientSocket>(form, "_client"));
        }

        [Fact]
        public void ClientSocketSendsALineAndReadsTheAnswer()
        {
            CClientSocket client = new CClientSocket("127.0.0.1", 19000);
            client.Connect();
            // Connected is read only after a 200 ms pause.
            System.Threading.Thread.Sleep(200);
            Assert.True(client.Connected);
            // The server sends the SCRIPT line back unchanged.
            Assert.Equal("1|PX0001|SCRIPT|7|SCRIPT", Ui.Answer(client, () => client.SendText("1|PX0001|SCRIPT|7|SCRIPT")));
            client.Disconnect();

            string error = null;
            // Nothing listens on port 1, so the connect fails and OnError receives a message.
            CClientSocket refused = new CClientSocket("127.0.0.1", 1);
            refused.OnError += (message, socket, code) => error = message;
            refused.Connect();
            System.Threading.Thread.Sleep(300);
            Assert.False(refused.Connected);
            Assert.NotNull(error);
        }

        [Fact]
        public void CryptorEngineWithAndWithoutAKey()
        {
            // With the flag set, encryption gives a fixed output that can be compared, and Decrypt
            // restores non-ASCII text too.
            Assert.Equal("3ngQZUrhQy0=", CryptorEngine.Encrypt("123456", true));
            Assert.Equal("Chủ nhà", CryptorEngine.Decrypt(CryptorEngine.Encrypt("Chủ nhà", true), true));

            string info = new ServicePageSoapClient().RetriveEntityObject("1816461976");
            // Decrypted with the right key, the service's answer is the queried id, the port and
            // the host joined by ~; any other key throws.
            Assert.Equal("1816461976~19000~127.0.0.1", CryptorEngine.Decrypt("DECRYPTION_KEY_PLACEHOLDER", info, true));
            Assert.ThrowsAny<CryptographicException>(() => CryptorEngine.Decrypt("another key", info, true));
        }
    }
}
