/*
 * Lets the user pick one of two update ranges on a wizard page and hands the choice to a
 * presenter. Clicks anywhere on the left tile (panel2, its label or its inner table) funnel into
 * labelControl2_Click, and clicks on the right tile (panel4 and its children) funnel into
 * panel4_Click. Each handler sets IsComplete and Range, then raises RangeSelected, which the
 * constructor wires to the presenter's OnRangedSelected. OnActivated adjusts the right tile's
 * visibility before the presenter is told the page is active.
 */
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RangeSelectWithoutServoView : BaseWizardPage, IRangeSelectPageView
    {


        private RangeSelectPagePresenter _presenter = null;
        private WizardNode _curNode = WizardNode.Null;
        private WizardNode _prevNode = WizardNode.Null;
        private WizardNode _nextNode = WizardNode.Null;
        private bool _isComplet;
        private RobotInstallRange _installRange;
        /// <summary>
        /// Captured from the thread that runs the constructor; it is null if that thread has no
        /// synchronization context.
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }
        /// <summary>
        /// Private, so only this class raises it; the constructor subscribes the presenter before
        /// any click can occur, so it has a handler whenever it is invoked below.
        /// </summary>
        private event EventHandler RangeSelected;

        #region ctor

     
        public RangeSelectWithoutServoView(WizardNode node)
        {
            InitializeComponent();
            this._presenter = new RangeSelectPagePresenter(this);
            this._curNode = node;
            this._isComplet = false;
            this._installRange = RobotInstallRange.None;
            // The event is always raised with a null sender and null arguments, so the presenter's
            // handler cannot rely on either.
            this.RangeSelected += this._presenter.OnRangedSelected;
            this.SyncContext = SynchronizationContext.Current;
        }

        #endregion
        public override void OnActivated()
        {
            // Runs before the presenter's OnActivated, so the right tile's visibility already
            // matches the current package type when the presenter acts.
            HidePanel();
            this._presenter.OnActivated();
        }
        #region Implement IRangeSelectView

        public bool IsComplete
        {
            get
            {
                return this._isComplet;
            }
            set
            {
                this._isComplet = value;
            }
        }

        public bool CanReturn
        {
            get
            {
                return true;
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

        public RobotInstallRange Range
        {
            get
            {
                return this._installRange;
            }
            set
            {
                this._installRange = value;
            }
        }

        /// <summary>
        /// Without a wizard manager the call does nothing, so completion is only reported when the
        /// page is hosted by one.
        /// </summary>
        public void PageCompleted()
        {
            if (this.WizardManager == null)
            {
            }
            else
            {
                this.WizardManager.PageCompleted();
            }
        }

        #endregion

        #region Click Event

        private void labelControl2_Click(object sender, EventArgs e)
        {
            // Selection state is stored before the event is raised, so the presenter's handler
            // reads the new Range and IsComplete.
            this._isComplet = true;
            this._installRange = RobotInstallRange.OnlyInsRc;
            this.RangeSelected.Invoke(null, null);
        }

        private void panel2_Click(object sender, EventArgs e)
        {
            labelControl2_Click(null, null);
        }

        /// <summary>
        /// Follows the same order as labelControl2_Click but selects MakeSpecifiedRobotTypePack.
        /// </summary>
        private void panel4_Click(object sender, EventArgs e)
        {
            this._isComplet = true;
            this._installRange = RobotInstallRange.MakeSpecifiedRobotTypePack;
            this.RangeSelected.Invoke(null, null);
        }

        private void labelControl4_Click(object sender, EventArgs e)
        {
            panel4_Click(null, null);
        }

        #endregion

        private void HidePanel()
        {
            // For the iRC1 package type the right tile is hidden, leaving only the controller
            // choice; any other type shows it again, so reactivating after a type change restores
            // it. Visible is checked first so an unchanged state is not rewritten.
            if (WizardManager.Instance.SoftPackageType == SoftPackageType.iRC1)
            {
                if (panel4.Visible)
                    panel4.Visible = false;
            }
            else
            {
                if (!panel4.Visible)
                    panel4.Visible = true;
            }
        }
        /// <summary>
        /// Forwards through labelControl4_Click to panel4_Click, so every part of the right tile
        /// gives the same result.
        /// </summary>
        private void inoTableLayoutPanel2_MouseClick(object sender, MouseEventArgs e)
        {
            labelControl4_Click(null, null);
        }
        private void inoTableLayoutPanel1_MouseClick(object sender, MouseEventArgs e)
        {
            labelControl2_Click(null, null);
        }
    }
}
