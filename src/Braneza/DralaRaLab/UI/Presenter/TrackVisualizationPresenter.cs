/*
 * Builds the parameter table behind a track visualization view from the controller's track labels
 * and keeps the chart's line series in step with it. On load, rows are either made fresh or
 * appended to a supplied formula table, which becomes the master table. Rows already marked for
 * drawing get series, the run is registered in a shared list, and a filtered copy is prepared for
 * display. Grid handlers then find the master row by parameter name, write the edited value into
 * it, and update the matching series in SeriesTrack, which maps parameter names to series.
 */
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public partial class TrackVisualizationPresenter : Presenter<ITrackVisualizationView>, IDisposable
    {
        /// <summary>
        /// Master parameter table; when a formula table is supplied it is the same object as
        /// TrackFormulaDt, not a copy.
        /// </summary>
        DataTable _trackVisualizationDt = new DataTable();
        /// <summary>
        /// Time axis values, one per sample, filled on load as SampleTime times the sample index.
        /// </summary>
        List<double> _timeData = new List<double>();
        int _dataCount = 0;

        /// <summary>
        /// Pairs the chart type with the master table; it is added to TrackVisualizationDataList on
        /// load and removed again in Dispose.
        /// </summary>
        TrackDataTableStruct _trackTableStruct = new TrackDataTableStruct();
        public List<TrackDataTableStruct> TrackVisualizationDataList { get; set; }

        /// <summary>
        /// Maps a parameter name to its position in TrackLabel and TrackData, so a table row can
        /// reach its data series.
        /// </summary>
        Dictionary<string, int> _paraNameIndex = new Dictionary<string, int>();
        /// <summary>
        /// Filtered display table; it holds imported copies of master rows, so handlers write edits
        /// back to the master row found by name.
        /// </summary>
        public DataTable TrackVisualizationShowDt = new DataTable();
        public DataTable TrackFormulaDt;

        public Dictionary<string, Series> SeriesTrack = new Dictionary<string, Series>();
        /// <summary>
        /// Current multiplier of each drawn series, kept alongside SeriesTrack and removed together
        /// with it.
        /// </summary>
        public Dictionary<Series, double> SeriesValue = new Dictionary<Series, double>();

        public TrackVisualizationPresenter(ITrackVisualizationView view) : base(view)
        {

        }
		public void Dispose()
        {
            // Must run before the list reference is nulled below; the list is shared, so this
            // withdraws only this presenter's entry.
            TrackVisualizationDataList.Remove(_trackTableStruct);
            _trackVisualizationDt = null;
            _trackTableStruct = null;
            TrackVisualizationDataList = null;
            TrackVisualizationShowDt = null;
            TrackFormulaDt = null;
            _paraNameIndex.Clear();
            _paraNameIndex = null;
            SeriesTrack.Clear();
            SeriesTrack = null;
            SeriesValue.Clear();
            SeriesValue = null;

            _timeData.Clear();
            _timeData = null;
            GC.Collect();
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            bool result = true;
            if (TrackFormulaDt != null)
            {
                // Aliasing means the rows InitDT appends for new parameters also land in the
                // supplied formula table.
                _trackVisualizationDt = TrackFormulaDt;
                result = RefreshData(true);
            }
            else
            {
                result = RefreshData(false);
            }

            if (result)
            {
                // Takes the sample count from the first track series, so at least one series must
                // exist once the format check has passed.
                _dataCount = View.ControllerTrackData.TrackData[0].Count;
                for (int i = 0; i < _dataCount; i++)
                {
                    // For example, SampleTime 0.01 gives 0, 0.01, 0.02 and so on.
                    _timeData.Add(View.ControllerTrackData.SampleTime * i);
                }

                _trackTableStruct.Type = View.ControllerTrackData.TrackChartType;
                _trackTableStruct.Table = _trackVisualizationDt;
                // TrackVisualizationDataList must be assigned by the caller before load, or this
                // throws.
                TrackVisualizationDataList.Add(_trackTableStruct);

                InitShowDt();
                View.InitControls();
            }
        }


        /// <summary>
        /// 初始化显示列表
        /// </summary>
        private void InitShowDt()
        {
            // Only rows are cleared here; the columns are added afresh, which works because this
            // runs once per load.
            TrackVisualizationShowDt.Clear();
            TrackVisualizationShowDt.Columns.Add(TrackVisualizationDataStr.DrawFieldName, typeof(bool));
            TrackVisualizationShowDt.Columns.Add(TrackVisualizationDataStr.GroupFieldName, typeof(string));
            TrackVisualizationShowDt.Columns.Add(TrackVisualizationDataStr.ParaFieldName, typeof(string));
            TrackVisualizationShowDt.Columns.Add(TrackVisualizationDataStr.ColorFieldName, typeof(Color));
            TrackVisualizationShowDt.Columns.Add(TrackVisualizationDataStr.PointFieldName, typeof(bool));
            TrackVisualizationShowDt.Columns.Add(TrackVisualizationDataStr.MultipleFieldName, typeof(double));

            foreach (DataRow dr in _trackVisualizationDt.Rows)
                TrackVisualizationShowDt.ImportRow(dr);
        }

        /// <summary>
        /// 刷新数据显示
        /// </summary>
        private bool RefreshData(bool hasFromula)
        {
            //检测关键结构格式
            if (!TrackDataFormat.TrackDataFormatCheck(View.ControllerTrackData.TrackData, View.ControllerTrackData.TrackLabel, View.ControllerTrackData.SampleTime))
            {
                string trackDataFormatError = DTOTools.GTR("解析所得轨迹数据格式错误！");
                Logger.PrintError(trackDataFormatError);
                return false;
            }

            // The order matters: InitChart needs the name index and the finished table rows to
            // decide which series to draw.
            InitParaIndex();
            InitDT(hasFromula);
            InitChart();

            return true;
        }

        private void InitParaIndex()
        {
            //设置指标参数名称索引
            for (int i = 0; i < View.ControllerTrackData.TrackLabel.Count; i++)
            {
                List<string> label = View.ControllerTrackData.TrackLabel[i];
                // Index 0 of a label is the group and index 1 the parameter name; if a name
                // repeats, the later index wins.
                _paraNameIndex[label[1]] = i;
            }
        }

        /// <summary>
        /// 初始化DateTable
        /// </summary>
        private void InitDT(bool hasFromula)
        {
            if (hasFromula)
            {
                // Names already present in the formula table, so a parameter keeps its saved draw,
                // colour, point and multiple settings.
                HashSet<string> hashSetTableParaName = new HashSet<string>();

                foreach (DataRow dr in TrackFormulaDt.Rows)
                {
                    hashSetTableParaName.Add(dr[TrackVisualizationDataStr.ParaFieldName].ToString());
                }

                for (int i = 0; i < View.ControllerTrackData.TrackData.Count; i++)
                {
                    List<string> label = View.ControllerTrackData.TrackLabel[i];
                    if (hashSetTableParaName.Contains(label[1]))
                    {
                        continue;
                    }

                    // Only parameters new to the formula table get a default row: not drawn,
                    // black, no points, multiple 1.
                    _trackVisualizationDt.Rows.Add(false, label[0], label[1], Color.Black, false, 1d);
                }
            }
            else
            {
                _trackVisualizationDt.Clear();

                _trackVisualizationDt.Columns.Add(TrackVisualizationDataStr.DrawFieldName, typeof(bool));
                _trackVisualizationDt.Columns.Add(TrackVisualizationDataStr.GroupFieldName, typeof(string));
                _trackVisualizationDt.Columns.Add(TrackVisualizationDataStr.ParaFieldName, typeof(string));
                _trackVisualizationDt.Columns.Add(TrackVisualizationDataStr.ColorFieldName, typeof(Color));
                _trackVisualizationDt.Columns.Add(TrackVisualizationDataStr.PointFieldName, typeof(bool));
                _trackVisualizationDt.Columns.Add(TrackVisualizationDataStr.MultipleFieldName, typeof(double));
                // Keying on the parameter name makes a duplicate name in TrackLabel throw a
                // ConstraintException on Rows.Add.
                _trackVisualizationDt.PrimaryKey = new DataColumn[] { _trackVisualizationDt.Columns[TrackVisualizationDataStr.ParaFieldName] };

                // Loops over TrackData but reads TrackLabel at the same index, relying on both
                // lists having the same length.
                for (int i = 0; i < View.ControllerTrackData.TrackData.Count; i++)
                {
                    List<string> label = View.ControllerTrackData.TrackLabel[i];
                    // The values follow the column order above; fresh rows are never drawn, so
                    // InitChart adds no series in this case.
                    _trackVisualizationDt.Rows.Add(false, label[0], label[1], Color.Black, false, 1d);
                }
            }
        }

        /// <summary>
        /// 编辑颜色
        /// </summary>
        public void EditColor(object sender, EventArgs e)
        {
            string paraName = View.GetRowCellValue(TrackVisualizationDataStr.ParaFieldName).ToString();
            //在数据表中增加绘图颜色数据
            DataRow[] drs = getSelectDataRow();
            // The query result is never null; an empty array means the selected name has no master
            // row.
            if (drs == null || drs.Length == 0)
            {
                InterfaceError();
                return;
            }

            drs[0][TrackVisualizationDataStr.ColorFieldName] = View.TrackVisualizationData.DrawColor;

            if (SeriesTrack.ContainsKey(paraName))
            {
                // Changing the series colour updates an existing curve; an undrawn parameter picks
                // the colour from its row when it is later drawn.
                SeriesTrack[paraName].View.Color = View.TrackVisualizationData.DrawColor;
                
                View.ChartControlUpdate();
            }
        }

        /// <summary>
        /// 编辑倍数
        /// </summary>
        public void EditMultiple(object sender, EventArgs e)
        {
            string paraName = View.GetRowCellValue(TrackVisualizationDataStr.ParaFieldName).ToString();
            DataRow[] drs = getSelectDataRow();
            if (drs == null || drs.Length == 0)
            {
                InterfaceError();
                return;
            }

            //在数据表中增加绘图倍数数据
            drs[0][TrackVisualizationDataStr.MultipleFieldName] = View.TrackVisualizationData.Multiple;
            // Only a drawn parameter needs its points rebuilt; for others the stored multiple is
            // applied when the series is created.
            if (SeriesTrack.ContainsKey(paraName))
            {
                Series series = SeriesTrack[paraName];
                SeriesValue[series] = View.TrackVisualizationData.Multiple;
                
                SeriesPoint[] seriesPointsOriginal = series.Points.ToArray();
                int index = _paraNameIndex[paraName];

                List<double> data = View.ControllerTrackData.TrackData[index];
                // A point count that differs from the raw data means the series no longer matches
                // its source, so nothing is rewritten.
                if (data.Count != seriesPointsOriginal.Length)
                {
                    InterfaceError();
                    return;
                }

                index = 0;
                foreach(SeriesPoint seriesPoint in seriesPointsOriginal)
                {
                    if (seriesPoint != null)
                    {
                        for (int j = 0; j < seriesPoint.Values.Length; j++)
                        {
                            // Scales the raw data, not the current point value, so multiples do
                            // not compound: data 2.5 with multiple 4 gives 10, and a later
                            // multiple 2 gives 5, not 20.
                            seriesPoint.Values[j] = data[index++] * View.TrackVisualizationData.Multiple;
                        }
                    }                
                }

                // Clearing and re-adding the edited points makes the chart take up the changed
                // values.
                series.Points.Clear();
                series.Points.AddRange(seriesPointsOriginal);
            }
        }

        /// <summary>
        /// 过滤显示表
        /// </summary>
        public void TableFilter(object sender, EventArgs e)
        {
            // With both filter boxes empty, every master row is shown again.
            if (View.GroupName == string.Empty && View.ParaName == string.Empty)
            {
                TrackVisualizationShowDt.Clear();
                foreach (DataRow dr in _trackVisualizationDt.Rows)
                    TrackVisualizationShowDt.ImportRow(dr);
            }
                
            else
            {
                DataRow[] drs = getFilterDataRow();
                TrackVisualizationShowDt.Clear();
                // The filter query never returns null; an empty result leaves the display table
                // with no rows.
                if (drs == null)
                    return;

                foreach (DataRow dr in drs)
                    TrackVisualizationShowDt.ImportRow(dr);
            }

            ((IView)View).ViewShowRefresh(null, 0u);
        }

        /// <summary>
        /// 单向绑定DataRow
        /// </summary>
        private DataRow[] getSelectDataRow()
        {
            string strParaName = View.GetRowCellValue(TrackVisualizationDataStr.ParaFieldName).ToString();

            // Exact, case-sensitive name match; with the primary key in place at most one row is
            // found.
            var query = from row in _trackVisualizationDt.AsEnumerable() where row.Field<string>(TrackVisualizationDataStr.ParaFieldName) == strParaName select row;
            if (query == null)
                return null;
            return query.ToArray();
        }

        /// <summary>
        /// 单向绑定DataRow
        /// </summary>
        private DataRow[] getFilterDataRow()
        {
            // Each branch filters only on the boxes that are filled, using case-sensitive
            // substring matching.
            if (View.GroupName == string.Empty)
            {
                var query = from row in _trackVisualizationDt.AsEnumerable()
                            where row.Field<string>(TrackVisualizationDataStr.ParaFieldName).Contains(View.ParaName)
                            select row;
                return query.ToArray();
            }
            else if (View.ParaName == string.Empty)
            {
                var query = from row in _trackVisualizationDt.AsEnumerable()
                            where row.Field<string>(TrackVisualizationDataStr.GroupFieldName).Contains(View.GroupName)
                            select row;
                return query.ToArray();
            }
            else
            {
                var query = from row in _trackVisualizationDt.AsEnumerable()
                            where row.Field<string>(TrackVisualizationDataStr.ParaFieldName).Contains(View.ParaName) &&
                            row.Field<string>(TrackVisualizationDataStr.GroupFieldName).Contains(View.GroupName)
                            select row;
                return query.ToArray();
            }
        }

        public void InterfaceError()
        {
            string interfaceErrorInfo = DTOTools.GTR("界面出错，请尝试重启该页面！");
            CommFunClass.ShowError(interfaceErrorInfo);
        }

        /// <summary>
        /// 初始化曲线：表中已勾选绘制的参数（来自公式表）画出曲线
        /// </summary>
        private void InitChart()
        {
            foreach (DataRow dr in _trackVisualizationDt.Rows)
            {
                // A pattern match skips rows whose flag is DBNull or false, so only rows saved as
                // drawn in the formula table produce series here.
                if (dr[TrackVisualizationDataStr.DrawFieldName] is bool draw && draw)
                    AddParaSeries(dr);
            }
        }

        /// <summary>
        /// 按参数行生成曲线：时间为横轴，数值乘以倍数，颜色与点显示取自该行
        /// </summary>
        private void AddParaSeries(DataRow dr)
        {
            string paraName = dr[TrackVisualizationDataStr.ParaFieldName].ToString();
            // Skips a name that is already drawn, and a formula-table name that is absent from the
            // current track data.
            if (SeriesTrack.ContainsKey(paraName) || !_paraNameIndex.ContainsKey(paraName))
                return;
            double multiple = Convert.ToDouble(dr[TrackVisualizationDataStr.MultipleFieldName]);
            List<double> data = View.ControllerTrackData.TrackData[_paraNameIndex[paraName]];
            Series series = new Series(paraName, ViewType.Line);
            SeriesPoint[] points = new SeriesPoint[data.Count];
            for (int i = 0; i < data.Count; i++)
                points[i] = new SeriesPoint(View.ControllerTrackData.SampleTime * i, data[i] * multiple);
            series.Points.AddRange(points);
            // The colour cell must hold a Color, so a supplied formula table has to store colours
            // in that form.
            series.View.Color = (Color)dr[TrackVisualizationDataStr.ColorFieldName];
            SetMarker(series, dr[TrackVisualizationDataStr.PointFieldName] is bool point && point);
            // Both maps are filled before the series reaches the view, so later edits can find it
            // by name and read its multiple.
            SeriesTrack[paraName] = series;
            SeriesValue[series] = multiple;
            View.AddSeries(series);
        }

        private static void SetMarker(Series series, bool isPoint)
        {
            // Series made by AddParaSeries use ViewType.Line, so they match this check; other view
            // types keep their marker setting.
            if (series.View is LineSeriesView lineView)
                lineView.MarkerVisibility = isPoint ? DefaultBoolean.True : DefaultBoolean.False;
        }

        /// <summary>
        /// 绘制/取消绘制选中参数的曲线
        /// </summary>
        public void DrawEvent(object sender, EventArgs e)
        {
            object cellValue = View.GetRowCellValue(TrackVisualizationDataStr.ParaFieldName);
            if (cellValue == null)
                return;
            DataRow[] drs = getSelectDataRow();
            if (drs == null || drs.Length == 0)
            {
                InterfaceError();
                return;
            }

            // The draw flag is saved in the master row before the chart changes, so it is kept
            // even when the curve is removed.
            drs[0][TrackVisualizationDataStr.DrawFieldName] = View.TrackVisualizationData.IsDraw;
            string paraName = cellValue.ToString();
            if (View.TrackVisualizationData.IsDraw)
            {
                // If the parameter already has a series, AddParaSeries returns without adding a
                // second one.
                AddParaSeries(drs[0]);
            }
            else if (SeriesTrack.ContainsKey(paraName))
            {
                // The series object is read before its name entry is removed, because it is also
                // the key for SeriesValue.
                Series series = SeriesTrack[paraName];
                View.DeleteSeries(series);
                SeriesTrack.Remove(paraName);
                SeriesValue.Remove(series);
            }
            View.ChartControlUpdate();
        }

        /// <summary>
        /// 曲线上显示/隐藏数据点
        /// </summary>
        public void DrawPoint(object sender, EventArgs e)
        {
            object cellValue = View.GetRowCellValue(TrackVisualizationDataStr.ParaFieldName);
            if (cellValue == null)
                return;
            DataRow[] drs = getSelectDataRow();
            if (drs == null || drs.Length == 0)
            {
                InterfaceError();
                return;
            }

            // The flag is stored even for an undrawn parameter, and AddParaSeries applies it when
            // the curve is drawn later.
            drs[0][TrackVisualizationDataStr.PointFieldName] = View.TrackVisualizationData.IsPoint;
            string paraName = cellValue.ToString();
            if (SeriesTrack.ContainsKey(paraName))
            {
                SetMarker(SeriesTrack[paraName], View.TrackVisualizationData.IsPoint);
                View.ChartControlUpdate();
            }
        }
    }
}
