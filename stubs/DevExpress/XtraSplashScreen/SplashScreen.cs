// Stand-in for DevExpress.XtraSplashScreen.SplashScreen (DevExpress WinForms): the base of a start-up splash form
// shown by SplashScreenManager.ShowForm; commands sent to it arrive in ProcessCommand.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreen : XtraForm
    {
        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
        }

        /// <summary>Handles a command sent by SplashScreenManager.SendCommand; the base handles none.</summary>
        public virtual void ProcessCommand(Enum cmd, object arg)
        {
        }
    }
}
