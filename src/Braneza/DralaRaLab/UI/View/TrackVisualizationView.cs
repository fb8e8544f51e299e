/*
 * Runs a track-visualisation page. It shows a grid of parameter rows, grouped by group name,
 * beside a chart of the series for rows whose draw box is ticked. The constructor builds the
 * designer layout and creates the MVVM context. It then reads ControllerTrackData from the
 * document info, and DoDataBind obtains the presenter, which the context constructs with this view
 * as its argument. Edits in the grid (draw, point, colour, multiple) are written into the one
 * shared TrackVisualizationData object before the matching presenter event is raised through
 * EventTrigger. InitControls reads the presenter's table, so it needs DoDataBind to have run
 * first.
 */
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraCharts;
using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Controls.Rotator;
using DevExpress.XtraEditors.Filtering.Templates;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class TrackVisualizationView : XtraUserControl, ITrackVisualizationView
    {
        /// <summary>
        /// MVVM环境
        /// </summary>
        private MVVMContext _mvvmContext = null;


        /// <summary>
        /// 连接页面的Presenter
        /// </summary>
        private TrackVisualizationPresenter _presenter = null;

        public IPresenter<IView> Presenter { get; private set; }


        /// <summary>
        /// 存储当前选中的参数数据
        /// </summary>
        public ControllerTrackData ControllerTrackData { get; private set; }

        /// <summary>
        /// Holds the values of the latest grid edit (IsDraw, IsPoint, DrawColor, Multiple). It is
        /// created once in the constructor and overwritten by each handler just before it raises a
        /// presenter event, so only the most recent values are meaningful.
        /// </summary>
        public TrackVisualizationData TrackVisualizationData { get; private set; }

        /// <summary>
        /// Set from the group text box only when the search button is clicked, not while the user
        /// types.
        /// </summary>
        public string GroupName { get; private set; }

        public string ParaName { get; private set; }

        /// <summary>
        /// param.ControllerStatusInfo is expected to hold a ControllerTrackData: the explicit cast
        /// throws for any other type, while null passes the cast and is only logged below.
        /// </summary>
        public TrackVisualizationView(DocumentInfo param)
        {
            InitializeComponent();
            // The context has to exist before DoDataBind, which asks it for the presenter.
            InitMvvmContext();

            ControllerTrackData = (ControllerTrackData)param.ControllerStatusInfo;
            if (ControllerTrackData == null)
            {
                Logger.PrintError(UITools.GTR("数据初始化错误！"));
                // After this early return no presenter is bound and no cleanup handlers are
                // registered, and TrackVisualizationData stays null.
                return;
            }
            TrackVisualizationData = new TrackVisualizationData();
            // Binding comes after TrackVisualizationData is created, because the grid handlers
            // wired from here write into it.
            DoDataBind();
            DoAfterDisposed();
        }
        /// <summary>
        /// 注入MVVM模式的线程上下文环境。
        /// 并关联相应的PresenterType，此处使用的是线程级的上下文环境，以后尽量采用会话级上下文环境（上下文环境的作用域更广泛）。
        /// </summary>
        public void InitMvvmContext()
        {
            // The presenter is not built here; the context creates a TrackVisualizationPresenter,
            // passing this view to its constructor, when DoDataBind requests the view model.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(TrackVisualizationPresenter),
            };
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void InitControls()
        {
            simpleButton_Reset.Text = UITools.GTR("曲线还原");
            simpleButton_Search.Text = UITools.GTR("查询");
            labelGroup.Text = UITools.GTR("组名");
            labelPara.Text = UITools.GTR("参数名");
            // Grid setup reads _presenter.TrackVisualizationShowDt, so InitControls only works
            // after DoDataBind has assigned _presenter.
            InitialGridControl();
            InitialChartControl();
        }
        /// <summary>
        /// 初始化gridcontrol控件
        /// </summary>
        private void InitialGridControl()
        {
            /*1.复选框*/
            gridControlTrack.DataSource = _presenter.TrackVisualizationShowDt;
            // Clearing first keeps editors from piling up if the grid is set up again. Each column
            // lookup by field name below assumes that the presenter's table contains that field.
            gridControlTrack.RepositoryItems.Clear();
            //绘制选项
            RepositoryItemCheckEdit repositoryItemCheckEditDraw = new RepositoryItemCheckEdit();
            gridControlTrack.RepositoryItems.Add(repositoryItemCheckEditDraw);
            gridViewTrack.Columns[TrackVisualizationDataStr.DrawFieldName].ColumnEdit = repositoryItemCheckEditDraw;
            // Ticking a draw box goes straight to repositoryItemCheckEditDraw_CheckedChanged,
            // which can untick it again when the series limit is reached.
            repositoryItemCheckEditDraw.CheckedChanged += new System.EventHandler(repositoryItemCheckEditDraw_CheckedChanged);
            //点数据
            RepositoryItemCheckEdit repositoryItemCheckEditPoint = new RepositoryItemCheckEdit();
            gridControlTrack.RepositoryItems.Add(repositoryItemCheckEditPoint);
            gridViewTrack.Columns[TrackVisualizationDataStr.PointFieldName].ColumnEdit = repositoryItemCheckEditPoint;
            repositoryItemCheckEditPoint.CheckedChanged += new System.EventHandler(repositoryItemCheckEditPoint_CheckedChanged);
            //颜色选取
            RepositoryItemColorPickEdit repositoryItemCheckEditColor = new RepositoryItemColorPickEdit();
            gridControlTrack.RepositoryItems.Add(repositoryItemCheckEditColor);
            gridViewTrack.Columns[TrackVisualizationDataStr.ColorFieldName].ColumnEdit = repositoryItemCheckEditColor;
            // Hiding the web and system tabs leaves only the custom palette in the colour picker.
            repositoryItemCheckEditColor.ShowWebColors = false;
            repositoryItemCheckEditColor.ShowSystemColors = false;
            repositoryItemCheckEditColor.EditValueChanged += new System.EventHandler(repositoryItemCheckEditColor_EditValueChanged);
            //倍数
            RepositoryItemTextEdit repositoryItemTextEdit = new RepositoryItemTextEdit();
            // Matches digits with at most one decimal point, such as "2", "0.5", ".5" or "3.". A
            // minus sign is not accepted, so a negative multiple cannot be typed. The empty string
            // and a lone "." also match, so GridViewTrack_ValidatingEditor has to catch them.
            repositoryItemTextEdit.Mask.EditMask = "\\d*\\.?\\d*"; // 正则表达式，表示只允许数字
            repositoryItemTextEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            repositoryItemTextEdit.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Default;
            gridControlTrack.RepositoryItems.Add(repositoryItemTextEdit);
            // No change handler is attached to this editor; multiple edits are checked in
            // GridViewTrack_ValidatingEditor.
            gridViewTrack.Columns[TrackVisualizationDataStr.MultipleFieldName].ColumnEdit = repositoryItemTextEdit;

            /*2.设置显示样式*/
            UIHelper.GridviewSetting(gridViewTrack);
            gridViewTrack.Columns[TrackVisualizationDataStr.MultipleFieldName].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            //设置可编辑的列
            List<string> columnsName = new List<string>();
            columnsName.Add(TrackVisualizationDataStr.DrawFieldName);
            columnsName.Add(TrackVisualizationDataStr.PointFieldName);
            columnsName.Add(TrackVisualizationDataStr.ColorFieldName);
            columnsName.Add(TrackVisualizationDataStr.MultipleFieldName);
            UIHelper.IsEditMutiColumnData(gridViewTrack, columnsName, true);
            /*3.分组*/
            gridViewTrack.Columns[TrackVisualizationDataStr.GroupFieldName].Group();
            // Groups are expanded right after grouping so every row is visible; ViewShowRefresh
            // expands them again after a refresh.
            UIHelper.ExpandAllGroups(gridControlTrack);

            /*4.设置表格的显示大小*/
            int cols_count = gridViewTrack.Columns.Count;
            // First pass: BestFit sizes each column to its content while auto width is still on.
            for (int i = 0; i < cols_count; i++)
            {
                gridViewTrack.Columns[i].BestFit();
            }
            // With auto width off, the grid no longer stretches or squeezes columns to fit the
            // control, so the widths set here are kept and a horizontal scrollbar may appear.
            gridViewTrack.OptionsView.ColumnAutoWidth = false;
            for (int i = 0; i < cols_count; i++)
            {
                // Second pass: each column is widened to at least its header width. For example,
                // content fitting 40 px under a header needing 64 px becomes 64, while a 120 px
                // content column stays 120.
                int h_w = gridViewTrack.GetColumnHeaderBestWidth(gridViewTrack.Columns[i]);
                if ((h_w) > gridViewTrack.Columns[i].Width)
                    gridViewTrack.Columns[i].Width = h_w;
            }
        }
        /// <summary>
        /// 初始化ChatControl
        /// </summary>
        private void InitialChartControl()
        {
            ChartTitle chartTitle = new ChartTitle();
            chartTitle.Text = "2D" + UITools.GTR("轨迹数据");
            chartTitle.TextColor = Color.Black;
            chartTitle.Font = new Font("Microsoft YaHei UI", 15);
            chartTitle.Dock = ChartTitleDockStyle.Top;
            chartTitle.Alignment = System.Drawing.StringAlignment.Center;
            chartControlTrack.Titles.Add(chartTitle);
            // The legend lists each drawn series so that lines can be told apart.
            chartControlTrack.Legend.Visibility = DefaultBoolean.True;
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        public void DoDataBind()
        {
            // 尝试获取ViewModel
            _presenter = _mvvmContext.GetViewModel<TrackVisualizationPresenter>();
            // The presenter receives the track data here, before the Load handler raises
            // OnViewLoad, so it already has rows when the view appears.
            _presenter.TrackVisualizationDataList = ControllerTrackData.TrackVisualizationDataList;
            _presenter.TrackFormulaDt = ControllerTrackData.TrackVisualizationData;

            //事件
            this.Load += TrackVisualizationView_Load;
            simpleButton_Reset.Click += simpleButton_Reset_Click;
            simpleButton_Search.Click += simpleButton_Search_Click;
            chartControlTrack.CustomDrawCrosshair += chartControlTrack_CustomDrawCrosshair;
            // Multiple edits are checked here, before the typed value is committed to the cell.
            gridViewTrack.ValidatingEditor += GridViewTrack_ValidatingEditor;
        }

        /// <summary>
        /// 判断修改的数据
        /// </summary>
        private void GridViewTrack_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Only the Multiple column is validated; edits in other columns pass through
            // unchanged.
            if (gridViewTrack.FocusedColumn.FieldName == TrackVisualizationDataStr.MultipleFieldName)
            {
                GridView treeList = sender as GridView;
                if (treeList == null || e.Value == null)
                {
                    return;
                }
                string str_value = e.Value.ToString();
                // A stored multiple of 0 is treated as 1.
                if (TrackVisualizationData.Multiple == 0)
                    TrackVisualizationData.Multiple = 1;
                // The mask accepts an empty string, so an empty value has to be caught here. The
                // editor value is then reset to the row's own multiple.
                if (str_value == string.Empty)
                {
                    CommFunClass.ShowDialogWarning(DTOTools.GTR("内容不能为空！"), CommFunClass.StrError, MessageBoxIcon.Warning);
                    // Putting back the focused row's current cell value keeps the old multiple
                    // rather than committing an empty cell.
                    e.Value = gridViewTrack.GetFocusedRowCellValue(TrackVisualizationDataStr.MultipleFieldName);
                }
                else
                {
                    double v;
                    // TryParse leaves v at 0 when parsing fails, so mask-valid text that is not a
                    // number, such as ".", ends up in the zero branch below.
                    double.TryParse(str_value, out v);
                    if (v == 0)
                    {
                        CommFunClass.ShowDialogWarning(DTOTools.GTR("输入的数值不能为0！"), CommFunClass.StrError, MessageBoxIcon.Warning);
                        // A value of 0 is refused in the same way, by restoring the cell's
                        // previous value.
                        e.Value = gridViewTrack.GetFocusedRowCellValue(TrackVisualizationDataStr.MultipleFieldName);
                    }
                    else
                    {
                        // The accepted value is stored on the shared object before EditMultiple is
                        // raised. For example, input "2.5" sets Multiple to 2.5.
                        TrackVisualizationData.Multiple = v;
                        EventTrigger.TriggerEvent(_presenter.EditMultiple, null, null);
                    }
                }
            }
        }

        /// <summary>
        /// 刷新操作
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType"></param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Re-expands all groups, since refreshed grid data can come back with its groups
            // collapsed.
            UIHelper.ExpandAllGroups(gridControlTrack);
        }

        /// <summary>
        /// Dispose前处理事件
        /// </summary>
        public void DoAfterDisposed()
        {
            // Detaching the editors and the data source when the handle is destroyed leaves the
            // grid holding no reference to the presenter's table.
            this.HandleDestroyed += (object sender, EventArgs args) =>
            {
                //先清除gridControlTrack，后面会引起错误
                if (gridControlTrack != null)
                {
                    gridControlTrack.RepositoryItems.Clear();
                    gridControlTrack.DataSource = null;
                }
            };
            // The MVVM context, the track data reference and the chart series are released when
            // the control is disposed.
            this.Disposed += (object sender, EventArgs args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                //清理轨迹数据对象
                if (ControllerTrackData != null)
                    ControllerTrackData = null;
                if (chartControlTrack != null)
                {
                    // Series are cleared before the chart itself is disposed.
                    chartControlTrack.Series.Clear();
                    chartControlTrack.Dispose();
                }
                _mvvmContext = null;
                GC.Collect();
            };
        }

        /// <summary>
        /// 加载页面里的其他操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TrackVisualizationView_Load(object sender, EventArgs e)
        {
            // Turns on double-buffered user painting for the control, alongside the DoubleBuffered
            // flag set in the designer.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true); // 设置双缓冲 
            UpdateStyles();
            //设置窗口的初始大小
            ParentForm.Width = 1200;
            ParentForm.Height = 800;
            ParentForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            ParentForm.MaximizeBox = false;
            // OnViewLoad is raised last, after the host form has been sized.
            EventTrigger.TriggerEvent(_presenter.OnViewLoad, null, null);
        }
        /// <summary>
        /// 曲线还原
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Reset_Click(object sender, EventArgs e)
        {
            if (chartControlTrack == null)
                return;
            // Diagram can be null before any series has been added, hence the check. ResetZoom
            // undoes the zooming and scrolling that setDiagram enables.
            XYDiagram diagram = (XYDiagram)chartControlTrack.Diagram;
            if (diagram != null)
                diagram.ResetZoom();
        }
        /// <summary>
        /// Reads from the focused row, which is the row the user has just edited.
        /// </summary>
        public object GetRowCellValue(string fieldName)
        {
            return gridViewTrack.GetFocusedRowCellValue(fieldName);
        }
        /// <summary>
        /// 添加序列
        /// </summary>
        /// <param name="series"></param>
        /// <returns></returns>
        public void AddSeries(Series series)
        {
            chartControlTrack.Series.Add(series);
            // The axis settings are applied after the series is added, because the diagram can be
            // null while the chart has no series. Each add applies the same settings again.
            setDiagram();
        }
        /// <summary>
        /// 删除序列
        /// </summary>
        /// <param name="series"></param>
        public void DeleteSeries(Series series)
        {
            // Removing a series that is not on the chart does nothing.
            if (!chartControlTrack.Series.Contains(series))
                return;
            chartControlTrack.Series.Remove(series);
        }
        /// <summary>
        /// 设置坐标轴起始位置
        /// </summary>
        private void setDiagram()
        {
            // Enables zoom and scroll on both axes and auto range, which the reset button undoes
            // with ResetZoom.
            XYDiagram diagram = (XYDiagram)chartControlTrack.Diagram;
            if (diagram != null)
            {
                // 设置背景颜色
                diagram.DefaultPane.BackColor = Color.White;

                // 设置X坐标的属性
                diagram.AxisX.GridLines.Visible = false;

                // 设置X轴标题的显示样式和说明文字
                diagram.AxisX.Title.Text = UITools.GTR("时间");
                diagram.AxisX.Title.Font = new Font(FontFamily.GenericSansSerif, 8);
                //设置X轴的标题是否显示
                diagram.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
                diagram.AxisX.Title.Alignment = StringAlignment.Center;
                // 设置是否可以自动调整刻度
                diagram.AxisX.WholeRange.Auto = true;
                //允许滚动
                diagram.EnableAxisXScrolling = true;
                //允许缩放
                diagram.EnableAxisXZooming = true;
                // 设置Y坐标的属性
                diagram.AxisY.GridLines.Visible = false;

                // Y轴标题文字显示
                diagram.AxisY.Title.Text = UITools.GTR("值");
                diagram.AxisY.Title.Font = new Font(FontFamily.GenericSansSerif, 8);
                //设置Y轴的标题是否显示
                diagram.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
                diagram.AxisY.Title.Alignment = StringAlignment.Center;
                // 设置是否可以自动调整刻度
                diagram.AxisY.WholeRange.Auto = true;
                //允许滚动
                diagram.EnableAxisYScrolling = true;
                //允许缩放
                diagram.EnableAxisYZooming = true;
            }
        }
        /// <summary>
        /// Makes the chart repaint its invalidated areas at once instead of waiting for the next
        /// paint cycle.
        /// </summary>
        public void ChartControlUpdate()
        {
            chartControlTrack.Update();
        }

        /// <summary>
        /// 选择绘制项-响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repositoryItemCheckEditDraw_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckEdit checkEdit = (CheckEdit)sender;
            if (checkEdit == null)
                return;
            // Only ticking is limited: with 8 series already in SeriesTrack a ninth is refused,
            // while at 7 the tick goes through. Unticking is always allowed, because the test
            // needs Checked to be true.
            if (checkEdit.Checked && _presenter.SeriesTrack.Count == 8)
            {
                checkEdit.Checked = false;
                //提示
                string mess = UITools.GTR("绘制参数达上限");
                CommFunClass.ShowDialogOK(mess, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            // The new state is stored before DrawEvent is raised, which lets the presenter add or
            // remove the series.
            TrackVisualizationData.IsDraw = checkEdit.Checked;
            EventTrigger.TriggerEvent(_presenter.DrawEvent, null, null);
        }
        /// <summary>
        /// 选择点 - 响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repositoryItemCheckEditPoint_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckEdit checkEdit = (CheckEdit)sender;
            if (checkEdit == null)
                return;
            // The box state is stored on the shared object before DrawPoint is raised.
            TrackVisualizationData.IsPoint = checkEdit.Checked;
            EventTrigger.TriggerEvent(_presenter.DrawPoint, null, null);
        }
        /// <summary>
        /// 颜色选择 - 响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repositoryItemCheckEditColor_EditValueChanged(object sender, System.EventArgs e)
        {
            ColorEdit colorEdit = (ColorEdit)sender;
            if (colorEdit == null)
                return;
            // A cleared colour cell carries no Color, so there is nothing to apply.
            if (!(colorEdit.EditValue is Color))
                return;
            // The picked colour is stored before EditColor is raised.
            TrackVisualizationData.DrawColor = (Color)colorEdit.EditValue;
            EventTrigger.TriggerEvent(_presenter.EditColor, null, null);
        }
        /// <summary>
        /// 倍数设置 - 响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repositoryItemTextEdit_Leave(object sender, System.EventArgs e)
        {
            TextEdit textEdit = (TextEdit)sender;
            if (textEdit == null)
                return;
            string str_value = textEdit.EditValue.ToString();
            if (str_value == string.Empty)
            {
                CommFunClass.ShowDialogWarning(DTOTools.GTR("内容不能为空！"), CommFunClass.StrError, MessageBoxIcon.Warning);
                textEdit.EditValue = gridViewTrack.GetFocusedRowCellValue(TrackVisualizationDataStr.MultipleFieldName);
            }
            else
            {
                double v = Convert.ToDouble(str_value);
                if (v == 0)
                {
                    CommFunClass.ShowDialogWarning(DTOTools.GTR("输入的数值不能为0！"), CommFunClass.StrError, MessageBoxIcon.Warning);
                    textEdit.EditValue = gridViewTrack.GetFocusedRowCellValue(TrackVisualizationDataStr.MultipleFieldName);
                }
                else
                {
                    TrackVisualizationData.Multiple = v;
                    EventTrigger.TriggerEvent(_presenter.EditMultiple, null, null);
                }
            }
        }

        /// <summary>
        /// 设置十字线标签显示内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chartControlTrack_CustomDrawCrosshair(object sender, CustomDrawCrosshairEventArgs e)
        {

            // Rewrites the crosshair label of each element in each group so that it shows the
            // parameter name and a rescaled value.
            foreach (CrosshairElementGroup group in e.CrosshairElementGroups)
            {
                //二维图是判断有几个元素，一个元素是绘制二维线条图，两个元素是绘制二位线条加离散点图

                int Count = group.CrosshairElements.Count();

                foreach (CrosshairElement element in group.CrosshairElements)
                {
                    // fac is the reciprocal of the series' entry in SeriesValue. For a point
                    // plotted at 30 on a series whose entry is 3, fac is 1/3 and the label reads
                    // 10.
                    double fac = 1 / _presenter.SeriesValue[element.Series];
                    //设置轴标题
                    string strAstitle = UITools.GTR("时间");//时间轴默认只有一个

                    // The parameter name is the SeriesTrack key whose value is this series.
                    string strY = _presenter.SeriesTrack.FirstOrDefault(x => x.Value == element.Series).Key;

                    SeriesPoint seriesPoint = element.SeriesPoint;
                    string AxisLabel = string.Empty;
                    //如果是只有一个元素，那么就取数值，因为point的点会消失
                    if (Count < 2)
                        AxisLabel = strAstitle + ":" + seriesPoint.Argument + Environment.NewLine;
                    AxisLabel += strY + ": " + (seriesPoint.Values[0] * fac).ToString();
                    element.LabelElement.Text = AxisLabel;
                }
            }
        }

        private void simpleButton_Search_Click(object sender, EventArgs e)
        {
            // The filter text is copied into GroupName and ParaName before TableFilter is raised,
            // so the presenter sees the values from the moment of the click.
            GroupName = textGroup.Text;
            ParaName = textPara.Text;
            EventTrigger.TriggerEvent(_presenter.TableFilter, null, null);
        }
    }
}
