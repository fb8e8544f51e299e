/*
 * Plots controller track data as 3D points and keeps a searchable table of the recorded
 * parameters. On load, the data is checked, a table of draw flag, group and parameter name is
 * built from the labels, and a time axis is derived from the sample time. When the user ticks
 * parameters, Init3DRandomPoint picks the X, Y and Z columns. ReDraw then either cuts them to a
 * start and end time or lets ResetTrend thin them to a point limit. StyleChanged flattens one axis
 * and hands the points to the DevExpress series. The table struct is shared through
 * TrackVisualizationDataList, which must be assigned before OnViewLoad and before Dispose.
 */
using DevExpress.Xpf.Charts;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Braneza.DralaRaLab.UI.Presenter
{
  public partial class Track3DVisualizationPresenter : Presenter<ITrack3DVisualizationView>, IDisposable
  {
    #region 私有字段
    private Series3DStorage _seriesStorage = new Series3DStorage();
    private Series3D _series3D = new Series3D();
    /// <summary>
    /// Holds the points chosen by ResetTrend or ReDraw before any axis is flattened. StyleChanged
    /// copies from this list, so switching styles never loses the original coordinates.
    /// </summary>
    private List<Track3DPointValue> _primaryData = new List<Track3DPointValue>();
    /// <summary>
    /// Holds the three full-length columns used as X, Y and Z, or is empty when no parameter is
    /// ticked.
    /// </summary>
    private List<List<double>> _originXyz = new List<List<double>>();
    /// <summary>
    /// Maps a parameter name to its index in TrackData and TrackLabel. If a name repeats, the later
    /// index is kept.
    /// </summary>
    private Dictionary<string, int> _paraNameIndex = new Dictionary<string, int>();
    /// <summary>
    /// The single struct this presenter adds to TrackVisualizationDataList on load and removes by
    /// reference in Dispose.
    /// </summary>
    private TrackDataTableStruct _trackTableStruct = new TrackDataTableStruct();
    #endregion

    #region 公共字段
    //在BllCore的轨迹数据中，记录每个表格的数据源
    public List<TrackDataTableStruct> TrackVisualizationDataList { get; set; }

    #region 轨迹可视化界面的基础信息
    //当前轨迹数据里头的数据索引，该时间数据和第一个数据对齐
    private List<double> _timeData = new List<double>();

    /// <summary>
    /// Point count of the current columns. OnViewLoad, ResetTrend and ReDraw each reset it.
    /// </summary>
    private int _dataCount = 0;

    //3D图中x，y，z轴对应的标签名
    private List<string> _crossHairLabel = new List<string> { string.Empty, string.Empty, string.Empty };

    /// <summary>
    /// List order decides which axis each name gets in Init3DRandomPoint.
    /// </summary>
    public List<string> ParaNames = new List<string>();//施加到3D轨迹图上的参数名称

    /// <summary>
    /// The full parameter table. TrackVisualizationShowDt holds copies of only the rows that pass
    /// the current filter.
    /// </summary>
    private DataTable _trackVisualizationDt = new DataTable();
    public DataTable TrackVisualizationShowDt = new DataTable();   //存储用于显示的参数含表格数据
    #endregion

    #endregion

    #region 构造函数
    public Track3DVisualizationPresenter(ITrack3DVisualizationView view)
      : base(view)
    {
    }

    public void Dispose()
    {
      // After this method the collections and the series are null, so no other member may be
      // called on the presenter.
      TrackVisualizationDataList.Remove(_trackTableStruct);
      _trackVisualizationDt = null;
      _trackTableStruct = null;
      TrackVisualizationDataList = null;
      TrackVisualizationShowDt = null;
      _timeData.Clear();
      _timeData = null;
      _originXyz.Clear();
      _originXyz = null;
      _primaryData.Clear();
      _primaryData = null;
      _paraNameIndex.Clear();
      _paraNameIndex = null;
      _series3D.PointSource = null;
      _series3D = null;
      _seriesStorage.Series.Clear();
      _seriesStorage = null;
      System.GC.Collect();
    }
    #endregion

    #region 主要功能
    public void OnViewLoad(object sender, EventArgs e)
    {
      if (RefreshData())   //获取轨迹数据并且检查是否有错误
      {
        // The point count is taken from the first track column. The time axis is i * SampleTime;
        // for example, a sample time of 0.004 gives 0, 0.004 and 0.008 for three points.
        _dataCount = View.ControllerTrackData.TrackData[0].Count;
        for (int i = 0; i < _dataCount; i++)
        {
          _timeData.Add(View.ControllerTrackData.SampleTime * i);
        }

        _trackTableStruct.Type = View.ControllerTrackData.TrackChartType;
        _trackTableStruct.Table = _trackVisualizationDt;
        InitShowDt();

        #region 初始化数据源与初始绘图
        // Replaces the field-initialized series with a sphere-marker series of size 10 before
        // adding it to the storage. No points appear until a parameter is ticked.
        _series3D = createSeries3D(new Marker3DSpherePointModel(), 10);

        _seriesStorage.Series.Add(_series3D);
        View.RefreshSource(_seriesStorage);
        #endregion
        // This registration is what Dispose later removes. TrackVisualizationDataList must be
        // non-null at this point.
        TrackVisualizationDataList.Add(_trackTableStruct);   //将该选中列表添加到总列表中

        View.InitialGridControl();  //初始化表格
        if (!DralaRaLabBllCore.DeveloperMode)
          View.SoftwareAcceleration();  //软件加速
      }
    }

    private void InitShowDt()
    {
      // Unlike the full table, this one gets no primary key. Its rows are copies made with
      // ImportRow.
      TrackVisualizationShowDt.Clear();
      TrackVisualizationShowDt.Columns.Add(TrackVisualizationDataStr.DrawFieldName, typeof(bool));
      TrackVisualizationShowDt.Columns.Add(TrackVisualizationDataStr.GroupFieldName, typeof(string));
      TrackVisualizationShowDt.Columns.Add(TrackVisualizationDataStr.ParaFieldName, typeof(string));

      foreach (DataRow row in _trackVisualizationDt.Rows)
        TrackVisualizationShowDt.ImportRow(row);
    }

    private bool RefreshData()  //读取并检查获取到的轨迹数据
    {
      // If the check fails, nothing is initialized and OnViewLoad skips all of its setup.
      if (!TrackDataFormat.TrackDataFormatCheck(View.ControllerTrackData.TrackData, View.ControllerTrackData.TrackLabel, View.ControllerTrackData.SampleTime))
      {
        string errStr = DTOTools.GTR("解析所得轨迹数据格式错误！");
        Logger.PrintError(errStr);
        return false;
      }
      else 
      {

        InitParaIndex();

        InitDT();
        return true;
      }
    }

    private void InitParaIndex()
    {
      for (int i = 0; i < View.ControllerTrackData.TrackLabel.Count; i++)
      {
        List<string> sg = View.ControllerTrackData.TrackLabel[i];
        // In each label entry, index 0 is the group and index 1 is the parameter name; InitDT
        // reads them the same way.
        _paraNameIndex[sg[1]] = i;
      }
    }

    private void InitDT()   //初始化参数表格的表头信息
    {
      _trackVisualizationDt.Clear();
      _trackVisualizationDt.Columns.Add(TrackVisualizationDataStr.DrawFieldName, typeof(bool));
      _trackVisualizationDt.Columns.Add(TrackVisualizationDataStr.GroupFieldName, typeof(string));
      _trackVisualizationDt.Columns.Add(TrackVisualizationDataStr.ParaFieldName, typeof(string));
      // The parameter name is the primary key, so names must be unique, because Rows.Add rejects a
      // duplicate key. TrackLabel also needs an entry for every TrackData column.
      _trackVisualizationDt.PrimaryKey = new DataColumn[]{ _trackVisualizationDt.Columns[TrackVisualizationDataStr.ParaFieldName] };

      for (int i = 0; i < View.ControllerTrackData.TrackData.Count; i++)
      {
        List<string> sg = View.ControllerTrackData.TrackLabel[i];
        _trackVisualizationDt.Rows.Add(false, sg[0], sg[1]);
      }
    }

    public void DrawEvent(object sender, EventArgs e)
    {
      if (ParaNames.Count > 3)   //在造成数据丢失，导致显示有误
      {
        string str = DTOTools.GTR("绘制参数紊乱，请重启该界面");
        CommFunClass.ShowError(str);
        return;
      }
      //找到对应的参数
      object strCellValue = View.GetRowCellValue(TrackVisualizationDataStr.ParaFieldName);

      if (strCellValue == null)  //点击的是组名   
      {
        return;
      }
      string strParaName = strCellValue.ToString();

      //保存设置
      var rows = from row in _trackVisualizationDt.AsEnumerable() where row.Field<string>(TrackVisualizationDataStr.ParaFieldName) == strParaName select row;

      if (rows == null)
      {
        string str = DTOTools.GTR("界面出错，请尝试重启该页面！");
        CommFunClass.ShowError(str);
      }
      else
      {
        var rowsArray = rows.ToArray();
        if (rowsArray == null || rowsArray.Length == 0)
        {
          string str = DTOTools.GTR("界面出错，请尝试重启该页面！");
          CommFunClass.ShowError(str);
        }
        else
        {
          // The row's draw flag always follows the view's checkbox. ParaNames and the plot change
          // only when membership actually changes, so a click that leaves the same state does
          // nothing more.
          rowsArray[0][TrackVisualizationDataStr.DrawFieldName] = View.TrackVisualizationData.IsDraw;
          if (View.TrackVisualizationData.IsDraw)   //如果将该参数施加到轨迹图上
          {
            if (!ParaNames.Contains(strParaName))
            {
              ParaNames.Add(strParaName);
              Init3DRandomPoint(ParaNames);
            }
          }
          else
          {
            if (ParaNames.Contains(strParaName))
            {
              ParaNames.Remove(strParaName);
              Init3DRandomPoint(ParaNames);
            }
          }
        }
      }
    }

    private void Init3DRandomPoint(List<string> paraNames)
    {
      int num = paraNames.Count;
      List<Track3DPointValue> point = new List<Track3DPointValue>();
      if (paraNames.Count == 0) //空的
      {
        // An empty selection clears both point stores and gives the series an empty list, which
        // clears the plot.
        _primaryData = point;
        _originXyz.Clear();
        updateSeriesSource(point);  //根据data绘图
      }
      else
      {
        List<List<double>> xyz = new List<List<double>>();
        // The number of names decides the axes. One name plots time on X and Y and the parameter
        // on Z. Two names plot time on X and the names on Y and Z. Three names are used in list
        // order. Any other count matches no case, so xyz stays empty and ResetTrend and ReDraw
        // return without changing the plot.
        switch (num)
        {
          case 1:
            xyz.Add(_timeData);
            _crossHairLabel[0] = DTOTools.GTR("时间");
            xyz.Add(_timeData);
            _crossHairLabel[1] = DTOTools.GTR("时间");
            xyz.Add(View.ControllerTrackData.TrackData[_paraNameIndex[paraNames[0]]]);
            _crossHairLabel[2] = paraNames[0];
            break;
          case 2:
            xyz.Add(_timeData);
            _crossHairLabel[0] = DTOTools.GTR("时间");
            xyz.Add(View.ControllerTrackData.TrackData[_paraNameIndex[paraNames[0]]]);
            _crossHairLabel[1] = paraNames[0];
            xyz.Add(View.ControllerTrackData.TrackData[_paraNameIndex[paraNames[1]]]);
            _crossHairLabel[2] = paraNames[1];
            break;
          case 3:
            int i = 0;
            foreach (string str in paraNames)
            {
              xyz.Add(View.ControllerTrackData.TrackData[_paraNameIndex[str]]);
              _crossHairLabel[i++] = str;
            }
            break;
        }
        _originXyz = xyz;
        ReDraw(null, null);   //说是重绘，实际上就是根据originXyz重新生成point,然后绘图
      }
    }

    private Series3D createSeries3D(Marker3DSpherePointModel markerModel, double markerSize)   //生成点样式的三维序列
    {
      return new Series3D { View = new Point3DSeriesView { MarkerModel = markerModel, MarkerSize = markerSize } };
    }

    private void updateSeriesSource(List<Track3DPointValue> points)   //用point生成的DataSource绘图
    {
      if (points == null)
        return;
      _series3D.CrosshairLabelPattern = getCrosshairLabelPattern();
      _series3D.PointSource = createPointSource(points);
    }

    private string getCrosshairLabelPattern()
    {
      // For example, labels "time", "time" and "P1" give three lines: "X:{X:F3} time", "Y:{Y:F3}
      // time" and "Z:{V:F3} P1". Z is read from the point value because ValueDataMember is mapped
      // to Z, and F3 shows three decimals.
      string xLabel = @" " + _crossHairLabel[0] + Environment.NewLine;
      string yLabel = @" " + _crossHairLabel[1] + Environment.NewLine;
      string zLabel = @" " + _crossHairLabel[2];

      return "X:{X:F3}" + xLabel + "Y:{Y:F3}" + yLabel + "Z:{V:F3}" + zLabel;
    }

    private SeriesPoint3DSourceBase createPointSource(List<Track3DPointValue> source)
    {
      // These member names must match the X, Y and Z properties of Track3DPointValue, which the
      // adapter reads.
      return new SeriesPoint3DDataSourceAdapter
      {
        DataSource = source,
        XArgumentDataMember = "X",
        YArgumentDataMember = "Y",
        ValueDataMember = "Z"
      };
    }
    #endregion

    #region UI点击之后的反馈(样式，点击下采样或者点击上采样或者新诗大小后所触发的事件)
    public void StyleChanged(object sender, EventArgs e)
    {
      // Style text that is not in DrawStyle leaves the plot unchanged.
      if (!View.DrawStyle.ContainsKey(View.DrawStyleText))
        return;
      int index = View.DrawStyle[View.DrawStyleText];   //找到对应下拉菜单项的ID
      View.SetAxisStyle(index);   //设置坐标轴类型

      // Each point is copied, so zeroing an axis changes only the displayed list and not
      // _primaryData.
      List<Track3DPointValue> points = new List<Track3DPointValue>();
      for (int i = 0; i < _primaryData.Count; i++)
      {
        var p = _primaryData[i];
        points.Add(new Track3DPointValue(p.X, p.Y, p.Z));
      }

      // Index 0 zeroes Z, 1 zeroes X and 2 zeroes Y. Any other index leaves all three axes as they
      // are.
      switch (index)
      {
        case 0:
          foreach (var p in points)
            p.Z = 0;
          break;
        case 1:   //视图方向为X轴，所以不用管X轴标签项的值
          foreach (var p in points)
            p.X = 0;
          break;
        case 2:   //视图方向为Y轴
          foreach (var p in points)
            p.Y = 0;
          break;
        default:
          break;
      }
      updateSeriesSource(points);
    }
    public void ResetTrend()//执行初始化采样过程
    {
      if (_originXyz.Count <= 0)
        return;

      _dataCount = _originXyz[0].Count;
      List<Track3DPointValue> p = new List<Track3DPointValue>();
      // The stride k = ceil(count / MaxPointNum) keeps at most MaxPointNum points. For example,
      // 2500 points with a limit of 1000 give times 2.5 and k 3, so indices 0, 3, ..., 2499 are
      // kept: 834 points. The view then shows 3 * SampleTime as the effective sample time.
      double times = _dataCount / (double)ControllerStatusVars.MaxPointNum;
      int k = (int)(Math.Ceiling(times));
      //取点
      View.DisplaySampleTime(k * View.ControllerTrackData.SampleTime);
      for (int i = 0; i < _dataCount; i += k)
      {
        Track3DPointValue xyz = new Track3DPointValue(_originXyz[0][i], _originXyz[1][i], _originXyz[2][i]);
        p.Add(xyz);
      }

      _primaryData = p;
      StyleChanged(null, null);
    }

    public void ReDraw(object sender, EventArgs e)   
    {
      // If either time box is empty, the whole range is shown, thinned by ResetTrend.
      if (View.StrStartTime == string.Empty || View.StrEndTime == string.Empty)
      {
        ResetTrend();
        return;
      }

      if (_originXyz.Count <= 0)
        return;

      double startXAxis = Convert.ToDouble(View.StrStartTime);
      double endXAxis = Convert.ToDouble(View.StrEndTime);

      _dataCount = _originXyz[0].Count;//点的数目

      List<Track3DPointValue> p = new List<Track3DPointValue>();
      // Times become indices by dividing by SampleTime and truncating. For example, a sample time
      // of 0.5 with start 1 and end 3 gives indices 2 to 6 inclusive: 5 points, all kept with no
      // thinning. The start index is clamped at 0 and the loop stops at the last point.
      int startIndex = Math.Max(0, (int)(startXAxis / View.ControllerTrackData.SampleTime));
      int endIndex = (int)(endXAxis / View.ControllerTrackData.SampleTime);
      View.DisplaySampleTime(View.ControllerTrackData.SampleTime);
      for (int i = startIndex; i <= endIndex && i < _dataCount; i++)
      {
        Track3DPointValue xyz = new Track3DPointValue(_originXyz[0][i], _originXyz[1][i], _originXyz[2][i]);
        p.Add(xyz);
      }

      _primaryData = p;
      StyleChanged(null, null);
    }
    #endregion

    #region 当点击搜索或者关闭的时候的相关事件响应函数
    public void TableFilter(object sender, EventArgs e)
    {
      // When both boxes are empty, every row is restored. Otherwise only the matching rows are
      // copied.
      if (View.GroupName == string.Empty && View.ParaName == string.Empty)
      {
        TrackVisualizationShowDt.Clear();
        foreach (DataRow row in _trackVisualizationDt.Rows)
          TrackVisualizationShowDt.ImportRow(row);
      }
      else
      {
        var rows = getFilterDataRow();
        TrackVisualizationShowDt.Clear();
        if (rows == null)
          return;

        foreach (DataRow row in rows)
          TrackVisualizationShowDt.ImportRow(row);
      }
      View.ViewShowRefresh(null, 0);
    }

    /// <summary>
    /// Matching uses String.Contains, which is an ordinal, case-sensitive substring test. When both
    /// names are given, a row must match both.
    /// </summary>
    private DataRow[] getFilterDataRow()
    {
      if (View.GroupName == string.Empty)
      {
        var rowCollection = from row in _trackVisualizationDt.AsEnumerable()
                            where row.Field<string>(TrackVisualizationDataStr.ParaFieldName).Contains(View.ParaName)
                            select row;

        if (rowCollection == null)
          return null;
        return rowCollection.ToArray();
      }
      else if (View.ParaName == string.Empty)
      {
        var rowCollection = from row in _trackVisualizationDt.AsEnumerable()
                            where row.Field<string>(TrackVisualizationDataStr.GroupFieldName).Contains(View.GroupName)
                            select row;

        if (rowCollection == null)
          return null;
        return rowCollection.ToArray();
      }
      else
      {
        var rowCollection = from row in _trackVisualizationDt.AsEnumerable()
                            where row.Field<string>(TrackVisualizationDataStr.ParaFieldName).Contains(View.ParaName) &&
                                row.Field<string>(TrackVisualizationDataStr.GroupFieldName).Contains(View.GroupName)
                            select row;
        if (rowCollection == null)
          return null;
        return rowCollection.ToArray();
      }
    }
    #endregion
  }
}
