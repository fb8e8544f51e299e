/*
 * Builds a DataSet of two tables: one for coordinate frames and one for their calibration points.
 * Both tables use a key column named by the caller, and a named DataRelation joins them on it, so
 * a grid can nest point rows under their frame row. LoadCoord adds one frame row from a
 * CoordParam, and LoadPoint adds a chosen number of point rows for the same frame number. Each
 * table has six value columns captioned X/Y/Z/A/B/C and a last column holding the source Parameter
 * object. Exceptions raised while loading are swallowed.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using System.Data;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Two-table data set: one row per coordinate frame, with its calibration points as child rows
    /// linked by the frame number.
    /// </summary>
    public class CoordCalibDataSet : DataSet
    {
        /// <summary>
        /// Relation names are passed in as relationName; UserCoordSettingsPresenter uses
        /// UserPointRelation.
        /// </summary>
        public const string UserPointRelation = "UsersPoints";
        public const string ToolPointRelation = "ToolsPoints";

        public const string CoordTableName = "Coords";
        public const string PointTableName = "Points";

        /// <summary>
        /// Holds the 0-based loop index from LoadPoint, so three points get 0, 1 and 2.
        /// </summary>
        public const string PointIndex = "PointIndex";
        public const string PointName = "Point";

        public const string UserCoordName = "User";
        public const string ToolCoordName = "Tool";

        // 不用可翻译
        public const string CoordX = "X(mm)";
        public const string CoordY = "Y(mm)";
        public const string CoordZ = "Z(mm)";
        public const string CoordA = "A(°)";
        public const string CoordB = "B(°)";
        public const string CoordC = "C(°)";

        public DataTable TableCoord { get; private set; }
        public DataTable TablePoint { get; private set; }

        /// <summary>
        /// coordName becomes the int key column in both tables, and the relation needs that same
        /// name in each table.
        /// </summary>
        public CoordCalibDataSet(string coordName, string relationName)
        {
            // 初始化数据表
            TableCoord = new DataTable(CoordTableName);
            TablePoint = new DataTable(PointTableName);

            // 在坐标系表中创建列（默认创建6组数据列（6轴））
            var col = TableCoord.Columns.Add(coordName, typeof(int));
            // The frame number is the relation key and is read-only so the grid cannot break the
            // parent/child link.
            col.ReadOnly = true;

            // 类型变成了Object
            col = TableCoord.Columns.Add("Value1", typeof(object));
            // Only the caption carries the unit; the column name stays Value1..Value6, so code
            // that looks columns up by name must use ValueN.
            col.Caption = CoordX;
            col = TableCoord.Columns.Add("Value2", typeof(object));
            col.Caption = CoordY;
            col = TableCoord.Columns.Add("Value3", typeof(object));
            col.Caption = CoordZ;
            col = TableCoord.Columns.Add("Value4", typeof(object));
            col.Caption = CoordA;
            col = TableCoord.Columns.Add("Value5", typeof(object));
            col.Caption = CoordB;
            col = TableCoord.Columns.Add("Value6", typeof(object));
            col.Caption = CoordC;
            // The last column keeps the source Parameter object so edits can reach the underlying
            // data.
            TableCoord.Columns.Add(Parameter.FieldParamObject, typeof(Parameter));

            // 类型变成了Object
            TablePoint.Columns.Add(coordName, typeof(int));
            // Rows.Add in LoadPoint passes values by position, so the column order here must match
            // its argument order: frame, index, name, six values, Parameter.
            TablePoint.Columns.Add(PointIndex, typeof(int));
            TablePoint.Columns.Add(PointName, typeof(string));
            col = TablePoint.Columns.Add("Value1", typeof(object));
            col.Caption = CoordX;
            col = TablePoint.Columns.Add("Value2", typeof(object));
            col.Caption = CoordY;
            col = TablePoint.Columns.Add("Value3", typeof(object));
            col.Caption = CoordZ;
            col = TablePoint.Columns.Add("Value4", typeof(object));
            col.Caption = CoordA;
            col = TablePoint.Columns.Add("Value5", typeof(object));
            col.Caption = CoordB;
            col = TablePoint.Columns.Add("Value6", typeof(object));
            col.Caption = CoordC;
            TablePoint.Columns.Add(Parameter.FieldParamObject, typeof(Parameter));

            // 将数据表插入数据集
            Tables.Add(TableCoord);
            // Both tables must be in this DataSet before the relation is added; Relations.Add
            // throws for tables outside the set.
            Tables.Add(TablePoint);

            // 在首末表之间创建关系：一个坐标系有多个点
            var relation = new DataRelation(relationName, new[] { TableCoord.Columns[coordName] },
                new[] { TablePoint.Columns[coordName] });

            // 将关系添加到数据集的Table的Relations中
            Relations.Add(relation);
        }

        /// <summary>
        /// With a null CoordData the method returns and adds no row. Otherwise the six values are
        /// stored as strings and the CoordData object itself goes in the last column. Any exception
        /// while building or adding the row is ignored, so no frame row appears.
        /// </summary>
        public void LoadCoord(CoordParam coordParam)
        {
            var param = coordParam.CoordData;
            if (param == null)
                return;

            try
            {
                // 类型变成了Object
                TableCoord.Rows.Add(coordParam.CoordNum, param[0].ToString(), param[1].ToString(), param[2].ToString(), param[3].ToString(),
                    param[4].ToString(), param[5].ToString(), param);
            }
            catch (System.Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// num sets the row count. For example, num = 3 adds rows with PointIndex 0, 1 and 2, all
        /// carrying coordParam.CoordNum, which links them to that frame's row. Unlike LoadCoord,
        /// the point values are stored unconverted.
        /// </summary>
        public void LoadPoint(CoordParam coordParam, int num)
        {
            var param = coordParam.PointDatas;
            if (param == null)
                return;

            try
            {
                // Rows added before an exception stay, so a short PointDatas leaves a partial
                // point list.
                for (int i = 0; i < num; i++)
                    TablePoint.Rows.Add(
                    coordParam.CoordNum, i, param[i].Caption, param[i][0], param[i][1], param[i][2], param[i][3],
                     param[i][4], param[i][5], param[i]);
            }
            catch (System.Exception)
            {
                // ignored
            }
        }
    }
}
