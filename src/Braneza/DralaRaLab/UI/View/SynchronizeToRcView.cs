/*
 * A checkable tree view lets the user pick which project items and parameter sets are sent to a
 * robot controller, working with SynchronizeToRcPresenter. The constructor builds the MVVM
 * context, takes the presenter from it, connects the private load and confirm events to presenter
 * handlers, and hands the controller project to the presenter. When the view loads, it raises the
 * load event, sets default check states by node type, and then posts a short, delayed focus change
 * to Cancel. Every check click goes first through BeforeCheckNode, which can block or force the
 * new state, and then through AfterCheckNode, which pushes the state to the children and
 * recomputes the parent. A Tag of "-1" marks parameter nodes that have no data file; these are
 * drawn disabled and kept unchecked. GetNodeCheckState reports the user's choices as numbers.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList;
using System.ComponentModel;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Log = Braneza.DralaRaLab.BLL.Log.Logger;
using BllEventTrigger = Braneza.DralaRaLab.UI.View.EventTrigger;
using NodeType = Braneza.DralaRaLab.UI.Presenter.SynchronizeToRcPresenter.NodeType;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// SynchronizeToRcView
    /// </summary>
    public partial class SynchronizeToRcView : XtraUserControl, ISynchronizeToRcView
    {
        #region ---------- Fields ----------

        private MVVMContext _mvvmContext;
        private SynchronizeToRcPresenter _presenter;

        #endregion ---------- Fields ----------

        #region ---------- Properties ----------

        /// <summary>
        /// 同步上下文用于异步到主线程交互元素,
        /// <para>Synchronization context,</para>
        /// <para>UI events are executed in the main thread. </para>
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }

        #endregion ---------- Fields ----------

        #region ---------- Events ----------

        /// <summary>
        /// Raised from the Load handler; DoDataBind connects it to the presenter's OnViewLoad.
        /// </summary>
        private event EventHandler ViewLoadEvent;

        /// <summary>
        /// Raised by the OK button; DoDataBind connects it to the presenter's OnConfirmSynchronize.
        /// </summary>
        private event EventHandler BtnOkEvent;

        #endregion ---------- Events ----------

        #region ---------- Constructors ----------

        public SynchronizeToRcView(DocumentInfo param)
        {
            // The order matters: DoDataBind reads the context that InitMvvmContext creates, and
            // InitView writes to the presenter that DoDataBind obtains.
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            InitView(param);

            // Captured on the thread that created the controls, so that AsyncDoDeleyBusiness can
            // post UI work back to it.
            SyncContext = SynchronizationContext.Current;
            DoAfterDisposed();
        }

        #endregion ---------- Constructors ----------

        #region ---------- MVVM ----------

        /// <summary>
        /// Presenter
        /// </summary>
        public IPresenter<IView> Presenter { get; private set; }

        /// <summary>
        /// 初始化MvvmContext
        /// </summary>
        public void InitMvvmContext()
        {
            // The MVVM context builds a SynchronizeToRcPresenter and passes this view to its
            // constructor.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(SynchronizeToRcPresenter)
            };
        }

        /// <summary>
        /// 绑定数据源，将Presenter关联到view
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<SynchronizeToRcPresenter>();
            Presenter = _presenter;

            // These handlers are removed nowhere in this class; their lifetime follows the
            // presenter held in _presenter.
            ViewLoadEvent += _presenter.OnViewLoad;
            BtnOkEvent += _presenter.OnConfirmSynchronize;
        }

        /// <summary>
        /// 刷新View UI,用于MDI  Active后恢复用户交互显示
        /// </summary>
        /// <param name="controller">当前控制器</param>
        /// <param name="refreshType">刷新类型值定义在DralaRaLab.DTO.Core.ViewRefreshType中，用于标识个功能区域的显示</param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        public void DoAfterDisposed()
        {
            this.HandleDestroyed += (object sender, EventArgs args) =>
            {
                // Detaching the tree from the presenter's table when the window handle is
                // destroyed stops the tree from keeping a binding to it.
                if (treeList != null) treeList.DataSource = null;
            };

            this.Disposed += (object sender, EventArgs args) =>
            {
                // The context is disposed and then cleared, so the Disposed handler does nothing
                // further if it runs again.
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
        }
        #endregion ---------- MVVM ----------

        /// <summary>
        /// 初始化控件列表
        /// </summary>
        public void InitControls()
        {
            // ID and ParentID let the tree build its hierarchy from the flat rows of the
            // presenter's table. A row whose ParentID matches another row's ID appears under that
            // row.
            treeList.KeyFieldName = "ID";
            treeList.ParentFieldName = "ParentID";
            treeList.ImageIndexFieldName = "Image";
            treeList.DataSource = _presenter.Dt;

            // Every column except the first is hidden, so only the first field of each row is
            // shown as text.
            for (int i = 1; i < treeList.Columns.Count; ++i)
                treeList.Columns[i].Visible = false;
            treeList.SelectImageList = _presenter.ImageList;

            //显示checkbox  
            treeList.OptionsView.ShowCheckBoxes = true;
            //允许三态选中
            treeList.OptionsBehavior.AllowIndeterminateCheckState = true;

            treeList.ExpandAll();
        }

        /// <summary>
        /// 异步处理
        /// </summary>
        public async void AsyncDoDeleyBusiness()
        {
            // The 100 ms sleep runs on a pool thread. The focus change is posted to the UI thread,
            // because controls must only be touched there, and it runs after the Load handler has
            // returned.
            Task dlyTask = Task.Run(() =>
            {
                Thread.Sleep(100);
                SyncContext.Post((state) =>
                {
                    {
                        btnCancel.Focus();
                    }
                }, null);
            });

            await dlyTask;
        }

        /// <summary>
        /// SetCheckBoxDefault
        /// </summary>
        private void SetCheckBoxDefault()
        {
            // This is read once, before the loop. It decides whether Project children are all
            // forced to Checked or chosen one by one.
            bool IsSameProjectWithRc = _presenter.IsSameProjectWithRc();

            // The loop walks only the top-level nodes. Children of Project and ParamSet are
            // handled inside their own cases.
            foreach (TreeListNode node in treeList.Nodes)
            {
                switch ((int)node["NodeType"])
                {
                    // All
                    case (int)NodeType.RobotController:
                        node.CheckState = CheckState.Checked;
                        break;
                    // Controller
                    case (int)NodeType.Project:
                        {
                            foreach (TreeListNode nodeChild in node.Nodes)
                            {
                                // When the local and controller project names differ, every
                                // Project child is checked. BeforeCheckNode then stops the user
                                // from unchecking them.
                                if (!IsSameProjectWithRc)
                                {
                                    nodeChild.CheckState = CheckState.Checked;
                                }
                                else
                                {
                                    switch ((int)nodeChild["NodeType"])
                                    {
                                        // SystemConfig
                                        case (int)NodeType.ProgramFils:
                                            // The program files item starts checked only when the
                                            // presenter reports that it needs to be synchronized.
                                            nodeChild.CheckState = _presenter.IsItemNeedSyn((uint)NodeType.ProgramFils) ? CheckState.Checked : CheckState.Unchecked;
                                            break;
                                        // CommensurateVars
                                        case (int)NodeType.GobalPoint:
                                        // FieldBusConfig
                                        case (int)NodeType.GobalJointPoint:
                                        // CmdLib
                                        case (int)NodeType.Label:
                                        // StudioPreset
                                        case (int)NodeType.UserDefineWarning:
                                            nodeChild.CheckState = CheckState.Checked;
                                            break;
                                    }
                                }
                            }

                            // The parent's state comes from its children: mixed children give
                            // Indeterminate.
                            node.CheckState = GetChildNodeCheckSts(node);
                            break;
                        }
                    // Task
                    case (int)NodeType.ParamSet:
                        {
                            bool needToolParam = true;
                            bool neeSysParam = true;
                            bool neeLoadParam = true;
                            foreach (TreeListNode nodeChild in node.Nodes)
                            {
                                switch ((int)nodeChild["NodeType"])
                                {
                                    // ToolParam
                                    case (int)NodeType.ToolParam:
                                        // Each parameter item starts unchecked. Its Tag records
                                        // whether the controller project holds a .dat or .jsn file
                                        // for it.
                                        nodeChild.CheckState = CheckState.Unchecked;
                                        if (!_presenter.RcProject.ToolParam.IsDatExists() && !_presenter.RcProject.ToolParam.IsJsnExists())
                                        {
                                            // With neither file present, "-1" marks the node as
                                            // unavailable. BeforeCheckNode, AfterCheckNode and the
                                            // checkbox drawing all read this mark.
                                            nodeChild.Tag = "-1";
                                            needToolParam = false;
                                        }
                                        else
                                        {
                                            nodeChild.Tag = "1";
                                        }
                                        break;
                                    // WobjParam
                                    case (int)NodeType.WobjParam:
                                        nodeChild.CheckState = CheckState.Unchecked;
                                        if (!_presenter.RcProject.WobjParam.IsDatExists() && !_presenter.RcProject.WobjParam.IsJsnExists())
                                        {
                                            nodeChild.Tag = "-1";
                                            neeSysParam = false;
                                        }
                                        else
                                        {
                                            nodeChild.Tag = "1";
                                        }
                                        break;
                                    // LoadParam
                                    case (int)NodeType.LoadParam:
                                        nodeChild.CheckState = CheckState.Unchecked;
                                        if (!_presenter.RcProject.LoadParam.IsDatExists() && !_presenter.RcProject.LoadParam.IsJsnExists())
                                        {
                                            nodeChild.Tag = "-1";
                                            neeLoadParam = false;
                                        }
                                        else
                                        {
                                            nodeChild.Tag = "1";
                                        }
                                        break;
                                }
                            }

                            // ParamSet is marked "-1" only if all three flags were cleared. For
                            // example, if Tool has no files, Wobj has a .jsn file and Load has no
                            // files, the result is "1". A flag also stays true when its child type
                            // is absent.
                            if (!needToolParam && !neeSysParam && !neeLoadParam)
                            {
                                node.Tag = "-1";
                            }
                            else
                            {
                                node.Tag = "1";
                            }

                            // All children were just set to Unchecked, so this normally gives
                            // Unchecked.
                            node.CheckState = GetChildNodeCheckSts(node);

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// InitView
        /// </summary>
        /// <param name="param">param</param>
        private void InitView(DocumentInfo param)
        {
            Name = param.Name;
            Text = param.Text;
            // The cast leaves RcProject null if the Tag is not an RcProject.
            _presenter.RcProject = param.Tag as RcProject;
        }

        /// <summary>
        /// SynchronizeToRcView_Load
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void SynchronizeToRcView_Load(object sender, EventArgs e)
        {
            //TriggerEvent
            BllEventTrigger.TriggerEvent(ViewLoadEvent, null, null);

            // SetCheckBoxDefault
            SetCheckBoxDefault();

            // Not awaited: this call returns at its first await, and the focus change happens
            // later.
            AsyncDoDeleyBusiness();
        }

        /// <summary>
        /// treeList_ShowingEditor
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void treeList_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This blocks in-place editing of the column named by SelfName. The tree is also set
            // non-editable in the designer.
            if (treeList.FocusedColumn.FieldName == SynchronizeToRcPresenter.SelfName)
                e.Cancel = true;
        }

        /// <summary>
        /// treeList_AfterCheckNode
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void treeList_AfterCheckNode(object sender, NodeEventArgs e)
        {
            if (e.Node.HasChildren)
            {
                // The new state is pushed only to direct children. A child tagged "-1" is forced
                // to Unchecked, so checking ParamSet with children tagged "1", "-1" and "1" gives
                // Checked, Unchecked, Checked.
                foreach (TreeListNode nodeChild in e.Node.Nodes)
                {
                    object obj = nodeChild.Tag;
                    if (obj != null)
                    {
                        if (obj.ToString() == "-1")
                        {
                            nodeChild.CheckState = CheckState.Unchecked;
                        }
                        else
                        {
                            nodeChild.CheckState = e.Node.CheckState;
                        }
                    }
                    else
                    {
                        nodeChild.CheckState = e.Node.CheckState;
                    }
                }
            }

            if (e.Node.ParentNode != null)
            {
                // Only the direct parent is recomputed here, from its children's current states.
                TreeListNode parentNode = e.Node.ParentNode;
                parentNode.CheckState = GetChildNodeCheckSts(parentNode);
            }
        }

        /// <summary>
        /// GetChildNodeCheckSts
        /// </summary>
        /// <param name="parentNode">parentNode</param>
        /// <returns>CheckState</returns>
        private CheckState GetChildNodeCheckSts(TreeListNode parentNode)
        {
            CheckState result = CheckState.Checked;
            // A null node or a node without children counts as Checked.
            if (parentNode == null || !parentNode.HasChildren)
            {
                return result;
            }

            // The first child's state is the reference. The first child that differs from it makes
            // the result Indeterminate. For example, Checked and Checked gives Checked, while
            // Checked and Unchecked gives Indeterminate.
            result = parentNode.FirstNode.CheckState;
            foreach (TreeListNode nodeChild in parentNode.Nodes)
            {
                if (result != nodeChild.CheckState)
                {
                    result = CheckState.Indeterminate;
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// treeList_BeforeCheckNode
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void treeList_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            bool IsSameProjectWithRc = _presenter.IsSameProjectWithRc();

            if (!IsSameProjectWithRc)
            {
                // When the project names differ, only ParamSet and the three parameter types may
                // change. Any other node is blocked, and a message is logged.
                if ((int)e.Node["NodeType"] != (int)NodeType.ParamSet && (int)e.Node["NodeType"] != (int)NodeType.ToolParam && (int)e.Node["NodeType"] != (int)NodeType.WobjParam && (int)e.Node["NodeType"] != (int)NodeType.LoadParam)
                {
                    Log.PrintTranslatedMessage("本地与控制器工程名称不一致，不允许改变该类型同步项");
                    e.CanCheck = false;
                    return;
                }
            }

            switch ((int)e.Node["NodeType"])
            {
                // All
                case (int)NodeType.RobotController:
                    // The state toggles: a Checked node becomes Unchecked, and an Unchecked or
                    // Indeterminate node becomes Checked. So clicking a mixed parent checks it.
                    e.State = e.PrevState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                    break;
                // Controller
                case (int)NodeType.Project:
                    e.State = e.PrevState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                    break;
                // Task
                case (int)NodeType.ParamSet:
                    e.State = e.PrevState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                    // SetCheckBoxDefault assigns a Tag to ParamSet. A "-1" node always stays
                    // Unchecked, whatever the toggle gives.
                    if (e.Node.Tag.ToString() == "-1")
                    {
                        e.State = CheckState.Unchecked;
                    }
                    break;
                // SystemConfig
                case (int)NodeType.ProgramFils:
                    e.State = e.PrevState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                    break;
                // CommensurateVars
                case (int)NodeType.GobalPoint:
                    e.State = e.PrevState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                    break;
                // FieldBusConfig
                case (int)NodeType.GobalJointPoint:
                    e.State = e.PrevState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                    break;
                // CmdLib
                case (int)NodeType.Label:
                    e.State = e.PrevState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                    break;
                // StudioPreset
                case (int)NodeType.UserDefineWarning:
                    e.State = e.PrevState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                    break;
                // ToolParam
                case (int)NodeType.ToolParam:
                // WobjParam
                case (int)NodeType.WobjParam:
                // LoadParam
                case (int)NodeType.LoadParam:
                    // The three parameter types follow the same rule: a node tagged "-1" cannot be
                    // checked.
                    e.State = e.PrevState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                    if (e.Node.Tag.ToString() == "-1")
                    {
                        e.State = CheckState.Unchecked;
                    }
                    break;
            }
        }

        /// <summary>
        /// btnOk_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            //TriggerEvent
            BllEventTrigger.TriggerEvent(BtnOkEvent, null, null);
        }

        /// <summary>
        /// btnCancel_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // This closes the form that hosts this view, if there is one; the presenter is not
            // notified.
            ParentForm?.Close();
        }

        /// <summary>
        /// GetNodeCheckState
        /// </summary>
        /// <param name="nodeId">nodeId</param>
        /// <returns>int</returns>
        public int GetNodeCheckState(Guid nodeId)
        {
            // The lookup matches nodeId against the "ID" key field set in InitControls.
            TreeListNode treeListNode = this.treeList.FindNodeByKeyID(nodeId);
            if (treeListNode == null)
                return 99;

            switch (treeListNode.CheckState)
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

        public void CloseView()
        {
            // This does the same as Cancel, but is public so that the presenter side can close the
            // hosting form.
            ParentForm?.Close();
        }

        /// <summary>
        /// treeList_CustomDrawNodeCheckBox
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void treeList_CustomDrawNodeCheckBox(object sender, CustomDrawNodeCheckBoxEventArgs e)
        {
            switch ((int)e.Node["NodeType"])
            {
                // ToolParam
                case (int)NodeType.ToolParam:
                // WobjParam
                case (int)NodeType.WobjParam:
                // LoadParam
                case (int)NodeType.LoadParam:
                // Task
                case (int)NodeType.ParamSet:
                    {
                        // Nodes tagged "-1" get a greyed-out checkbox, which matches
                        // BeforeCheckNode keeping them unchecked. Other node types are drawn as
                        // usual.
                        if (e.Node.Tag.ToString() == "-1")
                        {
                            e.ObjectArgs.State = ObjectState.Disabled;
                        }
                        break;
                    }
            }
        }
    }
}
