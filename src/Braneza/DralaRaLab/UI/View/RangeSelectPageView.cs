/*
 * Lets the user pick one update scope on a wizard page and passes it to the presenter. Each tile's
 * panel, inner table layout and label all route their clicks to one handler per scope; that
 * handler sets the complete flag and a RobotInstallRange value, then raises the private
 * RangeSelected event, which the constructor wires to the presenter. Which tiles are visible is
 * recomputed from the WizardManager singleton's package state whenever the page is activated or
 * ControlVisibleAction is invoked.
 */
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 升级范围选择界面
    /// </summary>
    public partial class RangeSelectPageView : BaseWizardPage, IRangeSelectPageView, IWizardPage
    {
        RangeSelectPagePresenter _presenter = null;
        WizardNode _curNode = WizardNode.Null;
        WizardNode _prevNode = WizardNode.Null;
        WizardNode _nextNode = WizardNode.Null;
        bool _isComplet = false;
        /// <summary>
        /// Starts as the whole-machine scope, so Range has a defined value before any tile is
        /// clicked.
        /// </summary>
        RobotInstallRange _installRange = RobotInstallRange.InsRcServo;

        /// <summary>
        /// Raised without a null check; this is sound only because the constructor always
        /// subscribes the presenter before any click can arrive.
        /// </summary>
        private event EventHandler RangeSelected;
        /// <summary>
        /// Public hook that other code can invoke to refresh tile visibility; the constructor
        /// points it at a wrapper around HidePanel.
        /// </summary>
        public System.Action ControlVisibleAction;
        public RangeSelectPageView(WizardNode node)
        {
            InitializeComponent();
            _presenter = new RangeSelectPagePresenter(this);

            _curNode = node;
            _isComplet = false;
            _installRange = RobotInstallRange.InsRcServo;
            RangeSelected += _presenter.OnRangedSelected;
            ControlVisibleAction = RangeSelectPageView_ControlVisibleEvent;
            // Captures the context of the thread that builds the view, so later work can be posted
            // back to it; the value is null if that thread has none.
            SyncContext = SynchronizationContext.Current;
        }
        private void RangeSelectPageView_ControlVisibleEvent()
        {
            HidePanel();
        }

        public override void OnActivated()
        {
            // The flag is cleared before the presenter runs, so the presenter never sees a close
            // state left over from an earlier visit.
            GlobalUpdateData.IsMainFormClose = false;
            // Visibility is refreshed before the presenter is activated, so the tiles already
            // match the currently loaded package.
            HidePanel();
            _presenter.OnActivated();
        }

        public SynchronizationContext SyncContext
        {
            get; private set;
        }

        /// <summary>
        /// 是否升级范围选择完成
        /// </summary>
        public bool IsComplete
        {
            get { return _isComplet; }
            set { _isComplet = value; }
        }

        /// <summary>
        /// 是否可返回
        /// </summary>
        public bool CanReturn
        {
            get { return true; }
        }

        /// <summary>
        /// 当前节点
        /// </summary>
        public WizardNode Node
        {
            get { return _curNode; }
        }

        /// <summary>
        /// 上一节点
        /// </summary>
        public WizardNode PrevNode
        {
            get { return _prevNode; }
            set { _prevNode = value; }
        }

        /// <summary>
        /// 下一节点
        /// </summary>
        public WizardNode NextNode
        {
            get { return _nextNode; }
            set { _nextNode = value; }
        }

        /// <summary>
        /// 是否存在管理器
        /// </summary>
        public bool ManagerExist
        {
            // Reports whether the base page has a wizard manager attached; PageCompleted depends
            // on the same check.
            get { return (WizardManager != null); }
        }

        /// <summary>
        /// 升级范围
        /// </summary>
        public RobotInstallRange Range
        {
            get { return _installRange; }
            set { _installRange = value; }
        }

        /// <summary>
        /// 触发向导节点完成
        /// </summary>
        public void PageCompleted()
        {
            // When no manager is attached, completion is dropped silently rather than throwing.
            if (WizardManager == null)
            {
                return;
            }
            WizardManager.PageCompleted();
        }

        /// <summary>
        /// The flag and range are set before the event is raised, so the presenter's handler sees
        /// the new values. Every handler passes a null sender and null args, so the handler must
        /// not rely on either.
        /// </summary>
        private void labelControl1_Click(object sender, EventArgs e)
        {
            _isComplet = true;
            _installRange = RobotInstallRange.InsRcServo;
            RangeSelected(null, null);
        }

        private void panel1_Click(object sender, EventArgs e)
        {
            labelControl1_Click(null, null);
        }

        private void labelControl2_Click(object sender, EventArgs e)
        {
            _isComplet = true;
            _installRange = RobotInstallRange.OnlyInsRc;
            RangeSelected(null, null);
        }

        private void panel2_Click(object sender, EventArgs e)
        {
            labelControl2_Click(null, null);
        }

        private void labelControl3_Click(object sender, EventArgs e)
        {
            _isComplet = true;
            _installRange = RobotInstallRange.OnlyInsServo;
            RangeSelected(null, null);
        }

        private void panel3_Click(object sender, EventArgs e)
        {
            labelControl3_Click(null, null);
        }

        private void panel4_Click(object sender, EventArgs e)
        {
            _isComplet = true;
            _installRange = RobotInstallRange.MakeSpecifiedRobotTypePack;
            RangeSelected(null, null);
        }

        private void labelControl4_Click(object sender, EventArgs e)
        {
            panel4_Click(null, null);
        }
        /// <summary>
        /// 隐藏指定机型包
        /// </summary>
        public void HidePanel()
        {
            // A VRC package hides the version-pack tile; the Visible check avoids assigning the
            // value it already has.
            if (Braneza.DralaRaLab.BLL.Update.WizardManager.Instance.PackageFileType == PackageFileType.VRC)// 不显示制作指定机型包
            {
                if (panel4.Visible)
                    panel4.Visible = false;
            }
            else
            {
                if (!panel4.Visible)
                    panel4.Visible = true;
            }
            // The safety tile shows only while the manager's safety-parameter flag is set.
            if (Braneza.DralaRaLab.BLL.Update.WizardManager.Instance.SafeParaPackageFlag)
                inoTableLayoutPanel_SafeHardware.Visible = true;
            else
                inoTableLayoutPanel_SafeHardware.Visible = false;

            string InstallFileVerName = Braneza.DralaRaLab.BLL.Update.WizardManager.Instance.InstallFileVerName;
            // The raw install-file name is first reduced to its VRC version form before it is
            // compared.
            InstallFileVerName = FileHelper.GetVRCVersion(InstallFileVerName, true);
            // 判断FPGA版本是否满足升级要求
            bool checkVrcFPGA = FileHelper.CheckVRCVersion(InstallFileVerName, 4024, 4);
            // The FPGA tile is shown only when CheckVRCVersion accepts the reduced name against
            // the arguments given here.
            inoTableLayoutPanel1_FPGA.Visible = checkVrcFPGA;
        }

        private void inoTableLayoutPanel_SafeHardware_Click(object sender, EventArgs e)
        {
            _isComplet = true;
            _installRange = RobotInstallRange.OnlySafeHardware;
            RangeSelected(null, null);
        }

        private void inoLabelControl_SafeHardware_Click(object sender, EventArgs e)
        {
            inoTableLayoutPanel_SafeHardware_Click(null, null);
        }

        /// <summary>
        /// Like the other tiles, the FPGA tile marks the page complete and raises the event as soon
        /// as it is clicked.
        /// </summary>
        private void inoTableLayoutPanel_FPGA_Click(object sender, EventArgs e)
        {

            _isComplet = true;
            _installRange = RobotInstallRange.OnlyFPGA;
            RangeSelected(null, null);
        }

        private void inoLabelControl_FPGA_Click(object sender, EventArgs e)
        {
            inoTableLayoutPanel_FPGA_Click(null, null);
        }

        /// <summary>
        /// Clicks on the padding around a label hit the table layout instead, so each layout
        /// forwards to the same handler as its label.
        /// </summary>
        private void inoTableLayoutPanel_Whole_Click(object sender, EventArgs e)
        {
            labelControl1_Click(null, null);
        }

        private void inoTableLayoutPanel_Rc_Click(object sender, EventArgs e)
        {
            labelControl2_Click(null, null);
        }

        private void inoTableLayoutPanel_Servo_Click(object sender, EventArgs e)
        {
            labelControl3_Click(null, null);
        }

        private void inoTableLayoutPanel_VerPack_Click(object sender, EventArgs e)
        {
            labelControl4_Click(null, null);
        }
    }
}
