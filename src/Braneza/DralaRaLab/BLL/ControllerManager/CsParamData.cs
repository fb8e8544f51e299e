/*
 * Puts robot pose, calibration point and load parameters into DataTables so they can be edited as
 * cells and read back into the MelraLia objects. Each table keeps the source object in a
 * FieldObject column next to its numeric cells. SetData methods rebuild the rows from an object,
 * passing each value through NumberHelper. GetData methods copy the edited cells back into that
 * same stored object and return it. Calibration tables take their rows from the point names
 * CsCalibMethod gives for a method, and keep one record flag per row in an eight-slot array.
 */
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System.Collections.Generic;
using System.Data;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 坐标系数据表
    /// </summary>
    public class CsParamData : DataTable
    {
        public static readonly string FieldObject = DTOTools.GTR("参数对象");
        /// <summary>
        /// This order is the PosData index order: X to C are read from and written to PosData[0] to
        /// PosData[5], so reordering it would swap pose components.
        /// </summary>
        public static readonly string[] ValueNames = new string[] { X, Y, Z, A, B, C };
        public const string X = "X(mm)";
        public const string Y = "Y(mm)";
        public const string Z = "Z(mm)";
        public const string A = "A(°)";
        public const string B = "B(°)";
        public const string C = "C(°)";

        public CsParamData()
        {
            foreach (var name in ValueNames)
            {
                this.Columns.Add(name, typeof(double)).Caption = name;
            }
            this.Columns.Add(FieldObject, typeof(M_Position));
            // One zero row is added up front so GetData, which always reads Rows[0], has a row and
            // an object to write into before SetData is ever called.
            this.Rows.Add(0d, 0d, 0d, 0d, 0d, 0d, new M_Position());
        }

        /// <summary>
        /// 设置系数数据
        /// </summary>
        /// <param name="pos"></param>
        public void SetData(M_Position pos)
        {
            // The table holds exactly one row: old content is dropped and a null input becomes a
            // fresh M_Position, so row 0 exists afterwards.
            this.Rows.Clear();
            if (pos == null)
                pos = new M_Position();
            // Linear values go through NumberHelper.LimitResult with bound 9999999.999 and angles
            // with bound 180. The unmodified pos object is stored alongside, so the cells and the
            // object can differ until GetData writes the cells back.
            this.Rows.Add(NumberHelper.LimitResult(pos.PosData[0], 9999999.999),
                NumberHelper.LimitResult(pos.PosData[1], 9999999.999),
                NumberHelper.LimitResult(pos.PosData[2], 9999999.999),
                NumberHelper.LimitResult(pos.PosData[3], 180d),
                NumberHelper.LimitResult(pos.PosData[4], 180d),
                NumberHelper.LimitResult(pos.PosData[5], 180d),
                pos);
        }

        /// <summary>
        /// 获取输入数据
        /// </summary>
        /// <returns></returns>
        public M_Position GetData()
        {
            // The returned object is the one held in the row, updated in place with the current
            // cell values rather than copied. A caller still holding the object passed to SetData
            // sees the same changes.
            var pos = Rows[0][FieldObject] as M_Position;
            for (int i = 0; i < ValueNames.Length; i++)
                pos.PosData[i] = (double)Rows[0][ValueNames[i]];
            Rows[0][FieldObject] = pos;
            return pos;
        }
    }

    /// <summary>
    /// 坐标标定数据表
    /// </summary>
    public abstract class CsParamCalibPoints : DataTable
    {
        public static readonly string IndexName = DTOTools.GTR("编号");
        public static readonly string PointName = DTOTools.GTR("名称");
        public static readonly string FieldObject = DTOTools.GTR("参数对象");
        public static readonly string[] ValueNames = new string[] { X, Y, Z, A, B, C };
        public const string X = "X(mm)";
        public const string Y = "Y(mm)";
        public const string Z = "Z(mm)";
        public const string A = "A(°)";
        public const string B = "B(°)";
        public const string C = "C(°)";

        protected CsParamCalibPoints()
        {
            this.Columns.Add(IndexName, typeof(int)).Caption = IndexName;
            this.Columns.Add(PointName, typeof(string)).Caption = PointName;
            foreach (var name in ValueNames)
            {
                this.Columns.Add(name, typeof(double)).Caption = name;
            }
            this.Columns.Add(FieldObject, typeof(M_Position));
            // Eight slots cover the largest tool method, method 4, with five points plus three
            // extension points; SetRow and the derived SetData index this array by row number.
            RecordFlags = new bool[8];
        }

        /// <summary>
        /// 标定状态记录
        /// </summary>
        public bool[] RecordFlags { get; private set; }

        public virtual void SetData(int method, List<M_Position> points, bool[] recordFlags)
        { }

        public virtual void ClearData(int method)
        { }

        /// <summary>
        /// Returns one object per row in row order, each updated in place from its cells; an empty
        /// table gives an empty list.
        /// </summary>
        public List<M_Position> GetData()
        {
            var posList = new List<M_Position>();
            foreach (DataRow row in this.Rows)
            {
                var pos = row[FieldObject] as M_Position;
                for (int i = 0; i < ValueNames.Length; i++)
                {
                    pos.PosData[i] = (double)row[ValueNames[i]];
                }
                posList.Add(pos);
            }
            return posList;
        }

        public bool[] GetRecordFlags()
        {
            // A copy is returned, so callers cannot change the internal flags through the result.
            bool[] flags = new bool[RecordFlags.Length];
            for (int i = 0; i < RecordFlags.Length; i++)
            {
                flags[i] = RecordFlags[i];
            }
            return flags;
        }

        public void SetRow(int index, M_Position pos, bool recordFlag)
        {
            try
            {
                // Out-of-range indexes are ignored, so no rows are added here; only rows created
                // by SetData can be filled.
                if (index < 0 || index >= Rows.Count)
                    return;
                // The cells take the raw pose values without the bounds SetData applies, and any
                // exception raised during these writes is caught and discarded.
                for (int i = 0; i < ValueNames.Length; i++)
                    Rows[index][ValueNames[i]] = pos.PosData[i];
                Rows[index][FieldObject] = pos;
                RecordFlags[index] = recordFlag;
            }
            catch (System.Exception)
            {
            }
        }

        public M_Position GetRow(int index)
        {
            // Returns null for an index outside the rows; otherwise it syncs the stored object
            // from that row's cells, the same way GetData does for every row.
            if (index < 0 || index >= Rows.Count)
                return null;
            M_Position pos = Rows[index][FieldObject] as M_Position;
            for (int i = 0; i < ValueNames.Length; i++)
            {
                pos.PosData[i] = (double)Rows[index][ValueNames[i]];
            }
            Rows[index][FieldObject] = pos;
            return pos;
        }
    }

    /// <summary>
    /// 工具坐标系负载
    /// </summary>
    public class ToolCsParamLoad : DataTable
    {
        public static readonly string IndexName = DTOTools.GTR("工具号");
        public static readonly string FieldObject = DTOTools.GTR("参数对象");
        public static readonly string LoadMass = DTOTools.GTR("质量(kg)");
        public static readonly string[] ValueNames = new string[] { LoadMass, LoadCom0, LoadCom1, LoadCom2, LoadOrient0, LoadOrient1, LoadOrient2, LoadInertia0, LoadInertia1, LoadInertia2 };
        public const string LoadCom0 = "X(mm)";
        public const string LoadCom1 = "Y(mm)";
        public const string LoadCom2 = "Z(mm)";
        public const string LoadOrient0 = "A(°)";
        public const string LoadOrient1 = "B(°)";
        public const string LoadOrient2 = "C(°)";
        public const string LoadInertia0 = "Ix(kg·㎡)";
        public const string LoadInertia1 = "Iy(kg·㎡)";
        public const string LoadInertia2 = "Iz(kg·㎡)";

        public ToolCsParamLoad()
        {
            this.Columns.Add(IndexName, typeof(int)).ReadOnly = true;
            foreach (var name in ValueNames)
            {
                this.Columns.Add(name, typeof(double)).Caption = name;
            }
            this.Columns.Add(FieldObject, typeof(M_LoadData));
            // Calling SetData here gives the table one default row with index 0, so GetData has a
            // row 0 from construction on.
            SetData(0, null);
        }

        /// <summary>
        /// 设置负载数据
        /// </summary>
        /// <param name="index"></param>
        /// <param name="loadParam"></param>
        public void SetData(int index, M_LoadData loadParam)
        {
            Rows.Clear();
            if (loadParam == null)
                loadParam = new M_LoadData();
            // Values follow the ValueNames column order. Mass and the three inertia values go
            // through PositiveLimitResult, the centre of gravity through LimitResult with
            // 9999999.999, and the orientation through LimitResult with 180.
            this.Rows.Add(index,
                NumberHelper.PositiveLimitResult(loadParam.mass, 9999999.999),
                NumberHelper.LimitResult(loadParam.cog[0], 9999999.999),
                NumberHelper.LimitResult(loadParam.cog[1], 9999999.999),
                NumberHelper.LimitResult(loadParam.cog[2], 9999999.999),
                NumberHelper.LimitResult(loadParam.orient[0], 180d),
                NumberHelper.LimitResult(loadParam.orient[1], 180d),
                NumberHelper.LimitResult(loadParam.orient[2], 180d),
                NumberHelper.PositiveLimitResult(loadParam.inertia[0], 9999999.999),
                NumberHelper.PositiveLimitResult(loadParam.inertia[1], 9999999.999),
                NumberHelper.PositiveLimitResult(loadParam.inertia[2], 9999999.999),
                loadParam);
        }

        /// <summary>
        /// 获取负载数据
        /// </summary>
        /// <returns></returns>
        public M_LoadData GetData()
        {
            // As in CsParamData.GetData, the stored M_LoadData is updated in place from row 0 and
            // returned, which relies on the row the constructor creates.
            M_LoadData loadData = Rows[0][FieldObject] as M_LoadData;
            var row = Rows[0];
            loadData.mass = (double)row[LoadMass];
            loadData.cog[0] = (double)row[LoadCom0];
            loadData.cog[1] = (double)row[LoadCom1];
            loadData.cog[2] = (double)row[LoadCom2];
            loadData.orient[0] = (double)row[LoadOrient0];
            loadData.orient[1] = (double)row[LoadOrient1];
            loadData.orient[2] = (double)row[LoadOrient2];
            loadData.inertia[0] = (double)row[LoadInertia0];
            loadData.inertia[1] = (double)row[LoadInertia1];
            loadData.inertia[2] = (double)row[LoadInertia2];

            Rows[0][FieldObject] = loadData;
            return loadData;
        }
    }

    /// <summary>
    /// 工具坐标系数据表 三点法/五点法
    /// 共8行
    /// </summary>
    public class ToolCsParamPointsV2 : CsParamCalibPoints
    {
        public override void SetData(int method, List<M_Position> points, bool[] recordFlags)
        {
            // The row count follows the method's name list. For example, method 3 gives three
            // points plus the base, Z and X extension points: six rows, indexes 0 to 5. Method 0
            // gives no rows.
            Rows.Clear();
            int index = 0;
            // A null flag array becomes eight false values, and the internal flags are cleared so
            // slots beyond the new row count do not keep earlier values.
            if (recordFlags == null)
                recordFlags = new bool[8];
            System.Array.Clear(RecordFlags, 0, RecordFlags.Length);
            foreach (var name in CsCalibMethod.GetToolCalibPointNames(method))
            {
                M_Position pos = null;
                // A missing list, a list that is too short or a null entry falls back to a new
                // M_Position, so every name gets a row.
                if (points != null && points.Count > index && points[index] != null)
                    pos = points[index];
                else
                    pos = new M_Position();
                this.Rows.Add(index, name,
                    NumberHelper.LimitResult(pos.PosData[0], 9999999.999),
                    NumberHelper.LimitResult(pos.PosData[1], 9999999.999),
                    NumberHelper.LimitResult(pos.PosData[2], 9999999.999),
                    NumberHelper.LimitResult(pos.PosData[3], 539.999),
                    NumberHelper.LimitResult(pos.PosData[4], 539.999),
                    NumberHelper.LimitResult(pos.PosData[5], 539.999),
                    pos);
                // recordFlags needs an entry for every row; an array shorter than the row count
                // throws here.
                RecordFlags[index] = recordFlags[index];
                index++;
            }
        }

        public override void ClearData(int method)
        {
            SetData(method, null, null);
        }
    }

    /// <summary>
    /// 工件坐标标定信息
    /// </summary>
    public class UserCsParamPoints : CsParamCalibPoints
    {
        public override void SetData(int method, List<M_Position> points, bool[] recordFlags)
        {
            Rows.Clear();
            int index = 0;
            if (recordFlags == null)
                recordFlags = new bool[8];
            System.Array.Clear(RecordFlags, 0, RecordFlags.Length);
            // GetUserCalibPointNames returns three names for any nonzero method, so methods 1 and
            // 2 both give three rows and method 0 gives none.
            foreach (var name in CsCalibMethod.GetUserCalibPointNames(method))
            {
                M_Position pos = null;
                if (points != null && points.Count > index && points[index] != null)
                    pos = points[index];
                else
                    pos = new M_Position();
                this.Rows.Add(index, name,
                    NumberHelper.LimitResult(pos.PosData[0], 9999999.999),
                    NumberHelper.LimitResult(pos.PosData[1], 9999999.999),
                    NumberHelper.LimitResult(pos.PosData[2], 9999999.999),
                    NumberHelper.LimitResult(pos.PosData[3], 539.999),
                    NumberHelper.LimitResult(pos.PosData[4], 539.999),
                    NumberHelper.LimitResult(pos.PosData[5], 539.999),
                    pos);
                RecordFlags[index] = recordFlags[index];
                index++;
            }
        }

        public override void ClearData(int method)
        {
            SetData(method, null, null);
        }
    }
}
