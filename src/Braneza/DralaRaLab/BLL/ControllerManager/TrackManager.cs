/*
 * Saves, loads and checks the settings of chart curves. TrackManager owns a single TrackDataList.
 * Its save method turns each chart table into a text block (a "@DataTable" line, the chart type
 * number, then one comma-separated line per curve) and passes it to FileHelper.WriteEncryptData.
 * Its read method parses the same layout back into new DataTables. Both use the column names from
 * TrackVisualizationDataStr, and TrackDataFormatCheck separately validates raw sample series and
 * their labels.
 */
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;


namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class TrackManager
    {
        public TrackManager()
        {
            TrackDataList = new TrackDataList();
        }
        public TrackDataList TrackDataList { get; private set; }

    }
    public class TrackDataList
    {
        public TrackDataList()
        {
            TrackVisualizationDataList = new List<TrackDataTableStruct>();
        }
        public List<TrackDataTableStruct> TrackVisualizationDataList { get; set; }
        /// <summary>
        /// Returns false and writes nothing if the path is blank, the list is null, or any table
        /// has no rows. The row check comes before the FFT check, so an empty FFT table also stops
        /// the save; non-empty FFT tables are left out of the file.
        /// </summary>
        public bool SaveTrackVisualizationDataList(string filePath, List<TrackDataTableStruct> dataList)
        {
            if (string.IsNullOrWhiteSpace(filePath) || dataList == null)
            {
                return false;
            }
            string fileData = string.Empty;
            for (int i = 0; i < dataList.Count; i++)
            {
                string tempOneDataTable = "@DataTable" + Environment.NewLine;
                DataTable dt = dataList[i].Table;
                if (!(dt.Rows.Count > 0)) return false;
                if (dataList[i].Type == TrackChartType.FFT) continue;
                // The chart type goes out as its integer value, which the reader parses back with
                // int.TryParse.
                tempOneDataTable = tempOneDataTable + Convert.ToString((int)dataList[i].Type) + Environment.NewLine;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    DataRow dr = dt.Rows[j];
                    string strLine = string.Empty;
                    // Each curve becomes draw,group,param,R_G_B,point,multiple. For example, a
                    // drawn red curve with points off and multiple 1.5 gives
                    // "true,G1,Speed,255_0_0,false,1.5"; alpha is dropped, and a comma inside the
                    // group or parameter name would split the line into too many fields on
                    // reading.
                    if ((bool)dr[TrackVisualizationDataStr.DrawFieldName])
                        strLine += "true" + ",";
                    else
                        strLine += "false" + ",";

                    strLine = strLine + (string)dr[TrackVisualizationDataStr.GroupFieldName] + ",";
                    strLine = strLine + (string)dr[TrackVisualizationDataStr.ParaFieldName] + ",";
                    var tempColor = (Color)dr[TrackVisualizationDataStr.ColorFieldName];
                    string tempColorStr = string.Format("{0}_{1}_{2}", tempColor.R, tempColor.G, tempColor.B);
                    strLine = strLine + tempColorStr + ",";
                    if ((bool)dr[TrackVisualizationDataStr.PointFieldName])
                        strLine += "true" + ",";
                    else
                        strLine += "false" + ",";
                    // Convert.ToString formats with the current culture, and the reader uses
                    // double.TryParse in the same culture. Under a culture with a comma decimal
                    // mark, 1.5 would be written as "1,5", and that line would then be rejected by
                    // the field-count check when read back.
                    strLine = strLine + Convert.ToString(dr[TrackVisualizationDataStr.MultipleFieldName]) + Environment.NewLine;
                    tempOneDataTable += strLine;
                }
                fileData += tempOneDataTable;
            }

            FileHelper.WriteEncryptData(fileData, filePath);
            return true;
        }

        /// <summary>
        /// Parses a file in the layout written by SaveTrackVisualizationDataList, keeping only
        /// curves whose parameter name is in paraLabel. Bad rows are logged and skipped rather than
        /// failing the whole read.
        /// </summary>
        public bool ReadTrackVisualizationDataList(string filePath, List<string> paraLabel, ref List<TrackDataTableStruct> dataList)
        {
            if (!(!string.IsNullOrEmpty(filePath) && paraLabel != null) || dataList == null)
            {
                return false;
            }
            // The list is emptied before the file is read, so a later false return leaves it
            // empty.
            dataList.Clear();
            string fileData = FileHelper.ReadFileData(filePath);
            string[] stringSeparators = new string[] { "@DataTable" };
            string[] fileDataArr = fileData.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
            // An empty file returns false; a file that has content but yields no valid rows still
            // reaches the final return true.
            if (fileData.Length < 1)
            {
                return false;
            }
            for (int tableCount = 0; tableCount < fileDataArr.Length; tableCount++)
            {
                string[] stringSeparatorsTable = new string[] { Environment.NewLine };
                // Blank lines vanish in this split, so irow[0] is the chart type line and every
                // later element is one curve line.
                string[] irow = fileDataArr[tableCount].Split(stringSeparatorsTable, StringSplitOptions.RemoveEmptyEntries);
                string errorStr = DTOTools.GTR("该表单解析错误");
                if (irow.Length < 1)
                {
                    Logger.PrintError(errorStr + ":" + tableCount.ToString());
                    continue;
                }
                TrackDataTableStruct tempOneTable = new TrackDataTableStruct();

                dataList.Add(tempOneTable);
                if (!int.TryParse(irow[0], out int tempType))
                {
                    Logger.PrintError(errorStr + ":" + tableCount.ToString());
                    continue;
                }
                tempOneTable.Type = (TrackChartType)tempType;
                DataTable dt = new DataTable();
                tempOneTable.Table = dt;
                dt.Columns.Add(TrackVisualizationDataStr.DrawFieldName, typeof(bool));
                dt.Columns.Add(TrackVisualizationDataStr.GroupFieldName, typeof(string));
                dt.Columns.Add(TrackVisualizationDataStr.ParaFieldName, typeof(string));
                dt.Columns.Add(TrackVisualizationDataStr.ColorFieldName, typeof(Color));
                dt.Columns.Add(TrackVisualizationDataStr.PointFieldName, typeof(bool));
                dt.Columns.Add(TrackVisualizationDataStr.MultipleFieldName, typeof(double));

                // With the parameter column as primary key, a duplicate name would make Rows.Add
                // throw ConstraintException; the paraSet check below skips such lines before that
                // can happen.
                dt.PrimaryKey = new DataColumn[] { dt.Columns[TrackVisualizationDataStr.ParaFieldName] };
                var paraSet = new HashSet<string>();
                for (int j = 1; j < irow.Length; j++)
                {
                    // RemoveEmptyEntries drops empty fields, so a line with an empty group name
                    // ends up with five fields and fails the count check.
                    string[] lineData = irow[j].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    string formatErrorTip = DTOTools.GTR("格式错误");
                    string paraRepeat = DTOTools.GTR("参数重复");
                    formatErrorTip = irow[j] + formatErrorTip;
                    paraRepeat = irow[j] + paraRepeat;
                    if (lineData.Length != dt.Columns.Count)
                    {
                        Logger.PrintError(formatErrorTip);
                        continue;
                    }
                    bool drawBool = false;
                    bool ponitBool = false;
                    if (lineData[0] == "false")
                    {
                        drawBool = false;
                    }
                    else if (lineData[0] == "true")
                    {
                        drawBool = true;
                    }
                    else
                    {
                        Logger.PrintError(formatErrorTip);
                        continue;
                    }
                    string groupStr = lineData[1];
                    string paraStr = lineData[2];
                    if (paraSet.Contains(paraStr))
                    {
                        Logger.PrintError(paraRepeat);
                        continue;
                    }
                    // The name is recorded before the paraLabel check, so a second line with the
                    // same name is reported as a repeat even when the first was dropped for not
                    // being in paraLabel.
                    paraSet.Add(paraStr);
                    // Parameters not in paraLabel are dropped silently, without a log entry.
                    if (!paraLabel.Contains(paraStr))
                    {
                        continue;
                    }
                    string[] strColorValue = lineData[3].Split('_');
                    if (strColorValue.Length != 3)
                    {
                        Logger.PrintError(formatErrorTip);
                        continue;
                    }
                    bool judgeR = int.TryParse(strColorValue[0], out int colorR);
                    bool judgeG = int.TryParse(strColorValue[1], out int colorG);
                    bool judgeB = int.TryParse(strColorValue[2], out int colorB);
                    bool judgeBool = judgeR && judgeG && judgeB;
                    if (!judgeBool)
                    {
                        Logger.PrintError(formatErrorTip);
                        continue;
                    }
                    // Color.FromArgb throws ArgumentException for components outside 0 to 255, so
                    // the range is checked first and bad lines are only logged.
                    judgeBool = colorR >= 0 && colorR <= 255;
                    judgeBool = judgeBool && colorG >= 0 && colorG <= 255;
                    judgeBool = judgeBool && colorB >= 0 && colorB <= 255;
                    if (!judgeBool)
                    {
                        Logger.PrintError(formatErrorTip);
                        continue;
                    }
                    var colorCur = System.Drawing.Color.FromArgb(colorR, colorG, colorB);
                    if (lineData[4] == "false")
                    {
                        ponitBool = false;
                    }
                    else if (lineData[4] == "true")
                    {
                        ponitBool = true;
                    }
                    else
                    {
                        Logger.PrintError(formatErrorTip);
                        continue;
                    }
                    judgeBool = double.TryParse(lineData[5], out double mulDouble);
                    if (!judgeBool)
                    {
                        Logger.PrintError(formatErrorTip);
                        continue;
                    }
                    dt.Rows.Add(new object[6] { drawBool, groupStr, paraStr, colorCur, ponitBool, mulDouble });
                }
            }
            return true;
        }
    }
    /// <summary>
    /// The static fields get their values once, from DTOTools.GTR, when the type is first used;
    /// saved files hold no column names, only values in a fixed order.
    /// </summary>
    public class TrackVisualizationDataStr
    {
        public TrackVisualizationDataStr()
        {
        }
        public static string ColorFieldName = DTOTools.GTR("颜色");
        public static string DrawFieldName = DTOTools.GTR("是否绘制");
        public static string ParaFieldName = DTOTools.GTR("参数名");
        public static string GroupFieldName = DTOTools.GTR("组名");
        public static string PointFieldName = DTOTools.GTR("曲线点");
        public static string MultipleFieldName = DTOTools.GTR("倍数");
    }
    public class TrackDataFormat
    {
        /// <summary>
        /// Returns true only when sampTime is positive, data and lable are non-null with the same
        /// non-zero count, every series has as many samples as data[0] (at least one), every label
        /// has exactly two entries, and the second entries are all distinct. Example: three series
        /// of 100 samples with labels such as {"A","X"}, {"A","Y"}, {"B","Z"} pass; a repeated "Y"
        /// is logged and gives false.
        /// </summary>
        public static bool TrackDataFormatCheck(List<List<double>> data,List<List<string>> lable, double sampTime)
        {
            if (sampTime <= 0)
            {
                return false;
            }
            else if (data == null || lable == null)
            {
                return false;
            }
            else if (data.Count != lable.Count || !(lable.Count > 0))
            {
                return false;
            }
            var paraSet = new HashSet<string>();
            int dataCount = data[0].Count;//采样点数量
            if (!(dataCount > 0))
            {
                return false;
            }
            for (int i = 0; i < lable.Count; i++)
            {
                if (lable[i].Count != 2 || !(data[i].Count == dataCount))
                {
                    return false;
                }
                // Only lable[i][1] is checked for repeats; the first entry may repeat freely.
                if (paraSet.Contains(lable[i][1]))
                {
                    string paraRepeat = DTOTools.GTR("参数重复");
                    Logger.PrintError(lable[i][1] + paraRepeat);
                    return false;
                }
                paraSet.Add(lable[i][1]);
            }
            return true;
        }
    }    
}
