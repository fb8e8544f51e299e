/*
 * Shows a checkable tree of parameter groups from which the user picks what to save, backed by a
 * ParamSaveSelectViewPresenter created through a DevExpress MVVMContext. The presenter is reached
 * through two private events, fired on Load and on the OK button. InitTreeList builds the tree
 * from the presenter's table, and GetNodeCheckState reads each choice back as a numeric code.
 * Tool, user and load parameter nodes are handled specially: they start checked, toggle only
 * between checked and unchecked, and are locked and drawn disabled when the project is empty.
 * Cancel simply closes the hosting form.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils.Controls;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.BLL;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.ICore;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class ParamSaveSelectView : DevExpress.XtraEditors.XtraUserControl, IParamSaveSelectView
    {
        private MVVMContext _mvvmContext;
        private ParamSaveSelectViewPresenter _presenter;
        public IPresenter<IView> Presenter { get; private set; }
        public SynchronizationContext SyncContext { get; private set; }

        private System.ComponentModel.IContainer components = null;

        private event EventHandler ViewLoadEvent;

        private event EventHandler BtnOkEvent;

        public ParamSaveSelectView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            // Runs after DoDataBind because it writes the project into the presenter; a Tag that
            // is not an RcProject leaves RcProject null.
            InitView(param);
            // Captured after the controls exist; AsyncDoDeleyBusiness uses it to get back to this
            // thread.
            SyncContext = SynchronizationContext.Current;
            DoAfterDisposed();
        }
        private void InitView(DocumentInfo param)
        {
            Name = param.Name;
            Text = param.Text;
            _presenter.RcProject = param.Tag as RcProject;
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(ParamSaveSelectViewPresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter =
                _mvvmContext.GetViewModel<ParamSaveSelectViewPresenter>();

            // The private events are fired through EventTrigger from the Load and OK click
            // handlers, which keeps those handlers free of direct presenter calls.
            ViewLoadEvent += _presenter.OnViewLoad;
            BtnOkEvent += _presenter.OnSaveParam;
        }
        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        public void DoAfterDisposed()
        {
            // Detaching the data source when the handle goes away drops the tree's hold on the
            // presenter's table; the MVVM context is disposed only with the control itself.
            this.HandleDestroyed += (sender, args) =>
            {
                if (treeList != null)
                    treeList.DataSource = null;
            };
            Disposed += (sender, args) =>
            {
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
        }

        public void InitTreeList()
        {
            // Key and parent field names let the tree rebuild the hierarchy from the flat rows of
            // the presenter's table.
            treeList.KeyFieldName = "ID";
            treeList.ParentFieldName = "ParentID";
            treeList.ImageIndexFieldName = "Image";

            treeList.DataSource = _presenter.Dt;

            // The loop starts at 1, so only the first column stays visible.
            for (var i = 1; i < treeList.Columns.Count; i++) treeList.Columns[i].Visible = false;

            treeList.SelectImageList = _presenter.ImageList;
            treeList.OptionsView.ShowCheckBoxes = true;
            // Indeterminate lets a parent show that only some of its children are checked.
            treeList.OptionsBehavior.AllowIndeterminateCheckState = true;

            treeList.ExpandAll();
        }

        /// <summary>
        /// Encodes a node's state as 0 unchecked, 1 checked, 2 indeterminate; a key with no node,
        /// or any other state, gives 99. For example, a partly checked group returns 2.
        /// </summary>
        public int GetNodeCheckState(Guid nodeId)
        {
            var node = treeList.FindNodeByKeyID(nodeId);
            if (node == null)
            {
                return 99;
            }

            switch (node.CheckState)
            {
                case CheckState.Unchecked:
                    return 0;
                case CheckState.Checked:
                    return 1;
                case CheckState.Indeterminate:
                    return 2;
            }

            return 99;
        }
        /// <summary>
        /// 窗体出现0.1秒后执行一些耗时操作
        /// </summary>
        public async void AsyncDoDeleyBusiness()
        {
            // The 100 ms wait runs on a pool thread so the UI stays responsive; the focus call is
            // posted back through SyncContext because controls may only be touched on their own
            // thread. Being async void, it returns nothing the caller can await or catch.
            await Task.Run((() =>
            {
                Thread.Sleep(100);
                SyncContext.Post(state =>
                {
                    this.splBtn_Cancel.Focus();
                }, null);
            }));
        }

        private void SetCheckBoxDefault()
        {
            // TreeList.Nodes holds only root-level nodes, so these defaults apply to top-level
            // nodes.
            foreach (TreeListNode node in treeList.Nodes)
            {
                int nodeType = (int)node["NodeType"];
                switch ((ParamSaveSelectViewPresenter.NodeType)nodeType)
                {
                    case ParamSaveSelectViewPresenter.NodeType.ToolParam:
                    case ParamSaveSelectViewPresenter.NodeType.UserParam:
                    case ParamSaveSelectViewPresenter.NodeType.LoadParam:
                        // These nodes start checked, and the Tag records whether they may change:
                        // "-1" when the project is empty, which the tree handlers treat as locked,
                        // otherwise "1".
                        node.CheckState = CheckState.Checked;
                        //首次加载，工程IP为null
                        if (_presenter.RcProject.IsProjectEmpty())
                        {
                            node.Tag = "-1";
                        }
                        else
                        {
                            node.Tag = "1";
                        }

                        break;
                }
            }
        }

        public void CloseView()
        {
            // Does nothing when the view is not hosted in a form.
            if (ParentForm != null) { ParentForm.Close(); }
        }

        private void ParamSaveSelectView_Load(object sender, EventArgs e)
        {
            // The load event's handlers run before the defaults are set, because
            // SetCheckBoxDefault works on whatever nodes the tree holds at that point.
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);
            SetCheckBoxDefault();
            AsyncDoDeleyBusiness();
        }

        private void splBtn_OK_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(BtnOkEvent, null, null);
        }
        private void splBtn_Cancel_Click(object sender, EventArgs e)
        {
            CloseView();
        }

        #region  树控件区

        private void treeList_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            int nodeType = (int)e.Node["NodeType"];
            switch ((ParamSaveSelectViewPresenter.NodeType)nodeType)
            {
                case ParamSaveSelectViewPresenter.NodeType.ToolParam:
                case ParamSaveSelectViewPresenter.NodeType.UserParam:
                case ParamSaveSelectViewPresenter.NodeType.LoadParam:
                    // A click flips only between Checked and Unchecked, so user input never makes
                    // these nodes indeterminate.
                    e.State = e.PrevState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;

                    //禁用TAG为-1的节点
                    if (e.Node.Tag.ToString() == "-1")
                    {
                        // A locked node is reported unchecked and the change is refused; this
                        // relies on SetCheckBoxDefault having set the Tag.
                        e.State = CheckState.Unchecked;
                        e.CanCheck = false;
                    }

                    break;
            }
        }

        private void treeList_CustomDrawNodeCheckBox(object sender, CustomDrawNodeCheckBoxEventArgs e)
        {
            int nodeType = (int)e.Node["NodeType"];
            switch ((ParamSaveSelectViewPresenter.NodeType)nodeType)
            {
                case ParamSaveSelectViewPresenter.NodeType.ToolParam:
                case ParamSaveSelectViewPresenter.NodeType.UserParam:
                case ParamSaveSelectViewPresenter.NodeType.LoadParam:
                    //禁用TAG为-1的节点
                    if (e.Node.Tag.ToString() == "-1")
                    {
                        // Matches the lock in treeList_BeforeCheckNode, so a locked box also looks
                        // unavailable.
                        e.ObjectArgs.State = DevExpress.Utils.Drawing.ObjectState.Disabled;
                    }

                    break;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            splBtn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            splBtn_OK = new DevExpress.XtraEditors.SimpleButton();
            treeList = new DevExpress.XtraTreeList.TreeList();
            inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)treeList).BeginInit();
            inoTableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // splBtn_Cancel
            // 
            splBtn_Cancel.Location = new System.Drawing.Point(443, 304);
            splBtn_Cancel.Name = "splBtn_Cancel";
            splBtn_Cancel.Size = new System.Drawing.Size(60, 25);
            splBtn_Cancel.TabIndex = 1;
            splBtn_Cancel.Text = UITools.GTR("取消");
            splBtn_Cancel.Click += splBtn_Cancel_Click;
            // 
            // splBtn_OK
            // 
            splBtn_OK.Location = new System.Drawing.Point(377, 304);
            splBtn_OK.Name = "splBtn_OK";
            splBtn_OK.Size = new System.Drawing.Size(60, 25);
            splBtn_OK.TabIndex = 0;
            splBtn_OK.Text = UITools.GTR("确定");
            splBtn_OK.Click += splBtn_OK_Click;
            // 
            // treeList
            // 
            inoTableLayoutPanel1.SetColumnSpan(treeList, 3);
            treeList.Location = new System.Drawing.Point(3, 3);
            treeList.MinWidth = 23;
            treeList.Name = "treeList";
            treeList.OptionsBehavior.Editable = false;
            treeList.OptionsFind.AllowFindPanel = false;
            treeList.OptionsMenu.EnableColumnMenu = false;
            treeList.OptionsMenu.EnableFooterMenu = false;
            treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            treeList.OptionsView.ShowHorzLines = false;
            treeList.OptionsView.ShowIndentAsRowStyle = true;
            treeList.OptionsView.ShowIndicator = false;
            treeList.OptionsView.ShowVertLines = false;
            treeList.Size = new System.Drawing.Size(500, 295);
            treeList.TabIndex = 1;
            treeList.TreeLevelWidth = 21;
            treeList.BeforeCheckNode += treeList_BeforeCheckNode;
            treeList.CustomDrawNodeCheckBox += treeList_CustomDrawNodeCheckBox;
            // 
            // inoTableLayoutPanel1
            // 
            inoTableLayoutPanel1.AutoSize = true;
            inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            inoTableLayoutPanel1.ColumnCount = 5;
            inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            inoTableLayoutPanel1.Controls.Add(splBtn_Cancel, 2, 1);
            inoTableLayoutPanel1.Controls.Add(splBtn_OK, 1, 1);
            inoTableLayoutPanel1.Controls.Add(treeList, 0, 0);
            inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            inoTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            inoTableLayoutPanel1.RowCount = 3;
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            inoTableLayoutPanel1.Size = new System.Drawing.Size(506, 332);
            inoTableLayoutPanel1.TabIndex = 2;
            // 
            // ParamSaveSelectView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(inoTableLayoutPanel1);
            DoubleBuffered = true;
            Name = "ParamSaveSelectView";
            Padding = new System.Windows.Forms.Padding(5);
            Size = new System.Drawing.Size(526, 352);
            Load += ParamSaveSelectView_Load;
            ((System.ComponentModel.ISupportInitialize)treeList).EndInit();
            inoTableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// Designer-created controls, laid out in a table whose first row holds the tree spanning
        /// three columns and whose second row holds OK and Cancel.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton splBtn_Cancel;
        private DevExpress.XtraEditors.SimpleButton splBtn_OK;
        private DevExpress.XtraTreeList.TreeList treeList;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
