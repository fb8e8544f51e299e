/*
 * Hosts a DevExpress page for editing tool coordinate-system parameters in three grids: main
 * values, calibration points and load, plus tool-number and method combo boxes. The constructor
 * creates an MVVMContext whose view model is a ToolCsParamPresenter built with this view. It then
 * connects private events and the base page's events to presenter handlers. User actions such as
 * combo changes, move, stop and record are turned into those events through EventTrigger, after
 * the view has stored the values the presenter reads back. Grid handlers clamp typed values to
 * fixed or configured ranges, and a tool number of 0 greys out and locks the main and load grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.BandedGrid;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// View side of the tool parameter page, driven by ToolCsParamPresenter through the events
    /// wired in DoDataBind.
    /// </summary>
    public class ToolCsParamView : CsParamBaseView, IToolCsParamView, IView
    {
        #region 字段
        /// <summary>
        /// View model taken from _mvvmContext in DoDataBind. It stays null until then, so every
        /// method that reads it must run after DoDataBind.
        /// </summary>
        private ToolCsParamPresenter _presenter = null;
        /// <summary>
        /// Created in InitMvvmContext, then disposed and set to null by the Disposed handler that
        /// DoAfterDisposed registers.
        /// </summary>
        private MVVMContext _mvvmContext = null;
        /// <summary>
        /// These private events have no subscribers other than the presenter handlers added in
        /// DoDataBind, and they are raised only through EventTrigger.
        /// </summary>
        private event EventHandler ToolNoSelectChanged;
        private event EventHandler MethodSelectChanged;
        private event EventHandler MoveToPointClick;
        private event EventHandler RecordPointClick;
        /// <summary>
        /// Field names handed to SetColunmEdit on every grid refresh; the same three names are
        /// passed for all three grids.
        /// </summary>
        private readonly string[] _colunmArray = new string[3] { CsParamCalibPoints.IndexName, CsParamCalibPoints.PointName, ToolCsParamLoad.IndexName };
        #endregion
        #region 构造函数
        /// <summary>
        /// The order matters: InitMvvmContext must come before DoDataBind, which reads the view
        /// model from the context, and DoDataBind must come before InitView, which writes
        /// _presenter.RcProject. Controller is assigned only when the tag is an RcProject.
        /// </summary>
        public ToolCsParamView(DocumentInfo param) : base(param)
        {
            if (param.Tag is RcProject)
                Controller = (param.Tag as RcProject).Controller;
            InitMvvmContext();//初始化mvvm
            DoDataBind();
            InitView(param);
            InitControls();
            DoAfterDisposed();//dispose
        }
        #endregion
        #region 属性

        public bool ReadOnly { get; set; }

        /// <summary>
        /// Parses the selected combo text of the form "Tool N", so "Tool 3" gives 3. No selection,
        /// or text without that prefix, gives 0, which the grid handlers treat as no tool. A
        /// non-numeric suffix makes Convert.ToInt32 throw a FormatException.
        /// </summary>
        public int ToolNo
        {
            get
            {
                var value = comboCsNo.SelectedItem;
                if (value == null)
                    return 0;

                string data = (string)value;
                if (data.StartsWith("Tool "))
                    return Convert.ToInt32(data.Replace("Tool ", ""));

                return 0;
            }
        }

        /// <summary>
        /// Translates between the method combo text and a numeric index through CsCalibMethod; the
        /// setter shows the ToolDict entry for the given index.
        /// </summary>
        public int Method
        {
            get { return CsCalibMethod.GetToolMethodIndex(comboMethod.Text); }
            set { comboMethod.Text = CsCalibMethod.ToolDict[value]; }
        }

        //当前标定点序号
        public int CurCalibPointIndex { get; private set; }
        //mvvm参数，传递当前的动作类型
        public MoveType MoveType { get; set; }

        /// <summary>
        /// LhValue, MhValue and RhValue are filled by GetJumpParameter before MoveToPointClick is
        /// raised for a jump move.
        /// </summary>
        public double LhValue { get; set; }

        public double MhValue { get; set; }

        public double RhValue { get; set; }

        /// <summary>
        /// Read right after RecordPointClick is raised in OnRecordPoint, so whatever the presenter
        /// sets during that event ends up in IsCellEditOrNoSave.
        /// </summary>
        public bool IsGetPointData { get; set; }

        /// <summary>
        /// True while a move is requested and false once it is stopped; both cases raise the same
        /// MoveToPointClick event, so this flag tells the presenter which one happened.
        /// </summary>
        public bool IsClickDown { get; set; }
        /// <summary>
        /// Resolves the view model through _mvvmContext on each access; that field is null once the
        /// view has been disposed.
        /// </summary>
        public IPresenter<IView> Presenter
        {
            get { return _mvvmContext.GetViewModel<ToolCsParamPresenter>(); }
        }

        /// <summary>
        /// Explicit IView mapping onto the control's own Name.
        /// </summary>
        string IView.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        #endregion

        #region 实现
        //初始化mvvm
        public void InitMvvmContext()
        {
            // Passing this view as the constructor parameter makes the context build the presenter
            // around this view instance.
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(ToolCsParamPresenter),
            };
        }

        /// <summary>
        /// Must run after InitMvvmContext, because the first line pulls the view model out of the
        /// context.
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<ToolCsParamPresenter>();
            // The private events only reach the presenter through these subscriptions.
            ToolNoSelectChanged += _presenter.OnToolNoSelectChanged;
            MethodSelectChanged += _presenter.OnMethodSelectChanged;
            MoveToPointClick += _presenter.OnMoveToPointNew;
            RecordPointClick += _presenter.OnRecordPoint;
            // The base page's buttons, its editor and the page's load and end reach the presenter.
            CalResultEvent += _presenter.OnGetResult;
            SaveDataEvent += _presenter.OnSave;
            ClearCalibPtsEvent += _presenter.OnClearCalibPts;
            ViewShownEditor += _presenter.DataChangedByEditor;
            // Load and HandleDestroyed tie the presenter's start and teardown to the window's
            // lifetime.
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }

        /// <summary>
        /// Ignores both arguments and refreshes the buttons first and then all three grids.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            RefreshButton();
            ReFreshGrid();
        }
        /// <summary>
        /// Setting the field to null after disposing keeps a second Disposed call from disposing
        /// the context again.
        /// </summary>
        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null)
                    ((Component)_mvvmContext).Dispose();
                _mvvmContext = null;
            };
        }
        #endregion
        #region 函数
        //刷新数据源
        private void ReFreshGrid()
        {
            // Editability is the inverse of ReadOnly and is applied in the same way to the
            // calibration, load and main grids.
            SetColunmEdit(this._presenter.CalibPointsData, this.gridViewCalib, !this.ReadOnly, this._colunmArray);
            SetColunmEdit(this._presenter.LoadData, this.bandedGridViewLoad, !this.ReadOnly, this._colunmArray);
            SetColunmEdit(this._presenter.CsParamData, this.gridViewMain, !this.ReadOnly, this._colunmArray);
        }

        //初始化视图
        private void InitView(DocumentInfo param)
        {
            // Copies the document's name and caption onto the control and hands the project to the
            // presenter; the project is null when the tag is not an RcProject.
            Name = param.Name;
            Text = param.Text;
            _presenter.RcProject = param.Tag as RcProject;
        }

        private void InitControls()
        {
            // Combo handlers turn user selections into the presenter events ToolNoSelectChanged
            // and MethodSelectChanged.
            this.comboCsNo.SelectedValueChanged += new System.EventHandler(OnCsNoSelectValueChanged);
            this.comboMethod.SelectedValueChanged += new System.EventHandler(OnSelectedValueChanged);
        }
        #endregion
        #region 必要的方法


        /// <summary>
        /// Data sources are assigned before the Init methods, which look up each view's columns by
        /// field name, and ReFreshGrid then applies editability.
        /// </summary>
        public void InitDataShow()
        {
            gridControl.DataSource = _presenter.CsParamData;
            gridControlCalib.DataSource = _presenter.CalibPointsData;
            gridControlLoad.DataSource = _presenter.LoadData;
            InitGridViewMain();
            InitGridViewCalibPoints();
            InitGridViewLoad();
            ReFreshGrid();
        }
        private void InitGridViewMain()
        {
            // Each value column shows three decimals, edits through DoubleEdit and is at least 70
            // pixels wide.
            foreach(string FieldName in CsParamData.ValueNames)
            {
                this.InitInputGridColDisplay(this.gridViewMain.Columns[FieldName], "#0.000", true);
                this.gridViewMain.Columns[FieldName].ColumnEdit = this.DoubleEdit;
                this.gridViewMain.Columns[FieldName].MinWidth = 70;
            }
            // The object column stays bound but hidden.
            this.gridViewMain.Columns[CsParamData.FieldObject].Visible = false;
            // Click mode opens an editor on a single click, which ShowingEditor can still cancel
            // when no tool is selected.
            gridViewMain.OptionsBehavior.EditorShowMode = EditorShowMode.Click;
            gridViewMain.ShowingEditor += OnGridViewMain_ShowingEditor;
            gridViewMain.CustomDrawCell += OnGridViewMain_CustomDrawCell;
            gridViewMain.ValidatingEditor += OnResultValidatingEditor;
            gridViewMain.RowClick += gridViewMain_RowClick;
        }

        private void InitGridViewCalibPoints()
        {
            // Index and point name are read-only; only the value columns accept input.
            this.gridViewCalib.Columns[CsParamCalibPoints.IndexName].OptionsColumn.AllowEdit = false;   //序号不允许编辑
            this.gridViewCalib.Columns[CsParamCalibPoints.PointName].OptionsColumn.AllowEdit = false;   //标定点名称不允许编辑
            foreach(string FieldName in CsParamCalibPoints.ValueNames)
            {
                this.InitInputGridColDisplay(this.gridViewCalib.Columns[FieldName], "#0.000", true);
                this.gridViewCalib.Columns[FieldName].ColumnEdit = this.DoubleEdit;
                this.gridViewCalib.Columns[FieldName].MinWidth = 70;
            }
            this.gridViewCalib.Columns[CsParamCalibPoints.IndexName].MinWidth = 40;
            this.gridViewCalib.Columns[CsParamCalibPoints.PointName].MinWidth = 100;
            this.gridViewCalib.Columns[CsParamCalibPoints.FieldObject].Visible = false;

            gridViewCalib.OptionsBehavior.EditorShowMode = EditorShowMode.Click;
            // Row clicks open the point flyout, ShowingEditor blocks unrecorded points, and
            // RowCellStyle greys them.
            gridViewCalib.RowClick += OnGridViewCalibPoints_RowClick;
            this.gridViewCalib.ShownEditor += OnGridViewCalibPoints_ShownEditor;
            this.gridViewCalib.ValidatingEditor += OnPointsValidatingEditor;
            gridViewCalib.RowCellStyle += OnGridViewCalib_RowCellStyle;
            gridViewCalib.ShowingEditor += OnGridViewCalib_ShowingEditor;
        }

        private void InitGridViewLoad()
        {
            // The index column of the load grid is read-only.
            bandedGridViewLoad.Columns[ToolCsParamLoad.IndexName].OptionsColumn.AllowEdit = false;   //序号不允许编辑

            foreach(string FieldName in ToolCsParamLoad.ValueNames)
            {
                this.InitInputGridColDisplay(this.bandedGridViewLoad.Columns[FieldName], "#0.000", true);
                this.bandedGridViewLoad.Columns[FieldName].ColumnEdit = this.DoubleEdit;
                this.bandedGridViewLoad.Columns[FieldName].MinWidth = 70;
            }
            this.bandedGridViewLoad.Columns[ToolCsParamLoad.IndexName].MinWidth = 60;
            this.bandedGridViewLoad.Columns[ToolCsParamLoad.FieldObject].Visible = false;

            bandedGridViewLoad.OptionsBehavior.EditorShowMode = EditorShowMode.Click;

            this.bandedGridViewLoad.ValidatingEditor += OnLoadValidatingEditor;
            this.bandedGridViewLoad.RowClick += bandedGridViewLoad_RowClick;
            this.bandedGridViewLoad.CustomDrawCell += OnLoadViewDrawGroupRow;
            this.bandedGridViewLoad.ShowingEditor += OnLoadViewShowingEditor;
            // Splits the load columns into bands: band 0 gets the index and value 0, band 1 gets
            // values 1 to 6, and band 2 gets values 7 to 9. This needs at least three bands and
            // ten value names.
            GridBand band0 = bandedGridViewLoad.Bands[0];
            band0.Columns.Add(bandedGridViewLoad.Columns[ToolCsParamLoad.IndexName]);
            band0.Columns.Add(bandedGridViewLoad.Columns[ToolCsParamLoad.ValueNames[0]]);
            GridBand band1 = bandedGridViewLoad.Bands[1];
            // i runs from 1 to 6, which is six columns.
            for (int i = 1; i < 7; i++)
            {
                band1.Columns.Add(bandedGridViewLoad.Columns[ToolCsParamLoad.ValueNames[i]]);
            }
            GridBand band2 = bandedGridViewLoad.Bands[2];
            // i runs from 7 to 9, which is three columns.
            for (int i = 7; i < 10; i++)
            {
                band2.Columns.Add(bandedGridViewLoad.Columns[ToolCsParamLoad.ValueNames[i]]);
            }
            
        }

        // EVENT
        private void OnResultValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            //数值校验
            if (StringHelper.IsBlankInput(e.Value))
                e.Value = 0d;

            // Blank input has already become 0. For the A, B and C angle columns, values outside
            // [-180,180] are clamped and a range message is logged; for example, 200 becomes 180
            // and -190 becomes -180.
            GridView gridView = sender as GridView;
            string fieldName = gridView.FocusedColumn.FieldName;
            switch (fieldName)
            {
                case "A(°)":
                case "B(°)":
                case "C(°)":
                    // The unboxing cast requires e.Value to hold a double.
                    double data = (double)e.Value;
                    if (data < -180)
                    {
                        e.Value = -180d;
                        Logger.PrintTranslatedMessage("输入范围为[-180,180]");
                    }
                    if (data > 180)
                    {
                        e.Value = 180d;
                        Logger.PrintTranslatedMessage("输入范围为[-180,180]");
                    }
                    break;
            }
        }
        /// <summary>
        /// Styles only position-data columns. The focused row keeps the default colour, and rows
        /// whose point has not been recorded are drawn light grey. Any exception leaves the cell
        /// unstyled.
        /// </summary>
        private void OnGridViewCalib_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (!_presenter.IsPositionDataFieldName(e.Column.FieldName))
                    return;

                if (gridViewCalib.FocusedRowHandle == e.RowHandle)
                {
                    e.Appearance.BackColor = Color.Empty;
                    return;
                }
                DataRow row = gridViewCalib.GetDataRow(e.RowHandle);
                // The point number comes from the row's index column, not from the row handle.
                int pointIndex = (int)row[CsParamCalibPoints.IndexName];

                e.Appearance.BackColor = _presenter.IsPointRecorded(pointIndex) ? Color.Empty
                    : UiStyle.LightGray;
            }
            catch (Exception)
            {
                return;
            }
        }
        //双击编辑器事件
        private void OnGridViewCalib_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Editing a calibration row is allowed only once its point has been recorded.
            DataRow row = gridViewCalib.GetDataRow(gridViewCalib.FocusedRowHandle);
            int pointIndex = (int)row[CsParamCalibPoints.IndexName];

            if (!_presenter.IsPointRecorded(pointIndex))
                e.Cancel = true;
        }
        /// <summary>
        /// Calibration-point angles use a wider, open range: values at or beyond ±540 are set to
        /// ±539.999, so 540 becomes 539.999 and -600 becomes -539.999.
        /// </summary>
        private void OnPointsValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            //数值校验
            if (StringHelper.IsBlankInput(e.Value))
                e.Value = 0d;

            GridView gridView = sender as GridView;
            string fieldName = gridView.FocusedColumn.FieldName;
            switch (fieldName)
            {
                case "A(°)":
                case "B(°)":
                case "C(°)":
                    double data = (double)e.Value;
                    if (data <= -540)
                    {
                        e.Value = -539.999;
                        Logger.PrintTranslatedMessage("输入范围为[-539.999,539.999]");
                    }
                    if (data >= 540)
                    {
                        e.Value = 539.999;
                        Logger.PrintTranslatedMessage("输入范围为[-539.999,539.999]");
                    }
                    break;
            }
        }
        /// <summary>
        /// Load inputs take their limits from ParameterRangeHelper under "LoadParam". Mass is
        /// handled first, and the other columns go through the switch.
        /// </summary>
        private void OnLoadValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            //数值校验
            if (StringHelper.IsBlankInput(e.Value))
                e.Value = 0d;
            GridView gridView = sender as GridView;
            if (gridView.FocusedColumn.FieldName == ToolCsParamLoad.LoadMass)
            {
                double max = ParameterRangeHelper.GetInstance().GetMaxValue("质量(kg)", "LoadParam");
                double min = ParameterRangeHelper.GetInstance().GetMinValue("质量(kg)", "LoadParam");
                object val = e.Value;
                // e.Value is replaced only when LimitSet reports that it clamped the value.
                if (!LimitSet(min, max, ref val))
                {
                    e.Value = val;
                }
            }
            else
            {
                switch (gridView.FocusedColumn.FieldName)
                {
                    // The three inertia columns share one configured range.
                    case "Ix(kg·㎡)":
                    case "Iy(kg·㎡)":
                    case "Iz(kg·㎡)":
                        //数值校验
                        if (StringHelper.IsBlankInput(e.Value))
                        {
                            e.Value = 0d;
                        }
                            
                        double max0 = ParameterRangeHelper.GetInstance().GetMaxValue("转动惯量(kg·㎡)", "LoadParam");
                        double min0 = ParameterRangeHelper.GetInstance().GetMinValue("转动惯量(kg·㎡)", "LoadParam");
                        object val0 = e.Value;
                        if (!LimitSet(min0, max0, ref val0))
                            e.Value = val0;
                        break;
                    // Load angles are clamped to [-180,180] as in the main grid.
                    case "A(°)":
                    case "B(°)":
                    case "C(°)":
                        double data = (double)e.Value;
                        if (data < -180)
                        {
                            e.Value = -180d;
                            Logger.PrintTranslatedMessage("输入范围为[-180,180]");
                        }
                        if (data > 180)
                        {
                            e.Value = 180d;
                            Logger.PrintTranslatedMessage("输入范围为[-180,180]");
                        }
                        break;
                    // X, Y and Z each fetch their own configured limits.
                    case "X(mm)":
                        double max1 = ParameterRangeHelper.GetInstance().GetMaxValue("X(mm)", "LoadParam");
                        double min1 = ParameterRangeHelper.GetInstance().GetMinValue("X(mm)", "LoadParam");
                        object val1 = e.Value;
                        if (!LimitSet(min1, max1, ref val1))
                        {
                            e.Value = val1;
                        }
                        break;
                    case "Y(mm)":
                        double max2 = ParameterRangeHelper.GetInstance().GetMaxValue("Y(mm)", "LoadParam");
                        double min2 = ParameterRangeHelper.GetInstance().GetMinValue("Y(mm)", "LoadParam");
                        object val2 = e.Value;
                        if (!LimitSet(min2, max2, ref val2))
                        {
                            e.Value = val2;
                        }
                        break;
                    case "Z(mm)":
                        double max3 = ParameterRangeHelper.GetInstance().GetMaxValue("Z(mm)", "LoadParam");
                        double min3 = ParameterRangeHelper.GetInstance().GetMinValue("Z(mm)", "LoadParam");
                        object val3 = e.Value;
                        if (!LimitSet(min3, max3, ref val3))
                        {
                            e.Value = val3;
                        }
                        break;
                    // Any other column only gets the blank-to-zero substitution.
                    default:
                
                        //数值校验
                        if (StringHelper.IsBlankInput(e.Value))
                        {
                            e.Value = 0d;
                        }
                        break;
                }

            }
        }

        /// <summary>
        /// 限制取值的最大最小值，用于MVVM
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="param"></param>
        /// <returns>在范围内返回true，否则返回false，false说明值更改过</returns>
        private bool LimitSet(double min, double max, ref object param)
        {
            // Clamps param into [min,max] and returns false when it changed it. For example, with
            // min 0, max 20.5 and param 25, param becomes 20.5, the message shows [0,20.5] and the
            // result is false. Rounding to three decimals affects only the logged message. The
            // casts require param to hold a double.
            bool b = true;
            if ((double)param < min)
            {
                param = min;
                b = false;
            }
            else if ((double)param > max)
            {
                param = max;
                b = false;
            }
            if (!b)
            {
                min = Math.Round(min, 3);
                max = Math.Round(max, 3);
                // The translated template's {0} and {1} placeholders are filled by plain string
                // replacement.
                Logger.PrintMessage(UITools.GTR("输入范围为[{0},{1}]").Replace("{0}", min.ToString()).Replace("{1}", max.ToString()));
                return false;
            }
            return true;
        }
        //双击事件关闭所有编辑框
        private void OnGridViewCalibPoints_ShownEditor(object sender, EventArgs e)
        {
            // Hides the point flyout as soon as a cell editor opens.
            FlyoutPanel.HidePopup(true);
        }

        /// <summary>
        /// When ClickTip returns true, nothing else happens on the click.
        /// </summary>
        private void OnGridViewCalibPoints_RowClick(object sender, RowClickEventArgs e)
        {
            if (ClickTip())
                return;

            DataRow row = gridViewCalib.GetFocusedDataRow();
            int pointIndex = (int)row[CsParamCalibPoints.IndexName];

            // Moving to a point is enabled only for points that have already been recorded.
            PointOperateView.buttonMove.Enabled = _presenter.IsPointRecorded(pointIndex);

            //显示弹窗
            Point pt = MousePosition;
            // Places the flyout 15 pixels below the cursor, converted to gridControlCalib client
            // coordinates.
            pt.Y += 15;
            FlyoutPanel.Options.Location = this.gridControlCalib.PointToClient(pt);
            PointOperateView.FocusPointNo = pointIndex;
            // Hiding before showing makes the flyout reopen at the new location for the clicked
            // point.
            FlyoutPanel.HidePopup(true);
            FlyoutPanel.ShowPopup();

            // Stores the focused row handle, not the point number read from the index column.
            CurCalibPointIndex = gridViewCalib.FocusedRowHandle;
        }

        /// <summary>
        /// Only ClickTip runs, and its result is ignored.
        /// </summary>
        private void bandedGridViewLoad_RowClick(object sender, RowClickEventArgs e)
        {
            ClickTip();
        }

        private void gridViewMain_RowClick(object sender, RowClickEventArgs e)
        {
            ClickTip();
        }

        //显示隐藏指定的列
        public void SetGridViewLoadColVisible(string fieldName, bool flag)
        {
            // An unknown field name is silently ignored because any exception is swallowed.
            try
            {
                bandedGridViewLoad.Columns[fieldName].Visible = flag;
            }
            catch (Exception)
            {
            }
        }
        //显示隐藏指定的列
        public void SetGridViewCalibPointsColVisible(string fieldName, bool flag)
        {
            try
            {
                gridViewCalib.Columns[fieldName].Visible = flag;
            }
            catch (Exception)
            {
            }
        }
        //显示隐藏指定的列
        public void SetGridViewMainColVisible(string fieldName, bool flag)
        {
            try
            {
                gridViewMain.Columns[fieldName].Visible = flag;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Tool 0 resets the method to index 0 and disables method selection. The page then
        /// switches to the calibration-points tab and passes the tool number along with
        /// ToolNoSelectChanged.
        /// </summary>
        private void OnCsNoSelectValueChanged(object sender, System.EventArgs e)
        {
            int toolNo = ToolNo;
            if (toolNo == 0)
                Method = 0;
            //禁用法选择
            comboMethod.Enabled = toolNo == 0 ? false : true;
            //切换到标定点
            tabControl.SelectedTabPage = tabPageCalibPoints;
            EventTrigger.TriggerEvent(ToolNoSelectChanged, toolNo, null);
        }

        private void OnSelectedValueChanged(object sender, System.EventArgs e)
        {
            // Passes the method index read from the combo along with MethodSelectChanged.
            int method = Method;
            EventTrigger.TriggerEvent(MethodSelectChanged, method, null);
        }
        /// <summary>
        /// Open editors are closed, and MoveType, IsClickDown and any jump values are stored before
        /// the event is raised, so the presenter sees the current move request.
        /// </summary>
        protected override void OnMoveToPoint(MoveType movetype, List<double> listJumpValue)
        {
            CloseEditors();
            MoveType = movetype;
            IsClickDown = true;
            GetJumpParameter(movetype, listJumpValue);
            EventTrigger.TriggerEvent(MoveToPointClick, null, null);
        }

        /// <summary>
        /// Raises the same event as a move, with IsClickDown false so the presenter can tell a stop
        /// from a start.
        /// </summary>
        protected override void OnStopToPoint(MoveType movetype)
        {
            MoveType = movetype;
            IsClickDown = false;
            EventTrigger.TriggerEvent(MoveToPointClick, null, null);
        }

        //检查跳转参数
        private void GetJumpParameter(MoveType movetype, List<double> listJumpValue)
        {
            // Jump values are taken only for a jump move with exactly three entries. Otherwise the
            // previous Lh/Mh/Rh values remain.
            if (movetype == MoveType.Jump)
            {
                // Jump values are taken only when exactly three are supplied; otherwise the
                // previous Lh, Mh and Rh values stay.
                if (listJumpValue.Count == 3)
                {
                    LhValue = listJumpValue[0];
                    MhValue = listJumpValue[1];
                    RhValue = listJumpValue[2];
                }
            }
        }

        /// <summary>
        /// IsGetPointData is copied only after the record event has been handled.
        /// </summary>
        protected override void OnRecordPoint()
        {
            EventTrigger.TriggerEvent(RecordPointClick, null, null);
            IsCellEditOrNoSave = IsGetPointData;
            
        }
        /// <summary>
        /// With no tool selected (ToolNo 0), the main grid refuses editing.
        /// </summary>
        private void OnGridViewMain_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (ToolNo == 0)
                e.Cancel = true;
        }

        /// <summary>
        /// With ToolNo 0, main grid cells are drawn light grey to match the blocked editing.
        /// </summary>
        private void OnGridViewMain_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (ToolNo == 0)
                e.Appearance.BackColor = UiStyle.LightGray;
        }

        /// <summary>
        /// The load grid is greyed when ToolNo is 0, like the main grid.
        /// </summary>
        private void OnLoadViewDrawGroupRow(object sender, RowCellCustomDrawEventArgs e)
        {
            if (ToolNo == 0)
                e.Appearance.BackColor = UiStyle.LightGray;
        }

        /// <summary>
        /// The load grid refuses editing when ToolNo is 0.
        /// </summary>
        private void OnLoadViewShowingEditor(object sender, CancelEventArgs e)
        {
            if (ToolNo == 0)
                e.Cancel = true;
        }
        #endregion
    }
}
