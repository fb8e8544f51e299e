/*
 * Builds the sixteen teach speed and acceleration parameters for a six-joint robot. It takes the
 * four-joint blocks from ScaraTeachParamCreator and appends J5 and J6 after each block. The
 * resulting layout is: 0–1 Cartesian speeds, 2–7 J1–J6 speed, 8–9 Cartesian accelerations, 10–15
 * J1–J6 acceleration. Filling expects the same six-slot data list as the four-joint version.
 * Saving is delegated to a ScaraTeachParamCreator set to this layout with an axis count of 6.
 */
using MelraLia;

using System.Collections.Generic;
using static Braneza.DralaRaLab.DTO.Core.DTOTools;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class SixJointTeachParamCreator : ParameterListCreator
    {
        public int JointSpeedIdx = 2;

        /// <summary>
        /// J1 acceleration index: 2 Cartesian speeds + 6 joint speeds + 2 Cartesian accelerations =
        /// 10.
        /// </summary>
        public int JointAccIdx = 10;

        /// <summary>
        /// 获取参数集合, 对应机器人六轴手动示教功能
        /// </summary>
        public override List<Parameter> GetParameterCollect()
        {
            // 1 - 示教速度
            string paramGroupName = DTOTools.GTR("1 - 示教速度");

            // These are the same source strings used inside CreateTeachVelocityParam and
            // CreateTeachAccParam, so J5 and J6 fall under the same group labels as J1–J4.
            string max = DTOTools.GTR("最大允许关节速度");

            // 2 - 示教加速度
            string paramGroupName2 = DTOTools.GTR("2 - 示教加速度");

            string maxX = DTOTools.GTR("最大允许关节加速度");

            List<Parameter> paramList = new List<Parameter>();
            //添加6轴示教值
            paramList.AddRange(ScaraTeachParamCreator.CreateTeachVelocityParam());
            // J5 and J6 speed must be added right after the reused block. That places them at 6
            // and 7, continuing the joint run that starts at JointSpeedIdx.
            paramList.AddRange(new List<Parameter>
            {
            new ContinuousDoublef3  // 最大允许关节5速度 Double
                {
                    Name = "J5(°/s)",
                    GroupLevelNameA = paramGroupName,
                    GroupLevelNameB = max,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue("J5(°/s)","TeachVelocityParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue("J5(°/s)","TeachVelocityParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue("J5(°/s)","TeachVelocityParam")
                },
                new ContinuousDoublef3  // 最大允许关节6速度 Double
                {
                    Name = "J6(°/s)",
                    GroupLevelNameA = paramGroupName,
                    GroupLevelNameB = max,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue("J6(°/s)","TeachVelocityParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue("J6(°/s)","TeachVelocityParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue("J6(°/s)","TeachVelocityParam")
                }
            });
            // The reused acceleration block lands at 8–13, with J1–J4 acceleration at 10–13. J5
            // and J6 acceleration follow at 14 and 15.
            paramList.AddRange(ScaraTeachParamCreator.CreateTeachAccParam());
            paramList.AddRange(new List<Parameter>
            {
                // 2 - 示教加速度
                new ContinuousDoublef3  // 最大允许关节5加速度 Double
                {
                    Name = "J5(°/s²)",
                    GroupLevelNameA = paramGroupName2,
                    GroupLevelNameB = maxX,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue("J5(°/s²)","TeachAccParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue("J5(°/s²)","TeachAccParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue("J5(°/s²)","TeachAccParam")
                },
                new ContinuousDoublef3  // 最大允许关节6加速度 Double
                {
                    Name = "J6(°/s²)",
                    GroupLevelNameA = paramGroupName2,
                    GroupLevelNameB = maxX,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue("J6(°/s²)","TeachAccParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue("J6(°/s²)","TeachAccParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue("J6(°/s²)","TeachAccParam")
                }
            });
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

            parameters[1].Value = System.Convert.ToDouble(data[1]);

            // If data[2] is not an array, the method stops here and indices 8–15 stay unchanged.
            // The loop reads dbValue[0] to dbValue[5]; for example, dbValue[5] goes to
            // parameters[7].
            if (!(data[2] is M_AXIS_DBPARAM dbArray)) return;

            for (int i = 0; i < 6; i++)
            {
                //这里跟随总轴数6轴做修改
                // data[2] 对应M_AXIS_DBPARAM类型数据
                parameters[JointSpeedIdx + i].Value = dbArray.dbValue[i];
            }
            // After six joint speeds, the Cartesian accelerations sit at 8 and 9.
            parameters[8].Value = System.Convert.ToDouble(data[3]);

            parameters[9].Value = System.Convert.ToDouble(data[4]);

            // The second array fills JointAccIdx through JointAccIdx+5, which is indices 10–15.
            if (!(data[5] is M_AXIS_DBPARAM dbArray2)) return;

            //这里跟随总轴数6轴做修改
            for (int i = 0; i < 6; i++)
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
            // A fresh four-joint creator is used only for its Save methods. Copying both indices
            // and passing 6 makes it address this layout: joint speeds 2–7, position acceleration
            // 2+6=8, angular acceleration 9, joint accelerations 10–15.
            var scaraCreator = new ScaraTeachParamCreator()
            {
                JointSpeedIdx = JointSpeedIdx,
                JointAccIdx = JointAccIdx
            };

            scaraCreator.SaveMaxPosSpeed(pathCode, parameters);
            scaraCreator.SaveMaxAngleSpeed(pathCode, parameters);
            scaraCreator.SaveMaxJointSpeed(pathCode, parameters, 6);

            scaraCreator.SaveMaxPosAcc(pathCode, parameters, 6);
            scaraCreator.SaveMaxAngleAcc(pathCode, parameters, 6);
            scaraCreator.SaveMaxJointAcc(pathCode, parameters, 6);
        }
    }
}
