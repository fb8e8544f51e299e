/*
 * Shows and edits a user coordinate system's parameters and calibration points in two DevExpress
 * grids, and passes user actions to a UserCsParamPresenter that an MVVMContext creates with this
 * view as its constructor argument. The constructor must keep its order: build the context, fetch
 * the presenter and subscribe the private and base-page events to its handlers, give it the
 * project, then hook the combo boxes. InitViewShow binds the grids to the presenter's tables and
 * sets up columns, and ViewShowRefresh later reapplies editability from ReadOnly. Grid handlers
 * grey out cells and block editing while no user number is chosen or a point is unrecorded, and
 * they clamp angle input to fixed ranges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.XtraEditors.Controls;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 用户坐标系参数界面
    /// </summary>
    public partial class UserCsParamView : CsParamBaseView, IUserCsParamView
    {
        #region 变量

        /// <summary>
        /// 允许的校准列名
        /// </summary>
        private readonly string[] _colunmArray = { CsParamCalibPoints.IndexName, CsParamCalibPoints.PointName };

        /// <summary>
        /// Holds the presenter as its view model; the Disposed handler disposes it and sets it to
        /// null.
        /// </summary>
        private MVVMContext _mvvmContext;

        /// <summary>
        /// Cached presenter read by InitView, ReFreshGrid and the grid handlers, so DoDataBind must
        /// run before any of them.
        /// </summary>
        private UserCsParamPresenter _presenter;

        /// <summary>
        /// The four private events are raised through EventTrigger, and their subscribers are the
        /// presenter handlers added in DoDataBind.
        /// </summary>
        private event EventHandler UserNoSelectChanged;

        private event EventHandler MethodSelectChanged;

        private event EventHandler MoveToPointClick;

        private event EventHandler RecordPointClick;

        #endregion 变量

        #region 公共方法

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="param"></param>
        public UserCsParamView(DocumentInfo param) : base(param)
        {
            // Controller is set only when the tag is an RcProject; for any other tag it keeps the
            // value the base gave it.
            if (param.Tag is RcProject) //WPF显示需要
                Controller = (param.Tag as RcProject)?.Controller;
            // Order matters: DoDataBind needs the context, and InitView needs the presenter that
            // DoDataBind caches.
            InitMvvmContext();
            DoDataBind();
            InitView(param);
            InitControls();
            DoAfterDisposed();
        }

        /// <summary>
        /// 脚本运行时不可编辑
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// Parses the combo text, so "User 3" gives 3. No selection, or text that does not start
        /// with "User ", gives 0, which the grid handlers treat as no user coordinate system
        /// chosen.
        /// </summary>
        public int UserNo
        {
            get
            {
                object objUserNo = comboCsNo.SelectedItem;
                if (objUserNo == null) return 0;
                string strUserNo = (string) objUserNo;
                return strUserNo.StartsWith("User ") ? Convert.ToInt32(strUserNo.Replace("User ", "")) : 0;
            }
        }

        /// <summary>
        /// Converts between the method combo text and an index through CsCalibMethod; the setter
        /// writes the text UserDict holds for that index.
        /// </summary>
        public int Method
        {
            get => CsCalibMethod.GetUserMethodIndex(comboMethod.Text);

            set => comboMethod.Text = CsCalibMethod.UserDict[value];
        }

        /// <summary>
        /// 当前点号
        /// </summary>
        public int CurCalibPointIndex { get; private set; }

        /// <summary>
        /// 移动按钮是否按下
        /// </summary>
        public bool IsClickDown { set; get; }

        /// <summary>
        /// OnMoveToPoint and OnStopToPoint fill MoveType, IsClickDown and the three jump values
        /// before raising MoveToPointClick, so the presenter reads the request from these
        /// properties.
        /// </summary>
        public MoveType MoveType { get; set; }

        public double LhValue { get; set; }

        public double MhValue { get; set; }

        public double RhValue { get; set; }

        /// <summary>
        /// Read right after RecordPointClick fires and copied into IsCellEditOrNoSave, so its value
        /// at that moment marks whether the page has unsaved data.
        /// </summary>
        public bool IsGetPointData { get; set; }

        /// <summary>
        /// Presenter的处理程序
        /// </summary>
        /// <returns></returns>
        public IPresenter<IView> Presenter => _mvvmContext.GetViewModel<UserCsParamPresenter>();

        /// <summary>
        /// 初始化(添加mvvm绑定支持)
        /// </summary>
        public void InitMvvmContext()
        {
            // ViewModelConstructorParameter passes this view to the presenter's constructor when
            // the context first creates the view model.
            _mvvmContext = new MVVMContext {ViewModelType = typeof(UserCsParamPresenter), ViewModelConstructorParameter = this};
        }

        public void DoDataBind()
        {
            // DoDataBind and the Presenter property both fetch the view model from the same
            // context.
            _presenter = _mvvmContext.GetViewModel<UserCsParamPresenter>();
            UserNoSelectChanged += _presenter.OnToolNoSelectChanged;
            MethodSelectChanged += _presenter.OnMethodSelectChanged;
            MoveToPointClick += _presenter.OnMoveToPointNew;
            RecordPointClick += _presenter.OnRecordPoint;
            // The base page's buttons, its editor and the page's load and end reach the presenter.
            CalResultEvent += _presenter.OnGetResult;
            SaveDataEvent += _presenter.OnSave;
            ClearCalibPtsEvent += _presenter.OnClearCalibPts;
            ViewShownEditor += _presenter.OnDataChangedByEditor;
            // Load and HandleDestroyed let the presenter act when the page opens and when its
            // window handle goes away.
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }

        /// <summary>
        /// DocumentView更新界面
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType"></param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // controller and refreshType are unused; the refresh redraws the buttons and reapplies
            // column editability.
            RefreshButton();
            ReFreshGrid();
        }

        /// <summary>
        /// 界面额外的销毁方法
        /// </summary>
        public void DoAfterDisposed()
        {
            // Releases the context once the control is disposed; the null check skips disposal if
            // the context is already gone.
            Disposed += (sender, args) =>
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        /// <summary>
        /// 重新刷新界面
        /// </summary>
        private void ReFreshGrid()
        {
            // Both grids are editable only while ReadOnly is false; _colunmArray passes the index
            // and point-name columns to the base's SetColunmEdit.
            SetColunmEdit(_presenter.CalibPointsData, gridViewCalib, !ReadOnly, _colunmArray);
            SetColunmEdit(_presenter.CsParamData, gridViewMain, !ReadOnly, _colunmArray);
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="param"></param>
        private void InitView(DocumentInfo param)
        {
            Name = param.Name;
            Text = param.Text;
            // The presenter gets a null project when the tag is not an RcProject.
            _presenter.RcProject = param.Tag as RcProject;
        }

        /// <summary>
        /// 初始化控件操作
        /// </summary>
        private void InitControls()
        {
            // Combo handlers are hooked after the presenter exists, because each handler raises an
            // event the presenter handles.
            comboCsNo.SelectedValueChanged += OnCsNoSelectValueChanged;
            comboMethod.SelectedValueChanged += OnMethodSelectedValueChanged;
        }

        public void InitViewShow()
        {
            // The load-parameter tab stays hidden on this page.
            tabPageLoadParam.PageVisible = false;
            // Both grids are bound before the InitGridView methods run, because those methods look
            // up columns by field name.
            gridControl.DataSource = _presenter.CsParamData;
            gridControlCalib.DataSource = _presenter.CalibPointsData;
            InitGridViewMain();
            InitGridViewCalibPoints();
            ReFreshGrid();
        }

        /// <summary>
        /// 参数Gird表格初始化
        /// </summary>
        private void InitGridViewMain()
        {
            //初始化可编辑设置
            foreach (string field in CsParamData.ValueNames)
            {
                // Each value column shows three decimals, uses the shared DoubleEdit editor and is
                // at least 70 pixels wide.
                InitInputGridColDisplay(gridViewMain.Columns[field], "#0.000", true);
                gridViewMain.Columns[field].ColumnEdit = DoubleEdit;
                gridViewMain.Columns[field].MinWidth = 70;
            }

            // The object field stays in the data but is not shown.
            gridViewMain.Columns[CsParamData.FieldObject].Visible = false;

            //单击时即设置为编辑状态
            gridViewMain.OptionsBehavior.EditorShowMode = EditorShowMode.Click;
            // These handlers block and grey out editing while UserNo is 0, clamp angles, and show
            // a click tip.
            gridViewMain.ShowingEditor += OnGridViewMain_ShowingEditor;
            gridViewMain.CustomDrawCell += OnGridViewMain_CustomDrawCell;
            gridViewMain.ValidatingEditor += OnResultValidatingEditor;
            gridViewMain.RowCellClick += gridViewMain_RowCellClick;
        }

        /// <summary>
        /// 标定点Gird表格初始化
        /// </summary>
        private void InitGridViewCalibPoints()
        {
            // The index and point-name columns are read-only labels; only the value columns can be
            // edited.
            gridViewCalib.Columns[CsParamCalibPoints.IndexName].OptionsColumn.AllowEdit = false;
            gridViewCalib.Columns[CsParamCalibPoints.IndexName].MinWidth = 50;
            gridViewCalib.Columns[CsParamCalibPoints.PointName].OptionsColumn.AllowEdit = false;
            gridViewCalib.Columns[CsParamCalibPoints.PointName].MinWidth = 50;

            //初始化可编辑设置
            foreach (string field in CsParamCalibPoints.ValueNames)
            {
                InitInputGridColDisplay(gridViewCalib.Columns[field], "#0.000", true);
                gridViewCalib.Columns[field].ColumnEdit = DoubleEdit;
                gridViewCalib.Columns[field].MinWidth = 70;
            }

            gridViewCalib.Columns[CsParamCalibPoints.FieldObject].Visible = false;

            //单击时即设置为编辑状态
            gridViewCalib.OptionsBehavior.EditorShowMode = EditorShowMode.Click;
            // A row click opens the point flyout, and opening an editor hides it again.
            gridViewCalib.RowClick += OnGridViewCalibPoints_RowClick;
            gridViewCalib.ShownEditor += OnGridViewCalibPoints_ShownEditor;
            gridViewCalib.ValidatingEditor += OnPointsValidatingEditor;
            gridViewCalib.RowCellClick += gridViewCalib_RowCellClick;
            gridViewCalib.RowCellStyle += OnGridViewCalib_RowCellStyle;
            gridViewCalib.ShowingEditor += OnGridViewCalib_ShowingEditor;
        }

        /// <summary>
        /// Closes any open cell editors before the move request is raised, then stores the move
        /// kind, pressed state and jump values for the presenter.
        /// </summary>
        protected override void OnMoveToPoint(MoveType movetype, List<double> listJumpValue)
        {
            CloseEditors();
            MoveType = movetype;
            IsClickDown = true;
            GetJumpParameters(movetype, listJumpValue);
            EventTrigger.TriggerEvent(MoveToPointClick, null, null);
        }

        /// <summary>
        /// Stopping raises the same MoveToPointClick event; IsClickDown set to false is what tells
        /// a stop apart from a start.
        /// </summary>
        protected override void OnStopToPoint(MoveType movetype)
        {
            MoveType = movetype;
            IsClickDown = false;
            EventTrigger.TriggerEvent(MoveToPointClick, null, null);
        }

        private void GetJumpParameters(MoveType movetype, List<double> listJumpValue)
        {
            // Only a Jump with exactly three values updates the three values. A Jump with two
            // values, or any other move type, leaves the previous values in place.
            if (movetype == MoveType.Jump)
                if (listJumpValue.Count == 3)
                {
                    LhValue = listJumpValue[0];
                    MhValue = listJumpValue[1];
                    RhValue = listJumpValue[2];
                }
        }

        /// <summary>
        /// 设置Grid校准点的显示(解决因编辑状态时切换项目，原项目显示编辑器的Bug问题)
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="flag"></param>
        public void SetGridViewCalibPointsColVisible(string fieldName, bool flag)
        {
            // Any exception, for example from a field with no matching column, is swallowed, so
            // the call then has no effect.
            try
            {
                gridViewCalib.Columns[fieldName].Visible = flag;
            }
            catch (Exception)
            {
            }
        }

        #region 坐标系设置

        protected override void OnRecordPoint()
        {
            EventTrigger.TriggerEvent(RecordPointClick, null, null);
            // Copied after the event so it reflects what the record handler left in
            // IsGetPointData.
            IsCellEditOrNoSave = IsGetPointData;
        }

        private void OnMethodSelectedValueChanged(object sender, EventArgs e)
        {
            // The selected method index travels as the sender argument of the event.
            EventTrigger.TriggerEvent(MethodSelectChanged, Method, null);
        }

        private void OnCsNoSelectValueChanged(object sender, EventArgs e)
        {
            int userNo = UserNo;
            // With no user number, the method resets to 0 and its combo is disabled; the number is
            // then sent as the sender argument, 0 included.
            if (userNo == 0) Method = 0;
            comboMethod.Enabled = userNo != 0;

            EventTrigger.TriggerEvent(UserNoSelectChanged, userNo, null);
        }

        #endregion 坐标系设置

        #region 校准参数

        private void OnResultValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Blank input becomes 0.0 before the cast below. Angles A, B and C are clamped to
            // [-180, 180] with a logged message, so 200 becomes 180; other columns pass unchanged.
            if (StringHelper.IsBlankInput(e.Value)) e.Value = 0.0;
            GridView view = sender as GridView;
            string fieldName = view.FocusedColumn.FieldName;
            switch (fieldName)
            {
                case "A(°)":
                case "B(°)":
                case "C(°)":
                    double da = (double) e.Value;
                    if (da < -180)
                    {
                        e.Value = -180.0;
                        Logger.PrintTranslatedMessage("输入范围为[-180,180]");
                    }

                    if (da > 180)
                    {
                        e.Value = 180.0;
                        Logger.PrintTranslatedMessage("输入范围为[-180,180]");
                    }

                    break;
            }
        }

        private void OnGridViewMain_CustomDrawCell(object sender,
            RowCellCustomDrawEventArgs e)
        {
            // While no user number is selected, every parameter cell is drawn light gray to match
            // the blocked editing below.
            if (UserNo == 0) e.Appearance.BackColor = UiStyle.LightGray;
        }

        private void OnGridViewMain_ShowingEditor(object sender,
            CancelEventArgs e)
        {
            // Cancelling here stops the editor from opening, so parameters cannot change without a
            // user coordinate system.
            if (UserNo == 0)
            {
                e.Cancel = true;
            }
        }

        #endregion 校准参数

        #region 标定点

        private void OnGridViewCalibPoints_ShownEditor(object sender, EventArgs e)
        {
            // Hides the point flyout as soon as a cell editor appears, so the two do not overlap.
            FlyoutPanel.HidePopup(true);
        }

        private void OnGridViewCalibPoints_RowClick(object sender,
            RowClickEventArgs e)
        {
            // If ClickTip returns true, the flyout is not shown and the current row index is not
            // stored.
            if (ClickTip()) return;

            DataRow row = gridViewCalib.GetFocusedDataRow();
            int pointNo = (int) row[CsParamCalibPoints.IndexName];
            // The move button is enabled only for a point the presenter reports as recorded.
            PointOperateView.buttonMove.Enabled =
                _presenter.IsPointRecorded(pointNo); //用户点示教后，自动移动才能使能，比如标世坐标系的原点

            Point p = MousePosition; //鼠标相对于整个界面的位置
            // The flyout is placed 15 pixels below the cursor, converted from screen to
            // grid-client coordinates.
            p.Y += 15;
            FlyoutPanel.Options.Location = gridControlCalib.PointToClient(p);
            PointOperateView.FocusPointNo = pointNo;
            // Hiding before showing moves a flyout that is already open to the new row and point.
            FlyoutPanel.HidePopup(true);
            FlyoutPanel.ShowPopup();
            CurCalibPointIndex = gridViewCalib.FocusedRowHandle; //保留行位置，以防被刷新后，界面弹出编辑框
        }

        /// <summary>
        /// 根据校准点的记录情况，显示背景颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGridViewCalib_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Exceptions, for example when a row handle has no data row, are swallowed so that
            // styling never fails.
            try
            {
                //只对位置数据生效
                if (!_presenter.IsPositionDataFieldName(e.Column.FieldName)) return;

                //焦点行无背景颜色
                if (gridViewCalib.FocusedRowHandle == e.RowHandle)
                {
                    // The focused row keeps its default color, even when its point is unrecorded.
                    e.Appearance.BackColor = Color.Empty;
                    return;
                }

                DataRow row = gridViewCalib.GetDataRow(e.RowHandle);
                int pointNo = (int) row[CsParamCalibPoints.IndexName];
                // Position cells of unrecorded points are light gray; recorded ones keep the
                // default color.
                e.Appearance.BackColor = _presenter.IsPointRecorded(pointNo) ? Color.Empty : UiStyle.LightGray;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 禁止未记录的编辑框的弹出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGridViewCalib_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Uses the focused row, because the editor opens there; an unrecorded point's values
            // cannot be typed in.
            DataRow row = gridViewCalib.GetDataRow(gridViewCalib.FocusedRowHandle);
            int pointNo = (int) row[CsParamCalibPoints.IndexName];

            if (!_presenter.IsPointRecorded(pointNo))
                e.Cancel = true;
        }

        private void OnPointsValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (StringHelper.IsBlankInput(e.Value)) e.Value = 0.0;
            GridView view = sender as GridView;
            string fieldName = view.FocusedColumn.FieldName;
            switch (fieldName)
            {
                case "A(°)":
                case "B(°)":
                case "C(°)":
                    double da = (double) e.Value;
                    // Calibration-point angles use a wider open range: -600 becomes -539.999 and
                    // 540 becomes 539.999, each with a logged message.
                    if (da <= -540)
                    {
                        e.Value = -539.999;
                        Logger.PrintTranslatedMessage("输入范围为(-539.999,539.999)");
                    }

                    if (da >= 540)
                    {
                        e.Value = 539.999;
                        Logger.PrintTranslatedMessage("输入范围为(-539.999,539.999)");
                    }

                    break;
            }
        }

        private void gridViewCalib_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Only shows the click tip; its return value is ignored here, unlike in the row-click
            // handler.
            ClickTip();
        }

        private void gridViewMain_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Same as the calibration grid: shows the tip and ignores the result.
            ClickTip();
        }

        #endregion
        #endregion 公共方法
    }
}
