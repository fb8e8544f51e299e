/*
 * Carries track chart data: nested label and value lists, a sample time defaulting to 0, and a
 * chart type defaulting to TWO_D. Visualization data is held either as one DataTable or as a list
 * that pairs each table with its chart type.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Braneza.DralaRaLab.BLL.Core
{
    public class ControllerTrackData
    {
        public ControllerTrackData()
        {
        }

        public List<List<String>> TrackLabel { get; set; }

        public List<List<double>> TrackData { get; set; }

        public double SampleTime { get; set; } = 0;

        /// <summary>
        /// 围绕轨迹类型
        /// </summary>
        public TrackChartType TrackChartType { get; set; } = TrackChartType.TWO_D;

        /// <summary>
        /// 要显示的三维数据点的真实数据集合
        /// </summary>
        public List<TrackDataTableStruct> TrackVisualizationDataList { get; set; }

        public DataTable TrackVisualizationData { get; set; }
    }

    public class TrackDataTableStruct
    {
        public TrackChartType Type { get; set; }

        /// <summary>
        /// The table stays null until one is assigned.
        /// </summary>
        public DataTable Table { get; set; } = null;
    }
}
