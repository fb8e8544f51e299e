using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// The robot software update wizard. It holds one page per wizard node; the wizard manager
    /// links them after the choices made on the pages, and Back/Next follow those links.
    /// </summary>
    public partial class MainForm : XtraForm, IMainFormView
    {
        private readonly MainFormPresenter _presenter;
        private readonly List<IWizardPage> _pages;
        private WaitFormCustom _waitForm;

        public MainForm(Form owner)
        {
            InitializeComponent();
            StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
            _pages = new List<IWizardPage>
            {
                new UpdateHomePageView(WizardNode.Start),
                new VersionSelectPageView(WizardNode.VersionSelect),
                new RangeSelectPageView(WizardNode.RangeSelect),
                new RangeSelectWithoutServoView(WizardNode.RangeSelectWithoutServo),
                new ServoPageView(WizardNode.ServoBurn),
                new RcInstallTypePageView(WizardNode.RcInstallSelect),
                new UsbPageView(WizardNode.RcUsb),
                new NetPageView(WizardNode.RcNet),
                new FPGAView(WizardNode.FPGA),
                new SafeHardwareView(WizardNode.SafeHardware),
                new MakeSpecifiedRobotTypePackView(WizardNode.MakeSpecifiedRobotTypePack),
                new FinishPageView(WizardNode.Finish)
            };
            _presenter = new MainFormPresenter(this);
            Load += _presenter.OnLoadPage;
            Load += (sender, e) => WizardManager.Instance.ActivatePage(WizardNode.Start);
        }

        public List<IWizardPage> Pages
        {
            get { return _pages; }
        }

        /// <summary>
        /// Shows the manager's current page in the page area and lets it load what it shows.
        /// </summary>
        public void ActivatePage(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(ActivatePage), sender, e);
                return;
            }
            var page = (BaseWizardPage)_presenter.Mgr.CurrentPage;
            pagePanel.Controls.Clear();
            page.Dock = DockStyle.Fill;
            pagePanel.Controls.Add(page);
            page.OnActivated();
            UpdatePageSwitchButton();
        }

        public void MinimizeForm()
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// The manager's close notice; sender tells whether the form is already closing.
        /// </summary>
        public void Close(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(Close), sender, e);
                return;
            }
            if (!(sender is bool isClosing && isClosing))
            {
                Close();
            }
        }

        public void UpdatePageSwitchButton()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(UpdatePageSwitchButton));
                return;
            }
            prevButton.Enabled = _presenter.CanPrev();
            nextButton.Enabled = _presenter.CanNext();
        }

        public void PopupMessageForm(string caption = "")
        {
            if (_waitForm == null)
            {
                _waitForm = new WaitFormCustom(this);
            }
            _waitForm.ShowForm(caption, "");
        }

        public void UpdateCaption(string caption)
        {
            _waitForm?.UpdateDescription(caption);
        }

        public void ClsoeMessageForm()
        {
            _waitForm?.CloseForm();
        }

        private void prevButton_Click(object sender, EventArgs e)
        {
            if (_presenter.CanPrev())
            {
                _presenter.Prev();
            }
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            if (_presenter.CanNext())
            {
                _presenter.Next();
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Pages still parsing a package stop when they see the form closed; the manager's data
        /// is cleared so the next wizard starts afresh.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            GlobalUpdateData.IsMainFormClose = true;
            _waitForm?.Dispose();
            _waitForm = null;
            WizardManager.Instance.ClearData();
        }
    }
}
