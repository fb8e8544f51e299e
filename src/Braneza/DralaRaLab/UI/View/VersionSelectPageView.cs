/*
 * Wizard page where the user picks a controller generation and a version package file, either by
 * browsing or by dropping a file onto the page. The view holds no selection logic of its own. Path
 * changes and drops go out through the private events VerSelected and FileDragDrop to a
 * VersionSelectPagePresenter, which also decides completion through HasVerPackage. Picking a
 * generation writes it to the shared RobotControllerVersion singleton and clears the path.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class VersionSelectPageView : BaseWizardPage, IVersionSelectPageView, IWizardPage
    {
        private VersionSelectPagePresenter _presenter;

        private WizardNode _curNode = WizardNode.Null;
        private WizardNode _prevNode = WizardNode.Null;
        private WizardNode _nextNode = WizardNode.Null;

        public VersionSelectPageView(WizardNode node)
        {
            InitializeComponent();
            _presenter = new VersionSelectPagePresenter(this);
            _curNode = node;

            // Both events are subscribed before InitView. Setting SelectedIndex there runs
            // comboBoxEdit1_SelectedIndexChanged, which clears SoftPackagePath and can raise
            // VerSelected through textEdit1_EditValueChanged, and invoking an event with no
            // subscriber throws NullReferenceException.
            this.VerSelected += new System.EventHandler(_presenter.OnVerSelectedChanged);
            this.FileDragDrop += new EventHandler<DragEventArgs>(_presenter.OnFileDragDrop);
     
            InitView();
        }

        public override void OnActivated()
        {
            // Cleared on each activation so a flag left from an earlier visit cannot suppress the
            // manual VerSelected raise in VersionSelectPageView_DragDrop.
            isEditValueChanged = false;
            _presenter.OnActivated();
        }

        #region IWizardPage的属性
        public bool IsComplete
        {
            // Completion is read from the presenter; assigned values are discarded.
            get { return _presenter.HasVerPackage; }
            set { }
        }
        #endregion

        public string SoftPackagePath
        {
            get
            {
                return textEditSoft.EditValue as string;
            }
            set
            {
                textEditSoft.EditValue = value;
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
                return _curNode; 
            }
        }

        public WizardNode PrevNode
        {
            get { return _prevNode; }
            set { _prevNode = value; }
        }

        public WizardNode NextNode
        {
            get { return _nextNode; }
            set { _nextNode = value; }
        }

        /// <summary>
        /// WizardManager是否存在
        /// </summary>
        public bool ManagerExist
        {
            get { return WizardManager != null; }
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitView()
        {
            cmbEditVersion.Properties.DropDownItemHeight = 28;
            cmbEditVersion.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbEditVersion.Properties.Items.Add(UITools.GTR("驱控一体1.0"));
            cmbEditVersion.Properties.Items.Add(UITools.GTR("驱控一体2.0"));
            // Moving from no selection to index 0 already raises SelectedIndexChanged, so the
            // shared version is set during construction.
            cmbEditVersion.SelectedIndex = 0;
        }

        private void VersionSelectPageView_Load(object sender, EventArgs e)
        {
        }

        private void textEdit1_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Both editors stay disabled while the modal dialog is open, and Application.DoEvents
            // processes queued window messages before they are enabled again. Cancelling the
            // dialog leaves the path as it was.
            this.cmbEditVersion.Enabled = false;
            this.textEditSoft.Enabled = false;

            openFileDialog1.Multiselect = false;
            openFileDialog1.Filter = @"*.zip|*.zip|" + UITools.GTR("所有文件") + "(*.*)|*.*";

            //选择固件版本文件位置
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.textEditSoft.EditValue = openFileDialog1.FileName;
            }

            Application.DoEvents();
            this.cmbEditVersion.Enabled = true;
            this.textEditSoft.Enabled = true;
        }

        private bool isEditValueChanged = false;
        private void textEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Records that the presenter has already been told about a new path, so the drop
            // handler does not raise VerSelected a second time.
            isEditValueChanged = true;
            VerSelected.Invoke(null, null);
        }

        public void PageCompleted()
        {
            WizardManager.PageCompleted();
        }

        private void VersionSelectPageView_DragEnter(object sender, DragEventArgs e)
        {
            // Only file-drop data is given an effect; any other dragged data gets none and cannot
            // be dropped.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
                e.Effect = DragDropEffects.All;
        }

        private void VersionSelectPageView_DragDrop(object sender, DragEventArgs e)
        {
            FileDragDrop(sender, e);

            // EditValueChanged fires only when the path actually changes, for example not when the
            // same file is dropped twice; the flag then stays false and the presenter is still
            // notified once per drop. Resetting it afterwards readies the next drop.
            if(!isEditValueChanged)
            {
                //手动调用事件，由于直接拖入文件路径至textEdit1控件，文件路径不会直接显示，需要手动调用VerSelected事件
                this.VerSelected.Invoke(null, null);
            }
            GlobalUpdateData.IsMainFormClose = false;
            isEditValueChanged = false;
        }

        private void textEditSoft_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if(!isEditValueChanged)
            {
                this.VerSelected.Invoke(null, null);
            }
            GlobalUpdateData.IsMainFormClose = false;
            isEditValueChanged = false;
        }

        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is cast straight to RobotControllerVersionType, so the item order in
            // InitView must follow that enum's values. Clearing the path afterwards requires a
            // package to be chosen again for the new generation.
            RobotControllerVersion.Instance.Version = (RobotControllerVersionType)cmbEditVersion.SelectedIndex;
            SoftPackagePath = string.Empty;
        }
        #region VerSelected
        private event EventHandler VerSelected;

        private event EventHandler<DragEventArgs> FileDragDrop;
        #endregion
    }
}
