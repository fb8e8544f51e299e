/*
 * Provides a wizard page where a robot type and cabinet type are chosen, a zip output path is
 * picked, and a package for that pair is exported through MakeSpecifiedRobotTypePackPresenter. The
 * view creates and owns its presenter and pushes selections into it: robot type on every edit
 * change, cabinet type when the path button is clicked. Path selection and ExportClick both ask
 * the presenter for export permission first and show its message in the read-only message box when
 * refused. Changing the robot type clears any chosen path, so a path must be picked after the
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class MakeSpecifiedRobotTypePackView : BaseWizardPage, IMakeSpecifiedRobotTypePackView, IWizardPage
    {
        /// <summary>
        /// Built with this view in the constructor; every business call on this page goes through
        /// it.
        /// </summary>
        private MakeSpecifiedRobotTypePackPresenter _presenter;
        private WizardNode _curNode;
        private WizardNode _prevNode;
        private WizardNode _nextNode;
        private bool _isComplet;
        private RobotInstallRange _installRange;

        public MakeSpecifiedRobotTypePackView(WizardNode node)
            : base()
        {
            InitializeComponent();
            this._presenter = new MakeSpecifiedRobotTypePackPresenter(this);
            this._curNode = node;
            _isComplet = false;
            // Captures the context of the thread that builds the page so holders of SyncContext
            // can post back to it; it is null if that thread has no context installed.
            SyncContext = System.Threading.SynchronizationContext.Current;
            // Clears the designer's placeholder text from the message box.
            this.Msg = string.Empty;
        }

        public override void OnActivated()
        {
            _presenter.OnActivated();
        }
        public System.Threading.SynchronizationContext SyncContext { get; private set; }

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

        /// <summary>
        /// 是否显示返回按钮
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
            get
            {
                return this._curNode;
            }
        }

        /// <summary>
        /// 前一个节点
        /// </summary>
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

        /// <summary>
        /// 下一节点
        /// </summary>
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

        /// <summary>
        /// 升级管理器是否存在
        /// </summary>
        public bool ManagerExist
        {
            get
            {
                return this.WizardManager != null;
            }
        }

        /// <summary>
        /// 安装范围
        /// </summary>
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
        /// 通知升级管理器，当前页面操作完成
        /// </summary>
        public void PageCompleted()
        {
            // Without a manager this silently does nothing.
            if (this.WizardManager != null)
            {
                this.WizardManager.PageCompleted();
            }
        }

        /// <summary>
        /// 机型
        /// </summary>
        public string RobotType
        {
            get
            {
                return this.comboRobotType.Text;
            }
            set
            {
                // A blank value clears the combo text instead of selecting anything.
                if (string.IsNullOrWhiteSpace(value))
                {
                    this.comboRobotType.EditValue = string.Empty;
                    return;
                }
                // A type missing from the list loaded by SetRobotTypes is rejected: {0} in the
                // message is replaced by the value, and the selection is cleared.
                if (!this.comboRobotType.Properties.Items.Contains(value))
                {
                    Msg = UITools.GTR("当前版本包不含有机型{0}相关的文件").Replace("{0}", value);
                    this.comboRobotType.EditValue = string.Empty;
                    return;
                }
                this.comboRobotType.SelectedItem = value;
            }
        }

        /// <summary>
        /// 柜型
        /// </summary>
        public string CabType
        {
            get
            {
                return this.comboCabType.Text;
            }
            set
            {
                // The blank branch does not return, so the value passed is always assigned as
                // SelectedItem afterwards.
                if (string.IsNullOrWhiteSpace(value))
                {
                    comboCabType.SelectedItem = string.Empty;
                }
                comboCabType.SelectedItem = value;

            }
        }

        /// <summary>
        /// 导出的路径
        /// </summary>
        public string OutputPath
        {
            get
            {
                return this.buttonEditPath.Text;
            }
            set
            {
                this.buttonEditPath.Text = value;
            }
        }

        public void SetRobotTypes(object[] types)
        {
            // Replaces the whole list; an earlier selection is not kept.
            this.comboRobotType.Properties.Items.Clear();
            this.comboRobotType.Properties.Items.AddRange(types);
        }

        public void SetCabTypes(object[] types)
        {
            // A null or empty array leaves the existing list and selection untouched; otherwise
            // the first entry is selected.
            if (types != null && types.Length > 0)
            {
                this.comboCabType.Properties.Items.Clear();
                this.comboCabType.Properties.Items.AddRange(types);
                this.comboCabType.SelectedIndex = 0;
            }


        }

        /// <summary>
        /// Write-only; this is the page's way to show status or error text.
        /// </summary>
        public string Msg
        {
            set
            {
                this.textBoxMsg.Text = value;
            }
        }

        private void MakeSpecifiedRobotTypePackView_Load(object sender, EventArgs e)
        {
            // Matches the message box to the page background so its read-only text reads like a
            // label.
            this.textBoxMsg.BackColor = this.BackColor;
        }

        /// <summary>
        /// Clears the message and checks permission, then runs the same handler the Export button
        /// uses; a button click reaches btnExport_Click directly.
        /// </summary>
        public void ExportClick()
        {
            Msg = string.Empty;

            // Item1 is the verdict, Item2 the text shown when it is false.
            var r = _presenter.CheckExportPermission();
            if (!r.Item1)
            {
                Msg = r.Item2;
                return;
            }

            // Null sender and args are accepted because the handler reads neither.
            btnExport_Click(null, null);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // An empty path stops here with a dialog, before the wait form is shown.
            if (string.IsNullOrWhiteSpace(OutputPath))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("请先指定导出路径！"), MessageBoxIcon.Asterisk);
                return;
            }

            Msg = string.Empty;
            // The wait form stays up through the export and is closed at the end for both success
            // and failure results.
            Braneza.DralaRaLab.BLL.Update.WizardManager.Instance.PopupWaitForm(UITools.GTR("正在导出指定机型的更新包..."));
            var r = _presenter.Export(OutputPath);
            if (!r.Item1)
            {
                Msg = r.Item2;
            }
            else
            {
                // /select opens the containing folder with the exported file highlighted; the
                // quotes keep a path with spaces as one argument.
                System.Diagnostics.Process.Start("Explorer", "/select,\"" + OutputPath + "\"");
            }
            Braneza.DralaRaLab.BLL.Update.WizardManager.Instance.CloseWaitForm();
        }


        private void btnGetTypeFromRc_Click(object sender, EventArgs e)
        {
            // Shown modally and disposed after its results are read.
            using (GetRobotTypeFromRcForm f = new GetRobotTypeFromRcForm())
            {
                f.ShowDialog();
                if (f.Result)
                {
                    RobotType = f.RobotType;
                    CabType = f.CabType;
                }
                else
                {
                    // A failed or cancelled read clears both selections rather than keeping the
                    // previous ones.
                    RobotType = string.Empty;
                    CabType = string.Empty;

                }
            }
        }

        private void buttonEditPath_Click(object sender, EventArgs e)
        {
            Msg = string.Empty;

            // Sent before the permission check and GetDefaultExportName so the presenter sees the
            // current cabinet type.
            _presenter.SetSelectCabType(CabType);
            var r = _presenter.CheckExportPermission();
            if (!r.Item1)
            {
                Msg = r.Item2;
                return;
            }
            using (SaveFileDialog f = new SaveFileDialog())
            {
                f.Title = UITools.GTR("导出为");
                f.FileName = _presenter.GetDefaultExportName();
                // Filter alternates display text and pattern; the zip entry comes first, so it is
                // the default.
                f.Filter = "*.zip|*.zip|"+UITools.GTR("所有文件")+"(*.*)|*.*";
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // Only OK changes the path; cancelling keeps the previous one.
                    OutputPath = f.FileName;
                }

            }
        }

        private void comboRobotType_EditValueChanged(object sender, EventArgs e)
        {
            // Runs on every edit change, including clears made by the RobotType setter, so the
            // presenter can receive an empty string.
            _presenter.SetSelectRobotType(RobotType);
        }

        private void textBoxMsg_Enter(object sender, EventArgs e)
        {
            // Moves focus away so the message box never shows a caret.
            labelControl1.Focus();
        }

        private void comboRobotType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new robot type discards the previously chosen path.
            if (!string.IsNullOrWhiteSpace(OutputPath))
                OutputPath = string.Empty;
        }
    }

}
