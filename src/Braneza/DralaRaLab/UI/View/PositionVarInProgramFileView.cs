/*
 * Hosts an editable grid of program-file position points with a motion panel below it, and passes
 * every user action to PositionVarInProgramFilePresenter as events. The constructor builds the
 * designer controls, creates the presenter through an MVVMContext with this view as its
 * constructor argument, connects view events to presenter handlers and embeds PointOperateView.
 * InitControls then binds the presenter's PositionDataTable and sets up columns, editors and bands
 * by axis count and robot type. OnCheckInput fills blanks, enforces length and label rules and
 * marks rows modified; menus and shortcuts raise point actions, and ReadOnly blocks them.
 */
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DralaRa.Business.Model.Workstation;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DralaRa.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class PositionVarInProgramFileView : XtraUserControl, IPositionVarInProgramFileView
    {
        #region 宽度常量
        /// <summary>
        /// Minimum column widths in pixels used by InitGridView; J4RangeWidth (100) also serves as
        /// the character limit of the description column in OnCheckInput.
        /// </summary>
        private const int SelfNameWidth = 60;
        private const int AxisWidth = 70;
        private const int LeftOrRightWidth = 50;
        private const int J4RangeWidth = 100;
        private const int ArmParaNoWidth = 35;
        private const int LabelWidth = 150;
        private const int DescriptionWidth = 440;
        #endregion

        #region 变量   
        PositionVarInProgramFilePresenter _presenter;
        DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        /// <summary>
        /// Axis count of the controller, 4 until InitGridView reads Controller.AxisCount; with 6
        /// the B, C, [1] and [4] columns show and L/R and J4 range hide, with 4 the reverse, and
        /// InitColumnsEditors picks arm-parameter masks by it.
        /// </summary>
        int _axisCount = 4;
        /// <summary>
        /// Show strategies for the motion panel's controls, filled by GetControlList and refreshed
        /// on every ViewShowRefresh.
        /// </summary>
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy> { };
        /// <summary>
        /// Set while a "not editable" tip is pending, so repeated clicks before DelayShowClickTip
        /// finishes log the message only once.
        /// </summary>
        private bool _needShowClickTip = false;
        #endregion

        #region     属性
        /// <summary>
        /// Workstation node taken from DocumentInfo.Tag; null when the tag holds another type,
        /// because of the as cast.
        /// </summary>
        public WorkstationNodeData NodeData { get; set; }
        /// <summary>
        /// Must already be assigned when DoDataBind runs, since GetControlList reads its
        /// moveMethod, buttonMove and buttonTeach, and InitPointOperateView later places it in
        /// group_MoveType.
        /// </summary>
        public PointOperateView PointOperateView { get; set; }
        /// <summary>
        /// Assigned once by InitDoubleEdit and shared by every column whose display format has a
        /// decimal point.
        /// </summary>
        protected RepositoryItemTextEdit DoubleEdit { get; private set; }//输入框，强行替换为double的输入框
        public Controller Controller { get; set; }

        #endregion

        #region View接口实现
        //编辑属性
        public int MoveType { get; set; }
        /// <summary>
        /// Copied from the motion panel by GetJumpValue, only for Jump and JumpL moves that supply
        /// exactly three values; otherwise the previous values stay.
        /// </summary>
        public double LhValue { get; set; }
        public double MhValue { get; set; }
        public double RhValue { get; set; }
        /// <summary>
        /// True after a move click and false after a stop click; set together with MoveType before
        /// ExecuteMoveChanged is raised, so its handler sees the current request.
        /// </summary>
        public bool IsClickDown { get; set; }

        //编辑事件
        private event EventHandler ViewLoadEvent;
        public event EventHandler DataChangeEvent;          //数据发生改变
        public event EventHandler IndexValueChanged;        //索引值发生改变

        public event EventHandler AddEvent;                 //增加点位（单点）
        public event EventHandler MultiAddEvent;            //增加点位（多点）
        public event EventHandler RecordEvent;              //记录当前坐标
        public event EventHandler TakeCurArmParamEvent;     //记录当前臂参数
        public event EventHandler CopyEvent;                //复制
        public event EventHandler SaveToFileEvent;          //保存到文件
        public event EventHandler RenameEvent;              //重命名

        public event EventHandler PasteNewEvent;            //粘贴为新点位
        public event EventHandler PasteOverWriteEvent;      //粘贴覆盖
        public event EventHandler PasteOneEvent;            //粘贴为当前点位值

        public event EventHandler DeleteEvent;              //删除

        public event EventHandler ExecuteMoveChanged;       //点动源

        public event EventHandler LeftOrRightArmChanged;    //左右手变化
        public event EventHandler J4RangeChanged;           //J4角度范围变化
        #endregion


        #region     构造函数
        /// <summary>
        /// Order matters: designer controls must exist first, the MVVM context must exist before
        /// DoDataBind asks it for the presenter, and DoDataBind assigns the Controller that
        /// GetControlList needs. Grid columns are not configured here but in InitControls.
        /// </summary>
        public PositionVarInProgramFileView(DocumentInfo param)
        {
            NodeData = param.Tag as WorkstationNodeData;
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            InitView(param);
            InitPointOperateView();
            // Registers the cleanup handlers after everything else is wired.
            DoAfterDisposed();

        }
        #endregion

        #region 点位运动部分
        /// <summary>
        /// 初始化点位运动部分
        /// </summary>
        private void InitPointOperateView()
        {
            // Places the panel at a fixed offset inside group_MoveType and hides its bottom panel
            // and teach button; MoveMethodIndexChangeClickOnClick shows the bottom panel again for
            // Jump and JumpL.
            PointOperateView.Location = new System.Drawing.Point(13, 25);
            PointOperateView.panel_bottom.Visible = false;

            PointOperateView.buttonTeach.Visible = false;

            PointOperateView.MoveToPointClick += MoveToPointClick;
            PointOperateView.StopToPointClick += StopToPointClick;
            // Assigned with = rather than +=, so this handler replaces any delegate assigned
            // before.
            PointOperateView.MoveMethodIndexChangeClick = MoveMethodIndexChangeClickOnClick;
            group_MoveType.Controls.Add(PointOperateView);
        }

        /// <summary>
        /// 获取当前点位的GUID
        /// </summary>
        public Guid CurPointGuid
        {
            get
            {
                // Returns Guid.Empty when no row is focused or when reading or unboxing KeyID
                // throws, so callers test for Empty instead of catching.
                try
                {
                    var curRow = bandedGridView.GetDataRow(bandedGridView.FocusedRowHandle);
                    Guid pointGuid = Guid.Empty;
                    if (curRow != null)
                        pointGuid = (Guid)curRow["KeyID"];
                    return pointGuid;
                }
                catch (Exception)
                {
                    return Guid.Empty;
                }

            }
        }
        /// <summary>
        /// 获取当前点位的编号
        /// </summary>
        public int FocusPointNo
        {
            get
            {
                var row = bandedGridView.GetFocusedDataRow();
                if (row == null)
                    return -1;

                // Reads the index cell as text: an empty cell gives -1 and "12" gives 12; text
                // that is not a number makes Convert.ToInt32 throw.
                string strIndex = row[PositionVarInProgramFilePresenter.IndexName].ToString();
                int index = strIndex == string.Empty ? -1 : Convert.ToInt32(strIndex);
                return index;
            }
            private set
            {
                PointOperateView.FocusPointNo = value;
            }
        }
        #endregion
        #region IView implementation

        /// <summary>
        /// 初始化MVVM链接
        /// </summary>
        public void InitMvvmContext()
        {
            // The context creates the presenter with this view passed to its constructor;
            // DoDataBind must run after this, since it takes the presenter from this context.
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(PositionVarInProgramFilePresenter)
            };
        }
        /// <summary>
        /// 数据绑定：视图事件交给表示器处理
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<PositionVarInProgramFilePresenter>();
            // Controller must be set before GetControlList, because each show strategy is built
            // with it.
            Controller = _presenter.GetController();
            GetControlList();

            // Load and HandleDestroyed route the control's lifetime to the presenter; each line
            // after connects one view event to the presenter method for the same action.
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
            DataChangeEvent += _presenter.OnDataChange;
            IndexValueChanged += _presenter.OnIndexValueChanged;
            AddEvent += _presenter.OnAdd;
            MultiAddEvent += _presenter.OnMultiAdd;
            RecordEvent += _presenter.OnRecord;
            TakeCurArmParamEvent += _presenter.OnTakeCurArmParamEvent;
            CopyEvent += _presenter.OnCopy;
            SaveToFileEvent += _presenter.OnSaveToFileEvent;
            RenameEvent += _presenter.OnRename;
            PasteNewEvent += _presenter.OnPasteNew;
            PasteOverWriteEvent += _presenter.OnPasteOverWrite;
            PasteOneEvent += _presenter.OnPasteOne;
            DeleteEvent += _presenter.OnDelete;
            ExecuteMoveChanged += _presenter.OnExecuteMoveChanged;
            LeftOrRightArmChanged += _presenter.OnLeftOrRightArmChanged;
            J4RangeChanged += _presenter.OnJ4RangeChanged;
        }
        /// <summary>
        /// 初始化控制点名单
        /// </summary>
        private void GetControlList()
        {
            // Each strategy ties one panel control to Controller with the flag values given;
            // buttonTeach leaves RmtManualEnable at its default.
            ListControlItem.Add(new ControlItemShowStrategy(PointOperateView.moveMethod, Controller, ControlItemShowStrategy.Type.Enble) { CtrlAuthority = true, Debugging = false, RepeatMode = false, RmtManualEnable = true });
            ListControlItem.Add(new ControlItemShowStrategy(PointOperateView.buttonMove, Controller, ControlItemShowStrategy.Type.Enble) { CtrlAuthority = true, Debugging = false, RepeatMode = false, RmtManualEnable = true });
            ListControlItem.Add(new ControlItemShowStrategy(PointOperateView.buttonTeach, Controller, ControlItemShowStrategy.Type.Enble) { CtrlAuthority = true, Debugging = false, RepeatMode = false });
        }
        /// <summary>
        /// 运行状态切换
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType"></param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Both parameters are ignored: each strategy is refreshed against the Controller
            // property instead.
            foreach (var item in ListControlItem)
            {
                item.RefreshShow(Controller, false);
            }
            // Sets AllowEdit to !ReadOnly on every table column except the index column, which
            // keeps its setting; e.g. ReadOnly true turns editing off on X, label, description and
            // the rest, while bandedGridView_ShowingEditor blocks the index column.
            SetColunmEdit(_presenter.PositionDataTable, bandedGridView, !ReadOnly, new string[] { PositionVarInProgramFilePresenter.IndexName });
        }
        /// <summary>
        /// 加载过后（用于事件绑定）
        /// </summary>
        public void DoAfterDisposed()
        {
            // Clears the grid's data source when the window handle is destroyed; on Disposed the
            // MVVM context is disposed and set to null.
            HandleDestroyed += (sender, args) =>
            {
                if (gridControl != null)
                    gridControl.DataSource = null;
            };
            Disposed += (sender, args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();

                _mvvmContext = null;
            };
        }
        /// <summary>
        /// 根据数据表的列名，如果不是输入的列名，设置该列为只读或者可编辑
        /// </summary>
        protected void SetColunmEdit(DataTable dataTable, GridView gridView, bool flag, string[] colunmArray)
        {
            // Every table column needs a grid column with the same name, because the setting is
            // written through the grid's column indexer; names in colunmArray are skipped and keep
            // their current setting.
            foreach (DataColumn item in dataTable.Columns)
            {
                if (!colunmArray.Contains(item.ColumnName))
                {
                    gridView.Columns[item.ColumnName].OptionsColumn.AllowEdit = flag;
                }
            }
        }
        /// <summary>
        /// 页面的预定义
        /// </summary>
        public IPresenter<IView> Presenter
        {
            // Read from the MVVM context on each access rather than from the cached _presenter
            // field.
            get { return _mvvmContext.GetViewModel<PositionVarInProgramFilePresenter>(); }
        }

        /// <summary>
        /// Explicit implementation routes IView.Name to the control's own Name, which InitView
        /// fills from DocumentInfo.
        /// </summary>
        string IView.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }
        /// <summary>
        /// 初始化界面数据
        /// </summary>
        /// <param name="param"></param>
        private void InitView(DocumentInfo param)
        {
            // Name later becomes the Location of results built by ProgramPointsSearch.
            base.Name = param.Name;
            base.Text = param.Text;
            NodeData = param.Tag as WorkstationNodeData;
        }
        /// <summary>
        /// 初始化表格控件
        /// </summary>
        public void InitControls()
        {
            // Order matters: DoubleEdit must exist before InitGridView assigns it,
            // InitColumnsEditors then overrides editors on columns InitGridView set up, and
            // InitBandShow moves those columns into bands. InitGridView attaches its grid handlers
            // on each call.
            InitDoubleEdit();
            InitGridView();
            InitColumnsEditors();
            InitBandShow();
            InitMoveDestControls();

            // Passes -1 to the motion panel when no row is focused and 0 otherwise;
            // PointFocusChanged afterwards forwards the focused row's actual index.
            var dr = bandedGridView.GetFocusedDataRow();//用于控制是否允许运动
            if (dr == null)
                DestPointNo = -1;
            else
                DestPointNo = 0;

            // Applies the control strategies and read-only state once the columns exist.
            ViewShowRefresh(null, 0);
        }
        /// <summary>
        /// 初始化双精度输入框
        /// </summary>
        private void InitDoubleEdit()
        {
            // Numeric mask with three decimals; UseMaskAsDisplayFormat makes cells using it
            // display in the same form as they are typed.
            DoubleEdit = new RepositoryItemTextEdit();
            DoubleEdit.Mask.MaskType = MaskType.Numeric;
            DoubleEdit.Mask.EditMask = "########0.000";
            DoubleEdit.Mask.AutoComplete = AutoCompleteType.Default;
            DoubleEdit.Mask.UseMaskAsDisplayFormat = true;
            DoubleEdit.AccessibleName = "DoubleEdit";
            this.gridControl.RepositoryItems.Add(DoubleEdit);
        }
        /// <summary>
        /// 表格内容变更前的检查；根据字段名规范内容  
        /// </summary>
        private void OnCheckInput(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Handles ValidatingEditor for every cell; setting Valid to false with an ErrorText
            // rejects the typed value and keeps the editor open.
            string colName = bandedGridView.FocusedColumn.FieldName;
            string oldStr = bandedGridView.FocusedValue.ToString();
            var e1 = e.Value as string;
            //检查数据合法性
            switch (colName)
            {
                // Blank coordinate and external-axis input becomes 0.0 and blank arm-parameter
                // input becomes 0, so an emptied cell stores zero.
                case "X":
                case "Y":
                case "Z":
                case "A":
                case "B":
                case "C":
                case "E1":
                case "E2":
                case "E3":
                case "E4":
                case "E5":
                case "E6":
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
            }

            // Compares text forms: clearing an X cell that showed "0" yields 0.0, whose text is
            // "0" as well, so no checks run and the row is not marked modified.
            if ((e.Value == null && oldStr == null) || e.Value?.ToString() == oldStr)//新值和老值保持一致不用变更数据列表
                return;

            //标签名检查
            if (colName == PositionVarInProgramFilePresenter.LabelName ||
                colName == PositionVarInProgramFilePresenter.DescriptionName)
            {
                string oldValue = bandedGridView.FocusedValue as string;
                string curValue = (string)e.Value ?? string.Empty;
                // Label limit is 20 characters; description limit is J4RangeWidth, 100, halved to
                // 50 when the text contains Chinese, so 60 plain letters pass but 60 characters
                // including one Chinese character fail.
                var widthLimit = colName == PositionVarInProgramFilePresenter.LabelName ? 20 : J4RangeWidth;
                var errorText = DTOTools.GTR("输入的字符长度不应大于{0}").Replace("{0}", widthLimit.ToString());
                if (colName == PositionVarInProgramFilePresenter.DescriptionName)
                {
                    if (StringHelper.ContainChinese(curValue))
                    {
                        widthLimit /= 2;
                        errorText = DTOTools.GTR("输入的字符中包含中文，总长度不应大于{0}").Replace("{0}", widthLimit.ToString());
                    }
                    else
                    {
                        errorText = DTOTools.GTR("输入的字符长度不应大于{0}").Replace("{0}", widthLimit.ToString());
                    }
                }
                
                    
                // Length is counted in .NET chars, whichever limit was chosen above.
                if (curValue.Length > widthLimit)
                {                   
                    e.ErrorText = errorText;
                    e.Valid = false;
                    return;
                }
                // Label checks run in a fixed order and stop at the first failure: unsaved global
                // point data, unsaved global joint data, duplicate label, keyword, program file
                // name.
                if (colName == PositionVarInProgramFilePresenter.LabelName)
                {
                    if (_presenter.IsGlobalPointVarsNeedSave())
                    {
                        e.ErrorText = UITools.GTR("请先保存全局点位的数据");
                        e.Valid = false;
                        return;
                    }
                    if (_presenter.IsGlobalJPosVarsNeedSave())
                    {
                        e.ErrorText = UITools.GTR("请先保存全局关节点的数据");
                        e.Valid = false;
                        return;
                    }
                    string labelName = "";
                    // IsExistLabel can fill labelName with the clashing entry; a blank result
                    // falls back to the plain duplicate message.
                    if (_presenter.IsExistLabel(curValue,ref labelName))
                    {
                        e.ErrorText = string.IsNullOrWhiteSpace(labelName)? UITools.GTR("输入的标签名重复") :UITools.GTR("输入的标签名与{0}重复").Replace("{0}", labelName);
                        e.Valid = false;
                        return;
                    }
                    if (_presenter.IsKeyWord(curValue))
                    {
                        e.ErrorText = UITools.GTR("字符串{0}是关键字，不可作为标签名").Replace("{0}", curValue);
                        e.Valid = false;
                        return;
                    }
                    if (_presenter.IsProgramFileName(curValue))
                    {
                        e.ErrorText = UITools.GTR("字符串{0}是程序文件名，不可作为标签名").Replace("{0}", curValue);
                        e.Valid = false;
                        return;
                    }

                }
            }
            //点位状态发生变更
            var dataRow = bandedGridView.GetDataRow(bandedGridView.FocusedRowHandle);
            if (dataRow == null)
                return;
            // Only accepted, changed values reach here; the status drives the row colour drawn by
            // bandedGridView_CustomDrawCell.
            dataRow["RowEditStatus"] = PositionVarInProgramFilePresenter.RowEditStatusEnum.Modified;
        }

        /// <summary>
        /// 初始化运行的目标点编号下拉框改变事件
        /// </summary>
        private void InitMoveDestControls()
        {
            // Subscribed on each InitControls call.
            bandedGridView.FocusedRowChanged += PointFocusChanged;
        }
        /// <summary>
        /// 指令值
        /// </summary>
        public int DestPointNo
        {
            get
            {
                // Unlike FocusPointNo, unboxes the index cell straight to int, so it expects the
                // column to hold int values.
                var dr = bandedGridView.GetFocusedDataRow();
                if (dr == null)
                    return -1;
                else
                    return (int)dr[PositionVarInProgramFilePresenter.IndexName];
            }
            private set
            {
                PointOperateView.FocusPointNo = value;
            }
        }

        /// <summary>
        /// 是否允许编辑
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// 当前焦点改变
        /// </summary>
        private void PointFocusChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Keeps the motion panel's target number in step with the focused row, -1 when no data
            // row has focus.
            var dr = bandedGridView.GetFocusedDataRow();
            if (dr == null)
            {
                DestPointNo = -1;
                return;
            }
            else
                DestPointNo = (int)dr[PositionVarInProgramFilePresenter.IndexName];
        }

        /// <summary>
        /// 清楚所有数据
        /// </summary>
        public void ClearAllPositionVarData()
        {
        }
        /// <summary>
        /// 获取节点数据
        /// </summary>
        /// <returns></returns>
        public WorkstationNodeData GetNodeData()
        {
            return NodeData;
        }
        /// <summary>
        /// 根据GUID删除点位
        /// </summary>
        /// <param name="pointGuid"></param>
        public void DeletePointByGuid(Guid pointGuid)
        {
        }
        /// <summary>
        /// 设置聚焦到当前行
        /// </summary>
        /// <param name="rowIndex"></param>
        public void SetFocusPointRow(int rowIndex)
        {
            // Converts a visible row index to a handle before focusing, so the index counts rows
            // as currently sorted and shown.
            var rowHandle = bandedGridView.GetRowHandle(rowIndex);
            bandedGridView.FocusedRowHandle = rowHandle;
        }
        #endregion
        /// <summary>
        /// 初始化网格控件
        /// </summary>
        private void InitGridView()
        {
            // The lookups below by field name expect the grid to hold a column for each column of
            // the presenter's table once it is bound.
            var presenter = _mvvmContext.GetViewModel<PositionVarInProgramFilePresenter>();
            gridControl.DataSource = presenter.PositionDataTable;
            // _axisCount read here decides column visibility below and the arm-parameter masks in
            // InitColumnsEditors, which runs after this.
            _axisCount = presenter.GetController().AxisCount;
            bandedGridView.Columns["KeyID"].Visible = false;


            // Index is shown as a whole number, so it gets no DoubleEdit, and it is the only
            // column set up here with sorting allowed.
            InitGridControlColDisplay(PositionVarInProgramFilePresenter.IndexName, SelfNameWidth, "#0", DefaultBoolean.True);
            bandedGridView.Columns[PositionVarInProgramFilePresenter.LabelName].MinWidth = LabelWidth;
            bandedGridView.Columns[PositionVarInProgramFilePresenter.LabelName].ToolTip = UITools.GTR("标签名只允许字母开头，且仅含字母、数字及下划线");

            InitGridControlColDisplay("X", AxisWidth, "#0.000");
            InitGridControlColDisplay("Y", AxisWidth, "#0.000");
            InitGridControlColDisplay("Z", AxisWidth, "#0.000");
            InitGridControlColDisplay("A", AxisWidth, "#0.000");
            // B and C show only for 6 axes; with 4 axes the L/R and J4 range columns show instead.
            InitGridControlColDisplay("B", AxisWidth, "#0.000", DefaultBoolean.False, _axisCount == 6);
            InitGridControlColDisplay("C", AxisWidth, "#0.000", DefaultBoolean.False, _axisCount == 6);

            bandedGridView.Columns["L/R"].ToolTip = UITools.GTR("1:左手\n2:右手");
            bandedGridView.Columns["L/R"].MinWidth = LeftOrRightWidth;
            bandedGridView.Columns["L/R"].OptionsColumn.AllowSort = DefaultBoolean.False;
            bandedGridView.Columns["L/R"].Visible = _axisCount == 4;

            bandedGridView.Columns[PositionVarInProgramFilePresenter.J4RangeName].ToolTip = UITools.GTR("J4角度范围");
            bandedGridView.Columns[PositionVarInProgramFilePresenter.J4RangeName].MinWidth = J4RangeWidth;
            bandedGridView.Columns[PositionVarInProgramFilePresenter.J4RangeName].OptionsColumn.AllowSort = DefaultBoolean.False;
            bandedGridView.Columns[PositionVarInProgramFilePresenter.J4RangeName].Visible = _axisCount == 4;

            // [1] and [4] show only for 6 axes; [2] and [3] show for any axis count.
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

            bandedGridView.Columns[PositionVarInProgramFilePresenter.DescriptionName].MinWidth = DescriptionWidth;
            bandedGridView.Columns[PositionVarInProgramFilePresenter.DescriptionName].OptionsColumn.AllowSort = DefaultBoolean.False;
            bandedGridView.Columns[PositionVarInProgramFilePresenter.DescriptionName].ToolTip = UITools.GTR("描述不能包含非法字符 ,;[]= ");


            // RowEditStatus stays hidden and read-only; it only feeds row colouring and is set by
            // OnCheckInput.
            InitGridControlColDisplay("RowEditStatus", AxisWidth, "#0.000000", DefaultBoolean.False, false, false);
            // Click mode opens the editor on the first click into a cell.
            bandedGridView.OptionsBehavior.EditorShowMode = EditorShowMode.Click;
            bandedGridView.ValidatingEditor += OnCheckInput;
            bandedGridView.RowCellClick += bandedGridView_RowCellClick;
            bandedGridView.CustomDrawCell += bandedGridView_CustomDrawCell;
        }

        public void BindData(object dataObj)
        {
            // Replaces the grid's data source and forces it to re-read the rows.
            gridControl.DataSource = dataObj;
            gridControl.RefreshDataSource();
        }

        /// <summary>
        /// 单元格点击事件
        /// </summary>
        private void bandedGridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // For the L/R and J4 range combo columns, a click while editable opens the editor and
            // drops its list at once, so one click reaches the choices.
            if (bandedGridView.FocusedColumn != null &&
                (bandedGridView.FocusedColumn.FieldName == "L/R" ||
                bandedGridView.FocusedColumn.FieldName == PositionVarInProgramFilePresenter.J4RangeName) &&
                !ReadOnly)
            {
                bandedGridView.ShowEditor();
                var edit = bandedGridView.ActiveEditor;
                if (edit is ComboBoxEdit)
                {
                    var cmb = edit as ComboBoxEdit;
                    cmb.ShowPopup();
                }
            }
            // A left click also asks Controller whether editing is allowed and logs a tip if not.
            if (e.Button == MouseButtons.Left)
                ClickTip();
        }
        /// <summary>
        /// 单元格绘制事件
        /// </summary>
        private void bandedGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            var gridView = sender as GridView;
            if (gridView == null)
                return;

            // Cells of rows with no data row, or whose index is outside 0 to 9999, keep the
            // default look.
            var curRow = gridView.GetDataRow(e.RowHandle);
            if (curRow == null)
                return;
            //编辑状态
            var id = (int)curRow[PositionVarInProgramFilePresenter.IndexName];
            if (id < 0 || id > 9999)
                return;
            // Selection wins over edit status; otherwise status 0 draws white with black text, 1
            // yellow with white text, 2 green with white text, and any other value keeps the
            // default.
            if (gridView.IsRowSelected(e.RowHandle))
            {
                e.Appearance.ForeColor = UiStyle.Write;//前景色
                e.Appearance.BackColor = UiStyle.FocusedBlue; //背景色
                e.Appearance.BackColor2 = UiStyle.FocusedBlue; //背景色
            }
            else if ((int)curRow["RowEditStatus"] == 0)
            {
                e.Appearance.BackColor = UiStyle.Write;//背景色
                e.Appearance.ForeColor = UiStyle.Black; //前景色
            }
            else if ((int)curRow["RowEditStatus"] == 1)
            {
                e.Appearance.BackColor = UiStyle.ModifiedYellow;//背景色
                e.Appearance.ForeColor = UiStyle.Write; //前景色
            }

            else if ((int)curRow["RowEditStatus"] == 2)
            {
                e.Appearance.BackColor = UiStyle.SavedGreen;//背景色
                e.Appearance.ForeColor = UiStyle.Write; //前景色
            }
        }
        protected void ClickTip()
        {
            // Only one tip may be pending at a time.
            if (_needShowClickTip)
                return;
            // When ConfirmEditable returns false the flag is set before the delayed task starts,
            // so clicks arriving meanwhile return early.
            var enble = Controller.ConfirmEditable();
            if (enble == false)
            {
                _needShowClickTip = true;
                DelayShowClickTip();
            }
        }
        public async void DelayShowClickTip()
        {
            // Runs on a thread-pool thread: waits 20 ms, logs the translated message and clears
            // the flag. The method is async void, so callers do not wait for it.
            await Task.Run(() =>
            {
                Thread.Sleep(20);
                Logger.PrintTranslatedMessage("当前状态下不可编辑");
                _needShowClickTip = false;
            });
        }
        /// <summary>
        /// 处理显示列
        /// </summary>
        /// <param name="colName"></param>
        /// <param name="width"></param>
        /// <param name="formatStr"></param>
        /// <param name="allowSort"></param>
        /// <param name="visible"></param>
        /// <param name="allowEdit"></param>
        private void InitGridControlColDisplay(string colName, int width, string formatStr, DefaultBoolean allowSort = DefaultBoolean.False, bool visible = true, bool allowEdit = true)
        {
            // Every column passed here gets a numeric display format; a format with a decimal
            // point also gets DoubleEdit, e.g. "X" with "#0.000" does, while "[2]" with "#0" keeps
            // its editor or the one InitColumnsEditors assigns.
            bandedGridView.Columns[colName].MinWidth = width;
            bandedGridView.Columns[colName].DisplayFormat.FormatType = FormatType.Numeric;
            bandedGridView.Columns[colName].DisplayFormat.FormatString = formatStr;
            bandedGridView.Columns[colName].OptionsColumn.AllowEdit = allowEdit;
            bandedGridView.Columns[colName].Visible = visible;
            bandedGridView.Columns[colName].OptionsColumn.AllowSort = allowSort;
            if (formatStr.Contains("."))
                bandedGridView.Columns[colName].ColumnEdit = DoubleEdit;
        }



        /// <summary>
        /// 表格字段集内容编辑
        /// </summary>
        private void InitColumnsEditors()
        {
            // Editors are created before the try block so the catch block can dispose them when
            // configuring a column fails, e.g. when a column name is missing.
            var maskBoxEdit0 = new RepositoryItemTextEdit();
            var indexBoxEdit = new RepositoryItemComboBox { TextEditStyle = TextEditStyles.HideTextEditor };
            var maskBoxEdit = new RepositoryItemComboBox { TextEditStyle = TextEditStyles.HideTextEditor };
            var maskBoxEdit1 = new RepositoryItemTextEdit();
            var maskBoxEdit2 = new RepositoryItemTextEdit();
            var maskBoxEdit3 = new RepositoryItemTextEdit();
            var maskBoxEdit4 = new RepositoryItemTextEdit();
            var maskBoxEdit5 = new RepositoryItemTextEdit();
            var maskBoxEdit6 = new RepositoryItemTextEdit();
            var maskBoxEdit7 = new RepositoryItemTextEdit();
            var maskBoxEdit8 = new RepositoryItemTextEdit();

            try
            {
                #region 编号输入框
                // Accepts 1 to 4 digits, 0 to 9999, the same range bandedGridView_CustomDrawCell
                // colours and RenamePositionVar accepts.
                maskBoxEdit0.Mask.EditMask = "[0-9]|[0-9][0-9]|[0-9][0-9][0-9]|[0-9][0-9][0-9][0-9]";
                maskBoxEdit0.Mask.MaskType = MaskType.RegEx;
                maskBoxEdit0.Mask.AutoComplete = AutoCompleteType.Default;
                maskBoxEdit0.AccessibleName = "indexTextEditor";
                gridControl.RepositoryItems.Add(maskBoxEdit0);
                bandedGridView.Columns[PositionVarInProgramFilePresenter.IndexName].ColumnEdit = maskBoxEdit0;
                #endregion
                #region 左右手输入框
                // Hidden text editors make both combo boxes pick-only; L/R items are the values of
                // DictArmParaToLrName.
                indexBoxEdit.Items.AddRange(PositionVarInProgramFilePresenter.DictArmParaToLrName.Values);
                indexBoxEdit.AccessibleName = "comboLeftOrRightArm";
                gridControl.RepositoryItems.Add(indexBoxEdit);
                bandedGridView.Columns["L/R"].ColumnEdit = indexBoxEdit;
                indexBoxEdit.SelectedIndexChanged += comboLeftOrRightArm_SelectedIndexChanged;
                #endregion
                #region 角度范围输入框
                // J4 range choices depend on robot type: SCARA_R robots use DictJ4RArmParaToRange,
                // all others DictJ4ArmParaToRange.
                maskBoxEdit.Items.AddRange(_presenter.GetController().RobotCollect.CurrentRobot.RobotType == M_RBTTYPE_E.RBTYPE_SCARA_R ? PositionVarInProgramFilePresenter.DictJ4RArmParaToRange.Values : PositionVarInProgramFilePresenter.DictJ4ArmParaToRange.Values);
                gridControl.RepositoryItems.Add(maskBoxEdit);
                maskBoxEdit.AccessibleName = "comboJ4Range";
                bandedGridView.Columns[PositionVarInProgramFilePresenter.J4RangeName].ColumnEdit = maskBoxEdit;
                maskBoxEdit.SelectedIndexChanged += comboJ4Range_SelectedIndexChanged;
                #endregion

                #region 标签输入框
                // A letter followed by letters, digits or underscores, the same rule the label
                // tooltip in InitGridView states.
                maskBoxEdit1.Mask.EditMask = "[A-Za-z]([A-Za-z0-9_]?)+";
                maskBoxEdit1.Mask.MaskType = MaskType.RegEx;
                maskBoxEdit1.AccessibleName = "labelEditor";
                gridControl.RepositoryItems.Add(maskBoxEdit1);
                bandedGridView.Columns[PositionVarInProgramFilePresenter.LabelName].ColumnEdit = maskBoxEdit1;
                #endregion

                #region 臂参数
                // Arm-parameter masks: this one allows 1 or -1, the next only 0, maskBoxEdit4 -5
                // to 4, maskBoxEdit6 0 to 7 and maskBoxEdit7 -8 to 7.
                maskBoxEdit2.Mask.EditMask = "[-]?[1]";
                maskBoxEdit2.Mask.MaskType = MaskType.RegEx;
                maskBoxEdit2.Mask.AutoComplete = AutoCompleteType.Default;
                maskBoxEdit2.AccessibleName = "aramParaEditor";

                maskBoxEdit3.Mask.EditMask = "[0]";
                maskBoxEdit3.Mask.MaskType = MaskType.RegEx;
                maskBoxEdit3.Mask.AutoComplete = AutoCompleteType.Default;
                maskBoxEdit3.AccessibleName = "aramParaEditor";

                maskBoxEdit4.Mask.EditMask = "([-][1-5])|[0-4]";
                maskBoxEdit4.Mask.MaskType = MaskType.RegEx;
                maskBoxEdit4.Mask.AutoComplete = AutoCompleteType.Default;
                maskBoxEdit4.AccessibleName = "aramParaEditor";

                maskBoxEdit5.Mask.EditMask = "[-][0-9]|[-][1-2][0-9]|[-][3][0-2]|[0-9]|[1-2][0-9]|[3][0-1]";
                maskBoxEdit5.Mask.MaskType = MaskType.RegEx;
                maskBoxEdit5.Mask.AutoComplete = AutoCompleteType.Default;
                maskBoxEdit5.AccessibleName = "aramParaEditor";

                maskBoxEdit6.Mask.EditMask = "[0-7]";
                maskBoxEdit6.Mask.MaskType = MaskType.RegEx;
                maskBoxEdit6.Mask.AutoComplete = AutoCompleteType.Default;
                maskBoxEdit6.AccessibleName = "aramParaEditor";

                maskBoxEdit7.Mask.EditMask = "[-][1-8]|[0-7]";
                maskBoxEdit7.Mask.MaskType = MaskType.RegEx;
                maskBoxEdit7.Mask.AutoComplete = AutoCompleteType.Default;
                maskBoxEdit7.AccessibleName = "aramParaEditor";

                // With 6 axes [1] and [2] take -5 to 4, [4] takes 0 to 7 and [3] gets no mask
                // here; otherwise [1] is 1 or -1, [2] and [3] are -5 to 4 on SCARA_R robots and
                // only 0 elsewhere, and [4] is -8 to 7.
                if (_axisCount == 6)
                {
                    bandedGridView.Columns["[1]"].ColumnEdit = maskBoxEdit4;
                    bandedGridView.Columns["[2]"].ColumnEdit = maskBoxEdit4;
                    bandedGridView.Columns["[4]"].ColumnEdit = maskBoxEdit6;
                }
                else
                {
                    bandedGridView.Columns["[1]"].ColumnEdit = maskBoxEdit2;
                    bandedGridView.Columns["[2]"].ColumnEdit = _presenter.GetController().RobotCollect.CurrentRobot.RobotType == M_RBTTYPE_E.RBTYPE_SCARA_R ? maskBoxEdit4 : maskBoxEdit3;
                    bandedGridView.Columns["[3]"].ColumnEdit = _presenter.GetController().RobotCollect.CurrentRobot.RobotType == M_RBTTYPE_E.RBTYPE_SCARA_R ? maskBoxEdit4 : maskBoxEdit3;
                    bandedGridView.Columns["[4]"].ColumnEdit = maskBoxEdit7;
                }
                #endregion

                #region 描述
                // Rejects the characters ( ) = ; , [ ] and the double quote anywhere in the
                // description.
                maskBoxEdit8.Mask.EditMask = "[^(=;,\\[\\]\\\")]+";
                maskBoxEdit8.Mask.MaskType = MaskType.RegEx;
                maskBoxEdit8.AccessibleName = "desciptionEditor";
                gridControl.RepositoryItems.Add(maskBoxEdit8);
                bandedGridView.Columns[PositionVarInProgramFilePresenter.DescriptionName].ColumnEdit = maskBoxEdit8;
                #endregion

            }
            catch (Exception e)
            {
                // On failure the editors are disposed and the exception is logged instead of
                // rethrown; columns configured before the failure keep their settings.
                maskBoxEdit4.Dispose();
                maskBoxEdit0.Dispose();
                indexBoxEdit.Dispose();
                maskBoxEdit.Dispose();
                maskBoxEdit2.Dispose();
                maskBoxEdit3.Dispose();
                maskBoxEdit5.Dispose();
                maskBoxEdit6.Dispose();
                maskBoxEdit7.Dispose();
                maskBoxEdit8.Dispose();
                Logger.LogException(e);
            }
        }
        private void comboLeftOrRightArm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sends the chosen combo value as the event's first argument, then closes the editor
            // and re-reads the rows so the grid shows the current data.
            var edit = sender as ComboBoxEdit;
            EventTrigger.TriggerEvent(LeftOrRightArmChanged, edit.EditValue, new EventArgs());
            CloseEditors();
            bandedGridView.RefreshData();
        }
        private void comboJ4Range_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same flow as the L/R combo, for the J4 range column.
            var edit = sender as ComboBoxEdit;
            EventTrigger.TriggerEvent(J4RangeChanged, edit.EditValue, new EventArgs());
            CloseEditors();
            bandedGridView.RefreshData();
        }

        /// <summary>
        /// 初始化表格中列名显示
        /// </summary>
        private void InitBandShow()
        {
            // Band names are the Name values set in the designer; columns appear in each band in
            // the order added here.
            var bandId = bandedGridView.Bands["位置点"];
            bandId.Columns.Add(bandedGridView.Columns[PositionVarInProgramFilePresenter.IndexName]);
            bandId.Columns.Add(bandedGridView.Columns[PositionVarInProgramFilePresenter.LabelName]);

            var bandPos = bandedGridView.Bands["位置信息"];
            bandPos.Columns.Add(bandedGridView.Columns["X"]);
            bandPos.Columns.Add(bandedGridView.Columns["Y"]);
            bandPos.Columns.Add(bandedGridView.Columns["Z"]);
            bandPos.Columns.Add(bandedGridView.Columns["A"]);
            bandPos.Columns.Add(bandedGridView.Columns["B"]);
            bandPos.Columns.Add(bandedGridView.Columns["C"]);

            var bandArm = bandedGridView.Bands["臂参数"];
            bandArm.Columns.Add(bandedGridView.Columns["L/R"]);
            bandArm.Columns.Add(bandedGridView.Columns[PositionVarInProgramFilePresenter.J4RangeName]);
            bandArm.Columns.Add(bandedGridView.Columns["[1]"]);
            bandArm.Columns.Add(bandedGridView.Columns["[2]"]);
            bandArm.Columns.Add(bandedGridView.Columns["[3]"]);
            bandArm.Columns.Add(bandedGridView.Columns["[4]"]);

            var bandOuter = bandedGridView.Bands["外部轴"];
            bandOuter.Columns.Add(bandedGridView.Columns["E1"]);
            bandOuter.Columns.Add(bandedGridView.Columns["E2"]);
            bandOuter.Columns.Add(bandedGridView.Columns["E3"]);
            bandOuter.Columns.Add(bandedGridView.Columns["E4"]);
            bandOuter.Columns.Add(bandedGridView.Columns["E5"]);
            bandOuter.Columns.Add(bandedGridView.Columns["E6"]);

            var bandOther = bandedGridView.Bands["其他"];
            bandOther.Columns.Add(bandedGridView.Columns[PositionVarInProgramFilePresenter.DescriptionName]);
        }

        #region 对应图形前端控件的鼠标点击事件

        /// <summary>
        /// 响应鼠标点击
        /// </summary>
        private void gridControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Only right clicks build a menu; it is rebuilt from scratch each time so item states
            // follow the clicked position, the clipboard and the connection.
            if (e.Button != MouseButtons.Right)
                return;
            var bandedGridViewInfo = bandedGridView.CalcHitInfo(e.Location);
            popupMenu.LinksPersistInfo.Clear();
            barManager.Items.Clear();
            barManager.BeginInit();
            popupMenu.BeginInit();
            CreateContent(bandedGridViewInfo);
            // AddMenuItem gives ids 0 to Count-1, so MaxItemId is the highest id in use.
            barManager.MaxItemId = barManager.Items.Count - 1;
            barManager.EndInit();
            popupMenu.EndInit();
            popupMenu.ShowPopup(Control.MousePosition);
        }
        /// <summary>
        /// 创建右击菜单
        /// </summary>
        /// <param name="hitInfo"></param>
        private void CreateContent(BandedGridHitInfo hitInfo)
        {
            // In read-only mode every item is added disabled; otherwise row-bound items need the
            // click on a data row, and the capture items also need a connection.
            var enable = true;
            if (ReadOnly)
            {
                enable = false;
            }
            AddMenuItem(PtsMenuItemDef.SingleAdd, enable);
            AddMenuItem(PtsMenuItemDef.TakeCurPos, enable ? hitInfo.InDataRow && _presenter.IsConnected() : enable);
            AddMenuItem(PtsMenuItemDef.TakeCurArmParam, enable ? hitInfo.InDataRow && _presenter.IsConnected() : enable);

            AddMenuItem(PtsMenuItemDef.Copy, enable ? hitInfo.InDataRow : enable);
            int pasteCount = 0;
            var list = _presenter.FromClipboard();
            if (list != null)
                pasteCount = list.Count;
            // Paste items appear only when the clipboard holds points: a single point offers
            // replace-current, several offer overwrite.
            if (pasteCount > 0)
            {
                AddMenuItem(PtsMenuItemDef.PasteAsNew, enable);
                AddMenuItem(pasteCount == 1 ? PtsMenuItemDef.PasteAsReplace : PtsMenuItemDef.PaseteOverWrite, enable);
            }
            AddMenuItem(PtsMenuItemDef.Delete, enable ? hitInfo.InDataRow : enable);
            AddMenuItem(PtsMenuItemDef.SaveToFile, enable);
            AddMenuItem(PtsMenuItemDef.Rename, enable ? hitInfo.InDataRow : enable);
        }
        /// <summary>
        /// 添加菜单
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="enable"></param>
        private void AddMenuItem(string itemName, bool enable = true)
        {
            // Name and Caption both take the item string, and barManager_ItemClick dispatches on
            // Name; Id is the item count before adding, so the first item gets 0.
            var t = new BarButtonItem
            {
                Caption = itemName,
                Name = itemName,
                Id = barManager.Items.Count,
                Enabled = enable
            };
            popupMenu.LinksPersistInfo.Add(new LinkPersistInfo(t));
            barManager.Items.Add(t);
        }
        /// <summary>
        /// 设置行号被选中
        /// </summary>
        public void SetRowsSelected(int[] rowIndexs)
        {
            // Exceptions are caught and ignored, leaving whatever selection was made before the
            // failure.
            try
            {
                // Selection is cleared first, so a null or empty array leaves nothing selected.
                bandedGridView.ClearSelection();
                if (rowIndexs == null)
                {
                    return;
                }
                foreach (var rowIndex in rowIndexs)
                    bandedGridView.SelectRow(bandedGridView.GetRowHandle(rowIndex));

                if (rowIndexs.Length != 0)
                {
                    int i = 0;
                    // Focus goes to the last index when the focused column sorts descending, else
                    // to the first: {3,4,5} focuses index 3 ascending and 5 descending. A focused
                    // row that is hidden is scrolled to the top.
                    i = bandedGridView.GetRowHandle(bandedGridView.FocusedColumn.SortOrder == DevExpress.Data.ColumnSortOrder.Descending ? rowIndexs[rowIndexs.Length - 1] : rowIndexs[0]);
                    bandedGridView.FocusedRowHandle = i;
                    bandedGridView.FocusedColumn = bandedGridView.Columns["KeyID"];
                    if (bandedGridView.IsRowVisible(i) == RowVisibleState.Hidden)
                        TopRowIndex = i;
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Pass-through to the grid's first visible row index.
        /// </summary>
        public int TopRowIndex
        {
            get
            {
                return bandedGridView.TopRowIndex;
            }
            set
            {
                bandedGridView.TopRowIndex = value;
            }
        }


        /// <summary>
        /// 鼠标事件
        /// </summary>
        private void barManager_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The focused row's KeyID goes to single-point actions, Guid.Empty when nothing is
            // focused; guids holds each selected row's KeyID for the capture actions.
            var curRow = bandedGridView.GetDataRow(bandedGridView.FocusedRowHandle);

            Guid currentPointId = Guid.Empty;
            if (curRow != null)
                currentPointId = (Guid)curRow["KeyID"];
            var guids = GetSelectRows();
            var item = e.Item;
            // Compares by Name, which AddMenuItem set from the same PtsMenuItemDef strings.
            if (item.Name == PtsMenuItemDef.SingleAdd)
            {
                EventTrigger.TriggerEvent(AddEvent, currentPointId, e);
            }
            else if (item.Name == PtsMenuItemDef.MultiAdd)
            {
                TriggerAddMultiPoints();
            }
            else if (item.Name == PtsMenuItemDef.TakeCurPos)
            {
                EventTrigger.TriggerEvent(RecordEvent, guids, e);
                // Rows are re-read after the event so captured values appear.
                bandedGridView.RefreshData();
            }
            else if (item.Name == PtsMenuItemDef.TakeCurArmParam)
            {
                EventTrigger.TriggerEvent(TakeCurArmParamEvent, guids, e);
                bandedGridView.RefreshData();
            }
            else if (item.Name == PtsMenuItemDef.Copy)
            {
                TriggerCopyPoints();
            }
            else if (item.Name == PtsMenuItemDef.PasteAsNew)
            {
                TriggerPaseteNewPoints(currentPointId);
            }

            else if (item.Name == PtsMenuItemDef.PasteAsReplace)
            {
                TriggerPaseteOnePoint(currentPointId);
            }
            else if (item.Name == PtsMenuItemDef.PaseteOverWrite)
            {
                TriggerPaseteOverWritePoints();
            }
            else if (item.Name == PtsMenuItemDef.Delete)
            {
                TriggerDeletePoints();
            }
            else if (item.Name == PtsMenuItemDef.SaveToFile)
            {
                EventTrigger.TriggerEvent(SaveToFileEvent, currentPointId, e);
            }
            else if (item.Name == PtsMenuItemDef.Rename)
            {
                RenamePositionVar();
            }
        }
        /// <summary>
        ///上线指针当前位置上插入新点位
        /// </summary>
        private void TriggerAddMultiPoints()
        {
            // The mask allows 1 to 3 digits, so counts run 0 to 999; an empty entry cancels, and
            // the count is sent as the event's first argument.
            string captionStr = UITools.GTR("请输入新增点位数量");
            using (StringInputView msgDlg = new StringInputView(captionStr, "[0-9]{1,3}", ""))
            {
                var dialogResult = msgDlg.ShowDialog();
                if (string.IsNullOrEmpty(msgDlg.EditContent))
                    return;
                int count = int.Parse(msgDlg.EditContent);
                EventTrigger.TriggerEvent(MultiAddEvent, count, null);
            }
        }
        //粘贴点位信息
        private void TriggerPaseteOnePoint(Guid currentPointId)
        {
            //将数据存入points中
            EventTrigger.TriggerEvent(PasteOneEvent, currentPointId, null);
            // Rows are re-read so the pasted values appear.
            bandedGridView.RefreshData();
        }


        //删除选中的点位信息
        private void TriggerDeletePoints()
        {
            // Sends no row ids; rows are re-read after the event.
            EventTrigger.TriggerEvent(DeleteEvent, null, null);
            bandedGridView.RefreshData();
        }

        private void TriggerPaseteNewPoints(Guid currentPointId)
        {
            //将数据存入points中
            EventTrigger.TriggerEvent(PasteNewEvent, currentPointId, null);
            // The new points are placed relative to the focused point's KeyID, Guid.Empty when
            // none is focused.
            bandedGridView.RefreshData();
        }
        private void TriggerSaveToFileEvent(Guid currentPointId)
        {
            EventTrigger.TriggerEvent(SaveToFileEvent, currentPointId, null);
        }
        private void TriggerPaseteOverWritePoints()
        {
            //将数据存入points中
            EventTrigger.TriggerEvent(PasteOverWriteEvent, null, null);
            bandedGridView.RefreshData();
        }
        private void TriggerCopyPoints()
        {
            // Posts the focused row's pending edit to the data source before copying, so the copy
            // includes it.
            bandedGridView.UpdateCurrentRow();
            //将数据存入points中
            EventTrigger.TriggerEvent(CopyEvent, null, null);
        }

        /// <summary>
        /// 获取选中点位的GUID
        /// </summary>
        public List<Guid> GetSelectRows()
        {
            // Returns the KeyID of each selected row in the grid's selection order, or an empty
            // list when nothing is selected.
            var selectRows = bandedGridView.GetSelectedRows();
            var items = new List<Guid>();
            foreach (var rowIndex in selectRows)
            {
                var row = bandedGridView.GetDataRow(rowIndex);
                var index = (Guid)row["KeyID"];
                items.Add(index);
            }
            return items;
        }

        public void CloseEditors()
        {
            // CloseEditor only runs while a cell is being edited.
            if (bandedGridView.IsEditing)
            {
                bandedGridView.CloseEditor();
            }
        }

        //重命名点位信息
        private void RenamePositionVar()
        {
            // With several rows selected, the number entered is the start of the renumbered
            // sequence rather than a single new number.
            string captionStr = bandedGridView.GetSelectedRows().Length > 1 ? UITools.GTR("请输入选中序列修改后的起始点位编号") 
                                                                            : UITools.GTR("请输入修改后的点位编号");
            // Accepts 1 to 4 digits, 0 to 9999; an empty entry cancels, and after the event the
            // index column is sorted again.
            using (StringInputView msgDlg = new StringInputView(captionStr, "[0-9]{1,4}", ""))
            {
                msgDlg.ShowDialog();
                if (string.IsNullOrEmpty(msgDlg.EditContent))
                    return;
                int newVarId = int.Parse(msgDlg.EditContent);
                EventTrigger.TriggerEvent(RenameEvent, newVarId, null);
                Resort();
            }

        }

        private void NotifyPointNoRename(int srcP, int destP)
        {
            // Sends source and destination numbers as a two-element list through the same
            // RenameEvent.
            var valueList = new List<int>()
            {
                srcP,
                destP
            };
            EventTrigger.TriggerEvent(RenameEvent, valueList, null);
        }
        /// <summary>
        /// 重新排序
        /// </summary>
        public void Resort()
        {
            // Clearing the sort before setting Ascending forces a re-sort even when the column was
            // already ascending, so renumbered rows move to their new place.
            bandedGridView.Columns[PositionVarInProgramFilePresenter.IndexName].SortOrder = DevExpress.Data.ColumnSortOrder.None;
            bandedGridView.Columns[PositionVarInProgramFilePresenter.IndexName].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
        }

        //表格发生改变
        private void bandedGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Reports the focused row's KeyID for every cell change; an index change also updates
            // the motion panel and raises IndexValueChanged with the changed row's KeyID.
            var dataRow = bandedGridView.GetFocusedDataRow();
            EventTrigger.TriggerEvent(DataChangeEvent, (Guid)dataRow["KeyID"], e);
            if (e.Column.FieldName.Equals(PositionVarInProgramFilePresenter.IndexName))
            {
                PointOperateView.FocusPointNo = FocusPointNo;

                var row = bandedGridView.GetDataRow(e.RowHandle);

                EventTrigger.TriggerEvent(IndexValueChanged, (Guid)row["KeyID"], null);
            }
            bandedGridView.RefreshData();
        }

        /// <summary>
        /// 单元格编辑前
        /// </summary>
        private void bandedGridView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancels every editor in read-only mode, including the index column that
            // SetColunmEdit leaves editable.
            e.Cancel = ReadOnly;

        }
        /// <summary>
        /// 快捷键控制表格操作
        /// </summary>
        private void bandedGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys outside the shortcut set pass through silently, so the read-only message is
            // logged only for a real shortcut.
            if(!IsShortCutKeys(e.KeyData))return;
            if (ReadOnly)
            {
                Logger.PrintTranslatedMessage("当前模式下，无法使用快捷键");
                return;
            }
            // KeyData is matched exactly, so Ctrl+Shift+V pastes as overwrite while Ctrl+V pastes
            // as new points at the focused point; Ctrl+X copies and then deletes.
            switch (e.KeyData)
            {
                case Keys.Delete:
                    TriggerDeletePoints();
                    return;
                case Keys.C | Keys.Control:
                    if (e.Control)
                        TriggerCopyPoints();
                    break;
                case Keys.V | Keys.Shift | Keys.Control:
                    if (e.Control)
                        TriggerPaseteOverWritePoints();
                    break;
                case Keys.V | Keys.Control:
                    if (e.Control)
                    {
                        var curRow = bandedGridView.GetDataRow(bandedGridView.FocusedRowHandle);

                        Guid currentPointId = Guid.Empty;
                        if (curRow != null)
                            currentPointId = (Guid)curRow["KeyID"];
                        TriggerPaseteNewPoints(currentPointId);
                    }
                    break;
                case Keys.X | Keys.Control:
                    if (e.Control)
                    {
                        TriggerCopyPoints();
                        TriggerDeletePoints();
                    }
                    break;
                case Keys.S | Keys.Control:
                    if (e.Control)
                    {
                        // Saves with the focused point's KeyID, Guid.Empty when none, then moves
                        // focus to the KeyID column.
                        var curRow = bandedGridView.GetDataRow(bandedGridView.FocusedRowHandle);

                        Guid currentPointId = Guid.Empty;
                        if (curRow != null)
                            currentPointId = (Guid)curRow["KeyID"];
                        TriggerSaveToFileEvent(currentPointId);
                        //焦点列Id
                        bandedGridView.FocusedColumn = bandedGridView.Columns["KeyID"];
                    }
                    break;
            }
        }
        /// <summary>
        /// 判断快捷键
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        private bool IsShortCutKeys(Keys keys)
        {
            // The same six key combinations handled by bandedGridView_KeyDown.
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
        #endregion

        #region 点位部分的接口
        /// <summary>
        /// 移动方式改变，修改关联
        /// </summary>
        /// <param name="type"></param>
        private void MoveMethodIndexChangeClickOnClick(MoveType type)
        {

            // Only Jump and JumpL show the bottom panel; Movj and Movl hide it, and any other type
            // leaves it as it is.
            switch (type)
            {
                case Braneza.DralaRaLab.DTO.Core.MoveType.Movj:
                case Braneza.DralaRaLab.DTO.Core.MoveType.Movl:
                    PointOperateView.panel_bottom.Visible = false;
                    break;
                case Braneza.DralaRaLab.DTO.Core.MoveType.Jump:
                case Braneza.DralaRaLab.DTO.Core.MoveType.JumpL:
                    PointOperateView.panel_bottom.Visible = true;
                    break;

            }
        }


        private void MoveToPointClick(MoveType moveType, List<double> listJumpValue)
        {
            // Closes a cell still being edited before the move is requested.
            CloseEditors();
            // Stores the enum's numeric value; IsClickDown and the jump values are set before
            // ExecuteMoveChanged is raised.
            this.MoveType = Convert.ToInt32(moveType);
            IsClickDown = true;
            GetJumpValue(moveType, listJumpValue);
            EventTrigger.TriggerEvent(ExecuteMoveChanged, null, null);
        }

        private void StopToPointClick(MoveType moveType)
        {
            // Stop raises the same event with IsClickDown false and leaves the jump values
            // unchanged.
            this.MoveType = Convert.ToInt32(moveType);
            IsClickDown = false;
            EventTrigger.TriggerEvent(ExecuteMoveChanged, null, null);
        }

        private void GetJumpValue(MoveType moveType, List<double> listJumpValue)
        {
            if (moveType == Braneza.DralaRaLab.DTO.Core.MoveType.Jump || moveType == Braneza.DralaRaLab.DTO.Core.MoveType.JumpL)
            {
                // Values are taken in the order Lh, Mh, Rh, and only when exactly three are given.
                if (listJumpValue.Count == 3)
                {
                    LhValue = listJumpValue[0];
                    MhValue = listJumpValue[1];
                    RhValue = listJumpValue[2];
                }
            }
        }
        #endregion

        #region Search forming
        /// <summary>
        /// 程序点位内搜索
        /// </summary>
        /// <param name="searchKey">搜索关键字</param>
        /// <param name="isCaseSensitive">大小写</param>
        /// <param name="isMatchWhole">全字匹配</param>
        /// <returns></returns>
        public SearchResultFile ProgramPointsSearch(string searchKey, bool isCaseSensitive, bool isMatchWhole)
        {
            // A null or empty key returns null rather than an empty result.
            if (string.IsNullOrEmpty(searchKey))
                return null;
            SearchResultFile searchResultFile = new SearchResultFile
            {
                Location = Name,
                SearchSource = SearchSource.ProgramPoint,
                SearchResultLines = new List<SearchResultLine>()
            };

            // Walks the grid's rows in view order and searches each row's "label description"
            // text; each row's index is passed as the line id and only non-null lines are kept.
            for (int i = 0; i < bandedGridView.RowCount; i++)
            {
                // Cell values are read by the column names declared on GlobalRobPosVarPresenter.
                int id = int.Parse(bandedGridView.GetRowCellValue(i, GlobalRobPosVarPresenter.IndexName).ToString());
                string labelName = bandedGridView.GetRowCellValue(i, GlobalRobPosVarPresenter.LabelName).ToString();
                string descriptionName = bandedGridView.GetRowCellValue(i, GlobalRobPosVarPresenter.DescriptionName).ToString();
                SearchResultLine line = Tools.SearchLine($"{labelName} {descriptionName}", searchKey, 0, isCaseSensitive, isMatchWhole, id);
                if (line != null)
                    searchResultFile.SearchResultLines.Add(line);
            }


            return searchResultFile;
        }
        /// <summary>
        /// 编辑器内搜索跳转
        /// </summary>
        /// <param name="indexValue"></param>
        public void SelectRow(int indexValue)
        {
            // Negative numbers do nothing; otherwise the selection is cleared and the first row
            // with that index is focused and selected, and if none matches nothing stays selected.
            if (indexValue < 0)
                return;
            bandedGridView.ClearSelection();
            //遍历每行数据，找到对应的DataRow对象
            for (int i = 0; i < bandedGridView.RowCount; i++)
            {
                if (indexValue == int.Parse(bandedGridView.GetRowCellValue(i, GlobalRobPosVarPresenter.IndexName).ToString()))
                {
                    bandedGridView.FocusedRowHandle = i;
                    bandedGridView.SelectRow(i);
                    break;
                }
            }
        }
        #endregion
    }
}
