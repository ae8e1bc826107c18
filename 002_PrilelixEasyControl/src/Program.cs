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
            // Under Mono a blocking web service call (the login form makes one) can wait for a callback
            // posted to this thread's WinForms context and hang; nothing here uses that context.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmLogin());
        }
    }
}
