/*
 * Shows a project's global robot position variables in a banded grid bound to the presenter's
 * PositionDataTable, and hands every user action to a GlobalRobPosVarPresenter as an event. The
 * constructor sets the start-up order: the controller comes from the DocumentInfo tag, then the
 * designer controls, the MVVM context, the event wiring, the document name and project, and
 * finally the presenter's load call. InitControls later sets up columns, editors, bands and the
 * embedded PointOperateView, which moves the robot to the focused point. OnCheckInput validates
 * edits and marks the changed row Modified, and CustomDrawCell colours rows by that status.
 * ReadOnly is the shared flag that gates editing, the context menu and the keyboard shortcuts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Behaviors;
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 全局位置点变量
    /// </summary>
    public partial class GlobalRobPosVarView : XtraUserControl, IGlobalRobPosVarView
    {
        MVVMContext _mvvmContext;
        GlobalRobPosVarPresenter _presenter;
        /// <summary>
        /// Minimum column widths in pixels, applied through InitGridControlColDisplay or set
        /// directly in InitGridView. J4RangeWidth (100) is also the length limit for descriptions
        /// in OnCheckInput.
        /// </summary>
        private const int SelfNameWidth = 60;
        private const int AxisWidth = 70;
        private const int LeftOrRightWidth = 50;
        private const int J4RangeWidth = 100;
        private const int ArmParaNoWidth = 35;
        private const int LabelWidth = 150;
        private const int DescriptionWidth = 440;

        #region 属性

        /// <summary>
        /// Set from DocumentInfo.Tag in the constructor. It stays null when the tag holds some
        /// other type, and InitView and the control strategies read it.
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// Each event is raised through EventTrigger.TriggerEvent, and DoDataBind subscribes the
        /// presenter's handlers. The sender argument carries the payload: the focused KeyID Guid, a
        /// list of selected Guids, a new point number, a combo EditValue, or null.
        /// </summary>
        public event EventHandler ViewLoadEvent;
        public event EventHandler ExeMoveEvent;
        public event EventHandler ExeStopEvent;
        public event EventHandler AddEvent;
        public event EventHandler MultiAddEvent;
        public event EventHandler RecordEvent;
        public event EventHandler TakeCurArmParamEvent;
        public event EventHandler CopyEvent;
        public event EventHandler SaveToFileEvent;
        public event EventHandler RefreshEvent;
        public event EventHandler RenameEvent;
        public event EventHandler DataChangeEvent;
        public event EventHandler IndexValueChanged;
        public event EventHandler PasteNewEvent;
        public event EventHandler PasteOverWriteEvent;
        public event EventHandler PasteOneEvent;
        public event EventHandler DeleteEvent;
        public event EventHandler LeftOrRightArmChanged;
        public event EventHandler J4RangeChanged;
      

        /// <summary>
        /// 数值控件，小数点后3位精度
        /// </summary>
        protected RepositoryItemTextEdit DoubleEdit { get; private set; }

        #endregion

        #region 构成函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public GlobalRobPosVarView(DocumentInfo param)
        {
            // The type test keeps the cast from running on a tag of another type, which leaves
            // Controller null.
            if (param.Tag is Controller)
            {
                Controller = param.Tag as Controller;
            }
            // Created before InitializeComponent, so the FocusPointNo setter and
            // InitPointOperateView can use it. It receives whatever Controller the tag supplied.
            PointOperateView = new PointOperateView(Controller, false); //point operat view
            InitializeComponent();
            // InitMvvmContext must come before DoDataBind, which asks the context for the
            // presenter. InitView then uses that _presenter to set its project. The presenter's
            // load handler is called directly, and only after every view event has been wired.
            InitMvvmContext();
            DoDataBind();
            InitView(param);
            DoAfterDisposed();
            _presenter.OnViewLoad(null, null);

        }
        #endregion

        /// <summary>
        /// Starts at 4 and is replaced by the presenter's axis count in InitGridView. A value of 6
        /// shows B, C, [1] and [4]. A value of 4 shows L/R and the J4 range instead.
        /// InitColumnsEditors uses the 6-axis editor set only when the value is 6.
        /// </summary>
        private int _axisCount = 4; //仅4轴或6轴
        /// <summary>
        /// Controls whose enabled state follows the controller's status. GetControlList fills the
        /// list, and ViewShowRefresh calls RefreshShow on each entry.
        /// </summary>
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();

        #region 子view

        public PointOperateView PointOperateView { set; get; }
        #endregion

        #region 接口属性实现
        /// <summary>
        /// 呼出参数
        /// </summary>
        public int MoveType { get; set; }
        /// <summary>
        /// 绝对位置Z
        /// </summary>
        public double AbsHeight => 0;
        /// <summary>
        /// 要移动到的点位索引号
        /// </summary>
        public int FocusPointNo
        {
            get
            {
                // Reads the index column of the focused data row. With no focused row the result
                // is -1.
                DataRow selectRow = bandedGridView.GetFocusedDataRow();
                if (selectRow == null)
                    return -1;
                var selecctValue = selectRow[GlobalRobPosVarPresenter.IndexName];
                var indexStr = selecctValue.ToString();
                // An empty cell gives -1; DBNull also falls here because its ToString is empty.
                // Any other value is converted, so a cell holding 12 returns 12.
                var index = indexStr == string.Empty ? -1 : Convert.ToInt32(selecctValue);
                return index;
            }
            // The setter never moves the grid focus. It only forwards the number to the move
            // panel, so reading the property back returns the grid's focused index, not the value
            // just set.
            private set { PointOperateView.FocusPointNo = value; }
        }

        /// <summary>
        /// 跳转高度l
        /// </summary>
        public double LhValue { get; set; }
        /// <summary>
        /// 跳转高度m
        /// </summary>
        public double MhValue { get; set; }
        /// <summary>
        /// 跳转高度r
        /// </summary>
        public double RhValue { get; set; }
        /// <summary>
        /// 是否点击了按钮
        /// </summary>
        public bool IsClickDown { get; set; }

        /// <summary>
        /// Presenter 数据集成控制器
        /// </summary>
        public IPresenter<IView> Presenter
        {
            // Returns the view model held by the MVVM context that InitMvvmContext created.
            get { return _mvvmContext.GetViewModel<GlobalRobPosVarPresenter>(); }
        }

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName
        {
            get
            {
                // Removes every "*" from the caption, so "Global*" becomes "Global".
                // CustomDrawCell and bandedGridView_ShowingEditor compare the result with the
                // project's default file name.
                string name = Text;
                name = name.Replace("*", "");
                return name;
            }
        }
        public Guid CurPointGuid
        {
            get
            {
                try
                {
                    // Returns the focused row's KeyID. Guid.Empty comes back when no data row is
                    // focused or when reading or casting the cell throws.
                    var rCurrentRow = bandedGridView.GetDataRow(bandedGridView.FocusedRowHandle);
                    var rCurrentPointKeyID = Guid.Empty;
                    if (rCurrentRow != null)
                        rCurrentPointKeyID = (Guid)rCurrentRow["KeyID"];
                    return rCurrentPointKeyID;
                }
                catch (Exception)
                {
                    return Guid.Empty;
                }
            }
        }

        #endregion

        #region MVVM

        public void InitMvvmContext()
        {
            // ViewModelConstructorParameter passes this view into the presenter's constructor, and
            // ViewModelType names the class the context creates.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(GlobalRobPosVarPresenter)
            };
        }

        public void DoDataBind()
        {
            // Stores the presenter in a field for later use. Each line after it routes one view
            // event to its presenter handler, and HandleDestroyed lets the presenter react when
            // the window handle goes away.
            _presenter = _mvvmContext.GetViewModel<GlobalRobPosVarPresenter>();
            HandleDestroyed += _presenter.OnViewDestroyed;
            ExeMoveEvent += _presenter.OnExeMove;
            ExeStopEvent += _presenter.OnExeStop;
            AddEvent += _presenter.OnAdd;
            MultiAddEvent += _presenter.OnMultiAdd;
            RecordEvent += _presenter.OnRecord;
            TakeCurArmParamEvent += _presenter.OnTakeCurArmParam;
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
            LeftOrRightArmChanged += _presenter.OnLeftOrRightArmChanged;
            J4RangeChanged += _presenter.OnJ4RangeChanged;
        }
        #endregion

        #region 实现接口函数
        /// <summary>
        /// 获取控件信息
        /// </summary>
        void GetControlList()
        {
            // Three move-panel controls are registered, with their enable state driven by
            // controller status. moveMethod and buttonMove also set RmtManualEnable; buttonTeach
            // leaves it unset.
            ListControlItem.Add(new ControlItemShowStrategy(PointOperateView.moveMethod, Controller, ControlItemShowStrategy.Type.Enble)
            {
                CtrlAuthority = true,
                Debugging = false,
                RepeatMode = false,
                RmtManualEnable = true
            });
            ListControlItem.Add(new ControlItemShowStrategy(PointOperateView.buttonMove, Controller, ControlItemShowStrategy.Type.Enble)
            {
                CtrlAuthority = true,
                Debugging = false,
                RepeatMode = false,
                RmtManualEnable = true
            });
            ListControlItem.Add(new ControlItemShowStrategy(PointOperateView.buttonTeach, Controller, ControlItemShowStrategy.Type.Enble)
            {
                CtrlAuthority = true,
                Debugging = false,
                RepeatMode = false
            });
        }
        /// <summary>
        /// View显示刷新操作
        /// </summary>
        /// <param name="controller">执行程序名</param>
        /// <param name="refreshType">刷新类型</param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Refreshes each strategy against this view's Controller and then reapplies edit
            // permission to the grid.
            foreach (ControlItemShowStrategy strategy in ListControlItem)
            {
                strategy.RefreshShow(Controller, false);
            }

            // Every data column except the index column gets AllowEdit = !ReadOnly. The index
            // column keeps the setting it was given earlier.
            SetColunmEdit(_presenter.PositionDataTable, bandedGridView, !ReadOnly, new[] { GlobalRobPosVarPresenter.IndexName });
        }
        public void DoAfterDisposed()
        {
            // When the handle is destroyed, the grid releases its repository editors and data
            // source. On dispose, the MVVM context is disposed and set to null, so a second
            // Disposed call skips it, and then a full garbage collection runs.
            HandleDestroyed += (sender, args) =>
            {
                if (gridControl != null)
                {
                    gridControl.RepositoryItems.Clear();
                    gridControl.DataSource = null;
                }
            };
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
        /// 设置哪些列可编辑，哪些列不可编辑; 仅进行编辑使能设置，不影响 ReadOnly 效果
        /// </summary>
        protected void SetColunmEdit(DataTable dataTable,
            GridView gridView,
            bool flag,
            string[] colunmArray)
        {
            // Walks the DataTable's columns rather than the grid's, so each data column needs a
            // grid column with the same field name. Names listed in colunmArray are skipped: with
            // flag false and the index name listed, every column except the index becomes
            // non-editable.
            foreach (DataColumn colunm in dataTable.Columns)
            {
                if (!colunmArray.Contains(colunm.ColumnName))
                {
                    gridView.Columns[colunm.ColumnName].OptionsColumn.AllowEdit = flag;
                }
            }
        }

        /// <summary>
        /// Assigned from outside. ViewShowRefresh, bandedGridView_RowCellClick,
        /// bandedGridView_ShowingEditor, UpdateContent and bandedGridView_KeyDown all read it.
        /// </summary>
        public bool ReadOnly { get; set; }
        #endregion
        #region 初始化控件 (公共函数)
        /// <summary>
        /// 初始化控件,要等到视图加载完毕再初始化控件，才会写入数据
        /// </summary>
        public void InitControls()
        {
            // The order matters. InitDoubleEdit must run before InitGridView, because
            // InitGridControlColDisplay assigns DoubleEdit to decimal columns. InitGridView sets
            // _presenter and _axisCount, which InitColumnsEditors reads. InitBandShow needs the
            // columns that binding the data source created.
            InitDoubleEdit();
            InitMoveDestControls();
            InitGridView();
            InitColumnsEditors();
            InitBandShow();
            InitPointOperateView();
            // The move panel gets -1 when the grid has no focused row. Otherwise it gets the
            // focused point's index.
            var rFocusRow = bandedGridView.GetFocusedDataRow();
            // The unboxing cast needs the index column to hold int values. Assigning FocusPointNo
            // here only updates the move panel.
            if (rFocusRow == null)
                FocusPointNo = -1;
            else
                FocusPointNo = (int)rFocusRow[GlobalRobPosVarPresenter.IndexName];
            // The last step applies the control strategies and the ReadOnly edit state to the
            // freshly configured columns.
            ViewShowRefresh(null, 0);
        }
        /// <summary>
        /// 初始化点位操作
        /// </summary>
        private void InitPointOperateView()
        {
            // Places the move panel inside group_MoveType and hides its jump-height panel and
            // teach button at start. MoveMethodIndexChangeClick is assigned rather than added, so
            // it replaces any handler set earlier.
            PointOperateView.Location = new Point(13, 25);
            PointOperateView.panel_bottom.Visible = false;
            PointOperateView.buttonTeach.Visible = false;
            PointOperateView.MoveToPointClick += new PointOperateView.MoveToPoint(MoveToPointClick);
            PointOperateView.StopToPointClick += StopToPointClick;
            PointOperateView.MoveMethodIndexChangeClick = MoveMethodIndexChangeClickOnClick;
            group_MoveType.Controls.Add(PointOperateView);
        }
        /// <summary>
        /// 点位输入方式变化时执行
        /// </summary>
        private void MoveMethodIndexChangeClickOnClick(DTO.Core.MoveType type)
        {
            // The "below Jump" test compares the enum's numeric values. Which modes count as lower
            // therefore depends on the declaration order of MoveType.
            MoveType moveType = type;
            // Jump modes show the jump height panel. Modes below Jump hide it. Modes above Jump,
            // other than JumpL, leave it as it is.
            switch (moveType)
            {
                case DTO.Core.MoveType.JumpL: //跳点-笛卡尔
                case DTO.Core.MoveType.Jump://跳点
                    PointOperateView.panel_bottom.Visible = true;
                    break;
                default:
                    if (moveType < DTO.Core.MoveType.Jump)
                        PointOperateView.panel_bottom.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// 点位移动执行
        /// </summary>
        /// <param name="moveType"></param>
        /// <param name="listJumpValue"></param>
        private void MoveToPointClick(MoveType moveType, List<double> listJumpValue)
        {
            // Closes any open cell editor first, so the grid posts a value still being typed
            // before the presenter reads the point. MoveType is then stored as an int for the
            // presenter.
            CloseEditors();
            MoveType = Convert.ToInt32(moveType);
            GetJumpParameters(moveType, listJumpValue);
            EventTrigger.TriggerEvent(ExeMoveEvent, null, null);
        }
        /// <summary>
        /// 点位停止执行
        /// </summary>
        private void StopToPointClick(MoveType moveType)
        {
            // Records the mode and raises ExeStopEvent. Unlike a move, it does not close an open
            // editor.
            MoveType = Convert.ToInt32(moveType);
            EventTrigger.TriggerEvent(ExeStopEvent, null, null);
        }


        private void GetJumpParameters(MoveType moveType, List<double> listJumpValue)
        {
            // For Jump or JumpL with exactly three values, they map to Lh, Mh and Rh in order, so
            // [10, 20, 5] gives 10, 20 and 5. Any other count, or any other mode, leaves the
            // previous heights unchanged.
            if (moveType == DTO.Core.MoveType.Jump ||
                moveType == DTO.Core.MoveType.JumpL)
            {
                if (listJumpValue.Count == 3)
                {
                    LhValue = listJumpValue[0];
                    MhValue = listJumpValue[1];
                    RhValue = listJumpValue[2];
                }
            }
        }

        private void InitView(DocumentInfo param)
        {
            // Copies the name and caption from the document info and gives the presenter the
            // controller's default project. CustomDrawCell and bandedGridView_ShowingEditor later
            // read that project's default file name. Controller must not be null here.
            Name = param.Name;
            Text = param.Text;
            _presenter.RcProject = Controller.GetDefaultRcProject();
        }

        /// <summary>
        /// 初始化点目标位置移动方式选择
        /// </summary>
        private void InitMoveDestControls()
        {
            //初始默认绝对坐标方式定点移动，设置使能状态
            MoveType = 0;
            bandedGridView.FocusedRowChanged += PointFocusChanged;
        }
        /// <summary>
        /// 初始化Grid UI
        /// </summary>
        private void InitGridView()
        {
            // Binding the DataTable creates one grid column per data column. The rest of the
            // method looks those columns up by field name.
            _presenter = _mvvmContext.GetViewModel<GlobalRobPosVarPresenter>();
            gridControl.DataSource = _presenter.PositionDataTable;
            _axisCount = _presenter.GetRobotAxisCount();

            // KeyID holds each row's Guid. It is hidden but read by every command, by
            // GetSelectRows and by the change events.
            bandedGridView.Columns["KeyID"].Visible = false;

            // The index column uses the "#0" format with sorting allowed. Resort and
            // SetRowsSelected rely on its sort order.
            InitGridControlColDisplay(GlobalRobPosVarPresenter.IndexName, SelfNameWidth, "#0", DefaultBoolean.True);
            bandedGridView.Columns[GlobalRobPosVarPresenter.LabelName].MinWidth = LabelWidth;
            bandedGridView.Columns[GlobalRobPosVarPresenter.LabelName].ToolTip = UITools.GTR("标签名只允许字母开头，且仅含字母、数字及下划线");
            InitGridControlColDisplay("X", AxisWidth, "#0.000");
            InitGridControlColDisplay("Y", AxisWidth, "#0.000");
            InitGridControlColDisplay("Z", AxisWidth, "#0.000");
            InitGridControlColDisplay("A", AxisWidth, "#0.000");
            // B and C are shown only for 6-axis robots. Their decimal format gives them
            // DoubleEdit.
            InitGridControlColDisplay("B", AxisWidth, "#0.000", DefaultBoolean.False, _axisCount == 6);
            InitGridControlColDisplay("C", AxisWidth, "#0.000", DefaultBoolean.False, _axisCount == 6); 

            bandedGridView.Columns["L/R"].ToolTip = UITools.GTR("1:左手\n2:右手");
            bandedGridView.Columns["L/R"].MinWidth = LeftOrRightWidth;
            bandedGridView.Columns["L/R"].OptionsColumn.AllowSort = DefaultBoolean.False;
            // L/R and the J4 range are shown only for 4-axis robots, with sorting turned off.
            // InitColumnsEditors gives both columns combo boxes.
            bandedGridView.Columns["L/R"].Visible = _axisCount == 4;
            bandedGridView.Columns[GlobalRobPosVarPresenter.J4RangeName].ToolTip = UITools.GTR("J4角度范围");
            bandedGridView.Columns[GlobalRobPosVarPresenter.J4RangeName].MinWidth = J4RangeWidth;
            bandedGridView.Columns[GlobalRobPosVarPresenter.J4RangeName].OptionsColumn.AllowSort = DefaultBoolean.False;
            bandedGridView.Columns[GlobalRobPosVarPresenter.J4RangeName].Visible = _axisCount == 4;
            // [1] and [4] are shown only for 6 axes; [2] and [3] are always shown. The "#0" format
            // has no decimal point, so these columns keep the editors set in InitColumnsEditors
            // instead of DoubleEdit.
            InitGridControlColDisplay("[1]", ArmParaNoWidth, "#0", DefaultBoolean.False, _axisCount == 6);
            InitGridControlColDisplay("[2]", ArmParaNoWidth, "#0");
            InitGridControlColDisplay("[3]", ArmParaNoWidth, "#0");
            InitGridControlColDisplay("[4]", ArmParaNoWidth, "#0", DefaultBoolean.False, _axisCount == 6);
            InitGridControlColDisplay("E1", AxisWidth, "#0.000");
            InitGridControlColDisplay("E2", AxisWidth, "#0.000");
            InitGridControlColDisplay("E3", AxisWidth, "#0.000");
            InitGridControlColDisplay("E4", AxisWidth, "#0.000");
            InitGridControlColDisplay("E5", AxisWidth, "#0.000");
            InitGridControlColDisplay("E6", AxisWidth, "#0.000");
            bandedGridView.Columns[GlobalRobPosVarPresenter.DescriptionName].MinWidth = DescriptionWidth;
            bandedGridView.Columns[GlobalRobPosVarPresenter.DescriptionName].OptionsColumn.AllowSort = DefaultBoolean.False;
            // The tooltip lists the characters that the description mask in InitColumnsEditors
            // refuses.
            bandedGridView.Columns[GlobalRobPosVarPresenter.DescriptionName].ToolTip = UITools.GTR("描述不能包含非法字符") + " ,;[]= ";

            //编辑状态隐藏状态
            InitGridControlColDisplay("RowEditStatus", AxisWidth, "#0.000000", DefaultBoolean.False, false, false);

            // With EditorShowMode.Click, a single click on a cell opens its editor.
            // bandedGridView_RowCellClick builds on this to drop combo lists down at once.
            bandedGridView.OptionsBehavior.EditorShowMode = EditorShowMode.Click;

            // ValidatingEditor runs OnCheckInput before an edited value is committed. RowCellClick
            // opens combos, and CustomDrawCell paints the status colours.
            bandedGridView.ValidatingEditor += new BaseContainerValidateEditorEventHandler(OnCheckInput);
            bandedGridView.RowCellClick += bandedGridView_RowCellClick;
            bandedGridView.CustomDrawCell += bandedGridView_CustomDrawCell;
        }
        /// <summary>
        /// 刷新数据显示
        /// </summary>
        /// <param name="dataObj"></param>
        public void BindData(object dataObj)
        {
            // Swaps the data source and forces a redraw. The column setup from InitGridView is
            // tied to field names, so a new source needs the same column names.
            gridControl.DataSource = dataObj;
            gridControl.RefreshDataSource();
        }
        /// <summary>
        /// 选择联动
        /// </summary>
        private void bandedGridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // For the L/R or J4 range column in a writable view, this opens the editor and drops
            // the combo list on the same click, so one click is enough to choose a value.
            if (bandedGridView.FocusedColumn != null &&
                (bandedGridView.FocusedColumn.FieldName == "L/R" || bandedGridView.FocusedColumn.FieldName == GlobalRobPosVarPresenter.J4RangeName)
                && !ReadOnly)
            {
                bandedGridView.ShowEditor();
                var editor = bandedGridView.ActiveEditor;
                if (editor is ComboBoxEdit)
                {
                    var comboBox = editor as ComboBoxEdit;
                    comboBox.ShowPopup();
                }
            }
            // Only the left button runs ClickTip, which logs a notice when the controller reports
            // the view is not editable.
            if (e.Button == MouseButtons.Left)
                ClickTip();
        }
        /// <summary>
        /// 编辑后的颜色变化
        /// </summary>
        private void bandedGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Runs for every painted cell. The checks on the sender and the data row skip anything
            // that is not a data row of a GridView.
            var view = sender as GridView;
            if (view == null)
                return;
            var row = view.GetDataRow(e.RowHandle);
            if (row == null)
                return;
            //空点不变色
            var index = (int)row[GlobalRobPosVarPresenter.IndexName];
            // Rows whose index lies outside 0 to 9999 keep the default colours, so a row with
            // index -1 is left unpainted.
            if (index < 0 || index > 9999) return;

            // Selection takes precedence: selected rows are painted in FocusedBlue whatever their
            // edit status.
            if (view.IsRowSelected(e.RowHandle))
            {
                e.Appearance.ForeColor = UiStyle.Write;
                e.Appearance.BackColor = UiStyle.FocusedBlue;
                e.Appearance.BackColor2 = UiStyle.FocusedBlue;
            }
            else
            {
                // Init paints white with black text, Modified paints yellow, and Saved paints
                // green. Any other status keeps the grid's colours.
                switch ((GlobalRobPosVarPresenter.RowEditStatusEnum)row["RowEditStatus"])
                {
                    case GlobalRobPosVarPresenter.RowEditStatusEnum.Init:
                        e.Appearance.BackColor = UiStyle.Write;
                        e.Appearance.ForeColor = UiStyle.Black;
                        break;
                    case GlobalRobPosVarPresenter.RowEditStatusEnum.Modified:
                        e.Appearance.BackColor = UiStyle.ModifiedYellow;
                        e.Appearance.ForeColor = UiStyle.Write;
                        break;
                    case GlobalRobPosVarPresenter.RowEditStatusEnum.Saved:
                        e.Appearance.BackColor = UiStyle.SavedGreen;
                        e.Appearance.ForeColor = UiStyle.Write;
                        break;
                    default:
                        break;
                }

                // When the open file is not the default file, the label cell turns grey. This
                // matches bandedGridView_ShowingEditor, which blocks label edits in that case.
                // Selected rows skip this branch.
                if (FileName != _presenter.RcProject.GlobalPositionVars.DefaultFileName && e.Column.FieldName == GlobalRobPosVarPresenter.LabelName)
                {
                    e.Appearance.BackColor = Color.FromArgb(235, 235, 235);
                }
            }
        }

        private void ClickTip()
        {
            // ConfirmEditable(false) decides the outcome. The method only logs a message;
            // bandedGridView_ShowingEditor and the ReadOnly flag are what block editing.
            if (!Controller.ConfirmEditable(false))
                Logger.PrintTranslatedMessage("当前状态下不可编辑");
        }

        /// <summary>
        ///  界面编辑后执行校验
        /// </summary>
        private void OnCheckInput(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Compares the focused cell's current value with the candidate e.Value. Each rejection
            // sets ErrorText and Valid = false, so the grid keeps the editor open and the value is
            // not committed.
            var colName = bandedGridView.FocusedColumn.FieldName;
            var innerVal = bandedGridView.FocusedValue.ToString(); //强转当前值
            var outVal = e.Value as string; //强转当前目标值
            switch (colName)
            {
                case "X":
                case "Y":
                case "Z":
                case "A":
                case "B":
                case "C":
                    // Blank input becomes zero. Clearing X, or E3 below, stores 0.0, and clearing
                    // an arm parameter stores the integer 0.
                    if (StringHelper.IsBlankInput(e.Value))
                        e.Value = 0.0;
                    break;
                case "[1]":
                case "[2]":
                case "[3]":
                case "[4]":
                    if (StringHelper.IsBlankInput(e.Value))
                        e.Value = 0;
                    break;
                case "E1":
                case "E2":
                case "E3":
                case "E4":
                case "E5":
                case "E6":
                    if (StringHelper.IsBlankInput(e.Value))
                        e.Value = 0.0;
                    break;
            }

            //编辑未影响
            if (e.Value?.ToString() == innerVal || (e.Value == null && innerVal == null)) return;

            if (colName == GlobalRobPosVarPresenter.LabelName || colName == GlobalRobPosVarPresenter.DescriptionName)
            {
                var oldValue = bandedGridView.FocusedValue as string;
                var newValue = e.Value as string ?? string.Empty;
                // Labels are limited to 20 characters. Descriptions are limited to 100, and to 50
                // (100 shifted right by one) when the text contains Chinese, so a 60-character
                // Chinese description is rejected.
                var maxLength = colName == GlobalRobPosVarPresenter.LabelName ? 20 : J4RangeWidth;
                var tipInfo = "";
                if (colName == GlobalRobPosVarPresenter.DescriptionName)
                {
                    if (StringHelper.ContainChinese(newValue))
                    {
                        maxLength = maxLength >> 1;
                        tipInfo = DTOTools.GTR("输入的字符中包含中文，总长度不应大于{0}").Replace("{0}", maxLength.ToString());
                    }
                    else
                    {
                        tipInfo = DTOTools.GTR("输入的字符长度不应大于{0}").Replace("{0}", maxLength.ToString());
                    }
                }
                else
                {
                    tipInfo = DTOTools.GTR("输入的字符长度不应大于{0}").Replace("{0}", maxLength.ToString());
                }
                // An over-long label or description is rejected with the length message.
                if (newValue.Length > maxLength)
                {
                    e.ErrorText = tipInfo ;
                    e.Valid = false; //数据无效，丢弃
                    return;
                }
                //检查标签名是否重复
                if (colName == GlobalRobPosVarPresenter.LabelName)
                {
                    var labelName = "";
                    // IsExistLabel fills labelName with the entry that clashes. A blank name gives
                    // the generic duplicate message; otherwise the message names the clashing
                    // entry.
                    if (_presenter.IsExistLabel(newValue, ref labelName))
                    {
                        e.ErrorText = string.IsNullOrWhiteSpace(labelName)
                            ? UITools.GTR("输入的标签名重复")
                            : UITools.GTR("输入的标签名与{0}重复").Replace("{0}", labelName);
                        e.Valid = false; //数据无效，丢弃
                        return;
                    }

                    //是否为关键字
                    if (Braneza.DralaRaLab.BLL.Interpreter.RcInterpreter.IsKeyWord(newValue))
                    {
                        // After the duplicate test, a label is also rejected if the interpreter
                        // treats it as a keyword, and then if it equals a program file name. The
                        // first failing test supplies the message.
                        e.ErrorText = UITools.GTR("字符串{0}是关键字，不可作为标签名").Replace("{0}", newValue);
                        e.Valid = false; //数据无效，丢弃
                        return;
                    }

                    //是否为程序文件名
                    if (_presenter.IsProgramFileName(newValue))
                    {
                        e.ErrorText = UITools.GTR("字符串{0}是程序文件名，不可作为标签名").Replace("{0}", newValue);
                        e.Valid = false; //数据无效，丢弃
                        return;
                    }
                }
            }

            // Every accepted change, numeric or text, marks the row Modified, which CustomDrawCell
            // paints yellow. Without a focused data row nothing is marked.
            var rCurRow = bandedGridView.GetDataRow(bandedGridView.FocusedRowHandle);
            if (rCurRow == null)
                return;
            rCurRow["RowEditStatus"] = GlobalRobPosVarPresenter.RowEditStatusEnum.Modified; //更改编辑状态
        }

        /// <summary>
        /// 初始化单列 (包含列名)；包含一个起始数据类型，一个格式化数据类型
        /// </summary>
        private void InitGridControlColDisplay(string colName, int width, string formatStr, DefaultBoolean allowSort = DefaultBoolean.False, bool visible = true, bool allowEdit = true)
        {
            // Applies width, numeric format, edit permission, visibility and sorting. A format
            // containing "." also assigns DoubleEdit: "#0.000" gets it and "#0" does not. For that
            // reason DoubleEdit must already exist.
            bandedGridView.Columns[colName].MinWidth = width;
            bandedGridView.Columns[colName].DisplayFormat.FormatType = FormatType.Numeric;
            bandedGridView.Columns[colName].DisplayFormat.FormatString = formatStr;
            bandedGridView.Columns[colName].OptionsColumn.AllowEdit = allowEdit;
            bandedGridView.Columns[colName].Visible = visible;
            bandedGridView.Columns[colName].OptionsColumn.AllowSort = allowSort;
            if (formatStr.Contains("."))
                bandedGridView.Columns[colName].ColumnEdit = DoubleEdit;
        }

        private void InitDoubleEdit()
        {
            // The numeric mask allows up to nine integer digits and exactly three decimals, and is
            // also used as the display format. Adding it to RepositoryItems lets the grid own it,
            // and DoAfterDisposed clears it later.
            DoubleEdit = new RepositoryItemTextEdit();

            DoubleEdit.Mask.MaskType = MaskType.Numeric;
            DoubleEdit.Mask.EditMask = "########0.000";
            DoubleEdit.Mask.AutoComplete = AutoCompleteType.Default;
            DoubleEdit.Mask.UseMaskAsDisplayFormat = true;
            DoubleEdit.AccessibleName = "GpDoubleEditor";
            gridControl.RepositoryItems.Add(DoubleEdit);
        }

        /// <summary>
        /// 列中编辑器类型初始化
        /// </summary>
        private void InitColumnsEditors()
        {
            //序号Editor
            var indexTextEditor = new RepositoryItemTextEdit();

            // DisableTextEditor stops typing, so both combos accept only the listed items.
            var comboLeftOrRightArm = new RepositoryItemComboBox()
            {
                TextEditStyle = TextEditStyles.DisableTextEditor
            }
                ;
            var comboJ4Range = new RepositoryItemComboBox()
            {
                TextEditStyle = TextEditStyles.DisableTextEditor
            };

            //标签名Editor
            var labelNameEditor = new RepositoryItemTextEdit();

            //自身点位Editor
            var aramParaEditor = new RepositoryItemTextEdit();

            var arm0Editor = new RepositoryItemTextEdit();

            var aramJ4RTextEditor = new RepositoryItemTextEdit();

            var arm123456NotJ4REditor = new RepositoryItemTextEdit();

            var arm1234NotJ4REditor = new RepositoryItemTextEdit();

            var arm0123Editor = new RepositoryItemTextEdit();

            //描述Editor
            var desciptionEditor = new RepositoryItemTextEdit();

            try
            {
                #region 编辑器初始化
                //神秘格式只能输入数字
                indexTextEditor.Mask.EditMask = "[0-9]|[0-9][0-9]|[0-9][0-9][0-9]|[0-9][0-9][0-9][0-9]";
                // The regular expression accepts one to four digits, so indexes run from 0 to
                // 9999. That is the range CustomDrawCell colours.
                indexTextEditor.Mask.MaskType = MaskType.RegEx;
                indexTextEditor.Mask.AutoComplete = AutoCompleteType.Default;
                indexTextEditor.AccessibleName = "indexTextEditor";
                gridControl.RepositoryItems.Add(indexTextEditor);
                bandedGridView.Columns[GlobalRobPosVarPresenter.IndexName].ColumnEdit = indexTextEditor;

                // Items are the values of DictArmParaToLrName. Choosing one raises
                // LeftOrRightArmChanged through comboLeftOrRightArm_SelectedIndexChanged.
                comboLeftOrRightArm.Items.AddRange(GlobalRobPosVarPresenter.DictArmParaToLrName.Values);
                comboLeftOrRightArm.AccessibleName = "comboLeftOrRightArm";
                gridControl.RepositoryItems.Add(comboLeftOrRightArm);
                bandedGridView.Columns["L/R"].ColumnEdit = comboLeftOrRightArm;
                comboLeftOrRightArm.SelectedIndexChanged += comboLeftOrRightArm_SelectedIndexChanged;

                // The J4 range list depends on the robot type: RBTYPE_SCARA_R uses
                // DictJ4RArmParaToRange, and any other type uses DictJ4ArmParaToRange.
                comboJ4Range.Items.AddRange((_presenter.RobotType == M_RBTTYPE_E.RBTYPE_SCARA_R ? GlobalRobPosVarPresenter.DictJ4RArmParaToRange.Values : GlobalRobPosVarPresenter.DictJ4ArmParaToRange.Values));
                comboJ4Range.AccessibleName = "comboJ4Range";
                gridControl.RepositoryItems.Add(comboJ4Range);
                bandedGridView.Columns[GlobalRobPosVarPresenter.J4RangeName].ColumnEdit = comboJ4Range;
                comboJ4Range.SelectedIndexChanged += comboJ4Range_SelectedIndexChanged;

                //标签名只能输入字母或数字
                labelNameEditor.Mask.EditMask = "[A-Za-z]([A-Za-z0-9_]?)+";
                // A label must start with a letter followed by letters, digits or underscores:
                // "P_1" is accepted and "1P" is not. OnCheckInput checks length and uniqueness
                // afterwards.
                labelNameEditor.Mask.MaskType = MaskType.RegEx;
                labelNameEditor.AccessibleName = "labelNameEditor";
                gridControl.RepositoryItems.Add(labelNameEditor);
                bandedGridView.Columns[GlobalRobPosVarPresenter.LabelName].ColumnEdit = labelNameEditor;

                //列参数输入框，含特殊值-1
                aramParaEditor.Mask.EditMask = "[-]?[1]";
                // Accepts only 1 or -1.
                aramParaEditor.Mask.MaskType = MaskType.RegEx;
                aramParaEditor.Mask.AutoComplete = AutoCompleteType.Default;
                aramParaEditor.AccessibleName = "aramParaEditor";

                // Accepts only 0.
                arm0Editor.Mask.EditMask = "[0]";
                arm0Editor.Mask.MaskType = MaskType.RegEx;
                arm0Editor.Mask.AutoComplete = AutoCompleteType.Default;
                arm0Editor.AccessibleName = "aramParaEditor";

                //有效范围 -5~4
                aramJ4RTextEditor.Mask.EditMask = "([-][1-5])|[0-4]";
                aramJ4RTextEditor.Mask.MaskType = MaskType.RegEx;
                aramJ4RTextEditor.Mask.AutoComplete = AutoCompleteType.Default;
                aramJ4RTextEditor.AccessibleName = "aramParaEditor";

                //有效范围：0-31，-1~-32
                arm123456NotJ4REditor.Mask.EditMask = "[-][0-9]|[-][1-2][0-9]|[-][3][0-2]|[0-9]|[1-2][0-9]|[3][0-1]";
                arm123456NotJ4REditor.Mask.MaskType = MaskType.RegEx;
                arm123456NotJ4REditor.Mask.AutoComplete = AutoCompleteType.Default;
                arm123456NotJ4REditor.AccessibleName = "aramParaEditor";

                //有效范围：0-7
                arm1234NotJ4REditor.Mask.EditMask = "[0-7]";
                // Accepts a single digit from 0 to 7.
                arm1234NotJ4REditor.Mask.MaskType = MaskType.RegEx;
                arm1234NotJ4REditor.Mask.AutoComplete = AutoCompleteType.Default;
                arm1234NotJ4REditor.AccessibleName = "aramParaEditor";

                // Accepts -1 to -8, or 0 to 7.
                arm0123Editor.Mask.EditMask = "[-][1-8]|[0-7]";
                arm0123Editor.Mask.MaskType = MaskType.RegEx;
                arm0123Editor.Mask.AutoComplete = AutoCompleteType.Default;
                arm0123Editor.AccessibleName = "aramParaEditor";

                if (_axisCount == 6)
                {
                    // For 6 axes, [1] and [2] take -5 to 4 and [4] takes 0 to 7. [3] keeps the
                    // grid's default editor.
                    bandedGridView.Columns["[1]"].ColumnEdit = aramJ4RTextEditor;
                    bandedGridView.Columns["[2]"].ColumnEdit = aramJ4RTextEditor;
                    bandedGridView.Columns["[4]"].ColumnEdit = arm1234NotJ4REditor;
                }
                else
                {
                    // For 4 axes, [1] takes ±1 and [4] takes -8 to 7. [2] and [3] take -5 to 4 on
                    // RBTYPE_SCARA_R and only 0 on other types.
                    bandedGridView.Columns["[1]"].ColumnEdit = aramParaEditor;
                    bandedGridView.Columns["[2]"].ColumnEdit = _presenter.RobotType == M_RBTTYPE_E.RBTYPE_SCARA_R ? aramJ4RTextEditor : arm0Editor;
                    bandedGridView.Columns["[3]"].ColumnEdit = _presenter.RobotType == M_RBTTYPE_E.RBTYPE_SCARA_R ? aramJ4RTextEditor : arm0Editor;
                    bandedGridView.Columns["[4]"].ColumnEdit = arm0123Editor;
                }

                //描述输入框
                desciptionEditor.Mask.EditMask = @"[^(=;,\[\]\"")]+";
                // Requires one or more characters, none of which may be ( ) = ; , [ ] or a double
                // quote.
                desciptionEditor.Mask.MaskType = MaskType.RegEx;
                desciptionEditor.AccessibleName = "desciptionEditor";
                gridControl.RepositoryItems.Add(desciptionEditor);
                bandedGridView.Columns[GlobalRobPosVarPresenter.DescriptionName].ColumnEdit = desciptionEditor;
                #endregion
            }
            catch (Exception e)
            {
                // Any failure while building or assigning editors disposes every editor made here
                // and logs the exception. Nothing is rethrown, so InitControls carries on.
                aramJ4RTextEditor.Dispose();
                arm123456NotJ4REditor.Dispose();
                aramParaEditor.Dispose();
                comboLeftOrRightArm.Dispose();
                comboJ4Range.Dispose();
                indexTextEditor.Dispose();
                labelNameEditor.Dispose();
                arm0Editor.Dispose();
                arm0123Editor.Dispose();
                arm1234NotJ4REditor.Dispose();
                desciptionEditor.Dispose();
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// 左右手选择联动执行
        /// </summary>
        private void comboLeftOrRightArm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen EditValue travels as the sender of LeftOrRightArmChanged for the
            // presenter to apply. The editor is then closed and the grid refreshed to show the
            // result.
            var arm = sender as ComboBoxEdit;
            EventTrigger.TriggerEvent(LeftOrRightArmChanged, arm.EditValue, EventArgs.Empty);
            CloseEditors();
            bandedGridView.RefreshData();
        }
        private void comboJ4Range_SelectedIndexChanged(object sender, EventArgs e)
        {
            var j4 = sender as ComboBoxEdit;
            // Same pattern for the J4 range: the EditValue goes out with J4RangeChanged, then the
            // editor closes and the grid refreshes.
            EventTrigger.TriggerEvent(J4RangeChanged, j4.EditValue, EventArgs.Empty);
            CloseEditors();
            bandedGridView.RefreshData();
        }
        /// <summary>
        /// 初始化GRID显示列集合
        /// </summary>
        private void InitBandShow()
        {
            // Bands are found by the names given in InitializeComponent. Each column is placed in
            // exactly one band, hidden columns included.
            var pointPart = bandedGridView.Bands["位置点"];
            pointPart.Columns.Add(bandedGridView.Columns[GlobalRobPosVarPresenter.IndexName]);
            pointPart.Columns.Add(bandedGridView.Columns[GlobalRobPosVarPresenter.LabelName]);

            var posPart = bandedGridView.Bands["位置信息"];
            posPart.Columns.Add(bandedGridView.Columns["X"]);
            posPart.Columns.Add(bandedGridView.Columns["Y"]);
            posPart.Columns.Add(bandedGridView.Columns["Z"]);
            posPart.Columns.Add(bandedGridView.Columns["A"]);
            posPart.Columns.Add(bandedGridView.Columns["B"]);
            posPart.Columns.Add(bandedGridView.Columns["C"]);

            var armPart = bandedGridView.Bands["臂参数"];
            armPart.Columns.Add(bandedGridView.Columns["L/R"]);
            armPart.Columns.Add(bandedGridView.Columns[GlobalRobPosVarPresenter.J4RangeName]);
            armPart.Columns.Add(bandedGridView.Columns["[1]"]);
            armPart.Columns.Add(bandedGridView.Columns["[2]"]);
            armPart.Columns.Add(bandedGridView.Columns["[3]"]);
            armPart.Columns.Add(bandedGridView.Columns["[4]"]);

            var expansinPart = bandedGridView.Bands["外部轴"];
            expansinPart.Columns.Add(bandedGridView.Columns["E1"]);
            expansinPart.Columns.Add(bandedGridView.Columns["E2"]);
            expansinPart.Columns.Add(bandedGridView.Columns["E3"]);
            expansinPart.Columns.Add(bandedGridView.Columns["E4"]);
            expansinPart.Columns.Add(bandedGridView.Columns["E5"]);
            expansinPart.Columns.Add(bandedGridView.Columns["E6"]);

            var other = bandedGridView.Bands["其他"];
            other.Columns.Add(bandedGridView.Columns[GlobalRobPosVarPresenter.DescriptionName]);
        }

        private bool IsExistPointNum(int pointNum)
        {
            return _presenter.PositionDataTable.Rows.Cast<DataRow>()
                .Any(dr => (int)dr[GlobalRobPosVarPresenter.IndexName] == pointNum);
        }

        private void PointFocusChanged(object sender, FocusedRowChangedEventArgs e)
        {
        }

        private void btn_ExeMove_MouseUp(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Right)
                return;
            EventTrigger.TriggerEvent(ExeStopEvent, null, null);
        }
        #endregion
        #region 右键菜单处理
        private void gridControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Runs on every mouse-up, whatever the button, so the move panel always targets the
            // focused point, or -1 when no row is focused.
            var selectRow = bandedGridView.GetFocusedDataRow();
            if (selectRow != null)
                PointOperateView.FocusPointNo =
                    (int)selectRow[GlobalRobPosVarPresenter.IndexName];
            else
            {
                PointOperateView.FocusPointNo = -1;
            }

            if (e.Button != MouseButtons.Right)
                return;
            // A right click rebuilds the menu from scratch: old links and items are cleared, items
            // are recreated between BeginInit and EndInit, and the popup opens at the cursor.
            BandedGridHitInfo hitInfo = bandedGridView.CalcHitInfo(e.Location);
            popupMenu.LinksPersistInfo.Clear();
            barManager.Items.Clear();
            barManager.BeginInit();
            popupMenu.BeginInit();
            UpdateContent(hitInfo);
            // AddMenuItem numbers items from 0, so the highest id is the item count minus one.
            barManager.MaxItemId = barManager.Items.Count - 1;
            barManager.EndInit();
            popupMenu.EndInit();
            popupMenu.ShowPopup(MousePosition);
        }
        private void UpdateContent(BandedGridHitInfo hitInfo)
        {
            // In ReadOnly mode every item except Refresh is disabled. Otherwise row-related items
            // also require that the click landed on a data row.
            var enable = true;
            if (ReadOnly)
            {
                enable = false;
            }

            AddMenuItem(GPtsMenuItemDef.SingleAdd, enable);
            // Taking the current position or arm parameters also requires a live connection to the
            // controller.
            AddMenuItem(GPtsMenuItemDef.TakeCurPos, enable ? hitInfo.InDataRow && _presenter.IsConnected() : enable);
            AddMenuItem(GPtsMenuItemDef.TakeCurArmParam, enable ? hitInfo.InDataRow && _presenter.IsConnected() : enable);
            AddMenuItem(GPtsMenuItemDef.Copy, enable ? hitInfo.InDataRow : enable);
            var count = 0;
            var buffer = _presenter.FromClipboard();
            if (buffer != null)
                count = buffer.Count;
            // Paste items appear only when the clipboard holds points. One point offers
            // PasteAsReplace; two or more, say 3, offer PaseteOverWrite.
            if (count > 0)
            {
                AddMenuItem(GPtsMenuItemDef.PasteAsNew, enable);
                AddMenuItem(count == 1 ? GPtsMenuItemDef.PasteAsReplace : GPtsMenuItemDef.PaseteOverWrite, enable);
            }
            AddMenuItem(GPtsMenuItemDef.Delete, enable ? hitInfo.InDataRow : enable);
            AddMenuItem(GPtsMenuItemDef.SaveToFile, enable);
            AddMenuItem(GPtsMenuItemDef.Rename, enable ? hitInfo.InDataRow : enable);
            // Refresh stays enabled even when the view is read-only.
            AddMenuItem(GPtsMenuItemDef.Refresh, true);

        }

        private void AddMenuItem(string itemName, bool enable = true)
        {
            // Name and Caption are both set to the menu constant, which barManager_ItemClick
            // matches on. Id is the current item count, giving 0, 1, 2 and so on.
            var btn = new BarButtonItem
            {
                Caption = itemName,
                Name = itemName,
                Id = barManager.Items.Count,
                Enabled = enable
            };
            popupMenu.LinksPersistInfo.Add(new LinkPersistInfo(btn));
            barManager.Items.Add(btn);
        }

        private void barManager_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Collects the focused row's KeyID (Guid.Empty when none) and the KeyIDs of all
            // selected rows before dispatching, because different commands need one or the other.
            var rCurrentRow = bandedGridView.GetDataRow(bandedGridView.FocusedRowHandle);
            var rCurrentPointKeyID = Guid.Empty;
            if (rCurrentRow != null)
                rCurrentPointKeyID = (Guid)rCurrentRow["KeyID"];

            var lstSelectedPointKeyIDs = GetSelectRows();
            var barClickBtn = e.Item;

            // Dispatch compares the clicked item's Name with the GPtsMenuItemDef constants set by
            // AddMenuItem.
            if (barClickBtn.Name == GPtsMenuItemDef.SingleAdd)
            {
                EventTrigger.TriggerEvent(AddEvent, rCurrentPointKeyID, e);
            }
            else if (barClickBtn.Name == GPtsMenuItemDef.MultiAdd)
            {
                TriggerAddMultiPoints();
            }
            else if (barClickBtn.Name == GPtsMenuItemDef.TakeCurPos)
            {
                EventTrigger.TriggerEvent(RecordEvent, lstSelectedPointKeyIDs, e);
            }
            else if (barClickBtn.Name == GPtsMenuItemDef.TakeCurArmParam)
            {
                EventTrigger.TriggerEvent(TakeCurArmParamEvent, lstSelectedPointKeyIDs, e);
                // Refreshes the grid so the arm parameters written by the presenter show at once.
                bandedGridView.RefreshData();
            }
            else if (barClickBtn.Name == GPtsMenuItemDef.Copy)
            {
                TriggerCopyPoints();
            }
            else if (barClickBtn.Name == GPtsMenuItemDef.PasteAsNew)
            {
                TriggerPaseteNewPoints(rCurrentPointKeyID);
            }
            else if (barClickBtn.Name == GPtsMenuItemDef.PasteAsReplace)
            {
                TriggerPaseteOnePoint(rCurrentPointKeyID);
            }
            else if (barClickBtn.Name == GPtsMenuItemDef.PaseteOverWrite)
            {
                TriggerPaseteOverWritePoints();
            }
            else if (barClickBtn.Name == GPtsMenuItemDef.Delete)
            {
                TriggerDeletePoints();
            }
            else if (barClickBtn.Name == GPtsMenuItemDef.SaveToFile)
            {
                EventTrigger.TriggerEvent(SaveToFileEvent, rCurrentPointKeyID, e);
            }
            else if (barClickBtn.Name == GPtsMenuItemDef.Rename)
            {
                RenamePositionVar();
            }
            else if (barClickBtn.Name == GPtsMenuItemDef.Refresh)
            {
                // Refresh goes straight to the presenter rather than through an event.
                _presenter.UpdateViewLables();
            }
        }

        private void TriggerAddMultiPoints()
        {
            var info = UITools.GTR("请输入新增点位数量");
            // The input mask allows one to three digits, so between 0 and 999 points can be
            // requested. An empty entry, including a cancelled dialog, does nothing.
            using (var frm = new StringInputView(info, @"[0-9]{1,3}", "", false))
            {
                frm.ShowDialog();
                if (string.IsNullOrEmpty(frm.EditContent)) return;
                var multiAddCount = int.Parse(frm.EditContent);
                EventTrigger.TriggerEvent(MultiAddEvent, multiAddCount);
            }
        }

        private void TriggerDeletePoints()
        {
            // Delete and the paste variants carry no row list; the presenter decides which rows to
            // affect. The grid is redrawn afterwards.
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
            // UpdateCurrentRow posts the focused row's pending edits, so the copy includes values
            // that have not been committed yet.
            bandedGridView.UpdateCurrentRow();
            EventTrigger.TriggerEvent(CopyEvent, null, null);
        }

        private void TriggerSaveToFileEvent(Guid currentPointId)
        {
            EventTrigger.TriggerEvent(SaveToFileEvent, currentPointId, null);
        }
        /// <summary>
        /// 获取选择的行
        /// </summary>
        public List<Guid> GetSelectRows()
        {
            // Turns the grid's selected row handles into KeyID Guids, in the order the grid
            // reports them.
            var selectedRows = bandedGridView.GetSelectedRows();
            var listSelectedRowsGuid = new List<Guid>();
            foreach (var rowIndex in selectedRows)
            {
                var row = bandedGridView.GetDataRow(rowIndex);
                var rowGuid = (Guid)row["KeyID"];  //KeyID列存储GUID
                listSelectedRowsGuid.Add(rowGuid);
            }
            return listSelectedRowsGuid;
        }

        /// <summary>
        /// 关闭编辑状态
        /// </summary>
        public void CloseEditors()
        {
            // Closing the editor posts its value to the row, so callers do this before acting on
            // the data.
            if (bandedGridView.IsEditing)
            {
                bandedGridView.CloseEditor();
            }
        }

        /// <summary>
        /// 重命名编号
        /// </summary>
        private void RenamePositionVar()
        {
            // With more than one row selected, the number entered is treated as the new starting
            // number for the selection. The mask allows one to four digits, 0 to 9999.
            var info = bandedGridView.GetSelectedRows().Length > 1 ? UITools.GTR("请输入选中序列修改后的起始点位编号") : UITools.GTR("请输入修改后的点位编号");
            using (var frm = new StringInputView(info, @"[0-9]{1,4}", "", false))
            {
                frm.ShowDialog();
                if (string.IsNullOrEmpty(frm.EditContent)) return;
                var newNo = int.Parse(frm.EditContent);
                EventTrigger.TriggerEvent(RenameEvent, newNo, null);
                // After the presenter renumbers, Resort restores ascending order. Assigning
                // FocusPointNo then passes the new number to the move panel.
                Resort();
                FocusPointNo = newNo;
            }
        }
        /// <summary>
        /// 编号重命名，传递参数为旧编号和新编号
        /// </summary>
        private void NotifyPointNoRename(int srcP, int destP)
        {
            var eventPara = new List<int>();
            eventPara.Add(srcP);
            eventPara.Add(destP);
            EventTrigger.TriggerEvent(RenameEvent, eventPara);
        }

        /// <summary>
        /// 选择/设置 当前行(单选)，需要指定索引
        /// </summary>
        public void SetFocusPointRow(int rowIndex)
        {
            // Converts a data source row index into a grid row handle, which can differ once the
            // grid is sorted.
            var gridIndex = bandedGridView.GetRowHandle(rowIndex);
            bandedGridView.FocusedRowHandle = gridIndex;
        }

        /// <summary>
        /// [仅]选中某行
        /// </summary>
        public void SetRowSelected(int rowIndex)
        {
            try
            {
                // Adds the row to the current selection without clearing it, then refreshes.
                var gridIndex = bandedGridView.GetRowHandle(rowIndex);
                bandedGridView.SelectRow(gridIndex);
                bandedGridView.RefreshData();
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// [仅]选中几行
        /// </summary>
        public void SetRowsSelected(int[] rowIndexs)
        {
            try
            {
                // The old selection is cleared first, so an empty or null array leaves nothing
                // selected.
                bandedGridView.ClearSelection();
                if (rowIndexs == null || rowIndexs.Length == 0)
                    return;
                foreach (var rowIndex in rowIndexs)
                    bandedGridView.SelectRow(bandedGridView.GetRowHandle(rowIndex));
                // With a descending sort the last given index gets the focus, otherwise the first
                // one, so the focused row is the top one shown. The sort order is read from the
                // index column.
                var gridIndex = 0;
                gridIndex =
                    bandedGridView.GetRowHandle(bandedGridView.Columns[GlobalRobPosVarPresenter.IndexName].SortOrder == ColumnSortOrder.Descending
                        ? rowIndexs[rowIndexs.Length - 1]
                        : rowIndexs[0]);
                // The hidden KeyID column gets the focus. If the focused row is scrolled out of
                // view, TopRowIndex brings it to the top.
                bandedGridView.FocusedRowHandle = gridIndex;
                bandedGridView.FocusedColumn = bandedGridView.Columns["KeyID"];
                if (bandedGridView.IsRowVisible(gridIndex) == RowVisibleState.Hidden)
                    TopRowIndex = gridIndex;
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// 获取或设置 表格中当前显示的最顶行的行号
        /// </summary>
        public int TopRowIndex
        {
            get
            {
                // The grid's own top visible row index, exposed for outside callers and used by
                // SetRowsSelected.
                return bandedGridView.TopRowIndex;
            }
            set
            {
                bandedGridView.TopRowIndex = value;
            }
        }


        public void Resort()
        {
            // Setting None and then Ascending forces a fresh sort even when the column was already
            // ascending, so renumbered rows move into place.
            bandedGridView.Columns[GlobalRobPosVarPresenter.IndexName].SortOrder = ColumnSortOrder.None;
            bandedGridView.Columns[GlobalRobPosVarPresenter.IndexName].SortOrder = ColumnSortOrder.Ascending;
        }
        #endregion


        private void bandedGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Each committed change raises DataChangeEvent with the focused row's KeyID. An index
            // change also updates the move panel and raises IndexValueChanged with the changed
            // row's KeyID.
            var rCurrentRow = bandedGridView.GetFocusedDataRow();
            Guid rCurrentPointKeyID = (Guid)rCurrentRow["KeyID"];
            EventTrigger.TriggerEvent(DataChangeEvent, rCurrentPointKeyID, e);

            if (e.Column.FieldName.Equals(GlobalRobPosVarPresenter.IndexName))
            {
                PointOperateView.FocusPointNo = FocusPointNo;
                var changeRow = bandedGridView.GetDataRow(e.RowHandle);
                EventTrigger.TriggerEvent(IndexValueChanged, (Guid)changeRow["KeyID"]);
            }
            bandedGridView.RefreshData();
        }

        private void bandedGridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            // ReadOnly cancels every editor. Independently, label cells cannot be edited unless
            // the open file is the project's default file.
            e.Cancel = ReadOnly;
            //只读状态不可编辑
            if (FileName != _presenter.RcProject.GlobalPositionVars.DefaultFileName && bandedGridView.FocusedColumn.FieldName == GlobalRobPosVarPresenter.LabelName)
            {
                e.Cancel = true;
            }
        }

        private void bandedGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the keys listed in IsShortCutKeys go further. In ReadOnly mode they log a
            // notice and do nothing.
            if (!IsShortCutKeys(e.KeyData))
                return;

            //只读状态不可编辑
            if (ReadOnly)
            {
                Logger.PrintTranslatedMessage("当前模式下，无法使用快捷键");
                return;
            }

            // KeyData holds the exact modifier combination, so Ctrl+Shift+V (overwrite paste) and
            // Ctrl+V (paste new after the focused row) reach different cases.
            switch (e.KeyData)
            {
                case Keys.Delete:
                    TriggerDeletePoints();
                    break;
                case Keys.Control | Keys.C:
                    if (e.Control) TriggerCopyPoints();
                    break;
                case Keys.Control | Keys.Shift | Keys.V:
                    if (e.Control) TriggerPaseteOverWritePoints();
                    break;
                case Keys.Control | Keys.V:
                    if (e.Control)
                    {
                        var rCurrentRow = bandedGridView.GetDataRow(bandedGridView.FocusedRowHandle);
                        var rCurrentPointKeyID = Guid.Empty;
                        if (rCurrentRow != null)
                            rCurrentPointKeyID = (Guid)rCurrentRow["KeyID"];
                        TriggerPaseteNewPoints(rCurrentPointKeyID);
                    }

                    break;
                // Cut runs copy and then delete, so the clipboard is filled before the rows go.
                case Keys.Control | Keys.X:
                    if (e.Control)
                    {
                        TriggerCopyPoints();
                        TriggerDeletePoints();
                    }

                    break;
                case Keys.Control | Keys.S:
                    {
                        if (e.Control)
                        {
                            var rCurrentRow = bandedGridView.GetDataRow(bandedGridView.FocusedRowHandle);
                            var rCurrentPointKeyID = Guid.Empty;
                            if (rCurrentRow != null)
                                rCurrentPointKeyID = (Guid)rCurrentRow["KeyID"];
                            TriggerSaveToFileEvent(rCurrentPointKeyID);
                            // Moving focus to the hidden KeyID column ends editing in the current
                            // cell after the save is requested.
                            bandedGridView.FocusedColumn = bandedGridView.Columns["KeyID"]; //设置焦点以保存修改
                        }
                        break;
                    }

            }
        }

        /// <summary>
        /// 是否是右键功能对应的热键
        /// </summary>
        private bool IsShortCutKeys(Keys keys)
        {
            // The same key set that bandedGridView_KeyDown handles.
            switch (keys)
            {
                case Keys.Delete:
                case Keys.Control | Keys.C:
                case Keys.Control | Keys.S:
                case Keys.Control | Keys.V:
                case Keys.Control | Keys.X:
                case Keys.Control | Keys.Shift | Keys.V:
                    return true;
            }
            return false;
        }
        #region 搜索
        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="searchKey">目标搜索字符串</param>
        /// <param name="isCaseSensitive">是否大小写匹配</param>
        /// <param name="isMatchWhole">是否整个单词匹配</param>
        /// <returns></returns>
        public DralaRa.Business.Model.Workstation.SearchResultFile GlobalPointsSearch(string searchKey, bool isCaseSensitive, bool isMatchWhole)
        {
            // An empty key returns null rather than an empty result.
            if (string.IsNullOrEmpty(searchKey))
                return null;
            var searchResultFile = new DralaRa.Business.Model.Workstation.SearchResultFile
            {
                Location = Text,
                SearchSource = DralaRa.Business.Model.Workstation.SearchSource.GlobalRobotPoint,
                SearchResultLines = new List<DralaRa.Business.Model.Workstation.SearchResultLine>()
            };

            for (var i = 0; i < bandedGridView.RowCount; i++)
            {
                var lineNumber = int.Parse(bandedGridView.GetRowCellValue(i, GlobalRobPosVarPresenter.IndexName).ToString());
                var label = bandedGridView.GetRowCellValue(i, GlobalRobPosVarPresenter.LabelName).ToString();
                var desc = bandedGridView.GetRowCellValue(i, GlobalRobPosVarPresenter.DescriptionName).ToString();
                var searchResultLine = DralaRa.Business.Tools.SearchLine(string.Format("{0} {1}", label, desc), searchKey, 0, isCaseSensitive, isMatchWhole, lineNumber, 0, 0);
                if (searchResultLine != null)
                    searchResultFile.SearchResultLines.Add(searchResultLine);
            }
            return searchResultFile;
        }
        #endregion
        /// <summary>
        /// 要求check 先选择之前的行
        /// </summary>
        /// <param name="indexValue">要选择的index值</param>
        public void SelectRow(int indexValue)
        {
            // A negative index is ignored. Otherwise the selection is cleared, and the first row
            // whose index matches is focused and selected. With no match the selection simply
            // stays empty.
            if (indexValue < 0)
                return;
            bandedGridView.ClearSelection();
            for (var i = 0; i < bandedGridView.RowCount; i++)
            {
                if (indexValue == int.Parse(bandedGridView.GetRowCellValue(i, GlobalRobPosVarPresenter.IndexName).ToString()))
                {
                    bandedGridView.FocusedRowHandle = i;
                    bandedGridView.SelectRow(i);
                    break;
                }
            }

        }
        /// <summary>
        /// 点位列表
        /// </summary>
        public Dictionary<int, string> PointList()
        {
            // Maps each visible row's index to its label. Two rows with the same index would make
            // Dictionary.Add throw ArgumentException.
            var retDict = new Dictionary<int, string>();
            for (var i = 0; i < bandedGridView.RowCount; i++)
            {
                var index = int.Parse(bandedGridView.GetRowCellValue(i, GlobalRobPosVarPresenter.IndexName).ToString());
                var label = bandedGridView.GetRowCellValue(i, GlobalRobPosVarPresenter.LabelName).ToString();
                retDict.Add(index, label);
            }
            return retDict;
        }

        /// <summary>
        /// 更新一个点位
        /// </summary>
        /// <returns>找到返回True</returns>
        public bool UpdatePointValue(M_RobPosItemV22 robotPoint)
        {
            // A null point or a negative number returns false at once. Otherwise the method scans
            // the visible rows for the first one whose index equals PointNo.
            if (robotPoint == null || robotPoint.PointNo < 0)
                return false;
            for (var i = 0; i < bandedGridView.RowCount; i++)
            {
                var index = int.Parse(bandedGridView.GetRowCellValue(i, GlobalRobPosVarPresenter.IndexName).ToString());
                if (index == robotPoint.PointNo)
                {
                    bandedGridView.FocusedRowHandle = i;
                    // Writes RPosData[0..5] into X to C, ArmParm[0..3] into [1] to [4], and
                    // EPosData[0..5] into E1 to E6, plus the label and description. The row is
                    // then marked Modified, which paints it yellow.
                    bandedGridView.SetRowCellValue(i, GlobalRobPosVarPresenter.LabelName, robotPoint.LabelName);
                    bandedGridView.SetRowCellValue(i, "X", robotPoint.Pos.RPosData[0]);
                    bandedGridView.SetRowCellValue(i, "Y", robotPoint.Pos.RPosData[1]);
                    bandedGridView.SetRowCellValue(i, "Z", robotPoint.Pos.RPosData[2]);
                    bandedGridView.SetRowCellValue(i, "A", robotPoint.Pos.RPosData[3]);
                    bandedGridView.SetRowCellValue(i, "B", robotPoint.Pos.RPosData[4]);
                    bandedGridView.SetRowCellValue(i, "C", robotPoint.Pos.RPosData[5]);
                    bandedGridView.SetRowCellValue(i, "[1]", robotPoint.Pos.ArmParm[0]);
                    bandedGridView.SetRowCellValue(i, "[2]", robotPoint.Pos.ArmParm[1]);
                    bandedGridView.SetRowCellValue(i, "[3]", robotPoint.Pos.ArmParm[2]);
                    bandedGridView.SetRowCellValue(i, "[4]", robotPoint.Pos.ArmParm[3]);
                    bandedGridView.SetRowCellValue(i, "E1", robotPoint.Pos.EPosData[0]);
                    bandedGridView.SetRowCellValue(i, "E2", robotPoint.Pos.EPosData[1]);
                    bandedGridView.SetRowCellValue(i, "E3", robotPoint.Pos.EPosData[2]);
                    bandedGridView.SetRowCellValue(i, "E4", robotPoint.Pos.EPosData[3]);
                    bandedGridView.SetRowCellValue(i, "E5", robotPoint.Pos.EPosData[4]);
                    bandedGridView.SetRowCellValue(i, "E6", robotPoint.Pos.EPosData[5]);
                    bandedGridView.SetRowCellValue(i, GlobalRobPosVarPresenter.DescriptionName, robotPoint.Description);
                    bandedGridView.SetRowCellValue(i, "RowEditStatus", GlobalRobPosVarPresenter.RowEditStatusEnum.Modified);
                    return true;
                }
            }
            return false;

        }
    }
}
