/*
 * Runs the I/O monitoring screen: a tree of I/O categories beside a DevExpress grid that shows the
 * selected category's table, with data and device actions handed to a MonitorIoPresenter view
 * model built by an MVVMContext. The constructor creates the context, subscribes the presenter's
 * handlers to the view's events, captures the UI synchronization context and passes the presenter
 * the Controller from the DocumentInfo tag; each step uses what the step before it created. Once
 * InitControls runs, a 200 ms timer raises TimerOutEvent. Picking a tree node swaps the grid's
 * data source to one of the presenter's tables through a short delayed post to the UI thread. Cell
 * clicks pass through checks on connection, run status, control authority, run mode and node type
 * before they raise switch or force events or open a dialog that writes a byte or word output.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using Timer = System.Windows.Forms.Timer;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// I/O监控界面
    /// </summary>
    public partial class MonitorIoView : TreeSwitchShowView, IMonitorIoView
    {
        /// <summary>
        /// Cached view model, taken from the MVVM context in DoDataBind; InitView and every click
        /// handler call through it, so they only work after the constructor has finished.
        /// </summary>
        private MonitorIoPresenter _presenter;
        /// <summary>
        /// Owns the presenter instance; it is disposed in the Disposed handler registered by
        /// DoAfterDisposed.
        /// </summary>
        private MVVMContext _mvvmContext;
        /// <summary>
        /// Created only in InitControls; the HandleDestroyed handler stops it.
        /// </summary>
        private Timer _timer;
        /// <summary>
        /// Combo editor shared by every cell in the display-format column; it is rebuilt each time
        /// CellControllSetting runs.
        /// </summary>
        private RepositoryItemComboBox _codingType;

        /// <summary>
        /// I/O信息显示控件
        /// </summary>
        public GridControl GridControl { get; set; }
        /// <summary>
        /// I/O信息网格
        /// </summary>
        public GridView MainGridView { get; set; }

        /// <summary>
        /// 网格菜单
        /// </summary>
        private readonly DXPopupMenu _menu = new();

        #region 事件

        /// <summary>
        /// 控件初始化完成时触发的加载事件
        /// </summary>
        public event EventHandler ViewLoadEvent;
        /// <summary>
        /// 定时器超时触发事件
        /// </summary>
        public event EventHandler TimerOutEvent;
        /// <summary>
        /// 开关闭合触发事件
        /// </summary>
        public event EventHandler SwitchOnEvent;
        /// <summary>
        /// 开关断开触发事件
        /// </summary>
        public event EventHandler SwitchOffEvent;
        /// <summary>
        /// 解锁触发事件
        /// </summary>
        public event EventHandler SwitchNoforceEvent;
        /// <summary>
        /// 锁定触发事件
        /// </summary>
        public event EventHandler SwitchForceEvent;
        /// <summary>
        /// 网格视图中单元格值发生变化触发事件
        /// </summary>
        public event EventHandler CellValueChangedEvent;
        /// <summary>
        /// 刷新数据触发事件
        /// </summary>
        public event EventHandler RefreshDataEvent;
        /// <summary>
        /// 刷新标签触发的事件
        /// </summary>
        public event EventHandler RefreshLabelsEvent;
        /// <summary>
        /// 网格区顶行发生变化触发的事件
        /// </summary>
        public event EventHandler TopRowChanged;

        #endregion

        #region 属性

        /// <summary>
        /// 同步上下文
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }

        /// <summary>
        /// I/O监控控制器
        /// </summary>
        public IPresenter<IView> Presenter => _mvvmContext.GetViewModel<MonitorIoPresenter>();

        /// <summary>
        /// 网格首行索引
        /// </summary>
        public int TopRowIndex => MainGridView.TopRowIndex;
        /// <summary>
        /// 界面中可显示的行数
        /// </summary>
        public int RowCountInCurPage
        {
            // Counts rows from the top visible row up to the first row the grid reports as hidden,
            // for example top row 10 with rows 10 to 24 visible and row 25 hidden gives 15.
            get
            {
                int rowCount = 0;
                // When TopRowIndex is already at or past RowCount the loop never runs, and the
                // count stays 0.
                for (int i = MainGridView.TopRowIndex; i < MainGridView.RowCount; i++)
                {
                    if (MainGridView.IsRowVisible(i) == RowVisibleState.Hidden)
                    {
                        // Rows below the first hidden one are not counted, even if a later row
                        // reports as visible again.
                        break;
                    }
                    rowCount++;
                }

                return rowCount;
            }
        }
        /// <summary>
        /// 界面中最后一行的索引
        /// </summary>
        public int BottomRowIndex
        {
            // Walks the same range as RowCountInCurPage and keeps the last visible index, so in
            // the example above it returns 24.
            get
            {
                // Returns 0 both when the first row from the top is hidden and when the grid has
                // no rows, so a result of 0 does not by itself mean that row 0 is on screen.
                int bottomRow = 0;
                for (int i = MainGridView.TopRowIndex; i < MainGridView.RowCount; i++)
                {
                    if (MainGridView.IsRowVisible(i) == RowVisibleState.Hidden)
                    {
                        break;
                    }
                    bottomRow = i;
                }
                return bottomRow;
            }
        }

        /// <summary>
        /// 当前节点类型
        /// </summary>
        public IoTypesNodeType CurrentNodeType { get; private set; }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="param">文档信息</param>
        public MonitorIoView(DocumentInfo param)
        {
            // Designer setup runs first so that the Load handler is attached before anything else.
            InitializeComponent();
            // The context has to exist before DoDataBind asks it for the view model.
            InitMvvmContext();
            // Subscribes the presenter before InitView, which writes to _presenter.
            DoDataBind();
            // Captured on the constructing thread; DelayRefreshCols later posts grid changes back
            // through it from a worker thread.
            SyncContext = SynchronizationContext.Current;
            InitView(param);
            // Registers cleanup for handle destruction and disposal.
            DoAfterDisposed();
        }

        /// <summary>
        /// 初始化MVVM上下文
        /// </summary>
        public void InitMvvmContext()
        {
            // The view passes itself as the constructor argument of the view model, so the
            // presenter keeps a reference to this view.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(MonitorIoPresenter)
            };
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        public void DoDataBind()
        {
            // GetViewModel returns the context's single instance, and the Presenter property
            // returns the same object.
            _presenter = _mvvmContext.GetViewModel<MonitorIoPresenter>();
            ViewLoadEvent += _presenter.OnViewLoad;
            TimerOutEvent += _presenter.OnTimerOut;

            SwitchOnEvent += _presenter.OnSwitchOn;
            SwitchOffEvent += _presenter.OnSwitchOff;
            SwitchNoforceEvent += _presenter.OnSwitchNoforce;
            SwitchForceEvent += _presenter.OnSwitchForce;

            RefreshDataEvent += _presenter.OnRefreshData;
            RefreshLabelsEvent += _presenter.OnRefreshLabelsShow;
            TopRowChanged += _presenter.OnTopRowIndexChanged;

            // The presenter reacts to handle destruction alongside the handler that
            // DoAfterDisposed adds.
            HandleDestroyed += _presenter.OnHandleDestroyed;
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        /// <param name="param">文档信息</param>
        private void InitView(DocumentInfo param)
        {
            Name = param.Name;
            Text = param.Text;
            // The tag is cast with 'as', so a tag that is not a Controller leaves Controller null,
            // and later calls such as IsConnected would then fail.
            _presenter.Controller = param.Tag as Controller;
        }

        /// <summary>
        /// 使用指定的数据刷新界面
        /// </summary>
        /// <param name="controller">控制器</param>
        /// <param name="refreshType">刷新类型</param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }

        /// <summary>
        /// 事件释放后执行的清理工作
        /// </summary>
        public void DoAfterDisposed()
        {
            // Runs when the window handle goes away: it stops periodic TimerOutEvent raising and
            // detaches the grid from its table.
            HandleDestroyed += (sender, args) =>
            {
                // Assumes InitControls has already created the timer.
                _timer.Stop();
                if (GridControl != null) GridControl.DataSource = null;
            };

            // Disposing the MVVM context releases the presenter; any exception is logged rather
            // than thrown out of Dispose.
            Disposed += (sender, args) =>
            {
                try
                {
                    if (_mvvmContext != null)
                        _mvvmContext.Dispose();
                    // Cleared after disposal so the context is never disposed twice.
                    _mvvmContext = null;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            };
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        public void InitControls()
        {
            // Initial timestamp, later reset after each cell click that gets past the node-type
            // filter.
            ClickDateTime = DateTime.Now;
            InitTreeList();
            // Each tick calls OnTimer, which raises TimerOutEvent to the presenter.
            _timer = new Timer { Interval = 200 };//默认200ms刷新一次界面数据
            _timer.Tick += OnTimer;
            _timer.Start();

            // Grid events are attached here and not in CreateShowPanel, so styling and scroll
            // notifications only start once InitControls has run.
            MainGridView.TopRowChanged += gridView_TopRowIndexChanged;
            MainGridView.RowCellStyle += gridView_RowCellStyle;

            // Turns off clipboard copying of cells, headers and collapsed data.
            MainGridView.OptionsClipboard.AllowCopy = DefaultBoolean.False;
            MainGridView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;
            MainGridView.OptionsClipboard.CopyCollapsedData = DefaultBoolean.False;

            // Registers the display-format combo editor that OnCustomRowCellEditForEditing hands
            // out.
            CellControllSetting(GridControl, MainGridView);
        }

        /// <summary>
        /// 初始化节点树
        /// </summary>
        private void InitTreeList()
        {
            // The key and parent fields turn the flat presenter table into a hierarchy, and the
            // key of the focused node is what AssignmentOfMainGridView switches on.
            TreeList.DataSource = _presenter.TreeDt;
            TreeList.KeyFieldName = MonitorIoColumnHeaderStr.IdName;
            TreeList.ParentFieldName = MonitorIoColumnHeaderStr.ParentIdName;

            //隐藏除首列外的所有列
            for (int i = 1; i < TreeList.Columns.Count; i++)
            {
                // Only the first column stays visible, so each node shows as a single label.
                TreeList.Columns[i].Visible = false;
            }
            TreeList.ExpandAll();

            // Every edit request in the tree is cancelled, so the tree is read-only.
            TreeList.ShowingEditor += OnTreeList_ShowingEditor;
            // A focus change is the only trigger that swaps the grid's data source.
            TreeList.FocusedNodeChanged += OnTreeList_FocusNodeChanged;
        }

        /// <summary>
        /// 网格中单元格编辑控制设置
        /// </summary>
        /// <param name="gridControl">网格控件</param>
        /// <param name="gridView">网格视图</param>
        private void CellControllSetting(GridControl gridControl, GridView gridView)
        {
            // Clearing first stops repeated calls from adding a second combo editor.
            gridControl.RepositoryItems.Clear();

            //进制格式
            _codingType = new RepositoryItemComboBox
            {
                TextEditStyle = TextEditStyles.HideTextEditor
            };
            // Items are added in the order decimal, binary, hexadecimal, 32-bit float, and the
            // texts come from MonitorIoCodingTypeStr.TypeStrDic.
            _codingType.Items.AddRange(new object[]
            {
                MonitorIoCodingTypeStr.TypeStrDic[NumDisplayFormat.Decimal],
                MonitorIoCodingTypeStr.TypeStrDic[NumDisplayFormat.Binary],
                MonitorIoCodingTypeStr.TypeStrDic[NumDisplayFormat.Hexadecimal],
                MonitorIoCodingTypeStr.TypeStrDic[NumDisplayFormat.Float32Bit]
            });
            // HideTextEditor means a value can only be picked from this list, never typed.
            _codingType.SelectedIndexChanged += OnDisplayFormatChanged;
            gridControl.RepositoryItems.Add(_codingType);
        }

        /// <summary>
        /// 进制格式发生变化时的处理方法
        /// </summary>
        /// <param name="sender">事件发起对象</param>
        /// <param name="e">事件参数</param>
        private void OnDisplayFormatChanged(object sender, EventArgs e)
        {
            // Moves focus from the grid to the tree right after a pick, so the in-place combo does
            // not stay open on the grid.
            TreeList.Focus();
        }

        /// <summary>
        /// 能够查看顶行位置发生变化的事件
        /// </summary>
        /// <param name="sender">事件发起对象</param>
        /// <param name="e">事件参数</param>
        private void gridView_TopRowIndexChanged(object sender, EventArgs e)
        {
            // Raises TopRowChanged with null sender and args, so the presenter must read
            // TopRowIndex from the view.
            EventTrigger.TriggerEvent(TopRowChanged, null, null);
        }

        /// <summary>
        /// 设置网格区文本颜色及背景色
        /// </summary>
        /// <param name="sender">事件发起对象</param>
        /// <param name="e">事件参数</param>
        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // The label and description columns are shaded light gray on every row except the
            // focused one.
            if (e.Column.FieldName == MonitorIoColumnHeaderStr.LabelName ||
                e.Column.FieldName == MonitorIoColumnHeaderStr.DescriptionName)
            {
                e.Appearance.BackColor = MainGridView.FocusedRowHandle != e.RowHandle ? UiStyle.LightGray : e.Appearance.BackColor = Color.Empty;
            }
            else
            {
                // Only string values are styled; other types and blank strings keep the default
                // look.
                if (!(e.CellValue is string cellValue)) return;

                if (string.IsNullOrWhiteSpace(cellValue)) return;

                // In the address column, out-of-control outputs turn dark orange before the in-use
                // check runs, so an address that matches both shows orange and not blue.
                if (e.Column.FieldName == MonitorIoColumnHeaderStr.SelfName)
                {
                    if (_presenter.IsDoOutOfCtrl(cellValue))
                    {
                        e.Appearance.ForeColor = Color.DarkOrange;
                    }
                    else if (_presenter.IsUsing(cellValue))
                    {
                        e.Appearance.ForeColor = Color.Blue;
                    }
                }
                else if (e.Column.FieldName == MonitorIoColumnHeaderStr.StatusName)
                {
                    // Only the exact On status text turns red; other values keep the default
                    // colour.
                    if (cellValue == IoStatusStr.On) e.Appearance.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// 定时器触发的处理方法
        /// </summary>
        /// <param name="sender">事件发起对象</param>
        /// <param name="e">事件参数</param>
        private void OnTimer(object sender, EventArgs e)
        {
            // Raised once per 200 ms tick for the presenter's periodic refresh.
            EventTrigger.TriggerEvent(TimerOutEvent, null, null);
        }

        /// <summary>
        /// 当前节点ID
        /// </summary>
        public uint CurrentNodeId
        {
            // Reads the key field of the focused tree node and unboxes it as uint, so the column
            // has to hold uint values.
            get => (uint)TreeList.FocusedNode[MonitorIoColumnHeaderStr.IdName];
            // Looks the node up by key and focuses it, which fires FocusedNodeChanged and so
            // AssignmentOfMainGridView.
            set => TreeList.SetFocusedNode(TreeList.FindNodeByKeyID(value));
        }

        /// <summary>
        /// 节点树中的焦点节点类型
        /// </summary>
        public IoTypesNodeType FocusNodeType => (IoTypesNodeType)TreeList.FocusedNode[MonitorIoColumnHeaderStr.IdName];

        /// <summary>
        /// 聚焦行索引
        /// </summary>
        public int FocusRowIndex => MainGridView.FocusedRowHandle;

        /// <summary>
        /// 当前聚焦列显示格式
        /// </summary>
        public int CurSeleDisplayFormatId
        {
            // Reads the focused data row but always returns 0.
            get
            {
                DataRow row = MainGridView.GetFocusedDataRow();
                return 0;
            }
        }

        /// <summary>
        /// 网格中选中行数据
        /// </summary>
        public DataRow FocusRow => MainGridView.GetFocusedDataRow();

        /// <summary>
        /// 网格中选中列名
        /// </summary>
        public string FocusColName => MainGridView.FocusedColumn == null ? null : MainGridView.FocusedColumn.FieldName;

        /// <summary>
        /// 点击时间
        /// </summary>
        public DateTime ClickDateTime { get; private set; }

        /// <summary>
        /// 加载时触发的处理方法
        /// </summary>
        /// <param name="sender">事件发起对象</param>
        /// <param name="e">事件参数</param>
        private void MonitorIoView_Load(object sender, EventArgs e)
        {
            // Forwards the UserControl Load event to the presenter's OnViewLoad.
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);
        }

        /// <summary>
        /// 显示编辑器时触发的处理方法
        /// </summary>
        /// <param name="sender">事件发起对象</param>
        /// <param name="e">显示编辑器事件参数</param>
        private void OnTreeList_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Cancels every editor the tree asks for.
            e.Cancel = true;
        }

        /// <summary>
        /// 节点树中焦点节点发生了变化的处理方法
        /// </summary>
        /// <param name="sender">事件发起对象</param>
        /// <param name="e">事件参数</param>
        private void OnTreeList_FocusNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Any change of focused node re-evaluates which table the grid shows.
            AssignmentOfMainGridView();
        }

        /// <summary>
        /// 数据列赋值
        /// </summary>
        private void AssignmentOfMainGridView()
        {
            // The key of the focused node picks the table; ids that are not listed below, such as
            // category nodes, hit default and leave the grid unchanged.
            uint type = (uint)TreeList.FocusedNode[MonitorIoColumnHeaderStr.IdName];
            // Starts from the current source, so selecting the node that is already shown falls
            // through without refreshing.
            object newDataSource = GridControl.DataSource;

            // Each case maps one node id to one presenter table, for example 1103 selects
            // FieldBusInByteDt and 205 reaches default.
            switch (type)
            {
                case 102:
                    newDataSource = _presenter.StdInBitDt;
                    break;
                case 103:
                    newDataSource = _presenter.StdInByteDt;
                    break;
                case 104:
                    newDataSource = _presenter.StdInWordDt;
                    break;
                case 106:
                    newDataSource = _presenter.StdOutBitDt;
                    break;
                case 107:
                    newDataSource = _presenter.StdOutByteDt;
                    break;
                case 108:
                    newDataSource = _presenter.StdOutWordDt;
                    break;
                case 1102://总线从站输入bit
                    newDataSource = _presenter.FieldBusInBitDt;
                    break;
                case 1103://总线从站输入byte
                    newDataSource = _presenter.FieldBusInByteDt;
                    break;
                case 1104://总线从站输入word
                    newDataSource = _presenter.FieldBusInWordDt;
                    break;
                case 1106://总线从站输出bit
                    newDataSource = _presenter.FieldBusOutBitDt;
                    break;
                case 1107://总线从站输出byte
                    newDataSource = _presenter.FieldBusOutByteDt;
                    break;
                case 1108://总线从站输出word
                    newDataSource = _presenter.FieldBusOutWordDt;
                    break;
                case 1202://内存区输入bit
                    newDataSource = _presenter.MemoryInBitDt;
                    break;
                case 1203://内存区输入byte
                    newDataSource = _presenter.MemoryInByteDt;
                    break;
                case 1204://内存区输入word
                    newDataSource = _presenter.MemoryInWordDt;
                    break;
                case 1206://内存区输出bit
                    newDataSource = _presenter.MemoryOutBitDt;
                    break;
                case 1207://内存区输出byte
                    newDataSource = _presenter.MemoryOutByteDt;
                    break;
                case 1208://内存区输出word
                    newDataSource = _presenter.MemoryOutWordDt;
                    break;
                case 202:
                    newDataSource = _presenter.SysInBitDt;
                    break;
                case 203:
                    newDataSource = _presenter.SysInByteDt;
                    break;
                case 204:
                    newDataSource = _presenter.SysInWordDt;
                    break;
                case 206:
                    newDataSource = _presenter.SysOutBitDt;
                    break;
                case 207:
                    newDataSource = _presenter.SysOutByteDt;
                    break;
                case 208:
                    newDataSource = _presenter.SysOutWordDt;
                    break;
                case 1002://总线主站输入bit
                    newDataSource = _presenter.FieldBusMasterInBitDt;
                    break;
                case 1003://总线主站输入byte
                    newDataSource = _presenter.FieldBusMasterInByteDt;
                    break;
                case 1004://总线主站输入word
                    newDataSource = _presenter.FieldBusMasterInWordDt;
                    break;
                case 1006://总线主站输出bit
                    newDataSource = _presenter.FieldBusMasterOutBitDt;
                    break;
                case 1007://总线主站输出byte
                    newDataSource = _presenter.FieldBusMasterOutByteDt;
                    break;
                case 1008://总线主站输出word
                    newDataSource = _presenter.FieldBusMasterOutWordDt;
                    break;
                default:
                    // Returns before the try block, so the node type and the presenter are not
                    // touched for nodes without a table.
                    return;
            }

            try
            {
                // Reference comparison: the rebuild runs only when a different DataTable object is
                // chosen.
                if (newDataSource != GridControl.DataSource)
                {
                    // Updated before the refresh so that the click filters and the right-click
                    // menu see the new node's type.
                    CurrentNodeType = FocusNodeType;
                    // The presenter refreshes its data while the grid still shows the old table;
                    // the new source is assigned later on the UI thread.
                    _presenter.RefreshData();
                    DelayRefreshCols(newDataSource);
                }
            }
            catch (Exception ex)
            {
                // An exception from the presenter is logged, and the grid keeps its previous
                // source.
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 延时刷新列
        /// </summary>
        /// <param name="dt">数据表</param>
        private async void DelayRefreshCols(object dt)
        {
            // async void, so the caller continues at once; the swap happens on the UI thread about
            // 20 ms later.
            await Task.Run(() =>
            {
                // Waits on a pool thread so the UI thread stays free during the delay.
                Thread.Sleep(20);
                // Grid members may only be touched on the UI thread, so the work is posted to the
                // context captured in the constructor.
                SyncContext.Post(state =>
                {
                    //清除原有列
                    MainGridView.Columns.Clear();
                    // Columns are cleared first so that the view builds its columns from the new
                    // table and does not keep the previous table's columns.
                    GridControl.DataSource = dt;
                    // Restores the scroll position that the presenter holds, not the one from the
                    // previous table.
                    MainGridView.TopRowIndex = _presenter.TopRowIndex;
                    // The raw value column is hidden; users see the formatted column ValueShowName
                    // instead.
                    MainGridView.Columns[MonitorIoColumnHeaderStr.ValueName].Visible = false;
                    // The tooltip text is passed through DTOTools.GTR for translation.
                    MainGridView.Columns[MonitorIoColumnHeaderStr.SelfName].ToolTip = DTOTools.GTR("蓝色：代表接有实际设备的标准I/O，或被分配了地址的总线I/O\n橙色：被占用的输出I/O，无法通过监控界面或指令改变其状态");
                }, null);
            });
        }

        #region 界面相关

        /// <summary>
        /// 创建显示面板区的处理方法
        /// </summary>
        /// <returns>显示面板区控件</returns>
        protected override Control CreateShowPanel()
        {
            // Both the control and the view are created before InitGridControl, because it assigns
            // MainGridView as the main view.
            GridControl = new GridControl();
            MainGridView = new GridView();
            ((ISupportInitialize)(GridControl)).BeginInit();
            ((ISupportInitialize)(MainGridView)).BeginInit();

            // Configured between BeginInit and EndInit, so property changes are applied together
            // at EndInit.
            InitGridControl(GridControl);
            GridControl.ViewCollection.AddRange(new BaseView[] {
            MainGridView});

            MainGridView.Name = "mainGridView";

            InitGridView(MainGridView);

            ((ISupportInitialize)(GridControl)).EndInit();
            ((ISupportInitialize)(MainGridView)).EndInit();

            // The returned grid becomes the panel that the base view displays.
            return GridControl;
        }

        /// <summary>
        /// 初始化网格区控件
        /// </summary>
        /// <param name="gridControl">网格控件</param>
        private void InitGridControl(GridControl gridControl)
        {
            gridControl.Dock = DockStyle.Fill;
            gridControl.Location = new Point(0, 0);
            // MainGridView has to be non-null here; CreateShowPanel creates it first.
            gridControl.MainView = MainGridView;
            gridControl.Margin = new Padding(0);
            gridControl.Name = "gridControl";
            gridControl.Size = new Size(395, 495);
            gridControl.TabIndex = 0;
        }

        /// <summary>
        /// 初始化网格
        /// </summary>
        /// <param name="gridView">网格对象</param>
        private void InitGridView(GridView gridView)
        {
            // Links the view back to the control that already lists it in its view collection.
            gridView.GridControl = GridControl;

            // Filtering, find, column and footer menus, sorting and column moving are all switched
            // off, so row order always follows the presenter's table.
            gridView.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsFilter.AllowColumnMRUFilterList = false;
            gridView.OptionsFilter.AllowFilterEditor = false;
            gridView.OptionsFilter.AllowFilterIncrementalSearch = false;
            gridView.OptionsFilter.AllowMRUFilterList = false;
            gridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            gridView.OptionsFind.AllowFindPanel = false;
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsMenu.EnableFooterMenu = false;
            gridView.OptionsMenu.EnableGroupPanelMenu = false;
            gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridView.OptionsMenu.ShowSplitItem = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;
            gridView.OptionsDetail.DetailMode = DetailMode.Default;
            gridView.OptionsDetail.ShowDetailTabs = false;
            gridView.OptionsDetail.ShowEmbeddedDetailIndent = DefaultBoolean.True;
            gridView.OptionsCustomization.AllowSort = false;
            gridView.OptionsCustomization.AllowColumnMoving = false;

            // Group rows show the image followed by placeholders 1 and 2 of the group text.
            gridView.GroupFormat = "[#image]{1}{2}";

            // Single and double clicks are both routed to OnCellClick, which tells them apart with
            // e.Clicks.
            gridView.RowCellClick += OnCellClick;
            // Together with OnCustomRowCellEditForEditing this limits editing to the
            // display-format column.
            gridView.ShowingEditor += OnShowingEditor;
            gridView.CustomRowCellEditForEditing += OnCustomRowCellEditForEditing;
            gridView.CellValueChanged += OnCellValueChanged;
            gridView.MouseUp += gridView_MouserUp;


            // The popup menu has one entry, and clicking it raises RefreshLabelsEvent.
            DXMenuItem menuItem = new(UITools.GTR("刷新标签"), OnMenuItemClicked);
            // Clearing before adding keeps the menu at one item if InitGridView runs again.
            _menu.Items.Clear();
            _menu.Items.Add(menuItem);
        }

        /// <summary>
        /// 网格区域鼠标释放时的事件处理方法
        /// </summary>
        /// <param name="sender">事件发起对象</param>
        /// <param name="e">事件参数</param>
        private void gridView_MouserUp(object sender, MouseEventArgs e)
        {
            //左键点击不处理
            if (e.Button == MouseButtons.Left)
                return;

            //无有效的当前选中项
            if (CurrentNodeType == IoTypesNodeType.SysIn || CurrentNodeType == IoTypesNodeType.SysOut)
                return;

            // The popup appears at the mouse position for right or other non-left buttons, but not
            // while a system input or output node is current.
            _menu.ShowPopup(GridControl, e.Location);
        }

        /// <summary>
        /// 菜单项点击后处理
        /// </summary>
        /// <param name="sender">事件发起对象</param>
        /// <param name="e">事件参数</param>
        private void OnMenuItemClicked(object sender, EventArgs e)
        {
            // EventArgs.Empty is passed here, while most other forwarded events pass null.
            EventTrigger.TriggerEvent(RefreshLabelsEvent, null, EventArgs.Empty);
        }

        /// <summary>
        /// 单元格值发生变化时的处理方法
        /// </summary>
        /// <param name="sender">事件发起对象</param>
        /// <param name="e">事件参数</param>
        private void OnCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Forwards edits, in practice display-format changes since other columns cancel
            // editing, to the CellValueChangedEvent subscribers.
            EventTrigger.TriggerEvent(CellValueChangedEvent, null, null);
        }

        /// <summary>
        /// 单元格编辑器显示时处理方法
        /// </summary>
        /// <param name="sender">事件发起对象</param>
        /// <param name="e">显示编辑器事件参数</param>
        private void OnShowingEditor(object sender, CancelEventArgs e)
        {
            // Only the display-format column opens an editor; every other cell stays read-only.
            if (FocusColName == MonitorIoColumnHeaderStr.DisplayFormat)
            {
                e.Cancel = false;
            }
            else e.Cancel = true;
        }

        /// <summary>
        /// 自定义单元格编辑器事件处理方法
        /// </summary>
        /// <param name="sender">事件发起对象</param>
        /// <param name="e">自定义单元格编辑器事件参数</param>
        private void OnCustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            if (FocusColName == MonitorIoColumnHeaderStr.DisplayFormat)
            {
                // The shared combo replaces the column's default editor, so the choices are the
                // four formats listed in CellControllSetting.
                e.RepositoryItem = _codingType;
            }
        }

        /// <summary>
        /// 单元格点击事件处理函数
        /// </summary>
        /// <param name="sender">事件发起对象</param>
        /// <param name="e">单元格点击事件参数</param>
        private void OnCellClick(object sender, RowCellClickEventArgs e)
        {
            //未连接
            if (!_presenter.Controller.IsConnected())
                return;

            //非安全模式下，不允许操作运行状态、锁定状态
            if (e.Column.FieldName == MonitorIoColumnHeaderStr.StatusName
                || e.Column.FieldName == MonitorIoColumnHeaderStr.ForceName)
            {
                // Status and force changes are refused unless the controller run status is
                // stopped.
                if (MController.GetInstance().GetRunStatus() !=
                    MControllerRunStatus.CONTROLLER_RUN_STATUS_STOP)
                {
                    Logger.PrintMessage(UITools.GTR("运行中不允许此操作"));
                    return;
                }

                // Either local or PC control authority is enough.
                if (!_presenter.Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, false)
                    && !_presenter.Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_INOROBSHOP, false))
                {
                    // Passes only when the controller confirms either the teach pendant authority
                    // or the PC-side authority.
                    Logger.PrintTranslatedMessage("控制权不符，操作无效");
                    return;
                }

                //自动模式下不允许操作
                if (_presenter.Controller.RunMode() == (int)M_RunMode.RUN_MODE_REAPPEAR)
                {
                    // Blocked when the controller reports RUN_MODE_REAPPEAR as its run mode.
                    Logger.PrintTranslatedMessage("自动模式下，操作无效");
                    return;
                }
            }

            #region IO类型筛选

            // Whitelist of node types whose cells respond to clicks; input bytes and words,
            // fieldbus input bits and the system bit and input nodes are left out, so clicks on
            // them do nothing.
            if (CurrentNodeType != IoTypesNodeType.StdInBit
                && CurrentNodeType != IoTypesNodeType.StdOutBit
                && CurrentNodeType != IoTypesNodeType.SlaveOutBit
                && CurrentNodeType != IoTypesNodeType.MasterOutBit
                && CurrentNodeType != IoTypesNodeType.MemoryInBit
                && CurrentNodeType != IoTypesNodeType.MemoryOutBit
                && CurrentNodeType != IoTypesNodeType.StdOutByte
                && CurrentNodeType != IoTypesNodeType.StdOutWord
                && CurrentNodeType != IoTypesNodeType.SysOutByte
                && CurrentNodeType != IoTypesNodeType.SysOutWord
                && CurrentNodeType != IoTypesNodeType.MasterOutByte
                && CurrentNodeType != IoTypesNodeType.MasterOutWord
                && CurrentNodeType != IoTypesNodeType.SlaveOutByte
                && CurrentNodeType != IoTypesNodeType.SlaveOutWord
                && CurrentNodeType != IoTypesNodeType.MemoryOutByte
                && CurrentNodeType != IoTypesNodeType.MemoryOutWord)
            {
                // Leaves without updating ClickDateTime or refreshing the grid.
                return;
            }
            #endregion

            //双击状态按钮
            if (e.Column.FieldName == MonitorIoColumnHeaderStr.StatusName && e.Clicks == 2)
                OnStatusColumnClicked(e);

            //点击锁定状态按钮
            else if (e.Column.FieldName == MonitorIoColumnHeaderStr.ForceName)
                OnForceColumnClicked(e);

            //输出值双击
            else if (e.Column.FieldName == MonitorIoColumnHeaderStr.ValueShowName && e.Clicks == 2)
                OnValueColumnClicked(e);

            // Reached after any click that passes the filter, even when no column branch ran, such
            // as a single click on the status column.
            ClickDateTime = DateTime.Now;
            // Redraws rows so that colours and values reflect the action just taken.
            MainGridView.RefreshData();
        }

        /// <summary>
        /// 双击状态按钮时执行的处理方法
        /// </summary>
        /// <param name="e">单元格点击事件参数</param>
        private void OnStatusColumnClicked(RowCellClickEventArgs e)
        {
            // Uses the clicked row's handle to read the force state of that row.
            DataRow row = MainGridView.GetDataRow(e.RowHandle);
            //未锁定输入状态不响应
            if (CurrentNodeType == IoTypesNodeType.StdInBit
                && (string)row[MonitorIoColumnHeaderStr.ForceName] !=
                IoForcedStatusStr.Forced)
            {
                // Standard input bits can only be toggled while forced; output rows skip this
                // check.
                return;
            }

            // Confirms the connection again, since the controller may have dropped it after the
            // earlier IsConnected check.
            if (!_presenter.Controller.ConfirmConnected(true, true)) return;

            // The address is read from the focused row, not from e.RowHandle, so this relies on
            // the click having focused the clicked row.
            string selfAddress = FocusRow[MonitorIoColumnHeaderStr.SelfName] as string;

            // Outputs the presenter reports as out of control are refused with a message that
            // names the address, the same rows styled dark orange.
            if (_presenter.IsDoOutOfCtrl(selfAddress))
            {
                Logger.PrintMessage(UITools.GTR("{0}已被配置，无法改变输出状态").Replace("{0}", selfAddress));
                return;
            }

            // Toggles by raising the opposite event to the shown status; any other text raises
            // nothing.
            if ((string)e.CellValue == IoStatusStr.Off)
                EventTrigger.TriggerEvent(SwitchOnEvent, null, null);
            else if ((string)e.CellValue == IoStatusStr.On)
                EventTrigger.TriggerEvent(SwitchOffEvent, null, null);
        }

        /// <summary>
        /// 点击锁定状态按钮时执行的处理方法
        /// </summary>
        /// <param name="e">单元格被点击的事件</param>
        private void OnForceColumnClicked(RowCellClickEventArgs e)
        {
            if (!_presenter.Controller.ConfirmConnected(true, true)) return;

            // Forced raises SwitchNoforceEvent and Unforced raises SwitchForceEvent, so each click
            // flips the force state; unknown text is ignored.
            if ((string)e.CellValue == IoForcedStatusStr.Forced)
                EventTrigger.TriggerEvent(SwitchNoforceEvent, null, null);
            else if ((string)e.CellValue == IoForcedStatusStr.Unforced)
                EventTrigger.TriggerEvent(SwitchForceEvent, null, null);
        }

        /// <summary>
        /// 当显示值区点击时的处理
        /// </summary>
        /// <param name="e">事件参数</param>
        private void OnValueColumnClicked(RowCellClickEventArgs e)
        {
            // Spaces are removed so that grouped displays such as binary digit groups parse as one
            // number.
            string value = e.CellValue.ToString().Replace(" ", "");
            int valueInt = 0;//作为基本数值，用于转换为其它进制格式
            string valueBin = string.Empty; //二级制
            string valueHex = string.Empty;//十六进制

            //当前索引
            int formatType = 0;//0：十进制；1：二进制；2：十六进制

            // The row's format text is compared with translated labels, so it must match
            // UITools.GTR output exactly; anything else, including the 32-bit float label, returns
            // without a dialog.
            string curDisplayFormat = FocusRow[MonitorIoColumnHeaderStr.DisplayFormat] as string;

            if (curDisplayFormat == UITools.GTR("二进制"))
            {
                // Binary text is parsed in base 2 and the hex form is rebuilt from the parsed
                // number, padded to a quarter of the binary width.
                valueInt = Convert.ToInt32(value, 2);
                valueBin = value.PadLeft((int)MemoryLength.Word, '0');
                valueHex = Convert.ToString(valueInt, 16).PadLeft((int)MemoryLength.Word / 4, '0').ToUpper();
                formatType = 1;
            }
            else if (curDisplayFormat == UITools.GTR("十六进制"))
            {
                // Convert.ToInt32 in base 16 accepts a leading 0x, for example "0x1F" gives 31,
                // and the stored hex text drops that prefix.
                valueInt = Convert.ToInt32(value, 16);
                valueBin = Convert.ToString(valueInt, 2).PadLeft((int)MemoryLength.Word, '0');
                valueHex = value.Replace("0x", "").PadLeft((int)MemoryLength.Word / 4, '0').ToUpper();
                formatType = 2;
            }
            else if (curDisplayFormat == UITools.GTR("十进制"))
            {
                // Decimal input, for example "300" gives 300, binary "100101100" and hex "12C",
                // each left-padded with zeros to its width.
                valueInt = Convert.ToInt32(value);
                valueBin = Convert.ToString(valueInt, 2).PadLeft((int)MemoryLength.Word, '0');
                valueHex = Convert.ToString(valueInt, 16).PadLeft((int)MemoryLength.Word / 4, '0').ToUpper();
                formatType = 0;
            }
            else
                return;

            // The dialog title shows the address, and the using declaration disposes the dialog
            // when the method exits.
            string selfAddress = FocusRow[MonitorIoColumnHeaderStr.SelfName] as string;
            using MonitorOutByteWordWrite dg = new MonitorOutByteWordWrite(_presenter.Controller) { Text = selfAddress };
            //根据文本类型设置显示格式
            int outType = selfAddress.IndexOf("OutB");
            // Addresses that contain "OutB" are treated as byte outputs and get type 0; all others
            // get type 1 and are written as words.
            if (outType == -1)//如果-1代表是写入单字
            {
                dg._outType = 1;
            }
            else
            {
                dg._outType = 0;
            }

            //截取字符串中的编号，即输出类型编号
            int indexHead = selfAddress.IndexOf("[");
            // Takes the number between the first '[' and the first ']', for example an address
            // containing "[12]" gives output number 12.
            int indexTail = selfAddress.IndexOf("]");
            string result = selfAddress.Substring(indexHead + 1, indexTail - indexHead - 1);
            //将字符串结果转换为整数
            dg._outNo = Convert.ToInt32(result);
            dg._pageShowValueDecimal = valueInt;
            dg._pageShowValueBinary = valueBin;
            dg._pageShowValueHexa = valueHex;
            // The starting binary value is stored separately from the editable copy, so the dialog
            // can compare against the value shown when it opened.
            dg._originWordBinary = valueBin;
            // Tells the dialog which format was shown: 0 for decimal, 1 for binary, 2 for
            // hexadecimal.
            dg._pageShowValueFormat = formatType;
            dg.StartPosition = FormStartPosition.CenterScreen;
            // Modal, so the grid stays blocked until the write dialog closes.
            dg.ShowDialog();
        }

        #endregion
    }
}
