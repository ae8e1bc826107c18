// Stands in for DevExpress XtraSplashScreen.SplashScreenManager (not served by any registry):
// ShowForm shows a new instance of the given form without blocking, CloseForm closes it.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraSplashScreen
{
    public static class SplashScreenManager
    {
        static Form splash;

        public static void ShowForm(Type formType)
        {
            CloseForm();
            splash = (Form)Activator.CreateInstance(formType);
            splash.StartPosition = FormStartPosition.CenterScreen;
            splash.Show();
            splash.Refresh();
        }

        public static void CloseForm()
        {
            if (splash != null)
            {
                splash.Close();
                splash = null;
            }
        }
    }
}
