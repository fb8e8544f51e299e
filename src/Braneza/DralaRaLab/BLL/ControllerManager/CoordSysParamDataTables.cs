/*
 * Defines two DataTable layouts for pose data. One table has a row per coordinate system and the
 * other a row per calibration point. Each has six numeric pose columns plus a column that stores
 * the M_Position object itself. The caller names the index column, so a DataSet can give both
 * tables the same index name and relate them through it.
 */
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System.Data;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 坐标系数据表
    /// </summary>
    public class CoordSysParamDt : DataTable
    {
       
        public const string CoordX = "X(mm)";
        public const string CoordY = "Y(mm)";
        public const string CoordZ = "Z(mm)";
        public const string CoordA = "A(°)";
        public const string CoordB = "B(°)";
        public const string CoordC = "C(°)";

        public CoordSysParamDt(string indexName, string tableName)
        {
            TableName = tableName;
            // The caller-named index column becomes read-only once a row exists, so edits can only
            // change the six values and the stored object.
            Columns.Add(indexName, typeof(int)).ReadOnly = true;
            // Code reaches the values through the column names Value1 to Value6, while the caption
            // carries the unit label; pose index i maps to ValueN with N = i + 1.
            Columns.Add("Value1", typeof(double)).Caption = CoordX;
            Columns.Add("Value2", typeof(double)).Caption = CoordY;
            Columns.Add("Value3", typeof(double)).Caption = CoordZ;
            Columns.Add("Value4", typeof(double)).Caption = CoordA;
            Columns.Add("Value5", typeof(double)).Caption = CoordB;
            Columns.Add("Value6", typeof(double)).Caption = CoordC;
            Columns.Add(Parameter.FieldParamObject, typeof(M_Position));
        }
    }

    /// <summary>
    /// 坐标系标定点数据表
    /// </summary>
    public class CalibPointsDt : DataTable
    {
        public const string PointIndex  = "PointIndex";
        public const string PointName = "Point";
        public const string CoordX = "X(mm)";
        public const string CoordY = "Y(mm)";
        public const string CoordZ = "Z(mm)";
        public const string CoordA = "A(°)";
        public const string CoordB = "B(°)";
        public const string CoordC = "C(°)";

        public CalibPointsDt(string indexName, string tableName)
        {
            TableName = tableName;
            // Unlike CoordSysParamDt, this index column stays writable; here the point number and
            // the point name are the read-only columns.
            Columns.Add(indexName, typeof(int));
            Columns.Add(PointIndex, typeof(int)).ReadOnly = true;
            Columns.Add(PointName, typeof(string)).ReadOnly = true;
            Columns.Add("Value1", typeof(double)).Caption = CoordX;
            Columns.Add("Value2", typeof(double)).Caption = CoordY;
            Columns.Add("Value3", typeof(double)).Caption = CoordZ;
            Columns.Add("Value4", typeof(double)).Caption = CoordA;
            Columns.Add("Value5", typeof(double)).Caption = CoordB;
            Columns.Add("Value6", typeof(double)).Caption = CoordC;
            Columns.Add(Parameter.FieldParamObject, typeof(M_Position));
        }
    }
}
