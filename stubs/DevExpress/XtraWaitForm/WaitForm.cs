// Stand-in for DevExpress.XtraWaitForm.WaitForm (DevExpress WinForms): the base of a "please wait" form shown by
// SplashScreenManager.ShowWaitForm; SetWaitFormCaption/Description reach it through SetCaption/SetDescription.
using DevExpress.XtraSplashScreen;

namespace DevExpress.XtraWaitForm
{
    public class WaitForm : SplashScreen
    {
        public virtual void SetCaption(string caption) => Text = caption;

        public virtual void SetDescription(string description)
        {
        }
    }
}
