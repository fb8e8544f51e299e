using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.UI.Presenter;
using System.Threading;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Last page of the update wizard: it tells that the update is done; an external operation
    /// closes the wizard from here by itself.
    /// </summary>
    public partial class FinishPageView : BaseWizardPage, IFinishPageView
    {
        private readonly FinishPagePresenter _presenter;
        private readonly WizardNode _curNode;

        public FinishPageView(WizardNode node)
        {
            InitializeComponent();
            _presenter = new FinishPagePresenter(this);
            _curNode = node;
            SyncContext = SynchronizationContext.Current;
        }

        public override void OnActivated()
        {
            _presenter.OnActivated();
        }

        public SynchronizationContext SyncContext { get; private set; }

        public bool IsComplete
        {
            get { return true; }
            set { }
        }

        public bool CanReturn
        {
            get { return true; }
        }

        public WizardNode Node => _curNode;

        public WizardNode PrevNode { get; set; }

        public WizardNode NextNode { get; set; }

        public bool ManagerExist => WizardManager != null;

        public void CloseWizard()
        {
            WizardManager.Close(false);
        }
    }
}
