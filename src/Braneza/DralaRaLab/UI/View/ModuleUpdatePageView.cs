using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.UI.Presenter;
using System;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Wizard page that updates one module of the controller at the IP typed here (FPGAView,
    /// SafeHardwareView); the start button hands the work to the page's presenter, which completes
    /// the page when the update is done.
    /// </summary>
    public partial class ModuleUpdatePageView : BaseWizardPage
    {
        private readonly WizardNode _curNode;
        private bool _isComplete;

        protected event EventHandler StartEvent;

        protected ModuleUpdatePageView(WizardNode node, string title)
        {
            InitializeComponent();
            titleLabel.Text = title;
            Name = GetType().Name;
            _curNode = node;
        }

        public string RcIp
        {
            get { return rcIpText.Text; }
            set { rcIpText.Text = value; }
        }

        public bool IsComplete
        {
            get { return _isComplete; }
            set { _isComplete = value; }
        }

        public bool CanReturn
        {
            get { return true; }
        }

        public WizardNode Node => _curNode;

        public WizardNode PrevNode { get; set; }

        public WizardNode NextNode { get; set; }

        public bool ManagerExist => WizardManager != null;

        public void PageCompleted()
        {
            _isComplete = true;
            WizardManager.PageCompleted();
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            StartEvent?.Invoke(sender, e);
        }
    }
}
