using System;
using System.Windows.Forms;

namespace Prilelix.EasyControl
{
    static class Program
    {
        /// <summary>
        /// The program starts at the login form.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmLogin());
        }
    }
}
