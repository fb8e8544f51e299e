/*
 * Shows a DevExpress grid of global joint-position points (number, label, joint values J1–J6,
 * external axes E1–E6 and a description) and turns user actions into events that a
 * GlobalJPosVarPresenter handles. The constructor first builds an MVVMContext that creates the
 * presenter with this view as its constructor argument. It then subscribes the presenter's
 * handlers to the view's events and calls the presenter's OnViewLoad. The grid is bound to the
 * presenter's PositionDataTable, and every row carries a hidden KeyID Guid. Context-menu items,
 * shortcut keys, cell edits and the move/stop panel all raise events whose sender argument is that
 * Guid, a list of Guids, a number or null. The hidden RowEditStatus column links editing to
 * colouring: validation sets it to Modified, and the custom cell painting picks the row colours
 * from it.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DralaRa.Business.Model.Workstation;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class GlobalJPosVarView : XtraUserControl, IGlobalJPosVarView, IView
    {
        /// <summary>
        /// Grid, menu and docking controls are created in InitializeComponent; every Init* method
        /// below looks up columns on bandedGridView and so must run after it.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private InoGroupControl group_MoveType;
        /// <summary>
        /// Created in InitMvvmContext, and disposed and set to null by the Disposed handler that
        /// DoAfterDisposed registers.
        /// </summary>
        private MVVMContext _mvvmContext = null;
        /// <summary>
        /// Obtained from the MVVM context in DoDataBind and fetched again in InitGridView; every
        /// event handler and helper that talks to the presenter goes through this field.
        /// </summary>
        private GlobalJPosVarPresenter _presenter = null;
        /// <summary>
        /// Minimum pixel widths that InitGridView gives to the index, axis, label and description
        /// columns.
        /// </summary>
        private const int SelfNameWidth = 60;
        private const int AxisWidth = 70;
        private const int LabelWidth = 150;
        private const int DescriptionWidth = 440;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="param"></param>
        public GlobalJPosVarView(DocumentInfo param)
        {
            // Controller is set only when the document's Tag is an RcProject; otherwise it stays
            // null, and PointOperateView below is built with that null.
            if (param.Tag is RcProject)
            {
                Controller = (param.Tag as RcProject).Controller;
            }

            // The point-operation panel is built before InitializeComponent and is placed into
            // group_MoveType later, by InitPointOperateView.
            this.PointOperateView = new PointOperateView(this.Controller, true);
            // The designer controls must exist before anything below touches the grid.
            InitializeComponent();
            // The context must exist before DoDataBind asks it for the presenter.
            InitMvvmContext();
            // InitView and the OnViewLoad call below both use _presenter, which this step assigns.
            DoDataBind();
            // Copies the document's name and text onto the control and hands the RcProject (or
            // null) to the presenter.
            InitView(param);
            DoAfterDisposed();
            // The presenter's load handler is called directly with null arguments; no handler is
            // attached to ViewLoadEvent in this class.
            _presenter.OnViewLoad(null, null);
        }

        /// <summary>
        /// Each event except ViewLoadEvent is given a presenter handler in DoDataBind; they are
        /// raised through EventTrigger.TriggerEvent, often with a Guid, list or number as the
        /// sender.
        /// </summary>
        public event System.EventHandler ViewLoadEvent;
        public event System.EventHandler ExeMoveEvent;
        public event System.EventHandler ExeStopEvent;
        public event System.EventHandler AddEvent;
        public event System.EventHandler MultiAddEvent;
        public event System.EventHandler RecordEvent;
        public event System.EventHandler CopyEvent;
        public event System.EventHandler SaveToFileEvent;
        public event System.EventHandler RefreshEvent;
        public event System.EventHandler RenameEvent;
        public event System.EventHandler DataChangeEvent;
        public event System.EventHandler IndexValueChanged;
        public event System.EventHandler PasteNewEvent;
        public event System.EventHandler PasteOverWriteEvent;
        public event System.EventHandler PasteOneEvent;
        public event System.EventHandler DeleteEvent;

        /// <summary>
        /// 获取控制器
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 点位操作面板
        /// </summary>
        public PointOperateView PointOperateView { get; set; }

        /// <summary>
        /// 运动类型
        /// </summary>
        public int MoveType { get; set; }

        /// <summary>
        /// Always reports a height of 0.
        /// </summary>
        public double AbsHeight
        {
            get { return 0; }
        }

        /// <summary>
        /// 获取当前选中点编号
        /// </summary>
        public int FocusPointNo
        {
            get
            {
                // Returns the index-column value of the focused row, or -1 when no row is focused
                // or the cell text is empty; for example, text "12" gives 12.
                DataRow row = bandedGridView.GetFocusedDataRow();
                if (row == null) return -1;
                string indexStr = row[GlobalJPosVarPresenter.IndexName].ToString();
                int index = indexStr == string.Empty ? -1 : Convert.ToInt32(indexStr);
                return index;
            }
            // The setter only forwards to the panel and stores nothing, so a later get still reads
            // the grid; InitControls relies on this when it assigns FocusPointNo to itself.
            private set
            {
                PointOperateView.FocusPointNo = value;
            }
        }

        /// <summary>
        /// Set by InitDoubleEdit; InitGridControlColDisplay gives it to every column whose format
        /// contains a dot, so InitDoubleEdit has to run before InitGridView.
        /// </summary>
        protected RepositoryItemTextEdit DoubleEdit { get; private set; }

        /// <summary>
        /// 获取或设定左手系参数（SCARA用）
        /// </summary>
        public double LhValue { get; set; }

        /// <summary>
        /// 获取或设定中肘系参数（SCARA用）
        /// </summary>
        public double MhValue { get; set; }

        /// <summary>
        /// 获取或设定右手系参数（SCARA用）
        /// </summary>
        public double RhValue { get; set; }

        /// <summary>
        /// 鼠标按键状态
        /// </summary>
        public bool IsClickDown { get; set; }

        /// <summary>
        /// 获取该视图对应的Presenter
        /// </summary>
        public IPresenter<IView> Presenter
        {
            get
            {
                // Asks the MVVM context on each call instead of returning the cached _presenter
                // field.
                return _mvvmContext.GetViewModel<GlobalJPosVarPresenter>();
            }
        }

        /// <summary>
        /// 获取当前点位guid
        /// </summary>
        public Guid CurPointGuid
        {
            get
            {
                // Any failure, such as a KeyID cell that is not a Guid, gives Guid.Empty, the same
                // value returned when no row is focused.
                try
                {
                    DataRow row = bandedGridView.GetDataRow(bandedGridView.FocusedRowHandle);
                    Guid nGuid = Guid.Empty;
                    if (row != null) nGuid = (Guid)row["KeyID"];
                    return nGuid;
                }
                catch (Exception)
                {
                    return Guid.Empty;
                }
            }
        }

        /// <summary>
        /// 初始化视图前操作
        /// </summary>
        public void InitMvvmContext()
        {
            // Setting ViewModelConstructorParameter to this makes the context construct the
            // presenter with this view as its argument, which is how the presenter reaches the
            // view.
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(GlobalJPosVarPresenter)
            };
        }

        public void DoDataBind()
        {
            // Each subscription below connects one view event to its presenter handler; the view
            // raises the events and does no data work itself.
            _presenter = _mvvmContext.GetViewModel<GlobalJPosVarPresenter>();
            // Lets the presenter react when the window handle goes away, alongside the cleanup
            // that DoAfterDisposed attaches to the same event.
            HandleDestroyed += _presenter.OnViewDestroyed;
            ExeMoveEvent += _presenter.OnExeMove;
            ExeStopEvent += _presenter.OnExeStop;
            AddEvent += _presenter.OnAdd;
            MultiAddEvent += _presenter.OnMultiAdd;
            RecordEvent += _presenter.OnRecord;
            CopyEvent += _presenter.OnCopyPositionVars;
            SaveToFileEvent += _presenter.OnSaveToFile;
            RefreshEvent += _presenter.OnRefresh;
            RenameEvent += _presenter.OnRename;
            DataChangeEvent += _presenter.OnDataChanged;
            IndexValueChanged += _presenter.OnIndexValueChanged;
            PasteNewEvent += _presenter.OnPasteNew;
            PasteOverWriteEvent += _presenter.OnPasteOverWrite;
            PasteOneEvent += _presenter.OnPasteOne;
            DeleteEvent += _presenter.OnDelete;
        }

        /// <summary>
        /// 轴数
        /// </summary>
        private int _axisCount = 4;

        /// <summary>
        /// 控件显示策略列表
        /// </summary>
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();

        /// <summary>
        /// Builds visibility and enable rules for the panel's move-method selector, move button and
        /// teach button; only the first two set RmtManualEnable, and the teach button keeps the
        /// strategy's default for it.
        /// </summary>
        private void GetControlList()
        {
            //角色维护设置
            ListControlItem.Add(new ControlItemShowStrategy(PointOperateView.moveMethod, Controller, ControlItemShowStrategy.Type.Enble)
            {
                CtrlAuthority = true,
                Debugging = false,
                RepeatMode = false,
                RmtManualEnable = true
            });

            //角色维护设置
            ListControlItem.Add(new ControlItemShowStrategy(PointOperateView.buttonMove, Controller, ControlItemShowStrategy.Type.Enble)
            {
                CtrlAuthority = true,
                Debugging = false,
                RepeatMode = false,
                RmtManualEnable = true
            });

            //角色维护设置
            ListControlItem.Add(new ControlItemShowStrategy(PointOperateView.buttonTeach, Controller, ControlItemShowStrategy.Type.Enble)
            {
                CtrlAuthority = true,
                Debugging = false,
                RepeatMode = false
            });
        }

        /// <summary>
        /// The controller argument is not used; each strategy is refreshed against this.Controller,
        /// and then the editability of every data column except the index column is switched to
        /// match ReadOnly.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Does nothing while ListControlItem is empty.
            foreach (ControlItemShowStrategy control in ListControlItem)
            {
                control.RefreshShow(this.Controller, false);
            }
            SetColunmEdit(_presenter.PositionDataTable, bandedGridView, !ReadOnly, new string[] { GlobalJPosVarPresenter.IndexName });
        }

        public void DoAfterDisposed()
        {
            // On handle destruction, the editors registered in RepositoryItems (DoubleEdit and the
            // column editors) are dropped and the grid is unbound from the presenter's table.
            HandleDestroyed += (sender, args) =>
            {
                if (gridControl != null)
                {
                    gridControl.RepositoryItems.Clear();
                    gridControl.DataSource = null;
                }
            };

            // The MVVM context, and with it the presenter it created, is disposed only once
            // because the field is set to null; a full garbage collection is then forced.
            Disposed += (sender, args) =>
            {
                if (_mvvmContext != null)
                {
                    _mvvmContext.Dispose();
                    _mvvmContext = null;
                }
                GC.Collect();
            };
        }

        /// <summary>
        /// Looks up each grid column by the name of a DataTable column, so it assumes the grid has
        /// a column for every column of the table; names listed in colunmArray are left unchanged.
        /// </summary>
        protected void SetColunmEdit(DataTable dataTable, DevExpress.XtraGrid.Views.Grid.GridView gridView, bool flag, string[] colunmArray)
        {
            foreach (DataColumn dataColumn in dataTable.Columns)
            {
                if (!colunmArray.Contains(dataColumn.ColumnName))
                {
                    gridView.Columns[dataColumn.ColumnName].OptionsColumn.AllowEdit = flag;
                }
            }
        }

        /// <summary>
        /// 获取或设定只读状态
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// 初始化相关控件
        /// </summary>
        public void InitControls()
        {
            // The order matters: DoubleEdit must exist before InitGridView assigns it, and
            // InitGridView binds the table, which creates the named columns that the later steps
            // look up.
            InitDoubleEdit();
            InitMoveDestControls();               
            InitGridView();
            InitColumnsEditors();
            InitBandShow();
            InitPointOperateView();
            // The panel is told -1 when no row is focused and the focused row's point number otherwise.
            DataRow row = bandedGridView.GetFocusedDataRow();
            if (row == null) FocusPointNo = -1;
            else FocusPointNo = FocusPointNo;

            // Applies the current ReadOnly state to column editability and refreshes the control
            // strategies.
            ViewShowRefresh(null, 0);
        }

        /// <summary>
        /// 初始化点位操作视图
        /// </summary>
        private void InitPointOperateView()
        {
            // Places the panel inside the group box; the bottom jump panel and the teach button
            // start hidden.
            this.PointOperateView.Location = new System.Drawing.Point(13, 25);
            this.PointOperateView.panel_bottom.Visible = false;
            this.PointOperateView.buttonTeach.Visible = false;
            this.PointOperateView.MoveToPointClick += MoveToPointClick;
            this.PointOperateView.StopToPointClick += StopToPointClick;
            // Assigned with = rather than +=, so it replaces any handler already set on the panel.
            this.PointOperateView.MoveMethodIndexChangeClick = MoveMethodIndexChangeClickOnClick;
            this.group_MoveType.Controls.Add(this.PointOperateView);
        }

        /// <summary>
        /// 选择移动方式的切换处理新的点位操作关联的视图
        /// </summary>
        private void MoveMethodIndexChangeClickOnClick(MoveType type)
        {
            // Only Jump shows the bottom panel of extra jump values. Movl and Movj hide it, and
            // other types leave it as it is.
            switch (type)
            {
                case DTO.Core.MoveType.Movl:
                case DTO.Core.MoveType.Movj:
                    {
                        this.PointOperateView.panel_bottom.Visible = false;
                    }
                    break;
                case DTO.Core.MoveType.Jump:
                    {
                        this.PointOperateView.panel_bottom.Visible = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// 点位操作移动回调
        /// </summary>
        /// <param name="moveType"></param>
        /// <param name="listJumpValue"></param>
        private void MoveToPointClick(MoveType moveType, List<double> listJumpValue)
        {
            // Commits any open cell edit first, so the presenter moves to the values the user just
            // typed.
            CloseEditors();
            // The presenter reads the move type from this int property rather than from the event
            // arguments.
            MoveType = Convert.ToInt32(moveType);
            GetJumpParameters(moveType, listJumpValue);
            // The view passes no data with the event; the presenter reads MoveType and the
            // Lh/Mh/Rh values from the view.
            EventTrigger.TriggerEvent(ExeMoveEvent, null, null);
        }

        /// <summary>
        /// 点位操作停止回调
        /// </summary>
        private void StopToPointClick(MoveType moveType)
        {
            // Unlike a move, a stop leaves any open cell editor as it is.
            MoveType = Convert.ToInt32(moveType);
            EventTrigger.TriggerEvent(ExeStopEvent, null, null);
        }

        /// <summary>
        /// 根据点位操作传入参数进行位置点跳转保存属性
        /// </summary>
        /// <param name="moveType"></param>
        /// <param name="listJumpValue"></param>
        private void GetJumpParameters(MoveType moveType, List<double> listJumpValue)
        {
            // The three hand-system values are taken only for Jump and only when exactly three
            // are given. Otherwise the earlier values stay.
            if (moveType == DTO.Core.MoveType.Jump)
            {
                if (listJumpValue.Count == 3)
                {
                    this.LhValue = listJumpValue[0];
                    this.MhValue = listJumpValue[1];
                    this.RhValue = listJumpValue[2];
                }
            }
        }

        private void InitView(DocumentInfo param)
        {
            // Name is the value IGlobalJPosVarView.Name and IView.Name return, since both map to
            // base.Name.
            Name = param.Name;
            Text = param.Text;
            // A Tag that is not an RcProject gives the presenter null.
            _presenter.RcProject = param.Tag as RcProject;
        }

        private void InitMoveDestControls()
        {
            // Starts at MoveType.Movl until the panel reports a move or stop.
            MoveType = ((int)DTO.Core.MoveType.Movl);
            bandedGridView.FocusedRowChanged += PointFocusChanged;
        }

        /// <summary>
        /// 初始化表格视图
        /// </summary>
        private void InitGridView()
        {
            // Fetches the presenter again from the context; it is the same presenter DoDataBind
            // stored, as the context's view model.
            _presenter = _mvvmContext.GetViewModel<GlobalJPosVarPresenter>();
            gridControl.DataSource = _presenter.PositionDataTable;
            // The axis count decides below whether the J5 and J6 columns are shown.
            _axisCount = _presenter.GetRobotAxisCount();

            // KeyID stays in the table but is hidden, because every event that identifies a point
            // reads this Guid from it.
            bandedGridView.Columns["KeyID"].Visible = false;
            // Only the index column is sortable, and it is shown with no decimals.
            InitGridControlColDisplay(GlobalJPosVarPresenter.IndexName, SelfNameWidth, "#0", DevExpress.Utils.DefaultBoolean.True);
            bandedGridView.Columns[GlobalJPosVarPresenter.LabelName].MinWidth = LabelWidth;
            bandedGridView.Columns[GlobalJPosVarPresenter.LabelName].ToolTip = UITools.GTR("标签名只允许字母开头，且仅含字母、数字及下划线");
            InitGridControlColDisplay("J1", AxisWidth, "#0.000", DevExpress.Utils.DefaultBoolean.False);
            InitGridControlColDisplay("J2", AxisWidth, "#0.000", DevExpress.Utils.DefaultBoolean.False);
            InitGridControlColDisplay("J3", AxisWidth, "#0.000", DevExpress.Utils.DefaultBoolean.False);
            InitGridControlColDisplay("J4", AxisWidth, "#0.000", DevExpress.Utils.DefaultBoolean.False);
            // J5 and J6 are visible only for a 6-axis robot; with the default of 4, J1–J4 are the
            // only joint columns shown.
            InitGridControlColDisplay("J5", AxisWidth, "#0.000", DevExpress.Utils.DefaultBoolean.False, _axisCount == 6);
            InitGridControlColDisplay("J6", AxisWidth, "#0.000", DevExpress.Utils.DefaultBoolean.False, _axisCount == 6);
            InitGridControlColDisplay("E1", AxisWidth, "#0.000", DevExpress.Utils.DefaultBoolean.False);
            InitGridControlColDisplay("E2", AxisWidth, "#0.000", DevExpress.Utils.DefaultBoolean.False);
            InitGridControlColDisplay("E3", AxisWidth, "#0.000", DevExpress.Utils.DefaultBoolean.False);
            InitGridControlColDisplay("E4", AxisWidth, "#0.000", DevExpress.Utils.DefaultBoolean.False);
            InitGridControlColDisplay("E5", AxisWidth, "#0.000", DevExpress.Utils.DefaultBoolean.False);
            InitGridControlColDisplay("E6", AxisWidth, "#0.000", DevExpress.Utils.DefaultBoolean.False);
            bandedGridView.Columns[GlobalJPosVarPresenter.DescriptionName].MinWidth = DescriptionWidth;
            bandedGridView.Columns[GlobalJPosVarPresenter.DescriptionName].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            bandedGridView.Columns[GlobalJPosVarPresenter.DescriptionName].ToolTip = UITools.GTR("描述不能包含非法字符") + " ,;[]= ";

            // RowEditStatus is hidden and cannot be edited; it exists only to drive the colours in
            // bandedGridView_CustomDrawCell.
            InitGridControlColDisplay("RowEditStatus", AxisWidth, "#0.000000", DevExpress.Utils.DefaultBoolean.False, false, false);

            // A single click on a cell opens its editor, which bandedGridView_ShowingEditor can
            // still cancel.
            bandedGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;

            bandedGridView.ValidatingEditor += OnCheckInput;            
            bandedGridView.RowCellClick += bandedGridView_RowCellClick;
            bandedGridView.CustomDrawCell += bandedGridView_CustomDrawCell;
        }

        public void BindData(object dataObj)
        {
            // Replaces whatever InitGridView bound with the given object and redraws from it.
            gridControl.DataSource = dataObj;
            gridControl.RefreshDataSource();
        }

        private void bandedGridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            // A left click only shows a message when the controller refuses edits; it does not
            // block the edit itself.
            if (e.Button == MouseButtons.Left) ClickTip();
        }

        private void bandedGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // The colouring order is: selected rows first, then the row's RowEditStatus value
            // (Init white, Modified yellow, Saved green).
            DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (gridView == null) return;
            DataRow row = gridView.GetDataRow(e.RowHandle);
            if (row == null) return;
            // The index is unboxed straight to int, so the column must hold ints.
            int indexValue = (int)row[GlobalJPosVarPresenter.IndexName];
            // Rows with an index outside 0–9999, the range the index editor allows, keep the
            // default look.
            if (indexValue < 0 || indexValue > 9999) return;

            if (gridView.IsRowSelected(e.RowHandle))
            {
                e.Appearance.ForeColor = UiStyle.Write;
                e.Appearance.BackColor = UiStyle.FocusedBlue;
                e.Appearance.BackColor2 = UiStyle.FocusedBlue;
            }
            else if ((int)row["RowEditStatus"] == ((int)GlobalJPosVarPresenter.RowEditStatusEnum.Init))
            {
                e.Appearance.BackColor = UiStyle.Write;
                e.Appearance.ForeColor = UiStyle.Black;
            }
            else if ((int)row["RowEditStatus"] == ((int)GlobalJPosVarPresenter.RowEditStatusEnum.Modified))
            {
                e.Appearance.BackColor = UiStyle.ModifiedYellow;
                e.Appearance.ForeColor = UiStyle.Write;
            }
            else if ((int)row["RowEditStatus"] == ((int)GlobalJPosVarPresenter.RowEditStatusEnum.Saved))
            {
                e.Appearance.BackColor = UiStyle.SavedGreen;
                e.Appearance.ForeColor = UiStyle.Write;
            } 
        }


        private void ClickTip()
        {
            // Writes a translated log message when Controller.ConfirmEditable(false) returns
            // false.
            if (!Controller.ConfirmEditable(false)) Logger.PrintTranslatedMessage("当前状态下不可编辑");
        }

        /// <summary>
        /// 验证输入内容是否合法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCheckInput(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {

            //当打开修改内容为空时给默认值
            string fieldName = bandedGridView.FocusedColumn.FieldName;
            // The current cell value as text; the early-return check below compares the new value
            // against it.
            string oldString = bandedGridView.FocusedValue.ToString();
            object curValue = e.Value;
            switch (fieldName)
            {
                case "J1":
                case "J2":
                case "J3":
                case "J4":
                case "J5":
                case "J6":
                case "E1":
                case "E2":
                case "E3":
                case "E4":
                case "E5":
                case "E6":
                    // Clearing a joint or external-axis cell commits 0 instead of an empty value.
                    if (StringHelper.IsBlankInput(e.Value)) e.Value = 0d;
                    break;
                default:
                    break;
            }

            // An unchanged value returns early, so the row's status is not set to Modified; for
            // example, retyping 0 over 0 does nothing.
            if (e.Value?.ToString() == oldString || (e.Value == null && oldString == null)) return;

            //点击变量更改表格中值有校验
            if (fieldName != GlobalJPosVarPresenter.LabelName && fieldName != GlobalJPosVarPresenter.DescriptionName)
            { }
            else
            {
                string oldStr = bandedGridView.FocusedValue as string;
                string newStr = e.Value as string ?? string.Empty;
                // Labels are limited to 20 characters and descriptions to 100.
                int length = fieldName == GlobalJPosVarPresenter.LabelName ? 20 : 100;
                string referText = DTOTools.GTR("输入的字符长度不应大于{0}").Replace("{0}", length.ToString());
                if (fieldName == GlobalJPosVarPresenter.DescriptionName)
                {
                    if (StringHelper.ContainChinese(newStr))
                    {
                        // A description that contains Chinese characters has its limit halved to
                        // 50; for example, a 60-character mixed description is rejected.
                        length /= 2;
                        referText = DTOTools.GTR("输入的字符中包含中文，总长度不应大于{0}").Replace("{0}", length.ToString());
                    }
                    else
                    {
                        referText = DTOTools.GTR("输入的字符长度不应大于{0}").Replace("{0}", length.ToString());
                    }
                }
                // An over-long label or description is rejected with the length message.
                if (newStr.Length > length)
                {
                    e.ErrorText = referText;
                    e.Valid = false;
                    return;
                }
                if (fieldName == GlobalJPosVarPresenter.LabelName)
                {
                    string conflictLabel = "";
                    // The checks run in order: duplicate label, then interpreter keyword, then
                    // program file name; the first failure sets the error text and blocks the
                    // commit.
                    if (_presenter.IsExistLabel(newStr, ref conflictLabel))
                    {
                        // When the presenter fills conflictLabel, the message names the
                        // conflicting entry; otherwise a generic duplicate message is shown.
                        e.ErrorText = string.IsNullOrWhiteSpace(conflictLabel) ? UITools.GTR("输入的标签名重复") : UITools.GTR("输入的标签名与{0}重复").Replace("{0}", conflictLabel);
                        e.Valid = false;
                        return;
                    }
                    if (Braneza.DralaRaLab.BLL.Interpreter.RcInterpreter.IsKeyWord(newStr))
                    {
                        e.ErrorText = UITools.GTR("字符串{0}是关键字，不可作为标签名").Replace("{0}", newStr);
                        e.Valid = false;
                        return;
                    }
                    if (_presenter.IsProgramFileName(newStr))
                    {
                        e.ErrorText = UITools.GTR("字符串{0}是程序文件名，不可作为标签名").Replace("{0}", newStr);
                        e.Valid = false;
                        return;
                    }
                }
            }

            // Every accepted change reaches this point, including a blank axis value turned into
            // 0.
            DataRow row = bandedGridView.GetDataRow(bandedGridView.FocusedRowHandle);
            if (row == null) return;

            // Marking the row Modified makes bandedGridView_CustomDrawCell paint it yellow until
            // something else changes the status.
            row["RowEditStatus"] = GlobalJPosVarPresenter.RowEditStatusEnum.Modified;
        }


        /// <summary>
        /// allowSort, visible and allowEdit default to not sortable, visible and editable; a format
        /// string containing a dot also attaches the numeric DoubleEdit editor.
        /// </summary>
        private void InitGridControlColDisplay(string colName, int width, string formatStr, DevExpress.Utils.DefaultBoolean allowSort = DevExpress.Utils.DefaultBoolean.False, bool visible = true, bool allowEdit = true)
        {
            bandedGridView.Columns[colName].MinWidth = width;
            bandedGridView.Columns[colName].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            bandedGridView.Columns[colName].DisplayFormat.FormatString = formatStr;
            bandedGridView.Columns[colName].OptionsColumn.AllowEdit = allowEdit;
            bandedGridView.Columns[colName].Visible = visible;
            bandedGridView.Columns[colName].OptionsColumn.AllowSort = allowSort;            
            // RowEditStatus, with format "#0.000000", also gets DoubleEdit, while the index
            // column, with format "#0", keeps its default editor until InitColumnsEditors replaces
            // it.
            if (formatStr.Contains(".")) bandedGridView.Columns[colName].ColumnEdit = this.DoubleEdit;
        }

        private void InitDoubleEdit()
        {
            this.DoubleEdit = new RepositoryItemTextEdit();
            DoubleEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            // The numeric mask allows three decimals, and UseMaskAsDisplayFormat shows values with
            // the mask's format.
            DoubleEdit.Mask.EditMask = "########0.000";
            DoubleEdit.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Default;
            DoubleEdit.Mask.UseMaskAsDisplayFormat = true;
            DoubleEdit.AccessibleName = "GpDoubleEditor";
            // The editor is registered with the grid so a column can use it; the HandleDestroyed
            // cleanup clears it from here.
            gridControl.RepositoryItems.Add(DoubleEdit);
        }

        private void InitColumnsEditors()
        {
            RepositoryItemTextEdit indexTextEditor = new RepositoryItemTextEdit();
            // The regular-expression mask accepts one to four digits, so indexes range from 0 to
            // 9999.
            indexTextEditor.Mask.EditMask = @"[0-9]|[0-9][0-9]|[0-9][0-9][0-9]|[0-9][0-9][0-9][0-9]";
            indexTextEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            indexTextEditor.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Default;
            indexTextEditor.AccessibleName = "indexTextEditor";
            gridControl.RepositoryItems.Add(indexTextEditor);
            bandedGridView.Columns[GlobalJPosVarPresenter.IndexName].ColumnEdit = indexTextEditor;

            RepositoryItemTextEdit labelNameEditor = new RepositoryItemTextEdit();
            // A label must start with a letter and may go on with letters, digits or underscores;
            // for example, "P_1" is accepted and "1P" is not.
            labelNameEditor.Mask.EditMask = @"[A-Za-z]([A-Za-z0-9_]?)+";
            labelNameEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            labelNameEditor.AccessibleName = "labelNameEditor";
            gridControl.RepositoryItems.Add(labelNameEditor);
            bandedGridView.Columns[GlobalJPosVarPresenter.LabelName].ColumnEdit = labelNameEditor;

            RepositoryItemTextEdit desciptionEditor = new RepositoryItemTextEdit();
            // The description may not be empty and may not contain any of the characters ( = ; , [
            // ] " ), the same list that the description tooltip shows.
            desciptionEditor.Mask.EditMask = "[^(=;,\\[\\]\\\")]+";
            desciptionEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            desciptionEditor.AccessibleName = "desciptionEditor";
            gridControl.RepositoryItems.Add(desciptionEditor);
            bandedGridView.Columns[GlobalJPosVarPresenter.DescriptionName].ColumnEdit = desciptionEditor;
        }

        private void InitBandShow()
        {
            // Bands are found by the names the designer gave them; columns added to a band are
            // shown under its header in the order they are added.
            var bandPosInfo = bandedGridView.Bands["位置点"];
            bandPosInfo.Columns.Add(bandedGridView.Columns[GlobalJPosVarPresenter.IndexName]);
            bandPosInfo.Columns.Add(bandedGridView.Columns[GlobalJPosVarPresenter.LabelName]);

            var bandInfo = bandedGridView.Bands["位置信息"];
            // J5 and J6 are placed in the band even when InitGridView has hidden them.
            bandInfo.Columns.Add(bandedGridView.Columns["J1"]);
            bandInfo.Columns.Add(bandedGridView.Columns["J2"]);
            bandInfo.Columns.Add(bandedGridView.Columns["J3"]);
            bandInfo.Columns.Add(bandedGridView.Columns["J4"]);
            bandInfo.Columns.Add(bandedGridView.Columns["J5"]);
            bandInfo.Columns.Add(bandedGridView.Columns["J6"]);

            var extAxisDataInfo = bandedGridView.Bands["外部轴"];
            extAxisDataInfo.Columns.Add(bandedGridView.Columns["E1"]);
            extAxisDataInfo.Columns.Add(bandedGridView.Columns["E2"]);
            extAxisDataInfo.Columns.Add(bandedGridView.Columns["E3"]);
            extAxisDataInfo.Columns.Add(bandedGridView.Columns["E4"]);
            extAxisDataInfo.Columns.Add(bandedGridView.Columns["E5"]);
            extAxisDataInfo.Columns.Add(bandedGridView.Columns["E6"]);

            var otherInfo = bandedGridView.Bands["其他"];
            // KeyID and RowEditStatus are put in no band.
            otherInfo.Columns.Add(bandedGridView.Columns[GlobalJPosVarPresenter.DescriptionName]);
        }

        private bool IsExistPointNum(int pointNum)
        {
            // True when any row of the presenter's table has that index; each index is unboxed as
            // int.
            return _presenter.PositionDataTable.Rows.Cast<DataRow>().Any(dr => ((int)dr[GlobalJPosVarPresenter.IndexName] == pointNum));
        }

        private void PointFocusChanged(object sender, FocusedRowChangedEventArgs e)
        {
        }


        private void btn_ExeMove_MouseUp(object sender, MouseEventArgs e)
        {
            // A release with any button other than the right one raises the stop event.
            if (e.Button == MouseButtons.Right) return;
            EventTrigger.TriggerEvent(ExeStopEvent, null, null);
        }

        private void gridControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Every mouse-up on the grid first tells the panel which point number is focused, or
            // -1 when none is.
            var view = bandedGridView;
            DataRow row = view.GetFocusedDataRow();
            if (row != null) this.PointOperateView.FocusPointNo = (int)row[GlobalJPosVarPresenter.IndexName];
            else
            {
                this.PointOperateView.FocusPointNo = -1;
            }

            // Only a right click goes on to build and show the context menu.
            if (e.Button != MouseButtons.Right) return;

            // The hit test decides whether row-specific items such as Copy, Delete and Rename are
            // enabled.
            BandedGridHitInfo hitInfo = view.CalcHitInfo(e.Location);

            // The previous menu links and bar items are removed first, so each right click
            // rebuilds the menu from scratch.
            popupMenu.LinksPersistInfo.Clear();
            barManager.Items.Clear();
            barManager.BeginInit();
            popupMenu.BeginInit();

            UpdateContent(hitInfo);
            // AddMenuItem gives items the ids 0 to count-1, so the largest id in use is count-1.
            barManager.MaxItemId = barManager.Items.Count - 1;
            barManager.EndInit();
            popupMenu.EndInit();
            // The menu opens at the current screen position of the mouse cursor.
            popupMenu.ShowPopup(Control.MousePosition);
        }


        private void UpdateContent(BandedGridHitInfo hitInfo)
        {
            // When ReadOnly is set, every item is added disabled; otherwise Add and SaveToFile are
            // always enabled, and row-specific items need the click to land on a data row.
            bool enable = true;
            if (ReadOnly)
            {
                enable = false;
            }
            AddMenuItem(GPtsMenuItemDef.SingleAdd, enable);
            // Taking the current position also needs the presenter to report a controller
            // connection.
            AddMenuItem(GPtsMenuItemDef.TakeCurPos, enable ? hitInfo.InDataRow && _presenter.IsConnected() : enable);
            AddMenuItem(GPtsMenuItemDef.Copy, enable ? hitInfo.InDataRow : enable);

            int copyPointsNum = 0;
            var clipboardPoints = _presenter.FromClipboard();
            if (clipboardPoints != null) copyPointsNum = clipboardPoints.Count;
            // Paste items appear only when the clipboard holds points; one point offers replace,
            // more than one offers overwrite, and both cases also offer paste as new.
            if (copyPointsNum > 0)
            {
                AddMenuItem(GPtsMenuItemDef.PasteAsNew, enable);
                AddMenuItem(copyPointsNum == 1 ? GPtsMenuItemDef.PasteAsReplace : GPtsMenuItemDef.PaseteOverWrite, enable);
            }

            AddMenuItem(GPtsMenuItemDef.Delete, enable ? hitInfo.InDataRow : enable);
            AddMenuItem(GPtsMenuItemDef.SaveToFile, enable);
            AddMenuItem(GPtsMenuItemDef.Rename, enable ? hitInfo.InDataRow : enable);
        }

        private void AddMenuItem(string itemName, bool enable = true)
        {
            // Caption and Name are both the item's name constant, and barManager_ItemClick
            // dispatches on Name.
            var item = new DevExpress.XtraBars.BarButtonItem()
            {
                Caption = itemName,
                Name = itemName,
                Id = barManager.Items.Count,
                Enabled = enable
            };
            popupMenu.LinksPersistInfo.Add(new LinkPersistInfo(item));
            barManager.Items.Add(item);
        }

        private void barManager_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The focused row's KeyID, or Guid.Empty when no row is focused, is the sender for
            // Add, PasteAsNew, PasteAsReplace and SaveToFile.
            DataRow row = bandedGridView.GetDataRow(bandedGridView.FocusedRowHandle);
            Guid nGuid = Guid.Empty;
            if (row != null) nGuid = (Guid)row["KeyID"];

            var itemName = e.Item;

            if (itemName.Name == GPtsMenuItemDef.SingleAdd)
            {
                EventTrigger.TriggerEvent(AddEvent, nGuid, e);
            }
            else if (itemName.Name == GPtsMenuItemDef.MultiAdd)
            {
                TriggerAddMultiPoints();
            }
            else if (itemName.Name == GPtsMenuItemDef.TakeCurPos)
            {
                // TakeCurPos sends the Guids of all selected rows, not just the focused row.
                var selectGuid = GetSelectRows();

                EventTrigger.TriggerEvent(RecordEvent, selectGuid, e);
                // The grid is redrawn after the presenter's handlers have updated the table.
                bandedGridView.RefreshData();
            }
            else if (itemName.Name == GPtsMenuItemDef.Copy)
            {
                TriggerCopyPoints();
            }
            else if (itemName.Name == GPtsMenuItemDef.PasteAsNew)
            {
                TriggerPaseteNewPoints(nGuid);
            }
            else if (itemName.Name == GPtsMenuItemDef.PasteAsReplace)
            {
                TriggerPaseteOnePoint(nGuid);
            }
            else if (itemName.Name == GPtsMenuItemDef.PaseteOverWrite)
            {
                TriggerPaseteOverWritePoints();
            }
            else if (itemName.Name == GPtsMenuItemDef.Delete)
            {
                TriggerDeletePoints();
            }
            else if (itemName.Name == GPtsMenuItemDef.SaveToFile)
            {
                EventTrigger.TriggerEvent(SaveToFileEvent, nGuid, e);
            }
            else if (itemName.Name == GPtsMenuItemDef.Rename)
            {
                RenamePositionVar();
            }
        }

        private void TriggerAddMultiPoints()
        {
            string info = UITools.GTR("请输入新增点位数量");

            // The dialog is given a pattern that allows one to three digits; an empty result, for
            // example after cancelling, adds nothing.
            using (StringInputView form = new StringInputView(info, "[0-9]{1,3}", "", false))
            {
                form.ShowDialog();

                if (string.IsNullOrEmpty(form.EditContent)) return;

                var addNum = int.Parse(form.EditContent);
                // The count, at most 999, is passed as the event's sender.
                EventTrigger.TriggerEvent(MultiAddEvent, addNum, null);
            }
        }

        private void TriggerDeletePoints()
        {

            // No row data is passed; the presenter decides for itself which points to delete.
            EventTrigger.TriggerEvent(DeleteEvent, null, null);
            bandedGridView.RefreshData();
        }

        private void TriggerPaseteOnePoint(Guid currentPointId)
        {
            EventTrigger.TriggerEvent(PasteOneEvent, currentPointId, null);
            bandedGridView.RefreshData();
        }

        private void TriggerPaseteNewPoints(Guid currentPointId)
        {
            EventTrigger.TriggerEvent(PasteNewEvent, currentPointId, null);
            bandedGridView.RefreshData();
        }

        private void TriggerPaseteOverWritePoints()
        {
            EventTrigger.TriggerEvent(PasteOverWriteEvent, null, null);
            bandedGridView.RefreshData();
        }

        private void TriggerCopyPoints()
        {
            // Pushes an open edit into the DataRow first, so the copied points include it.
            bandedGridView.UpdateCurrentRow();
            EventTrigger.TriggerEvent(CopyEvent, null, null);
        }

        private void TriggerSaveToFileEvent(Guid currentPointId)
        {
            EventTrigger.TriggerEvent(SaveToFileEvent, currentPointId, null);
        }

        public List<Guid> GetSelectRows()
        {
            // Row handles come back in selection order, and each is mapped to its KeyID.
            int[] selectGuids = bandedGridView.GetSelectedRows();
            List<Guid> guids = new List<Guid>();
            foreach (var item in selectGuids)
            {
                DataRow row = bandedGridView.GetDataRow(item);
                Guid nGuid = (Guid)row["KeyID"];
                guids.Add(nGuid);
            }
            return guids;
        }

        public void CloseEditors()
        {
            // CloseEditor is called only while an editor is open.
            if (bandedGridView.IsEditing)
            {
                bandedGridView.CloseEditor();
            }
        }


        private void RenamePositionVar()
        {
            // With more than one selected row, the number entered becomes the start number for the
            // whole selection.
            string info = bandedGridView.GetSelectedRows().Count() > 1 ? UITools.GTR("请输入选中序列修改后的起始点位编号") : UITools.GTR("请输入修改后的点位编号");

            using (StringInputView form = new StringInputView(info, "[0-9]{1,4}", "", false))
            {
                form.ShowDialog();

                if (string.IsNullOrEmpty(form.EditContent)) return;

                // The pattern allows one to four digits, so the parsed number fits the 0–9999
                // index range.
                int resultIndex = int.Parse(form.EditContent);
                EventTrigger.TriggerEvent(RenameEvent, resultIndex, null);
                // Sorting is re-applied so the renamed rows move to their new places; the
                // FocusPointNo assignment below updates only the panel, not the grid's focus.
                Resort();
                FocusPointNo = resultIndex;
            }
        }

        private void NotifyPointNoRename(int srcP, int destP)
        {
            // This path sends a two-element list [source, destination] as the sender, whereas
            // RenamePositionVar sends a single int.
            List<int> nameList = new List<int>() { srcP, destP };
            EventTrigger.TriggerEvent(RenameEvent, nameList, null);
        }

        /// <summary>
        /// 设置数据中心选中项
        /// </summary>
        /// <param name="rowIndex"></param>
        public void SetFocusPointRow(int rowIndex)
        {
            // Turns a visible row index into a row handle before focusing it.
            var index = bandedGridView.GetRowHandle(rowIndex);
            bandedGridView.FocusedRowHandle = index;
        }

        /// <summary>
        /// 设置数据中心选中项
        /// </summary>
        /// <param name="rowIndex">设置的行有效索引值下标</param>
        public void SetRowSelected(int rowIndex)
        {
            try
            {
                // Adds to the current selection without clearing it; any exception is ignored.
                bandedGridView.SelectRow(bandedGridView.GetRowHandle(rowIndex));
                bandedGridView.RefreshData();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 设置数据中心选中项
        /// </summary>
        /// <param name="rowIndexs">设置的行有效索引值下标集</param>
        public void SetRowsSelected(int[] rowIndexs)
        {
            try
            {
                // The selection is always cleared, and it stays empty when the index array is null
                // or empty.
                bandedGridView.ClearSelection();
                if (rowIndexs != null && rowIndexs.Length != 0)
                {
                    foreach (var item in rowIndexs) bandedGridView.SelectRow(bandedGridView.GetRowHandle(item));
                    int index = 0;
                    // Focuses the first index given, or the last one when the index column is
                    // sorted descending; for example, [2,5,7] focuses 2 in ascending order and 7
                    // in descending order.
                    index = bandedGridView.GetRowHandle(bandedGridView.Columns[GlobalJPosVarPresenter.IndexName].SortOrder == DevExpress.Data.ColumnSortOrder.Descending ? rowIndexs[rowIndexs.Length - 1] : rowIndexs[0]);
                    bandedGridView.FocusedRowHandle = index;
                    bandedGridView.FocusedColumn = bandedGridView.Columns["KeyID"];
                    // Scrolls only when the focused row is hidden from view.
                    if (bandedGridView.IsRowVisible(index) == DevExpress.XtraGrid.Views.Grid.RowVisibleState.Hidden) TopRowIndex = index;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 设置数据中心顶行下标
        /// </summary>
        public int TopRowIndex
        {
            get { return bandedGridView.TopRowIndex; }
            set { bandedGridView.TopRowIndex = value; }
        }

        public void Resort()
        {
            // Setting None first forces a fresh sort even when the column is already ascending.
            bandedGridView.Columns[GlobalJPosVarPresenter.IndexName].SortOrder = DevExpress.Data.ColumnSortOrder.None;
            bandedGridView.Columns[GlobalJPosVarPresenter.IndexName].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
        }

        private void bandedGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            DataRow row = bandedGridView.GetFocusedDataRow();
            // Reports the focused row's KeyID for every committed cell change.
            EventTrigger.TriggerEvent(DataChangeEvent, (Guid)row["KeyID"], null);

            //当为ID改变时，触发刷新点位闪烁在指定ID行
            if (e.Column.FieldName.Equals(GlobalJPosVarPresenter.IndexName))
            {
                // When the index itself is edited, the panel receives the new number and the
                // presenter receives the edited row's KeyID.
                this.PointOperateView.FocusPointNo = FocusPointNo;
                DataRow rowTemp = bandedGridView.GetDataRow(e.RowHandle);
                EventTrigger.TriggerEvent(IndexValueChanged, (Guid)rowTemp["KeyID"], null);
            }
            bandedGridView.RefreshData();
        }

        private void bandedGridView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Read-only mode blocks every cell editor, whatever AllowEdit each column has.
            e.Cancel = ReadOnly;
        }

        private void bandedGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys go to the grid's normal handling; a shortcut in read-only mode only
            // writes a log message.
            if (!IsShortCutKeys(e.KeyData)) return;
            if (ReadOnly)
            {
                Logger.PrintTranslatedMessage("当前模式下，无法使用快捷键");
                return;
            }

            // KeyData includes every modifier, so Ctrl+Shift+V matches only the overwrite case and
            // never the plain Ctrl+V case.
            switch (e.KeyData)
            {
                case Keys.Delete:
                    TriggerDeletePoints();
                    break;
                case Keys.C | Keys.Control:
                    if (e.Control) TriggerCopyPoints();
                    break;
                case Keys.V | Keys.Shift | Keys.Control:
                    if (e.Control) TriggerPaseteOverWritePoints();
                    break;
                case Keys.V | Keys.Control:

                    if (e.Control)
                    {
                        DataRow row1 = bandedGridView.GetDataRow(bandedGridView.FocusedRowHandle);
                        Guid nGuid1 = Guid.Empty;
                        if (row1 != null) nGuid1 = (Guid)row1["KeyID"];
                        TriggerPaseteNewPoints(nGuid1);
                    }

                    break;
                case Keys.X | Keys.Control:
                    if (e.Control)
                    {
                        // Cut copies the points and then deletes them, in that order.
                        TriggerCopyPoints();
                        TriggerDeletePoints();
                    }
                    break;
                case Keys.S | Keys.Control:

                    if (e.Control)
                    {
                        DataRow row1 = bandedGridView.GetDataRow(bandedGridView.FocusedRowHandle);
                        Guid nGuid1 = Guid.Empty;
                        if (row1 != null) nGuid1 = (Guid)row1["KeyID"];
                        TriggerSaveToFileEvent(nGuid1);
                        // After saving, focus moves to the hidden KeyID column.
                        bandedGridView.FocusedColumn = bandedGridView.Columns["KeyID"];
                    }
                    break;
            }
        }

        private bool IsShortCutKeys(Keys keys)
        {
            // Must list the same key combinations as the switch in bandedGridView_KeyDown; any
            // other combination is not treated as a shortcut.
            switch (keys)
            {
                case Keys.Delete:
                case Keys.C | Keys.Control:
                case Keys.S | Keys.Control:
                case Keys.V | Keys.Control:
                case Keys.X | Keys.Control:
                case Keys.V | Keys.Shift | Keys.Control:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 点位搜索
        /// </summary>
        /// <param name="searchKey"></param>
        /// <param name="isCaseSensitive"></param>
        /// <param name="isMatchWhole"></param>
        /// <returns></returns>
        public SearchResultFile GlobalPointsSearch(string searchKey, bool isCaseSensitive, bool isMatchWhole)
        {
            // A null or empty key returns null rather than an empty result.
            if (String.IsNullOrEmpty(searchKey)) return null;
            var searchResultFile = new SearchResultFile()
            {
                Location = @"JP.pts",
                SearchSource = SearchSource.GlobalJointPoint,
                SearchResultLines = new List<SearchResultLine>()
            };
            // Walks the rows in their current view order, searching the text "label description"
            // and passing the row's point number along with each match.
            for (int i = 0; i < bandedGridView.RowCount; i++)
            {
                int index = int.Parse(bandedGridView.GetRowCellValue(i, GlobalJPosVarPresenter.IndexName).ToString());
                string label = bandedGridView.GetRowCellValue(i, GlobalJPosVarPresenter.LabelName).ToString();
                string comment = bandedGridView.GetRowCellValue(i, GlobalJPosVarPresenter.DescriptionName).ToString();
                var result = DralaRa.Business.Tools.SearchLine($"{label} {comment}", searchKey, 0, isCaseSensitive, isMatchWhole, index, 0, 0);
                if (result != null) searchResultFile.SearchResultLines.Add(result);
            }
            return searchResultFile;

        }

        public void SelectRow(int indexValue)
        {
            // A negative value returns before the selection is cleared; any other value clears the
            // selection, so if no row matches, nothing stays selected.
            if (indexValue < 0) return;
            bandedGridView.ClearSelection();
            for (int i = 0; i < bandedGridView.RowCount; i++)
            {
                if (indexValue == int.Parse(bandedGridView.GetRowCellValue(i, GlobalJPosVarPresenter.IndexName).ToString()))
                {
                    bandedGridView.FocusedRowHandle = i;
                    bandedGridView.SelectRow(i);
                    return;
                }

            }
        }

        public Dictionary<int, string> PointList()
        {
            var pointDictionary = new Dictionary<int, string>();
            for (int i = 0; i < bandedGridView.RowCount; i++)
            {
                int index = int.Parse(bandedGridView.GetRowCellValue(i, GlobalJPosVarPresenter.IndexName).ToString());
                string label = bandedGridView.GetRowCellValue(i, GlobalJPosVarPresenter.LabelName).ToString();
                // Dictionary.Add throws if two rows share an index.
                pointDictionary.Add(index, label);
            }
            return pointDictionary;
        }

        public bool UpdatePointValue(DralaRa.Business.Model.Project.JointPoint jointPoint)
        {
            // Returns false for a null point, a negative PointID or a number that no row holds;
            // otherwise only the first matching row is focused and updated.
            if (jointPoint == null || jointPoint.PointID < 0) return false;
            for (int i = 0; i < bandedGridView.RowCount; i++)
            {
                int index = int.Parse(bandedGridView.GetRowCellValue(i, GlobalJPosVarPresenter.IndexName).ToString());
                if (index == jointPoint.PointID)
                {
                    bandedGridView.FocusedRowHandle = i;
                    bandedGridView.SetRowCellValue(i, GlobalJPosVarPresenter.LabelName, jointPoint.Tag);
                    bandedGridView.SetRowCellValue(i, "J1", jointPoint.J1);
                    bandedGridView.SetRowCellValue(i, "J2", jointPoint.J2);
                    bandedGridView.SetRowCellValue(i, "J3", jointPoint.J3);
                    bandedGridView.SetRowCellValue(i, "J4", jointPoint.J4);
                    bandedGridView.SetRowCellValue(i, "J5", jointPoint.J5);
                    bandedGridView.SetRowCellValue(i, "J6", jointPoint.J6);
                    bandedGridView.SetRowCellValue(i, "E1", jointPoint.E1);
                    bandedGridView.SetRowCellValue(i, "E2", jointPoint.E2);
                    bandedGridView.SetRowCellValue(i, "E3", jointPoint.E3);
                    bandedGridView.SetRowCellValue(i, "E4", jointPoint.E4);
                    bandedGridView.SetRowCellValue(i, "E5", jointPoint.E5);
                    bandedGridView.SetRowCellValue(i, "E6", jointPoint.E6);
                    bandedGridView.SetRowCellValue(i, GlobalJPosVarPresenter.DescriptionName, jointPoint.Description);
                    // The updated row is marked Modified, so it is painted yellow like a hand
                    // edit.
                    bandedGridView.SetRowCellValue(i, "RowEditStatus", GlobalJPosVarPresenter.RowEditStatusEnum.Modified);
                    return true;
                }
            }
            return false;
        }
    }
}
