/*
 * Groups a coordinate-system table and a calibration-point table into one DataSet, linked by their
 * shared "User" column so point rows belong to the coordinate row with the same number.
 * AsignParamResult creates the single coordinate row or overwrites it. Point rows must already
 * exist for AsignCalibPoint to fill them.
 */
using Braneza.DralaRaLab.DTO.Core;
using System.Data;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 工件坐标标定参数
    /// </summary>
    public class UserParamDataSet : DataSet
    {
        public UserParamDataSet()
        {
            CoordSysParamDt = new CoordSysParamDt(CoordName, CoordTableName);
            CalibPointsDt = new CalibPointsDt(CoordName, PointTableName);

            Tables.Add(CoordSysParamDt);
            Tables.Add(CalibPointsDt);

            // A DataRelation built this way also creates constraints: User values in the
            // coordinate table must be unique, and each non-null User value in the point table
            // must match a coordinate row.
            DataRelation relation = new DataRelation(PointRelation,
                new DataColumn[] { CoordSysParamDt.Columns[CoordName] },
                new DataColumn[] { CalibPointsDt.Columns[CoordName] });
            Relations.Add(relation);
        }

        public CoordSysParamDt CoordSysParamDt { get; private set; }
        public CalibPointsDt CalibPointsDt { get; private set; }

        public readonly string PointRelation = DTOTools.GTR("标定点");
        public const string CoordName = "User";
        public const string CoordTableName = "Coords";
        public const string PointTableName = "Points";

        public void AsignParamResult(int csIndex, MelraLia.M_Position pos)
        {
            object[] values = new object[]{csIndex,pos.PosData[0],pos.PosData[1],pos.PosData[2],
                pos.PosData[3],pos.PosData[4],pos.PosData[5],pos};
            if (CoordSysParamDt.Rows.Count == 0)
                CoordSysParamDt.Rows.Add(values);
            else
            {
                // Column 0 is the read-only index, so later calls start at column 1 and keep the
                // first csIndex; a different csIndex does not change the stored row number.
                for (int i = 1; i < values.Length; i++)
                    CoordSysParamDt.Rows[0][i] = values[i];
            }
        }

        public void AsignCalibPoint(int index, MelraLia.M_Position pos)
        {
            // Only existing rows are updated; nothing in this class adds point rows.
            if (index >= CalibPointsDt.Rows.Count || index < 0)
                return;

            CalibPointsDt.Rows[index]["Value1"] = pos.PosData[0];
            CalibPointsDt.Rows[index]["Value2"] = pos.PosData[1];
            CalibPointsDt.Rows[index]["Value3"] = pos.PosData[2];
            CalibPointsDt.Rows[index]["Value4"] = pos.PosData[3];
            CalibPointsDt.Rows[index]["Value5"] = pos.PosData[4];
            CalibPointsDt.Rows[index]["Value6"] = pos.PosData[5];
            CalibPointsDt.Rows[index][Parameter.FieldParamObject] = pos;
        }

        /// <summary>
        /// 获取标定点坐标数据
        /// </summary>
        /// <param name="index">从0开始</param>
        /// <returns></returns>
        public MelraLia.M_Position GetCalibPoint(int index)
        {
            if (index >= CalibPointsDt.Rows.Count || index < 0)
                return null;
            // Returns the stored object as is; unlike CsParamCalibPoints.GetRow, cell edits are
            // not copied into it first.
            return CalibPointsDt.Rows[index][Parameter.FieldParamObject] as MelraLia.M_Position;
        }

        public void ClearAllData()
        {
            // Point rows are cleared before coordinate rows, so no point row is left referencing a
            // coordinate row that has already been removed.
            CalibPointsDt.Rows.Clear();
            CoordSysParamDt.Rows.Clear();
        }
    }
}
