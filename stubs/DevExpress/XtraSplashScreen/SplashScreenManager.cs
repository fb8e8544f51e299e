// Stand-in for DevExpress.XtraSplashScreen.SplashScreenManager (DevExpress WinForms): shows a splash form at start-up
// (static ShowForm/CloseForm) and a wait form over a view (ShowWaitForm/CloseWaitForm, caption and description). The
// forms are made from the given type and shown modeless on the calling (UI) thread, centred over the parent.
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreenManager : Component
    {
        private static Form splashForm;
        private readonly Control parent;
        private readonly Type waitFormType;
        private Form waitForm;

        public SplashScreenManager(Control parent, Type splashFormType, bool useFadeIn, bool useFadeOut)
            : this(parent, splashFormType, useFadeIn, useFadeOut, null)
        {
        }

        public SplashScreenManager(Control parent, Type splashFormType, bool useFadeIn, bool useFadeOut, Type parentType)
        {
            this.parent = parent;
            waitFormType = splashFormType;
            UseFadeIn = useFadeIn;
            UseFadeOut = useFadeOut;
        }

        public bool UseFadeIn { get; }
        public bool UseFadeOut { get; }

        /// <summary>Milliseconds the form stays after CloseWaitForm (kept: the stand-in closes at once).</summary>
        public int ClosingDelay { get; set; }

        public bool IsSplashFormVisible => waitForm != null && !waitForm.IsDisposed && waitForm.Visible;

        /// <summary>Shows the splash form of the given type (one at a time).</summary>
        public static void ShowForm(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            if (splashForm != null && !splashForm.IsDisposed) throw new InvalidOperationException("Splash form has already been displayed.");
            splashForm = Create(splashFormType);
            Show(splashForm, parentForm);
        }

        public static void CloseForm() => CloseForm(true);

        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            if (splashForm == null || splashForm.IsDisposed)
            {
                splashForm = null;
                if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("Splash form has already been closed.");
                return;
            }
            Form f = splashForm;
            splashForm = null;
            Close(f);
        }

        /// <summary>Sends a command to the shown splash form (its ProcessCommand).</summary>
        public static void SendCommand(Enum cmd, object arg)
        {
            (splashForm as SplashScreen)?.ProcessCommand(cmd, arg);
        }

        public void ShowWaitForm()
        {
            if (IsSplashFormVisible) throw new InvalidOperationException("Wait form has already been displayed.");
            waitForm = Create(waitFormType);
            Show(waitForm, parent?.FindForm());
        }

        public void CloseWaitForm()
        {
            if (waitForm == null) return;
            Form f = waitForm;
            waitForm = null;
            Close(f);
        }

        /// <summary>Waits until the wait form is closed; it closes synchronously here, so this returns at once.</summary>
        public void WaitForSplashFormClose()
        {
            while (waitForm != null && !waitForm.IsDisposed && waitForm.Visible) Application.DoEvents();
        }

        public void SetWaitFormCaption(string caption) => SendText(waitForm, "SetCaption", caption);

        public void SetWaitFormDescription(string description) => SendText(waitForm, "SetDescription", description);

        private static void SendText(Form form, string method, string text)
        {
            if (form == null || form.IsDisposed) return;
            if (form is WaitForm wf)
            {
                if (method == "SetCaption") wf.SetCaption(text); else wf.SetDescription(text);
            }
            else
            {
                MethodInfo m = form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, null, new[] { typeof(string) }, null);
                if (m != null) m.Invoke(form, new object[] { text });
                else if (method == "SetCaption") form.Text = text;
            }
            form.Refresh();
        }

        private static Form Create(Type type)
        {
            if (type == null || !typeof(Form).IsAssignableFrom(type)) throw new ArgumentException("A Form type is expected.", nameof(type));
            return (Form)Activator.CreateInstance(type);
        }

        private static void Show(Form form, Form owner)
        {
            form.ShowInTaskbar = false;
            if (owner != null && owner.Visible)
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new System.Drawing.Point(owner.Left + (owner.Width - form.Width) / 2, owner.Top + (owner.Height - form.Height) / 2);
                form.Show(owner);
            }
            else
            {
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Show();
            }
            form.Refresh();
        }

        private static void Close(Form form)
        {
            if (form.IsDisposed) return;
            form.Close();
            form.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) CloseWaitForm();
            base.Dispose(disposing);
        }
    }
}
