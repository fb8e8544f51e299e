/*
 * Shows monitored variables as a DevExpress tree list, sizes the whole control to its content, and
 * asks the presenter for values only for the rows on screen. The constructor builds an MVVM
 * context whose view model, MouseVarMonitorPresenter, receives this view. BindDataToTreeList then
 * loads a DataTable, expands it and computes width and height in setTreelistSize. Expanding,
 * collapsing and scrolling recompute the height from the visible node count, capped at five rows,
 * and refresh the displayed rows when a leaf still shows the undefined value. The _isExpandByCode
 * flag stops the code-driven expansion from triggering those handlers, and _isSelected makes the
 * first mouse move after binding pull focus into the tree.
 */
#region using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using Logger = Braneza.DralaRaLab.BLL.Log.Logger;

#endregion

namespace Braneza.DralaRaLab.UI.View
{
    public class MouseVarMonitorView : XtraUserControl, IMouseVarMonitorView
    {
        #region Define
        /// <summary>
        /// Layout limits: heights are sized for at most five rows, nodes at level MaxExpandLevel
        /// cannot expand, and rows, headers and indent steps use NodeRowHeight. NodeMaxWidth caps
        /// the measured name width before indentation is added.
        /// </summary>
        private readonly int MaxRowNumber = 5;
        private readonly int DefaultCloumnWidth = 120;
        private readonly int MaxExpandLevel = 4;
        private readonly int NodeRowHeight = 20;
        private readonly int NameBlankCloumnWidth = 70;
        private readonly int NodeMaxWidth = 470;

        /// <summary>
        /// Raised by treeList_ExpandChange with a two-element int array {width, height} before the
        /// control takes a new height; setTreelistSize does not raise it and stores ControlSize
        /// instead.
        /// </summary>
        public EventHandler ControlSizeChangeEvent;
        private MouseVarMonitorPresenter _presenter;
        private MVVMContext _mvvmContext;

        /// <summary>
        /// True only while setTreelistSize expands the tree itself, so the after-expand and
        /// after-collapse handlers skip their resize and refresh work for that programmatic
        /// expansion.
        /// </summary>
        private bool _isExpandByCode;
        #endregion

        #region 公开属性

        public SynchronizationContext SyncContext { get; set; }

        private bool _isSelected = false;
        /// <summary>
        /// Cleared by each BindDataToTreeList call, whether it succeeds or fails, and set by the
        /// first mouse move afterwards, so focus is pulled into the tree once per binding.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; }
        }

        /// <summary>
        /// Width and height last computed by setTreelistSize, as a two-element array; stays null
        /// until a non-null table has been sized.
        /// </summary>
        public int[] ControlSize { get; set; }
        #endregion
        #region Constructor

        /// <summary>
        /// Order matters: the MVVM context must exist before DoDataBind fetches the presenter from
        /// it, and the presenter must be fetched before its Controller is assigned. The
        /// synchronization context is taken from the thread running the constructor.
        /// </summary>
        public MouseVarMonitorView(Controller controller)
        {
            SyncContext = SynchronizationContext.Current;
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            _presenter.Controller = controller;
            _isExpandByCode = false;

            SetStyle(ControlStyles.ResizeRedraw, true);
            Dock = DockStyle.Fill;
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext { ViewModelConstructorParameter = this, ViewModelType = typeof(MouseVarMonitorPresenter) };
        }

        #endregion
        #region 接口

        /// <summary>
        /// Asks the MVVM context for the view model on every read instead of returning the
        /// _presenter field.
        /// </summary>
        public IPresenter<IView> Presenter => _mvvmContext.GetViewModel<MouseVarMonitorPresenter>();
        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        /// <summary>
        /// Nothing is released by this call itself; it only subscribes a handler, so the MVVM
        /// context is disposed and dropped once the control raises Disposed.
        /// </summary>
        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }
        #endregion

        #region 数据绑定

        /// <summary>
        /// Column and layout setup is deferred to the Load event through OnLoad.
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<MouseVarMonitorPresenter>();

            Load += OnLoad;
        }

        private void OnLoad(object sender, EventArgs e)
        {
            InitControls();
        }

        /// <summary>
        /// Runs on Load. It overrides several designer settings, turning AutoWidth on and Dock to
        /// None, and looks up columns by the names in MouseVarMonitorData plus "Tag".
        /// </summary>
        private void InitControls()
        {

            //绑定数据
            treeList.KeyFieldName = "ID";
            treeList.ParentFieldName = "ParentID";
            treeList.ImageIndexFieldName = "Image";
            //隐藏“类型”列
            treeList.Columns[MouseVarMonitorData.Type].Visible = false;
            treeList.Columns["Tag"].Visible = false;
            treeList.Columns[MouseVarMonitorData.Info].Visible = false;
            treeList.Columns[MouseVarMonitorData.Location].Visible = false;
            //设置名称列不可编辑，不可移动
            treeList.Columns[MouseVarMonitorData.Name].OptionsColumn.AllowEdit = false;
            treeList.Columns[MouseVarMonitorData.Name].OptionsColumn.AllowMove = false;
            treeList.Columns[MouseVarMonitorData.Name].OptionsColumn.AllowSize = true;
            //设置值列不可编辑，不可移动
            treeList.Columns[MouseVarMonitorData.Value].OptionsColumn.AllowEdit = false;
            treeList.Columns[MouseVarMonitorData.Value].OptionsColumn.AllowMove = false;
            treeList.Columns[MouseVarMonitorData.Value].OptionsColumn.AllowSize = true;

            //隐藏过滤框
            treeList.OptionsCustomization.AllowFilter = false;
            treeList.OptionsBehavior.EnableFiltering = false;

            treeList.OptionsBehavior.EditorShowMode = TreeListEditorShowMode.Click;

            treeList.OptionsView.AutoWidth = true;
            // Dock None lets setTreelistSize set the tree's width explicitly instead of having it
            // fill the panel.
            treeList.Dock = DockStyle.None;

            treeList.VertScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Auto;
            // Horizontal scrolling is off because setTreelistSize computes the width from the
            // longest indented name.
            treeList.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Never;
            //设置头部的高度
            treeList.ColumnPanelRowHeight = NodeRowHeight;
            //设置行的高度
            treeList.RowHeight = NodeRowHeight;
            //设置层次展开按的大小
            treeList.TreeLevelWidth = NodeRowHeight;

            // A dedicated tooltip controller whose handler shows the full text of the Value cell
            // under the mouse.
            treeList.ToolTipController = new ToolTipController();
            treeList.ToolTipController.GetActiveObjectInfo += treeList_ToolTipController;
        }

        /// <summary> 数据源绑定treelist控件
        /// 
        /// </summary>
        public void BindDataToTreeList(DataTable dt)
        {
            // After the data source is replaced, the first node is focused and the control is
            // resized. _isSelected is reset on success or failure so the next mouse move
            // re-selects the tree, and exceptions are logged, not rethrown.
            try
            {
                treeList.DataSource = dt;

                if (treeList.Nodes.FirstNode != null)
                {
                    treeList.SetFocusedNode(treeList.Nodes.FirstNode);
                    setTreelistSize(dt);
                }
                else
                {
                    treeList.SetFocusedNode(treeList.Nodes.FirstNode);
                    setTreelistSize(dt);
                }

                _isSelected = false;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                _isSelected = false;
            }
        }

        /// <summary>
        /// 刷新变量值
        /// </summary>
        /// <param name="varName"></param>
        /// <param name="varType"></param>
        /// <param name="varScopeType"></param>
        /// <param name="modelName"></param>
        /// <param name="taskID"></param>
        /// <param name="funcName"></param>
        public bool RefreshVarStr(string varName, int varType, int varScopeType, string modelName, int taskID, string funcName)
        {
            // Delegates to the presenter and returns its result unchanged.
            return _presenter.RefreshVarStr(varName, varType, varScopeType, modelName, taskID, funcName);
        }

        /// <summary>
        /// 刷新可视的变量
        /// </summary>
        public void RefreshVisibleNodeValue()
        {
            // Reuses the scroll handler with null arguments; that handler ignores both, so the
            // effect is the same as a scroll.
            visibleTreeList_NodeIndexChanged(null, null);
        }
        #endregion

        #region 树节点事件

        /// <summary>
        /// Recomputes the control height from VisibleNodesCount after a user expand or collapse.
        /// </summary>
        private void treeList_ExpandChange()
        {
            int treeNodesCount = treeList.VisibleNodesCount;
            int treeHeight = 0;
            // Example: 3 visible nodes give 20 * 4 + 3 + 2 = 85. Five or more give 20 * 6 + 7 =
            // 127, the same value the first formula yields for 5 nodes, so there is no jump at the
            // cap.
            if (treeNodesCount < MaxRowNumber)
            {
                //MouseVarMonitorView的初始高度=listControl的节点高+listControl的列头高(固定)+4
                //节点高=每行的高度(20)+1
                //节点高=treeNodesCount * (NodeRowHeight + 1)
                //listControl的列头高=每行的高度(20)+1
                //+4
                //因为默认的开始高度会多一行，所以整树的高度realHeight有一个行的空白，需要减去一行的高度
                treeHeight = NodeRowHeight * (treeNodesCount + 1) + treeNodesCount + 2;
            }
            else
            {
                //超出了5行，则以5行记
                treeHeight = NodeRowHeight * (MaxRowNumber + 1) + 7;
            }

            // The size-change event fires before Height is changed, so subscribers receive the new
            // height in the array while the control still reports the old one.
            if (Height != treeHeight)
            {
                EventTrigger.TriggerEvent(ControlSizeChangeEvent, new int[] { Width, treeHeight }, null);
                Height = treeHeight;
                Size = new Size(Width, Height);
            }
        }

        private void treeList_nodeExpandBefore(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e)
        {
            if (e == null) return;

            //限制展开级别
            if (e.Node.Level >= MaxExpandLevel)
            {
                // Levels are zero-based, so with MaxExpandLevel 4 nodes at levels 0 to 4 can
                // appear and a level-4 node refuses to open, which matches the five-level message.
                e.CanExpand = false;
                Logger.PrintTranslatedMessage("鼠标监控最多仅支持展开五层嵌套");
                return;
            }
        }

        private void treeList_nodeExpandAfter(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            if (e == null) return;

            // Skipped during setTreelistSize's ExpandToLevel call so the code-driven expansion
            // does not resize or refresh for each node.
            if (_isExpandByCode) return;

            // Height is recomputed first, then the newly displayed rows are checked for values
            // still to fetch.
            treeList_ExpandChange();
            visibleTreeList_NodeIndexChanged(null, null);

        }

        private void treeList_nodeCollapseAfter(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            if (e == null) return;

            // Same guard as after expanding: code-driven changes do not resize or refresh.
            if (_isExpandByCode) return;

            treeList_ExpandChange();
            visibleTreeList_NodeIndexChanged(null, null);
        }

        /// <summary>
        /// Expands the tree to MaxExpandLevel and sizes the control from the node count of
        /// GetNodeList and the widest indented name. Unlike treeList_ExpandChange, it does not read
        /// VisibleNodesCount or raise ControlSizeChangeEvent.
        /// </summary>
        private void setTreelistSize(DataTable dt)
        {
            try
            {
                if (dt == null)
                    return;
                _isExpandByCode = true;
                treeList.ExpandToLevel(MaxExpandLevel);
                List<TreeListNode> treelstNodeList = treeList.GetNodeList();
                int treeHeight = 0;
                // Example: 2 nodes give 20 * 3 + 2 + 2 = 64, and five or more give 20 * 6 + 5 + 2
                // = 127.
                if (treelstNodeList.Count < MaxRowNumber)
                {
                    //MouseVarMonitorView的初始高度=listControl的节点高+listControl的列头高(固定)+4
                    //节点高=每行的高度(20)+1
                    //节点高=treeNodesCount * (NodeRowHeight + 1)
                    //listControl的列头高=每行的高度(20)+1
                    //+4
                    //因为默认的开始高度会多一行，所以整树的高度realHeight有一个行的空白，需要减去一行的高度
                    treeHeight = NodeRowHeight * (treelstNodeList.Count + 1) + treelstNodeList.Count + 2;
                }
                else
                {
                    //超出了5行，则以5行记
                    treeHeight = NodeRowHeight * (MaxRowNumber + 1) + MaxRowNumber + 2;
                }
                _isExpandByCode = false;
                int levelTempW = treeList.TreeLevelWidth;
                // The name column starts at 190 pixels (120 + 70) and only grows.
                int width = DefaultCloumnWidth + NameBlankCloumnWidth;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    object cellObj = dt.Rows[i][MouseVarMonitorData.Name];
                    string cellStr = cellObj.ToString();
                    Graphics richGraphicsM = CreateGraphics();
                    SizeF bitmapSizeM;
                    // Measured with the same Times New Roman 9 font the designer gives the tree,
                    // on a new Graphics that is disposed after each row.
                    using (var measureFont = new Font("Times New Roman", 9))
                        bitmapSizeM = richGraphicsM.MeasureString(cellStr, measureFont);
                    richGraphicsM.Dispose();

                    var newWidth = Convert.ToInt32(bitmapSizeM.Width) + NameBlankCloumnWidth;
                    // The 470 cap applies before the indent is added, so a deep node can still
                    // push the width past it.
                    if (newWidth > NodeMaxWidth)
                        newWidth = NodeMaxWidth;

                    var node = treeList.Nodes.TreeList.FindNodeByFieldValue("ID", dt.Rows[i]["ID"]);
                    // Rows whose ID matches no node in the tree are left out of the width.
                    if (node == null)
                        continue;
                    // Each level adds the level width plus one pixel, and a root node at level 0
                    // already gets one step. Example: a name measuring 100 at level 1 gives 100 +
                    // 70 = 170, then 170 + 2 * 21 = 212.
                    newWidth += (node.Level + 1) * (levelTempW + 1);
                    if (newWidth > width)
                        width = newWidth;
                }

                // Total width is the name column plus a value column of 120 plus half of the name
                // column's excess over 120. Example: width 212 gives a value column of 120 + 46 =
                // 166 and a total of 378.
                Size = new Size(width + DefaultCloumnWidth + (width - DefaultCloumnWidth) / 2, treeHeight);
                treeList.Width = width + DefaultCloumnWidth + (width - DefaultCloumnWidth) / 2;
                treeList.Columns[MouseVarMonitorData.Name].Width = width;
                treeList.Columns[MouseVarMonitorData.Value].Width = DefaultCloumnWidth + (width - DefaultCloumnWidth) / 2;

                ControlSize = new int[] { width + DefaultCloumnWidth + (width - DefaultCloumnWidth) / 2, treeHeight };
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Refreshes only when at least one leaf among the up to five displayed rows still shows
        /// UndefineValue. Then the data rows of all displayed nodes, parents included, go to the
        /// presenter in one call.
        /// </summary>
        private void visibleTreeList_NodeIndexChanged(object sender, EventArgs e)
        {
            bool something = false;
            var visibleNodes = GetDisplayRows();
            foreach (var pair in visibleNodes)
            {
                //找到默认值，则刷新
                if (!pair.HasChildren && pair.GetDisplayText(MouseVarMonitorData.Value) == MouseVarMonitorData.UndefineValue)
                {
                    something = true;
                    break;
                }
            }

            if (something)
            {
                List<DataRow> dataRowLst = new List<DataRow>();
                foreach (var visibleNode in visibleNodes)
                {
                    // Nodes without a backing DataRow are left out of the list.
                    if (treeList.GetDataRow(visibleNode.Id) != null)
                        dataRowLst.Add(treeList.GetDataRow(visibleNode.Id));
                }

                _presenter.RefreshVisibleVarValue(dataRowLst);
            }
        }

        /// <summary>
        /// The first move after each binding focuses the panel, then the tree, and calls
        /// ShowEditor. Later moves do nothing until BindDataToTreeList clears _isSelected again.
        /// </summary>
        private void treeList_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_isSelected)
            {
                panel1.Focus();
                panel1.Select();
                treeList.Select();
                treeList.ShowEditor();
                _isSelected = true;
            }
        }

        /// <summary>
        /// Supplies a tooltip with the full text of the Value cell under the mouse. Empty or
        /// whitespace values, other columns and points off a cell get no tooltip.
        /// </summary>
        private void treeList_ToolTipController(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl is TreeList)
            {
                TreeList grd = (TreeList)e.SelectedControl;
                TreeListHitInfo info = grd.CalcHitInfo(e.ControlMousePosition);
                //节点为空
                if (info.Node == null)
                    return;

                //获得"值"列的值
                var cellValue = info.Node.GetValue(info.Column);
                //值为空字符串
                var stcell = cellValue?.ToString();
                //值为NULL
                if (string.IsNullOrWhiteSpace(stcell))
                    return;

                //如果非“值”列
                if (!info.Column.Equals(grd.Columns[MouseVarMonitorData.Value]))
                    return;

                if (info.HitInfoType == HitInfoType.Cell)
                {
                    ToolTipControlInfo infonew = new ToolTipControlInfo(
                        new TreeListCellToolTipInfo(info.Node, info.Column, null),
                        cellValue.ToString());
                    e.Info = infonew;
                }
            }
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// Starts at the topmost row visible after scrolling and follows NextVisibleNode. The loop
        /// bound 4 yields at most five rows, the same count as MaxRowNumber, so the two change
        /// together. An empty tree gives an empty list.
        /// </summary>
        private List<TreeListNode> GetDisplayRows()
        {
            List<TreeListNode> nodeResult = new List<TreeListNode>();
            //treelist的滚动条偏移量
            var topVisibleNodeIndex = treeList.TopVisibleNodeIndex;
            //从treelist获取节点
            var node = treeList.GetNodeByVisibleIndex(topVisibleNodeIndex);
            if (node == null)
                return nodeResult;
            //获取节点
            nodeResult.Add(node);

            for (int i = 0; i < 4; i++)
            {
                var nextvisilbenode = node.NextVisibleNode;
                if (nextvisilbenode == null)
                {
                    break;
                }
                nodeResult.Add(nextvisilbenode);
                node = nextvisilbenode;
            }
            return nodeResult;
        }

        #endregion

        #region Designer构件
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only the base disposal runs
            // here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        /// 
        private void InitializeComponent()
        {
            panel1 = new Panel();
            treeList = new DevExpress.XtraTreeList.TreeList();
            treeViewList = new TreeView();
            panel1.SuspendLayout();
            ((ISupportInitialize)treeList).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.AutoSize = true;
            panel1.Controls.Add(treeList);
            panel1.Controls.Add(treeViewList);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(300, 127);
            panel1.TabIndex = 0;
            // 
            // treeList
            // 
            treeList.Appearance.FocusedCell.BackColor = Color.LightSkyBlue;
            treeList.Appearance.FocusedCell.BackColor2 = Color.LightSkyBlue;
            treeList.Appearance.FocusedCell.Options.UseBackColor = true;
            treeList.Appearance.FocusedRow.BackColor = Color.LightSkyBlue;
            treeList.Appearance.FocusedRow.BackColor2 = Color.LightSkyBlue;
            treeList.Appearance.FocusedRow.Options.UseBackColor = true;
            treeList.Appearance.HideSelectionRow.BackColor = Color.LightSkyBlue;
            treeList.Appearance.HideSelectionRow.BackColor2 = Color.LightSkyBlue;
            treeList.Appearance.HideSelectionRow.Options.UseBackColor = true;
            treeList.ColumnPanelRowHeight = 20;
            treeList.Dock = DockStyle.Fill;
            treeList.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            treeList.Location = new Point(0, 0);
            treeList.Name = "treeList";
            treeList.OptionsBehavior.Editable = false;
            treeList.OptionsBehavior.ShowToolTips = false;
            treeList.OptionsCustomization.AllowColumnMoving = false;
            treeList.OptionsCustomization.AllowFilter = false;
            treeList.OptionsCustomization.AllowQuickHideColumns = false;
            treeList.OptionsCustomization.AllowSort = false;
            treeList.OptionsFilter.ExpandNodesOnFiltering = true;
            treeList.OptionsFind.AllowFindPanel = false;
            treeList.OptionsFind.ExpandNodesOnIncrementalSearch = true;
            treeList.OptionsFind.HighlightFindResults = false;
            treeList.OptionsMenu.EnableColumnMenu = false;
            treeList.OptionsMenu.EnableFooterMenu = false;
            treeList.OptionsMenu.ShowAutoFilterRowItem = false;
            treeList.OptionsPrint.AutoRowHeight = false;
            treeList.OptionsPrint.AutoWidth = false;
            treeList.OptionsView.AutoWidth = false;
            treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            treeList.OptionsView.ShowIndentAsRowStyle = true;
            treeList.OptionsView.ShowIndicator = false;
            treeList.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
            treeList.RowHeight = 20;
            treeList.Size = new Size(300, 127);
            treeList.TabIndex = 1;
            treeList.TreeLevelWidth = 20;
            treeList.BeforeExpand += treeList_nodeExpandBefore;
            treeList.AfterExpand += treeList_nodeExpandAfter;
            treeList.AfterCollapse += treeList_nodeCollapseAfter;
            treeList.TopVisibleNodeIndexChanged += visibleTreeList_NodeIndexChanged;
            treeList.MouseMove += treeList_MouseMove;
            // 
            // treeViewList
            // 
            treeViewList.Dock = DockStyle.Fill;
            treeViewList.Location = new Point(0, 0);
            treeViewList.Name = "treeViewList";
            treeViewList.Size = new Size(300, 127);
            treeViewList.TabIndex = 0;
            treeViewList.Visible = false;
            // 
            // MouseVarMonitorView
            // 
            Appearance.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            Controls.Add(panel1);
            MaximumSize = new Size(800, 150);
            Name = "MouseVarMonitorView";
            Size = new Size(300, 127);
            panel1.ResumeLayout(false);
            ((ISupportInitialize)treeList).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private Panel panel1;
        public DevExpress.XtraTreeList.TreeList treeList;
        private TreeView treeViewList;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Explicit IView member that forwards to the control's own Name.
        /// </summary>
        string IView.Name { get => base.Name; set => base.Name = value; }

    }
}
