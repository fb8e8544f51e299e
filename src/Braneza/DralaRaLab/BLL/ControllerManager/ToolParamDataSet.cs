/*
 * Keeps coordinate-system calibration data in a DataSet of three tables, Coords, Points and Loads,
 * each of which has a Tool column. Two data relations tie Points and Loads to Coords through that
 * column. The Asign methods copy M_Position or M_LoadData values into row cells, and the Get
 * methods read the cells back, so any cell edits made in between are what the caller receives. The
 * result and the load data live in the first row of their tables, while calibration points are
 * addressed by row index.
 */
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System.Data;
using Parameter = Braneza.DralaRaLab.DTO.Core.Parameter;

using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 坐标系标定功能使用的数据类
    /// </summary>
    public class ToolParamDataSet : DataSet
    {
        public const string CoordName = "Tool";
        public const string CoordTableName = "Coords";
        public const string PointTableName = "Points";
        public const string LoadTableName = "Loads";

        /// <summary>
        /// Setters are private, so the three tables are fixed once the constructor has added them
        /// to Tables.
        /// </summary>
        public CoordSysParamDt CoordSysParamDt { get; private set; }
        public CalibPointsDt CalibPointsDt { get; private set; }
        public LoadParamDt LoadParamDt { get; private set; }
        public readonly string PointRelation = DTOTools.GTR("标定点");
        public readonly string LoadRelation = DTOTools.GTR("工具负载");
        public ToolParamDataSet()
        {

            // 1、建表并添加至DataSet
            CoordSysParamDt = new CoordSysParamDt(CoordName, CoordTableName);
            CalibPointsDt = new CalibPointsDt(CoordName, PointTableName);
            LoadParamDt = new LoadParamDt(CoordName, LoadTableName);
            Tables.Add(CoordSysParamDt);
            Tables.Add(CalibPointsDt);
            Tables.Add(LoadParamDt);
            // 2、建立表间关系
            var pointRelation = new DataRelation(
                relationName: PointRelation,
                parentColumns: new[] { CoordSysParamDt.Columns[CoordName] },
                childColumns: new[] { CalibPointsDt.Columns[CoordName] }
            );
            // Each relation is created with constraints, so adding it puts a unique constraint on
            // Coords.Tool and a foreign-key constraint on the child Tool column. A child row's
            // Tool value must then match a Coords row or be null.
            var loadRelation = new DataRelation(
                relationName: LoadRelation,
                parentColumns: new[] { CoordSysParamDt.Columns[CoordName] },
                childColumns: new[] { LoadParamDt.Columns[CoordName] }
            );
            Relations.AddRange(new[] { pointRelation, loadRelation });
        }

        public void AsignParamResult(int csIndex, M_Position pos)
        {
            // The value order assumes the Coords columns are the index column, Value1 to Value6,
            // then the parameter-object column.
            object[] row = {
                csIndex, pos.PosData[0], pos.PosData[1],  pos.PosData[2],
                         pos.PosData[3],  pos.PosData[4], pos.PosData[5], pos
            };
            // Only the first row is ever written, so repeated calls update one row instead of
            // adding more.
            if (CoordSysParamDt.Rows.Count == 0)
                CoordSysParamDt.Rows.Add(row);
            else
            {
                // On update the index column keeps the value from the first insert; a different
                // csIndex passed later is not stored.
                CoordSysParamDt.Rows[0]["Value1"] = row[1];
                CoordSysParamDt.Rows[0]["Value2"] = row[2];
                CoordSysParamDt.Rows[0]["Value3"] = row[3];
                CoordSysParamDt.Rows[0]["Value4"] = row[4];
                CoordSysParamDt.Rows[0]["Value5"] = row[5];
                CoordSysParamDt.Rows[0]["Value6"] = row[6];
                CoordSysParamDt.Rows[0][Parameter.FieldParamObject] = row[7];
            }
        }
        /// <summary>
        /// Never adds rows: an index outside 0 to Rows.Count-1 is ignored without error, so the
        /// Points rows must exist before this is called.
        /// </summary>
        public void AsignCalibPoint(int index, M_Position pos)
        {
            if (index >= CalibPointsDt.Rows.Count || index < 0) return;
            CalibPointsDt.Rows[index]["Value1"] = pos.PosData[0];
            CalibPointsDt.Rows[index]["Value2"] = pos.PosData[1];
            CalibPointsDt.Rows[index]["Value3"] = pos.PosData[2];
            CalibPointsDt.Rows[index]["Value4"] = pos.PosData[3];
            CalibPointsDt.Rows[index]["Value5"] = pos.PosData[4];
            CalibPointsDt.Rows[index]["Value6"] = pos.PosData[5];
            CalibPointsDt.Rows[index][Parameter.FieldParamObject] = pos;
        }
        public void AsignLoadParam(int csIndex, M_LoadData param)
        {
            // Eleven values: index, mass, three centre-of-gravity values, three orientation values
            // and three inertia values.
            object[] row = {
                csIndex, param.mass, param.cog[0],  param.cog[1],  param.cog[2],
                param.orient[0], param.orient[1], param.orient[2],
                param.inertia[0], param.inertia[1], param.inertia[2],
            };
            if (LoadParamDt.Rows.Count == 0)
                LoadParamDt.Rows.Add(row);
            else
            {
                // Starts at 1 to leave the index column alone and writes by column position.
                // GetLoadParam reads by name, so LoadParamDt's columns must run index, then Value1
                // to Value10, in this order.
                for (int i = 1; i < row.Length; i++)
                    LoadParamDt.Rows[0][i] = row[i];
            }
        }
        public M_Position GetParamResult()
        {
            // Gets back the object stored by AsignParamResult, not a copy, and overwrites its
            // PosData with the current cell values before returning it.
            if (CoordSysParamDt.Rows.Count == 0) return null;
            var row = CoordSysParamDt.Rows[0];
            var pos = row[Parameter.FieldParamObject] as M_Position;
            if (pos == null) return null;
            // The casts need each cell to hold a double; a DBNull or any other type throws
            // InvalidCastException.
            pos.PosData[0] = (double)row["Value1"];
            pos.PosData[1] = (double)row["Value2"];
            pos.PosData[2] = (double)row["Value3"];
            pos.PosData[3] = (double)row["Value4"];
            pos.PosData[4] = (double)row["Value5"];
            pos.PosData[5] = (double)row["Value6"];
            return pos;
        }
        public M_Position GetCalibPoint(int index)
        {
            // Same cell-to-object copy as GetParamResult, for the row at index; an out-of-range
            // index or a row without a stored M_Position gives null.
            if (index >= CalibPointsDt.Rows.Count || index < 0) return null;
            var row = CalibPointsDt.Rows[index];
            var pos = row[Parameter.FieldParamObject] as M_Position;
            if (pos == null) return null;
            pos.PosData[0] = (double)row["Value1"];
            pos.PosData[1] = (double)row["Value2"];
            pos.PosData[2] = (double)row["Value3"];
            pos.PosData[3] = (double)row["Value4"];
            pos.PosData[4] = (double)row["Value5"];
            pos.PosData[5] = (double)row["Value6"];
            return pos;
        }
        public M_LoadData GetLoadParam()
        {
            // Returns null if the Loads table has no rows, like GetParamResult.
            if (LoadParamDt.Rows.Count == 0) return null;
            var param = new M_LoadData();
            // Unlike the position getters, a new object is built each time, with Value1 as mass,
            // Value2 to Value4 as cog, Value5 to Value7 as orient and Value8 to Value10 as
            // inertia.
            param.mass = (double)LoadParamDt.Rows[0]["Value1"];
            param.cog[0] = (double)LoadParamDt.Rows[0]["Value2"];
            param.cog[1] = (double)LoadParamDt.Rows[0]["Value3"];
            param.cog[2] = (double)LoadParamDt.Rows[0]["Value4"];
            param.orient[0] = (double)LoadParamDt.Rows[0]["Value5"];
            param.orient[1] = (double)LoadParamDt.Rows[0]["Value6"];
            param.orient[2] = (double)LoadParamDt.Rows[0]["Value7"];
            param.inertia[0] = (double)LoadParamDt.Rows[0]["Value8"];
            param.inertia[1] = (double)LoadParamDt.Rows[0]["Value9"];
            param.inertia[2] = (double)LoadParamDt.Rows[0]["Value10"];
            return param;
        }
        /// <summary>
        /// 清空表间所有数据
        /// </summary>
        public void ClearAllData()
        {
            // 必须先删子表，后删父表
            CalibPointsDt.Rows.Clear();
            LoadParamDt.Rows.Clear();
            CoordSysParamDt.Rows.Clear();
        }
    }
}
