/*
 * Shows the opening page of the update wizard: a welcome text plus F1 help, with no way back and
 * nothing to fill in. The constructor points the help provider at a per-language manual and defers
 * the presenter's activation to the Load event. The page always reports itself complete, and
 * PageCompleted goes to the page's own wizard manager, or to the shared WizardManager.Instance
 * when none is set.
 */
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.UI.Presenter;
using DralaRa.Util;
using MelraLia;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class UpdateHomePageView : BaseWizardPage, IUpdateHomePageView
    {
        private UpdateHomePagePresenter _presenter = null;

        private WizardNode _curNode = WizardNode.Null;
        private WizardNode _prevNode = WizardNode.Null;
        private WizardNode _nextNode = WizardNode.Null;

        /// <summary>
        /// Static, so it is fetched once per process and shared by every instance of the page.
        /// </summary>
        private static MLanguageInfo lang = MController.GetInstance().GetLanguage().GetLanguage();
        /// <summary>
        /// Relative path of the form Manuals, then the language code, then the translated manual
        /// title plus ".chm"; the constructor makes it absolute against the startup folder.
        /// </summary>
        readonly string UpdateLogFileName = Path.Combine("Manuals", lang.Current.Code, UITools.GTR("机器人软件更新手册")+".chm");

        public SynchronizationContext SyncContext { get; private set; }

        public UpdateHomePageView(WizardNode node)
        {
            InitializeComponent();
            this._presenter = new UpdateHomePagePresenter(this);
            this._curNode = node;

            helpProvider.HelpNamespace = Path.Combine(Application.StartupPath, UpdateLogFileName);
            // With HelpNamespace set, pressing F1 on this page opens that help file at its table
            // of contents.
            helpProvider.SetHelpNavigator(this, HelpNavigator.TableOfContents);
            this.SyncContext = SynchronizationContext.Current;
           
            // Activation is tied to Load instead of being called here, so the presenter runs once
            // the control is loaded rather than while it is still being constructed.
            this.Load += (sender, args) =>
            {
                this._presenter.OnActivated();
            };
        }

      

        #region BaseWizardPage

        public bool IsComplete
        {
            get
            {
                return true;
            }
            // Assignments are ignored, keeping IsComplete true; the page needs no input before
            // moving on.
            set {; }
        }

        public bool CanReturn
        {
            get
            {
                return false;
            }
        }

        public WizardNode Node
        {
            get
            {
                return this._curNode;
            }
        }

        public WizardNode PrevNode
        {
            get
            {
                return this._prevNode;
            }
            set
            {
                this._prevNode = value;
            }
        }

        public WizardNode NextNode
        {
            get
            {
                return this._nextNode;
            }
            set
            {
                this._nextNode = value;
            }
        }

        public bool ManagerExist
        {
            get
            {
                return (this.WizardManager != null);
            }
        }

        public void PageCompleted()
        {
            if (this.WizardManager == null)
            {
                WizardManager.Instance.PageCompleted();
            }
            else
            {
                this.WizardManager.PageCompleted();
            }
        }

        #endregion
    }
}
