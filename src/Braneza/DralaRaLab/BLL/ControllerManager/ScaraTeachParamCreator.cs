/*
 * Builds the twelve teach speed and acceleration parameters for a four-joint robot, fills them
 * from six controller values and writes changed ones back. The list is positional: 0 position
 * speed (mm/s), 1 angular speed (°/s), 2–5 J1–J4 speed, 6 position acceleration, 7 angular
 * acceleration, 8–11 J1–J4 acceleration. JointSpeedIdx and JointAccIdx mark the two joint blocks,
 * and every fill and save method reads or writes by these positions. Ranges and defaults come from
 * ParameterRangeHelper, looked up by label and section name. SixJointTeachParamCreator reuses the
 * two static builders and the public Save methods with an axis count of six.
 */
using MelraLia;

using System.Collections.Generic;
using static Braneza.DralaRaLab.DTO.Core.DTOTools;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class ScaraTeachParamCreator : ParameterListCreator
    {
        /// <summary>
        /// Index of J1 speed, right after the two Cartesian speeds at 0 and 1. It is public and
        /// settable so SixJointTeachParamCreator can copy its own layout into a fresh instance
        /// before calling the Save methods.
        /// </summary>
        public int JointSpeedIdx = 2;

        /// <summary>
        /// Index of J1 acceleration: 2 Cartesian speeds + 4 joint speeds + 2 Cartesian
        /// accelerations = 8. The six-axis layout uses 10 instead.
        /// </summary>
        public int JointAccIdx = 8;

        /// <summary>
        /// 获取参数集合, 对应机器人Scara手动示教功能
        /// </summary>
        public override List<Parameter> GetParameterCollect()
        {
            List<Parameter> paramList = new List<Parameter>();

            // The velocity block must be added first, because FillParameterCollect and the Save
            // methods rely on indices 0–5 being speeds and 6–11 being accelerations.
            paramList.AddRange(CreateTeachVelocityParam()); // 1-示教速度
            paramList.AddRange(CreateTeachAccParam()); // 2-示教加速度

            return paramList;
        }

        /// <summary>
        /// Static so the six-joint creator can reuse these six entries and append J5 and J6 after
        /// them. Each entry is looked up three times in ParameterRangeHelper, under section
        /// "TeachVelocityParam", for its minimum, maximum and default.
        /// </summary>
        public static List<Parameter> CreateTeachVelocityParam()
        {
            string paramGroupName = DTOTools.GTR("1 - 示教速度");

            string max = DTOTools.GTR("最大允许关节速度");
            string mc = DTOTools.GTR("笛卡尔空间速度");

            // The range lookups use these literal strings as keys, while the displayed Name goes
            // through GTR. Changing what a Name displays therefore does not change which range
            // entry is used.
            var posLina = "最大允许位置速度(mm/s)";
            var angleLina = "最大允许姿态速度(°/s)";

            var paramList = new List<Parameter>
            {
                //1 - 示教速度
                new ContinuousDoublef3  // 最大允许位置速度 Double
                {
                    Name = DTOTools.GTR("最大允许位置速度(mm/s)"),
                    GroupLevelNameA = paramGroupName,
                    GroupLevelNameB = mc,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue(posLina,"TeachVelocityParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue(posLina,"TeachVelocityParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue(posLina,"TeachVelocityParam")
                },
                new ContinuousDoublef3  // 最大允许姿态速度 Double
                {
                    Name = DTOTools.GTR("最大允许姿态速度(°/s)"),
                    GroupLevelNameA = paramGroupName,
                    GroupLevelNameB = mc,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue(angleLina,"TeachVelocityParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue(angleLina,"TeachVelocityParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue(angleLina,"TeachVelocityParam")
                },
                new ContinuousDoublef3  // 最大允许关节1速度 Double
                {
                    Name = "J1(°/s)",
                    GroupLevelNameA = paramGroupName,
                    GroupLevelNameB = max,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue("J1(°/s)","TeachVelocityParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue("J1(°/s)","TeachVelocityParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue("J1(°/s)","TeachVelocityParam")
                },
                new ContinuousDoublef3  // 最大允许关节2速度 Double
                {
                    Name = "J2(°/s)",
                    GroupLevelNameA = paramGroupName,
                    GroupLevelNameB = max,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue("J2(°/s)","TeachVelocityParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue("J2(°/s)","TeachVelocityParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue("J2(°/s)","TeachVelocityParam")
                },
                new ContinuousDoublef3  // 最大允许关节3速度 Double
                {
                    Name = "J3(°/s)",
                    GroupLevelNameA = paramGroupName,
                    GroupLevelNameB = max,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue("J3(°/s)","TeachVelocityParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue("J3(°/s)","TeachVelocityParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue("J3(°/s)","TeachVelocityParam")
                },
                new ContinuousDoublef3  // 最大允许关节4速度 Double
                {
                    Name = "J4(°/s)",
                    GroupLevelNameA = paramGroupName,
                    GroupLevelNameB = max,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue("J4(°/s)","TeachVelocityParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue("J4(°/s)","TeachVelocityParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue("J4(°/s)","TeachVelocityParam")
                }
            };
            //此处使用json配置做了代码更改，如果后续参数及单位有修改，请跟新TeachVelocityParam.json文件

            return paramList;
        }

        /// <summary>
        /// Same shape as CreateTeachVelocityParam, but with acceleration units and the
        /// "TeachAccParam" section. In the four-joint list these six entries land at 6–11; in the
        /// six-joint list they land at 8–13.
        /// </summary>
        public static List<Parameter> CreateTeachAccParam()
        {
            string paramGroupName = DTOTools.GTR("2 - 示教加速度");

            string max = DTOTools.GTR("最大允许关节加速度");
            string mc = DTOTools.GTR("笛卡尔空间加速度");

            var posLina = "最大允许位置加速度(mm/s²)";
            var angleLina = "最大允许姿态加速度(°/s²)";

            var paramList = new List<Parameter>
            {
                // 2 - 示教加速度
                new ContinuousDoublef3  // 最大允许位置加速度 Double
                {
                    Name = DTOTools.GTR("最大允许位置加速度(mm/s²)"),
                    GroupLevelNameA = paramGroupName,
                    GroupLevelNameB = mc,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue(posLina,"TeachAccParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue(posLina,"TeachAccParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue(posLina,"TeachAccParam")
                },
                new ContinuousDoublef3  // 最大允许姿态加速度 Double
                {
                    Name = DTOTools.GTR("最大允许姿态加速度(°/s²)"),
                    GroupLevelNameA = paramGroupName,
                    GroupLevelNameB = mc,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue(angleLina,"TeachAccParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue(angleLina,"TeachAccParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue(angleLina,"TeachAccParam")
                },
                new ContinuousDoublef3  // 最大允许关节1加速度 Double
                {
                    Name = "J1(°/s²)",
                    GroupLevelNameA = paramGroupName,
                    GroupLevelNameB = max,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue("J1(°/s²)","TeachAccParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue("J1(°/s²)","TeachAccParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue("J1(°/s²)","TeachAccParam")
                },
                new ContinuousDoublef3  // 最大允许关节2加速度 Double
                {
                    Name = "J2(°/s²)",
                    GroupLevelNameA = paramGroupName,
                    GroupLevelNameB = max,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue("J2(°/s²)","TeachAccParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue("J2(°/s²)","TeachAccParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue("J2(°/s²)","TeachAccParam")
                },
                new ContinuousDoublef3  // 最大允许关节3加速度 Double
                {
                    Name = "J3(°/s²)",
                    GroupLevelNameA = paramGroupName,
                    GroupLevelNameB = max,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue("J3(°/s²)","TeachAccParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue("J3(°/s²)","TeachAccParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue("J3(°/s²)","TeachAccParam")
                },
                new ContinuousDoublef3  // 最大允许关节4加速度 Double
                {
                    Name = "J4(°/s²)",
                    GroupLevelNameA = paramGroupName,
                    GroupLevelNameB = max,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue("J4(°/s²)","TeachAccParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue("J4(°/s²)","TeachAccParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue("J4(°/s²)","TeachAccParam")
                }
            };

            return paramList;
        }
        /// <summary>
        /// 填充参数值
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="data"></param>
        public override void FillParameterCollect(List<Parameter> parameters, List<object> data)
        {
            //因为手动速度参数受LUA插件约束无法统一放在设置权限内更改，因此手动操作跟随轴数。
            parameters[0].Value = System.Convert.ToDouble(data[0]);

            // data[1] is the angular speed value and goes to index 1, as the read order in
            // TeachParameter supplies it.
            parameters[1].Value = System.Convert.ToDouble(data[1]);

            // If data[2] is not an M_AXIS_DBPARAM, the method returns here. The two Cartesian
            // speeds are already set, but every acceleration entry from 6 to 11 keeps its previous
            // value.
            if (!(data[2] is M_AXIS_DBPARAM dbArray1)) return;

            // Copies dbValue[0..3] into J1–J4 speed at indices 2–5. For example, dbValue[1] goes
            // to parameters[3].
            for (int i = 0; i < 4; i++)
            {
                // data[2] 对应M_AXIS_DBPARAM类型数据
                parameters[JointSpeedIdx + i].Value = dbArray1.dbValue[i];
            }
            // In the four-axis layout, position and angular acceleration sit at 6 and 7, right
            // after J4 speed at index 5.
            parameters[6].Value = System.Convert.ToDouble(data[3]);

            parameters[7].Value = System.Convert.ToDouble(data[4]);

            // The same early return applies to the acceleration array. J1–J4 acceleration go to
            // JointAccIdx through JointAccIdx+3, which is 8–11.
            if (!(data[5] is M_AXIS_DBPARAM dbArray2)) return;

            for (int i = 0; i < 4; i++)
            {
                // data[5] 对应M_AXIS_DBPARAM类型数据
                parameters[JointAccIdx + i].Value = dbArray2.dbValue[i];
            }
        }

        /// <summary>
        /// 将参数值存盘
        /// </summary>
        /// <param name="parameters"></param>
        public override void SaveParameters(string pathCode, List<Parameter> parameters)
        {
            // Each Save call checks its own index range with Modified and skips the controller
            // write when that range reports no change, so only edited groups are sent. The SetData
            // results are not kept.
            SaveMaxPosSpeed(pathCode, parameters);
            SaveMaxAngleSpeed(pathCode, parameters);
            SaveMaxJointSpeed(pathCode, parameters);

            SaveMaxPosAcc(pathCode, parameters);
            SaveMaxAngleAcc(pathCode, parameters);
            SaveMaxJointAcc(pathCode, parameters);
        }

        /// <summary>
        /// Sends index 0 under the manual joint-speed command when Modified reports a change at
        /// index 0. SaveParameters does not call the three Jog methods.
        /// </summary>
        public void SaveJointJog(string pathCode, List<Parameter> parameters)
        {
            if (!Modified(0, 0, parameters)) return;
            var value = System.Convert.ToDouble(parameters[0].Value);
            Command.SetData(pathCode, (int)ParamCommandID.TEACHPARAM_MAXJOINTSPEED_MANUAL, value);
        }

        public void SavePosJog(string pathCode, List<Parameter> parameters)
        {
            if (!Modified(1, 1, parameters)) return;
            var value = System.Convert.ToDouble(parameters[1].Value);
            Command.SetData(pathCode, (int)ParamCommandID.TEACHPARAM_MAXPOSSPEED_MANUAL, value);
        }

        public void SaveAngleJog(string pathCode, List<Parameter> parameters)
        {
            if (!Modified(2, 2, parameters)) return;
            var value = System.Convert.ToDouble(parameters[2].Value);
            Command.SetData(pathCode,(int)ParamCommandID.TEACHPARAM_MAXANGLESPEED_MANUAL, value);
        }

        /// <summary>
        /// Index 0 holds the position speed in both layouts, so this method takes no axis count.
        /// </summary>
        public void SaveMaxPosSpeed(string pathCode, List<Parameter> parameters)
        {
            if (!Modified(0, 0, parameters)) return;
            var value = System.Convert.ToDouble(parameters[0].Value);
            Command.SetData(pathCode, (int)ParamCommandID.TEACHPARAM_MAXPOSSPEED, value);
        }

        public void SaveMaxAngleSpeed(string pathCode, List<Parameter> parameters)
        {
            if (!Modified(1, 1, parameters)) return;
            var value = System.Convert.ToDouble(parameters[1].Value);
            Command.SetData(pathCode, (int)ParamCommandID.TEACHPARAM_MAXANGLESPEED, value);
        }

        /// <summary>
        /// Modified receives the first and last joint index: with JointSpeedIdx 2 and axisNum 4
        /// that is 2 and 5, and with axisNum 6 it is 2 and 7. Only the first axisNum entries of
        /// dbValue are written; the rest stay as the new M_AXIS_DBPARAM holds them.
        /// </summary>
        public void SaveMaxJointSpeed(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            if (!Modified(JointSpeedIdx, JointSpeedIdx + axisNum - 1, parameters)) return;
            M_AXIS_DBPARAM dbArray = new M_AXIS_DBPARAM();
            for (int i = 0; i < axisNum; i++)
            {
                dbArray.dbValue[i] = System.Convert.ToDouble(parameters[JointSpeedIdx + i].Value);
            }

            Command.SetData(pathCode, (int)ParamCommandID.TEACHPARAM_MAXJOINTSPEED, dbArray);
        }

        public void SaveMaxPosAcc(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            // Position acceleration follows the last joint speed: 2 + 4 = 6 for four axes and 2 +
            // 6 = 8 for six. axisNum must match the list layout, or the index lands on another
            // entry.
            var i = JointSpeedIdx + axisNum;
            if (!Modified(i, i, parameters)) return;
            var value = System.Convert.ToDouble(parameters[i].Value);
            Command.SetData(pathCode, (int)ParamCommandID.TEACHPARAM_MAXPOSACC, value);
        }

        public void SaveMaxAngleAcc(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            // Angular acceleration is one past position acceleration: 7 for four axes and 9 for
            // six.
            var i = JointSpeedIdx + axisNum + 1;
            if (!Modified(i, i, parameters)) return;
            
            var value = System.Convert.ToDouble(parameters[i].Value);
            Command.SetData(pathCode, (int)ParamCommandID.TEACHPARAM_MAXANGLEACC, value);
        }

        public void SaveMaxJointAcc(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            // This index comes from JointAccIdx rather than from axisNum, so callers must set
            // JointAccIdx to match the layout: 8 for four axes, 10 for six.
            var i = JointAccIdx;
            if (!Modified(i, i + axisNum - 1, parameters)) return;
            M_AXIS_DBPARAM dbArray = new M_AXIS_DBPARAM();
            for (int j = 0; j < axisNum; j++)
            {
                dbArray.dbValue[j] = System.Convert.ToDouble(parameters[i + j].Value);
            }

            Command.SetData(pathCode, (int)ParamCommandID.TEACHPARAM_MAXJOINTACC, dbArray);
        }
    }
}
