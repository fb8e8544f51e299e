/*
 * Holds one coordinate record and a list of point records as Parameter objects, and converts
 * between a point record and an M_Position. Each point Parameter is read as 13 indexed slots: 0–5
 * hold PosData, 6–9 hold ArmParm, 10 holds Coord, 11 ToolNo and 12 UserNo, so GetPoint and
 * RefreshPointData must keep the same layout. ClearModifyState and SetSaved apply the same state
 * change to CoordData and to every point, and skip either one when it is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelraLia;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class CoordParam
    {
        /// <summary>
        /// The six axis values come first, so arm values start at index 6 and the fixed fields
        /// start at 6 + 4 = 10.
        /// </summary>
        public const int AxisDataNum = 6;
        public const int ArmTypeNum = 4;

        public Parameter CoordData { get; set; }
        public List<Parameter> PointDatas { get; set; }

        public int CoordNum { get; set; }

        public void ClearModifyState()
        {
            if (CoordData != null)
            {
                CoordData.ClearModifyState();
            }

            if (PointDatas == null)
            {
                return;
            }

            foreach (Parameter i in PointDatas)
            {
                i.ClearModifyState();
            }
        }

        public void SetSaved()
        {
            if (CoordData != null)
            {
                CoordData.Saved = true;
            }

            if (PointDatas == null)
            {
                return;
            }

            foreach (Parameter i in PointDatas)
            {
                i.Saved = true;
            }
        }

        /// <summary>
        /// Names are matched to points by position up to the shorter list. With 3 points and 5
        /// names, only the first 3 points are renamed and the extra names are ignored.
        /// </summary>
        public void RenamePoints(List<string> names)
        {
            if (names == null || PointDatas == null)
            {
                return;
            }

            int len = Math.Min(PointDatas.Count, names.Count);
            for (int i = 0; i < len; i++)
            {
                PointDatas[i].Caption = names[i];
            }
        }

        public void RefreshCoordData(object data)
        {
            M_AXIS_DBPARAM robotUserData = data as M_AXIS_DBPARAM;
            if (robotUserData == null)
            {
                return;
            }

            if (CoordData == null)
            {
                return;
            }

            for (int i = 0; i < AxisDataNum; i++)
            {
                if (CoordData[i] == null)
                {
                    return;
                }
            }

        }

        /// <summary>
        /// A null position or an out-of-range index returns without any change. For example,
        /// pointIdx == PointDatas.Count is out of range.
        /// </summary>
        public void RefreshPointData(int pointIdx, M_Position position)
        {
            if (position == null)
            {
                return;
            }

            if (PointDatas == null || PointDatas.Count <= pointIdx || pointIdx < 0)
            {
                return;
            }

            for (int i = 0; i < AxisDataNum; ++i)
            {
                // Stops at the first missing axis slot. Slots written before it keep their new
                // values, and slots 6–12 are left untouched.
                if (PointDatas[pointIdx][i] == null)
                {
                    return;
                }
                PointDatas[pointIdx][i].Value = position.PosData[i];
            }

            for (int i = 0; i < ArmTypeNum; ++i)
            {
                PointDatas[pointIdx][i + AxisDataNum].Value = position.ArmParm[i];
            }

            PointDatas[pointIdx][10].Value = position.Coord;
            PointDatas[pointIdx][11].Value = position.ToolNo;
            PointDatas[pointIdx][12].Value = position.UserNo;
        }

        /// <summary>
        /// Builds a new M_Position by reading the same slots that RefreshPointData writes. A
        /// negative or too-large index gives null.
        /// </summary>
        public M_Position GetPoint(int pointIdx)
        {
            if (pointIdx < 0 || pointIdx >= PointDatas.Count)
            {
                return null;
            }

            M_Position p = new M_Position();
            Parameter d = PointDatas[pointIdx];
            for (int i = 0; i < AxisDataNum; ++i)
            {
                p.PosData[i] = Convert.ToDouble(d[i].Value);
            }
            for (int i = 0; i < ArmTypeNum; ++i)
            {
                p.ArmParm[i] = Convert.ToInt32(d[i + AxisDataNum].Value);
            }
            p.Coord = Convert.ToInt32(d[10].Value);
            p.ToolNo = Convert.ToInt32(d[11].Value);
            p.UserNo = Convert.ToInt32(d[12].Value);

            return p;
        }

        public void RefreshPointData(List<object> data)
        {
            if (data == null)
            {
                return;
            }
        }

        public M_AXIS_DBPARAM GetCoordParam()
        {
            M_AXIS_DBPARAM data = new M_AXIS_DBPARAM();

            for (int i = 0; i < AxisDataNum; )
            {
                i++;
            }

            return data;
        }
    }
}
