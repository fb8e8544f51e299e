/*
 * Holds the parameters of one user coordinate system at a time, chosen by CoordIndex.
 * InitParameter builds a single CoordParam through CreateUserCoord, and every read, write and
 * refresh goes through CoordParams[0]. GetParameter(int) sets CoordIndex and then calls the base
 * GetParameter. ReadParameter sends a read command, fetches the result for CoordIndex and passes
 * it to FillParameterCollect, which refreshes that entry. WriteParameter stages the values with
 * SetData before it sends the write command, and the calibration methods use the same kinematics
 * item path.
 */
using System.Collections.Generic;
using MelraLia;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 用户坐标系
    /// </summary>
    public class UserCoordParam : ParamCollectionBase
    {
        /// <summary>
        /// Number of coordinate systems, with indices 0 to 15.
        /// </summary>
        public const int CoordNum = 16;

        /// <summary>
        /// 坐标系参数集合
        /// 第一个元素为CoordData，其他为PointDatas
        /// </summary>
        public List<CoordParam> CoordParams;

        /// <summary>
        /// 需要标定的位置点总数
        /// </summary>
        public int CalibPointNum { get; set; }
        /// <summary>
        /// 坐标系的索引（0-15）
        /// </summary>
        public int CoordIndex { get; set; }

        /// <summary>
        /// Only defaults are set here. The entries are built when InitParameter runs, and
        /// CreateUserCoord reads CalibPointNum at that point, so a value set in a subclass
        /// constructor takes effect.
        /// </summary>
        public UserCoordParam(Controller controller)
        {
            Controller = controller;
            // Default for user coordinates. Subclasses override it in their constructor.
            CalibPointNum = 3;
            // With the default index 0, the entry built first has read-only values and an empty
            // point list.
            CoordIndex = 0;
        }

        /// <summary>
        /// Uses CoordIndex and CalibPointNum as they are now. Changing them later does not rebuild
        /// the entries.
        /// </summary>
        protected override void InitParameter()
        {
            // The list always holds exactly one CoordParam. FillParameterCollect, WriteParameter
            // and ClearModifyState all depend on CoordParams[0] being present, so InitParameter
            // must run before any of them.
            List<CoordParam> coordParams = new List<CoordParam>
            {
                CreateUserCoord(CoordIndex)
            };
            CoordParams = coordParams;
        }

        /// <summary>
        /// Index 0 gets read-only values and no calibration points. Other indices get CalibPointNum
        /// points.
        /// </summary>
        private CoordParam CreateUserCoord(int coordNum)
        {
            // The coordinate block is X with Y to C added as children, six values in all. Each
            // value starts at 1.0 and is bounded only by the double range. The values are
            // read-only only for index 0.
            ContinuousDoublef3 coord = new ContinuousDoublef3()
            {
                Name = "X(mm)",
                Lower = double.MinValue,
                Upper = double.MaxValue,
                Value = 1.0,
                ReadOnly = (coordNum == 0)
            };
            coord.Add(new ContinuousDoublef3()
            {
                Name = "Y(mm)",
                Lower = double.MinValue,
                Upper = double.MaxValue,
                Value = 1.0,
                ReadOnly = (coordNum == 0)
            });
            coord.Add(new ContinuousDoublef3()
            {
                Name = "Z(mm)",
                Lower = double.MinValue,
                Upper = double.MaxValue,
                Value = 1.0,
                ReadOnly = (coordNum == 0)
            });
            coord.Add(new ContinuousDoublef3()
            {
                Name = "A(°)",
                Lower = double.MinValue,
                Upper = double.MaxValue,
                Value = 1.0,
                ReadOnly = (coordNum == 0)
            });
            coord.Add(new ContinuousDoublef3()
            {
                Name = "B(°)",
                Lower = double.MinValue,
                Upper = double.MaxValue,
                Value = 1.0,
                ReadOnly = (coordNum == 0)
            });
            coord.Add(new ContinuousDoublef3()
            {
                Name = "C(°)",
                Lower = double.MinValue,
                Upper = double.MaxValue,
                Value = 1.0,
                ReadOnly = (coordNum == 0)
            });

            // Index 0 returns an empty list rather than null, so code that loops over PointDatas
            // sees zero points. CoordNum is left unset on this path.
            if (coordNum == 0)
            {
                return new CoordParam()
                {
                    CoordData = coord,
                    PointDatas = new List<Parameter>()
                };
            }

            // The point count follows CalibPointNum. For example, the default of 3 gives points
            // captioned 点1 to 点3, and the value 8 set by ToolCoordParam gives 点1 to 点8.
            List<Parameter> points = new List<Parameter>();

            // Each point has 13 entries in a fixed order: X..C (0-5), ArmType1-4 (6-9), Coord
            // (10), Tool (11), User (12). CoordParam reads and writes by these positions.
            for (int i = 0; i < CalibPointNum; i++)
            {
                // Only the first entry carries the caption, for example "点1" for i = 0.
                ContinuousDoublef3 point = new ContinuousDoublef3()
                {
                    Name = "X(mm)",
                    Caption = DTOTools.GTR("点") + (i + 1).ToString(),
                    Lower = double.MinValue,
                    Upper = double.MaxValue,
                    Value = 1.0,
                };
                // Index 0 has already returned above, so every ReadOnly expression inside this
                // loop is false. The first X entry does not set ReadOnly at all.
                point.Add(new ContinuousDoublef3()
                {
                    Name = "Y(mm)",
                    Lower = double.MinValue,
                    Upper = double.MaxValue,
                    Value = 1.0,
                    ReadOnly = (coordNum == 0)
                });
                point.Add(new ContinuousDoublef3()
                {
                    Name = "Z(mm)",
                    Lower = double.MinValue,
                    Upper = double.MaxValue,
                    Value = 1.0,
                    ReadOnly = (coordNum == 0)
                });
                point.Add(new ContinuousDoublef3()
                {
                    Name = "A(°)",
                    Lower = double.MinValue,
                    Upper = double.MaxValue,
                    Value = 1.0,
                    ReadOnly = (coordNum == 0)
                });
                point.Add(new ContinuousDoublef3()
                {
                    Name = "B(°)",
                    Lower = double.MinValue,
                    Upper = double.MaxValue,
                    Value = 1.0,
                    ReadOnly = (coordNum == 0)
                });
                point.Add(new ContinuousDoublef3()
                {
                    Name = "C(°)",
                    Lower = double.MinValue,
                    Upper = double.MaxValue,
                    Value = 1.0,
                    ReadOnly = (coordNum == 0)
                });
                // The four arm-type entries are integers limited to -10 to 10, each starting at 0.
                point.Add(new ContinuousInt()
                {
                    Name = "ArmType1",
                    Lower = -10,
                    Upper = 10,
                    Value = 0,
                    ReadOnly = (coordNum == 0)
                });
                point.Add(new ContinuousInt()
                {
                    Name = "ArmType2",
                    Lower = -10,
                    Upper = 10,
                    Value = 0,
                    ReadOnly = (coordNum == 0)
                });
                point.Add(new ContinuousInt()
                {
                    Name = "ArmType3",
                    Lower = -10,
                    Upper = 10,
                    Value = 0,
                    ReadOnly = (coordNum == 0)
                });
                point.Add(new ContinuousInt()
                {
                    Name = "ArmType4",
                    Lower = -10,
                    Upper = 10,
                    Value = 0,
                    ReadOnly = (coordNum == 0)
                });
                // Coord is limited to 0 to 3. Tool and User are limited to 0 to 15, which matches
                // the 16 indices given by CoordNum.
                point.Add(new ContinuousInt()
                {
                    Name = "Coord",
                    Lower = 0,
                    Upper = 3,
                    Value = 0,
                    ReadOnly = (coordNum == 0)
                });
                point.Add(new ContinuousInt()
                {
                    Name = "Tool",
                    Lower = 0,
                    Upper = 15,
                    Value = 0,
                    ReadOnly = (coordNum == 0)
                });
                point.Add(new ContinuousInt()
                {
                    Name = "User",
                    Lower = 0,
                    Upper = 15,
                    Value = 0,
                    ReadOnly = (coordNum == 0)
                });

                points.Add(point);
            }

            return new CoordParam()
            {
                CoordData = coord,
                PointDatas = points,
                CoordNum = coordNum
            };
        }

        /// <summary>
        /// When disconnected, it returns true without reading, so the earlier values stay in place.
        /// It returns true whatever the command results are.
        /// </summary>
        protected override bool ReadParameter()
        {
            if (!Controller.IsConnected()) return true;

            // The item path is built in three steps: controller path, then the Operation group,
            // then the KinematicsSolution group, then the Parameter item. WriteParameter,
            // CalculateCalibResult and ReadCalibResult build the same path.
            string controllerCode = Command.GetItemPathCode(Controller.PathCode,
                (uint)MelraLia.EnumGroupType.GRP_ID_Operation);
            string groupCode = Command.GetItemPathCode(controllerCode,
                (uint)MelraLia.EnumGroupType.GRP_ID_KinematicsSolution);
            string itemCode = Command.GetItemPathCode(groupCode,
                (uint)MelraLia.EnumItemType.ITEM_KinematicsSolution_Parameter);
            
            object data = new object();
            ParametersGroup g = new ParametersGroup()
            {
                ParameterId = (uint)MelraLia.EnumParameterId.PRM_ID_UserCoord,
                ObjExtParameters = CoordIndex
            };

            // The read command names PRM_ID_UserCoord and CoordIndex, and it must be sent before
            // GetData fetches the result. The return codes of both calls are not checked.
            Command.SendCommand(itemCode, (uint)MelraLia.EnumCommandIndex.CMD_IDX_StandReadParam, g);
            Command.GetData(itemCode, 
                 (uint)MelraLia.EnumParameterId.PRM_ID_UserCoord,
                 ref data, CoordIndex);
            // Only one object is passed. After FillParameterCollect removes it, RefreshPointData
            // receives an empty list.
            FillParameterCollect(new List<object> { data });

            return true;
        }

        /// <summary>
        /// data[0] is the coordinate block and the rest are points. The caller's list loses its
        /// first element.
        /// </summary>
        protected void FillParameterCollect(List<object> data)
        {
            // The coordinate block is refreshed from the first element before that element is
            // removed.
            CoordParams[0].RefreshCoordData(data[0]);
            // Remove takes out the first element equal to data[0], which is index 0, so the
            // remaining elements line up with the points.
            data.Remove(data[0]);
            CoordParams[0].RefreshPointData(data);
        }

        /// <summary>
        /// 读取并刷新指定索引的Coord数据
        /// </summary>
        /// <param name="paramIdx"></param>
        /// <returns></returns>
        public bool GetParameter(int paramIdx)
        {
            // Negative indices are rejected. The upper bound is not checked here.
            if (paramIdx < 0)
            {
                // A negative index leaves CoordIndex unchanged and reads nothing.
                return false;
            }

            // Set before reading, because the read and later writes use CoordIndex.
            CoordIndex = paramIdx;

            // The base overload runs the read using the CoordIndex set just above. This method
            // returns true regardless of the outcome of that read.
            GetParameter();

            return true;
        }

        /// <summary>
        /// Clears the modified state on every entry, which here means the single coordinate entry
        /// and its points.
        /// </summary>
        public override void ClearModifyState()
        {
            foreach (CoordParam i in CoordParams)
            {
                i.ClearModifyState();
            }
        }

        /// <summary>
        /// Unlike ReadParameter, this method does not check the connection first.
        /// </summary>
        protected override bool WriteParameter()
        {
            string controllerCode = Command.GetItemPathCode(Controller.PathCode,
                (uint)MelraLia.EnumGroupType.GRP_ID_Operation);
            string groupCode = Command.GetItemPathCode(controllerCode,
                (uint)MelraLia.EnumGroupType.GRP_ID_KinematicsSolution);
            string itemCode = Command.GetItemPathCode(groupCode,
                (uint)MelraLia.EnumItemType.ITEM_KinematicsSolution_Parameter);
            // A non-zero result from SetData means the staging failed. In that case false is
            // returned and the write command is not sent.
            if (Command.SetData(itemCode,
                (uint)MelraLia.EnumParameterId.PRM_ID_UserCoord, CoordParams[0].GetCoordParam()) != 0)
            {
                return false;
            }
            // The write command is sent for CoordIndex, and success means it returned 0.
            return Command.SendCommand(itemCode,
                (uint)MelraLia.EnumCommandIndex.CMD_IDX_StandWriteParam,
                new ParametersGroup()
                {
                    ParameterId = (uint)MelraLia.EnumParameterId.PRM_ID_UserCoord,
                    ObjExtParameters = CoordIndex
                }) == 0;
        }

        public void WritePosition(int posIdx)
        {
        }

        /// <summary>
        /// The caller's argument is passed straight to the calibrate command, and the command's
        /// result is returned unchanged. CoordIndex is not used.
        /// </summary>
        public int CalculateCalibResult(object param)
        {
            string controllerCode = Command.GetItemPathCode(Controller.PathCode,
                (uint)MelraLia.EnumGroupType.GRP_ID_Operation);
            string groupCode = Command.GetItemPathCode(controllerCode,
                (uint)MelraLia.EnumGroupType.GRP_ID_KinematicsSolution);
            string itemCode = Command.GetItemPathCode(groupCode,
                (uint)MelraLia.EnumItemType.ITEM_KinematicsSolution_Parameter);

            // Returns the controller's result for the calibrate command.
            return Command.SendCommand(itemCode, (uint)MelraLia.EnumCommandIndex.CMD_IDX_StandCalibrate, param);
        }

        /// <summary>
        /// coordType is used as the parameter id for GetData, read at the current CoordIndex.
        /// </summary>
        public M_AXIS_DBPARAM ReadCalibResult(uint coordType)
        {
            string controllerCode = Command.GetItemPathCode(Controller.PathCode,
                (uint)MelraLia.EnumGroupType.GRP_ID_Operation);
            string groupCode = Command.GetItemPathCode(controllerCode,
                (uint)MelraLia.EnumGroupType.GRP_ID_KinematicsSolution);
            string itemCode = Command.GetItemPathCode(groupCode,
                (uint)MelraLia.EnumItemType.ITEM_KinematicsSolution_Parameter);

            // data starts as a plain object. If GetData does not replace it with an
            // M_AXIS_DBPARAM, the cast below yields null.
            object data = new object();
            // Reads the given parameter id at CoordIndex. Returns null if the data is not
            // M_AXIS_DBPARAM.
            Command.GetData(itemCode, coordType, ref data, CoordIndex);

            return data as M_AXIS_DBPARAM;
        }

        /// <summary>
        /// Marks every entry as saved, which here means the single coordinate entry.
        /// </summary>
        protected override void SetSaved()
        {
            foreach (CoordParam i in CoordParams)
            {
                i.SetSaved();
            }
        }

        public override void UpdateAuthority()
        { }
    }
}
