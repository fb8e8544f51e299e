/*
 * Builds the SCARA run-parameter list (speed, acceleration, stop deceleration and transition
 * limits) and moves values between that list, the controller readings and the controller writes.
 * GetParameterCollect joins four static builders into a fixed 20-entry list, and every other
 * method addresses entries by position: 0–1 Cartesian speed, 2–5 joint speed, 6–7 Cartesian
 * acceleration, 8–11 joint acceleration, 12–13 Cartesian deceleration, 14–17 joint deceleration,
 * 18–19 transition. FillParameterCollect copies values read back into that list. SaveParameters
 * walks the list and sends each changed value or joint block through Command.SetData under its
 * MotionParametersParaType code. Reordering or resizing a builder shifts the indices that filling
 * and saving depend on.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// Index-based ParameterListCreator for a four-joint arm. The public start-index fields mark
    /// each joint block, and the save methods derive the Cartesian and transition slots from those
    /// fields.
    /// </summary>
    public class ScaraRunParamCreator : ParameterListCreator
    {

        #region 基础参数

        /// <summary>
        /// The top-level captions carry their number inside the GTR argument. The sub-group
        /// captions prepend the number outside it, so the "1.1" or "1.2" prefix stays literal
        /// whatever GTR returns.
        /// </summary>
        public static readonly string GroupRunVelocity = DTOTools.GTR("1 - 运行速度");
        public static readonly string GroupMaxJointVelocity = "1.2 " + DTOTools.GTR("最大允许关节速度");
        public static readonly string GroupMaxVelocity = "1.1 " + DTOTools.GTR("笛卡尔空间速度");

        public static readonly string GroupRunAcc = DTOTools.GTR("2 - 运行加速度");
        public static readonly string GroupMaxJointAcc = "2.2 " + DTOTools.GTR("最大允许关节加速度");
        public static readonly string GroupMaxAcc = "2.1 " + DTOTools.GTR("笛卡尔空间加速度");

        public static readonly string GroupDecreaseAcc = DTOTools.GTR("3 - 停止减速度");
        public static readonly string GroupMaxJointDecreaseAcc = "3.2 " + DTOTools.GTR("最大允许关节减速度");
        public static readonly string GroupMaxDecAcc = "3.1 " + DTOTools.GTR("笛卡尔空间减速度");

        public static readonly string GroupTransition = DTOTools.GTR("4 - 过渡特性设置");
        public static readonly string GroupTran = "4.1 " + DTOTools.GTR("过渡特性");
        public static readonly string GroupVelocityPercent = DTOTools.GTR("速度百分比");
        public static readonly string GroupInterpolation = DTOTools.GTR("姿态插补");

        /// <summary>
        /// Returns a new list on each call, so the Parameter objects are not shared between
        /// callers.
        /// </summary>
        public override List<Parameter> GetParameterCollect()
        {

            List<Parameter> parameters = new List<Parameter>();
            // Each AddRange appends one block, taking the running count to 6, 12, 18 and then 20.
            // Those counts are where the next block's first index comes from.
            parameters.AddRange(GetRunVelocityParam());//运行速度
            parameters.AddRange(GetRunAccParam());//运行加速度
            parameters.AddRange(GetDecreaseAccParam());//减速度
            parameters.AddRange(GetTransitionParam());//过渡特性

            return parameters;
        }

        /// <summary>
        /// Builds six speed entries. Each entry takes its bounds and default from
        /// ParameterRangeHelper, keyed by the untranslated label plus the section key
        /// "RunVelocityParam", so the lookup does not depend on the displayed Name.
        /// </summary>
        public static List<Parameter> GetRunVelocityParam()
        {

            // These raw labels serve only as range-lookup keys; the displayed Name passes the same
            // text through GTR separately.
            string cPx_name1 = "最大允许位置速度(mm/s)";
            string cPx_name2 = "最大允许姿态速度(°/s)";
            // List order is part of the index layout: Cartesian position at 0, Cartesian attitude
            // at 1, then J1 to J4 at 2–5, which is where JointSpeedIdx points.
            return new List<Parameter>()
            {
                new ContinuousDoublef3()
                {
                    Name = DTOTools.GTR("最大允许位置速度(mm/s)"),
                    GroupLevelNameA = GroupRunVelocity,
                    GroupLevelNameB = GroupMaxVelocity,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue(cPx_name1, "RunVelocityParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue(cPx_name1, "RunVelocityParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue(cPx_name1, "RunVelocityParam"),
                },
                new ContinuousDoublef3()
                {
                    Name = DTOTools.GTR("最大允许姿态速度(°/s)"),
                    GroupLevelNameA = GroupRunVelocity,
                    GroupLevelNameB = GroupMaxVelocity,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue(cPx_name2, "RunVelocityParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue(cPx_name2, "RunVelocityParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue(cPx_name2, "RunVelocityParam"),
                },

                new ContinuousDoublef3()
                {
                    Name = "J1(°/s)",
                    GroupLevelNameA = GroupRunVelocity,
                    GroupLevelNameB = GroupMaxJointVelocity,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J1(°/s)", "RunVelocityParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J1(°/s)", "RunVelocityParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J1(°/s)", "RunVelocityParam"),
                },
                new ContinuousDoublef3()
                {
                    Name = "J2(°/s)",
                    GroupLevelNameA = GroupRunVelocity,
                    GroupLevelNameB = GroupMaxJointVelocity,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J2(°/s)", "RunVelocityParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J2(°/s)", "RunVelocityParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J2(°/s)", "RunVelocityParam"),
                },

                new ContinuousDoublef3()
                {
                    Name = "J3(°/s)",
                    GroupLevelNameA = GroupRunVelocity,
                    GroupLevelNameB = GroupMaxJointVelocity,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J3(°/s)", "RunVelocityParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J3(°/s)", "RunVelocityParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J3(°/s)", "RunVelocityParam"),
                },
                new ContinuousDoublef3()
                {
                    Name = "J4(°/s)",
                    GroupLevelNameA = GroupRunVelocity,
                    GroupLevelNameB = GroupMaxJointVelocity,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J4(°/s)", "RunVelocityParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J4(°/s)", "RunVelocityParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J4(°/s)", "RunVelocityParam"),
                },
            };

        }

        /// <summary>
        /// Has the same shape as the speed builder, under section key "RunAccParam". The joint
        /// labels J1–J4(°/s²) recur in the deceleration builder, so the section key is what keeps
        /// their ranges apart.
        /// </summary>
        public static List<Parameter> GetRunAccParam()
        {
            // Holds the section key shared by all six range lookups in this block.
            string joJerakname = "RunAccParam";
            string cPx_name1 = "最大允许位置加速度(mm/s\u00B2)";
            string cPx_name2 = "最大允许姿态加速度(°/s\u00B2)";
            // These become indices 6–11 of the full list: position and attitude at 6 and 7, then
            // J1–J4 starting at JointAccIdx 8.
            return new List<Parameter>()
            {
                new ContinuousDoublef3()
                {
                    Name = DTOTools.GTR("最大允许位置加速度(mm/s\u00B2)"),
                    GroupLevelNameA = GroupRunAcc,
                    GroupLevelNameB = GroupMaxAcc,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue(cPx_name1, joJerakname),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue(cPx_name1, joJerakname),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue(cPx_name1, joJerakname),
                },
                new ContinuousDoublef3()
                {
                    Name = DTOTools.GTR("最大允许姿态加速度(°/s\u00B2)"),
                    GroupLevelNameA = GroupRunAcc,
                    GroupLevelNameB = GroupMaxAcc,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue(cPx_name2, joJerakname),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue(cPx_name2, joJerakname),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue(cPx_name2, joJerakname),
                },

                new ContinuousDoublef3()
                {
                    Name = "J1(°/s\u00B2)",
                    GroupLevelNameA = GroupRunAcc,
                    GroupLevelNameB = GroupMaxJointAcc,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J1(°/s\u00B2)", joJerakname),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J1(°/s\u00B2)", joJerakname),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J1(°/s\u00B2)", joJerakname),
                },
                new ContinuousDoublef3()
                {
                    Name = "J2(°/s\u00B2)",
                    GroupLevelNameA = GroupRunAcc,
                    GroupLevelNameB = GroupMaxJointAcc,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J2(°/s\u00B2)", joJerakname),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J2(°/s\u00B2)", joJerakname),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J2(°/s\u00B2)", joJerakname),
                },
                new ContinuousDoublef3()
                {
                    Name = "J3(°/s\u00B2)",
                    GroupLevelNameA = GroupRunAcc,
                    GroupLevelNameB = GroupMaxJointAcc,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J3(°/s\u00B2)", joJerakname),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J3(°/s\u00B2)", joJerakname),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J3(°/s\u00B2)", joJerakname),
                },
                new ContinuousDoublef3()
                {
                    Name = "J4(°/s\u00B2)",
                    GroupLevelNameA = GroupRunAcc,
                    GroupLevelNameB = GroupMaxJointAcc,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J4(°/s\u00B2)", joJerakname),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J4(°/s\u00B2)", joJerakname),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J4(°/s\u00B2)", joJerakname),
                },
            };
        }

        /// <summary>
        /// Builds the deceleration block under section key "RunDecreaseAccParam". It lands at
        /// indices 12–17: position 12, attitude 13, then J1–J4 from JointDecIdx 14.
        /// </summary>
        public static List<Parameter> GetDecreaseAccParam()
        {
            string cPx_name1 = "最大允许位置减速度(mm/s\u00B2)";
            string cPx_name2 = "最大允许姿态减速度(°/s\u00B2)";
            return new List<Parameter>()
            {
                new ContinuousDoublef3()
                {
                    Name = DTOTools.GTR("最大允许位置减速度(mm/s\u00B2)"),
                    GroupLevelNameA = GroupDecreaseAcc,
                    GroupLevelNameB = GroupMaxDecAcc,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue(cPx_name1,"RunDecreaseAccParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue(cPx_name1, "RunDecreaseAccParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue(cPx_name1, "RunDecreaseAccParam"),
                },
                new ContinuousDoublef3()
                {
                    Name = DTOTools.GTR("最大允许姿态减速度(°/s\u00B2)"),
                    GroupLevelNameA = GroupDecreaseAcc,
                    GroupLevelNameB = GroupMaxDecAcc,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue(cPx_name2, "RunDecreaseAccParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue(cPx_name2, "RunDecreaseAccParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue(cPx_name2, "RunDecreaseAccParam"),
                },

                new ContinuousDoublef3()
                {
                    Name = "J1(°/s\u00B2)",
                    GroupLevelNameA = GroupDecreaseAcc,
                    GroupLevelNameB = GroupMaxJointDecreaseAcc,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J1(°/s\u00B2)", "RunDecreaseAccParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J1(°/s\u00B2)", "RunDecreaseAccParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J1(°/s\u00B2)", "RunDecreaseAccParam"),
                },
                new ContinuousDoublef3()
                {
                    Name = "J2(°/s\u00B2)",
                    GroupLevelNameA = GroupDecreaseAcc,
                    GroupLevelNameB = GroupMaxJointDecreaseAcc,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J2(°/s\u00B2)", "RunDecreaseAccParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J2(°/s\u00B2)", "RunDecreaseAccParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J2(°/s\u00B2)", "RunDecreaseAccParam"),
                },
                new ContinuousDoublef3()
                {
                    Name = "J3(°/s\u00B2)",
                    GroupLevelNameA = GroupDecreaseAcc,
                    GroupLevelNameB = GroupMaxJointDecreaseAcc,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J3(°/s\u00B2)", "RunDecreaseAccParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J3(°/s\u00B2)", "RunDecreaseAccParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J3(°/s\u00B2)", "RunDecreaseAccParam"),
                },
                new ContinuousDoublef3()
                {
                    Name = "J4(°/s\u00B2)",
                    GroupLevelNameA = GroupDecreaseAcc,
                    GroupLevelNameB = GroupMaxJointDecreaseAcc,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J4(°/s\u00B2)", "RunDecreaseAccParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J4(°/s\u00B2)", "RunDecreaseAccParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J4(°/s\u00B2)", "RunDecreaseAccParam"),
                },

            };
        }

        /// <summary>
        /// Builds the two transition entries, which become indices 18 and 19. Their ranges are
        /// looked up under "RunTransitionParam" with the keys held in cPx_name1 and cPx_name2.
        /// </summary>
        public static List<Parameter> GetTransitionParam()
        {
            string cPx_name1 = "关节过度单位";
            string cPx_name2 = "位置过度单位";
            // Only two entries, so the full list ends at index 19.
            return new List<Parameter>()
            {
                new ContinuousDoublef3()
                {
                    Name = DTOTools.GTR("关节过渡单位"),
                    GroupLevelNameA = GroupTransition,
                    GroupLevelNameB = GroupTran,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue(cPx_name1,"RunTransitionParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue(cPx_name1, "RunTransitionParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue(cPx_name1, "RunTransitionParam"),
                },
                new ContinuousDoublef3()
                {
                    Name = DTOTools.GTR("位置过渡单位"),
                    GroupLevelNameA = GroupTransition,
                    GroupLevelNameB = GroupTran,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue(cPx_name2, "RunTransitionParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue(cPx_name2, "RunTransitionParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue(cPx_name2, "RunTransitionParam"),
                },

            };
        }

        #endregion

        #region 参数设置
        /// <summary>
        /// Start indices of the three four-joint blocks. Each block follows the two Cartesian
        /// entries of its section: 2 = 0 + 2, 8 = 6 + 2, 14 = 12 + 2. Changing one of these moves
        /// both the fill and the save of that block, and also the Cartesian and transition slots
        /// the save methods compute from it.
        /// </summary>
        public int JointSpeedIdx = 2;
        public int JointAccIdx = 8;
        public int JointDecIdx = 14;
        #endregion

        /// <summary>
        /// Copies controller readings into a list built by GetParameterCollect. data must be
        /// ordered as: 0–1 Cartesian speed, 2 joint-speed struct, 3–4 Cartesian acceleration, 5
        /// joint-acceleration struct, 6–7 Cartesian deceleration, 8 joint-deceleration struct, 9–10
        /// transition values.
        /// </summary>
        public override void FillParameterCollect(List<Parameter> parameters, List<object> data)
        {

            parameters[0].Value = Convert.ToDouble(data[0]); //最大允许位置速度
            parameters[1].Value = Convert.ToDouble(data[1]);//最大允许姿态速度

            // The pattern match also acts as a stop. If data[2] is not an M_AXIS_DBPARAM, the
            // method returns with entries 0–1 already updated and entries 2–19 left at their
            // previous values.
            if (!(data[2] is MelraLia.M_AXIS_DBPARAM speed)) return;
            // Reads only the first four dbValue slots, one for each of J1–J4.
            for (int i = 0; i < 4; i++)
            {
                // Example: i = 3 copies speed.dbValue[3] into parameters[5], the J4 speed entry.
                parameters[i + JointSpeedIdx].Value = speed.dbValue[i];
            }

            // data[3] and data[4] fill the Cartesian acceleration entries at 6 and 7, the slots
            // SaveMaxPosAcc and SaveMaxAngleAcc later read.
            parameters[6].Value = Convert.ToDouble(data[3]);//最大允许位置加速度
            parameters[7].Value = Convert.ToDouble(data[4]); //最大允许姿态加速度

            // Same early exit for the acceleration struct. A mismatch here leaves entries 8–19
            // unchanged, while 0–7 are already filled.
            if (!(data[5] is MelraLia.M_AXIS_DBPARAM acc)) return;
            for (int i = 0; i < 4; i++)
            {
                parameters[i + JointAccIdx].Value = Convert.ToDouble(acc.dbValue[i]);
            }

            // data[6] and data[7] go to the Cartesian deceleration entries at 12 and 13.
            parameters[12].Value = Convert.ToDouble(data[6]); //最大允许位置减速度
            parameters[13].Value = Convert.ToDouble(data[7]);//最大允许姿态减速度

            // A mismatch on the deceleration struct leaves entries 14–19 unchanged, including both
            // transition values.
            if (!(data[8] is MelraLia.M_AXIS_DBPARAM dec)) return;
            for (int i = 0; i < 4; i++)
            {
                // Example: i = 0 writes dec.dbValue[0] into parameters[14], the J1 deceleration
                // entry.
                parameters[i + JointDecIdx].Value = Convert.ToDouble(dec.dbValue[i]);
            }

            // Both transition values are stored exactly as received, with no numeric conversion,
            // unlike the other scalar entries.
            parameters[18].Value = data[9];//关节过渡单位
            parameters[19].Value = data[10];//位置过渡单位

        }

        /// <summary>
        /// Issues one guarded write per value group, in list order. Each helper first asks Modified
        /// about its own index range, so unchanged groups send nothing, and one group's write does
        /// not wait on any other.
        /// </summary>
        public override void SaveParameters(string pathCode, List<Parameter> parameters)
        {
            //basic
            SaveMaxPosSpeed(pathCode, parameters);//最大允许位置速度
            SaveMaxAngleSpeed(pathCode, parameters);//最大允许姿态速度
            SaveMaxJointSpeed(pathCode, parameters);//最大允许关节速度
            SaveMaxPosAcc(pathCode, parameters);//最大允许位置加速度
            SaveMaxAngleAcc(pathCode, parameters);//最大允许姿态加速度
            SaveMaxJointAcc(pathCode, parameters);//最大允许关节加速度
            SaveMaxPosDec(pathCode, parameters);//最大允许位置减速度
            SaveMaxAngleDec(pathCode, parameters);//最大允许姿态减速度
            SaveMaxJointDec(pathCode, parameters);//最大允许关节减速度
            SaveJointTransient(pathCode, parameters);//关节过度单位
            SavePosTransient(pathCode, parameters);//位置过度单位
        }

        #region 运动参数设置指令

        /// <summary>
        /// Index 0 is the Cartesian position speed. When Modified reports a change there, the value
        /// is converted to double and sent.
        /// </summary>
        public void SaveMaxPosSpeed(string pathCode, List<Parameter> parameters)
        {
            if (!Modified(0, 0, parameters)) return;

            double valuePx = Convert.ToDouble(parameters[0].Value);
            // The enum member is cast to uint to form the parameter-type code; the value itself
            // goes out as a double.
            Command.SetData(pathCode, (uint)MotionParametersParaType.RUN_SPEED_MAX_POS_SPEED, valuePx);
        }

        public void SaveMaxAngleSpeed(string pathCode, List<Parameter> parameters)
        {
            // Index 1, the attitude speed, uses the same single-entry guard as index 0.
            if (!Modified(1, 1, parameters)) return;

            double valueAngle = Convert.ToDouble(parameters[1].Value);
            Command.SetData(pathCode, (uint)MotionParametersParaType.RUN_SPEED_MAX_ANGLE_SPEED, valueAngle);
        }

        public void SaveMaxJointSpeed(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            // The guard spans the first to the last joint index of the block, 2 to 5 with axisNum
            // 4. Editing any one joint therefore resends all four.
            if (!Modified(JointSpeedIdx, JointSpeedIdx + axisNum - 1, parameters)) return;

            MelraLia.M_AXIS_DBPARAM data = new MelraLia.M_AXIS_DBPARAM();

            // Joint i fills dbValue[i]. Slots at or past axisNum keep whatever the freshly created
            // struct holds.
            for (int i = 0; i < axisNum; i++)
            {
                data.dbValue[i] = Convert.ToDouble(parameters[i + JointSpeedIdx].Value);
            }
            // One SetData call carries every joint value of the block.
            Command.SetData(pathCode, (uint)MotionParametersParaType.RUN_SPEED_MAX_JOINT_SPEED, data);
        }

        public void SaveMaxVelPercent(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            int dataIdx = JointSpeedIdx + axisNum;
            if (!Modified(dataIdx, dataIdx, parameters)) return;

            int valuePer = Convert.ToInt32(parameters[dataIdx].Value);
            Command.SetData(pathCode, (uint)MotionParametersParaType.RUN_SPEED_PERCENT, valuePer);
        }

        public void SaveMaxPosAcc(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            // The Cartesian acceleration index is derived rather than fixed. It sits right after
            // the joint-speed block: JointSpeedIdx 2 + axisNum 4 = 6, the entry filled from
            // data[3].
            int dataIdx = JointSpeedIdx + axisNum;
            if (!Modified(dataIdx, dataIdx, parameters)) return;

            double valuePx = Convert.ToDouble(parameters[dataIdx].Value);

            Command.SetData(pathCode, (uint)MotionParametersParaType.RUN_ACC_MAX_POS_ACC, valuePx);
        }

        public void SaveMaxAngleAcc(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            // One past that slot: 2 + 4 + 1 = 7, the attitude acceleration entry.
            int dataIdx = JointSpeedIdx + axisNum + 1;
            if (!Modified(dataIdx, dataIdx, parameters)) return;

            double valueAngleAcc = Convert.ToDouble(parameters[dataIdx].Value);
            Command.SetData(pathCode, (uint)MotionParametersParaType.RUN_ACC_MAX_ANGLE_ACC, valueAngleAcc);
        }

        public void SaveMaxJointAcc(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            int dataIdx = JointAccIdx;
            // With the default axisNum, the guard and loop cover indices 8–11, the
            // joint-acceleration block.
            if (!Modified(dataIdx, dataIdx + axisNum - 1, parameters)) return;

            MelraLia.M_AXIS_DBPARAM data = new MelraLia.M_AXIS_DBPARAM();

            for (int i = 0; i < axisNum; i++)
            {
                data.dbValue[i] = Convert.ToDouble(parameters[i + JointAccIdx].Value);
            }

            // Sends the whole joint-acceleration block as one struct.
            Command.SetData(pathCode, (uint)MotionParametersParaType.RUN_ACC_MAX_JOINT_ACC, data);
        }

        public void SaveMaxAccPercent(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            int dataIdx = JointAccIdx + axisNum;
            if (!Modified(dataIdx, dataIdx, parameters)) return;

            int valueAccPercentage = Convert.ToInt32(parameters[dataIdx].Value);
            Command.SetData(pathCode, (uint)MotionParametersParaType.RUN_ACC_PERCENT, valueAccPercentage);
        }

        public void SaveMaxPosDec(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            // Cartesian deceleration follows the joint-acceleration block: JointAccIdx 8 + axisNum
            // 4 = 12.
            int dataIdx = JointAccIdx + axisNum;
            if (!Modified(dataIdx, dataIdx, parameters)) return;

            double valuePx = Convert.ToDouble(parameters[dataIdx].Value);
            Command.SetData(pathCode, (uint)MotionParametersParaType.RUN_DEC_MAX_POS_DEC, valuePx);
        }

        public void SaveMaxAngleDec(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            // 8 + 4 + 1 = 13, the attitude deceleration entry.
            int dataIdx = JointAccIdx + axisNum + 1;
            if (!Modified(dataIdx, dataIdx, parameters)) return;

            double valueAngleDec = Convert.ToDouble(parameters[dataIdx].Value);
            Command.SetData(pathCode, (uint)MotionParametersParaType.RUN_DEC_MAX_ANGLE_DEC, valueAngleDec);
        }

        public void SaveMaxJointDec(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            int dataIdx = JointDecIdx;
            // Covers indices 14–17 with the default axisNum and sends them as one struct, like the
            // other joint blocks.
            if (!Modified(dataIdx, dataIdx + axisNum - 1, parameters)) return;

            MelraLia.M_AXIS_DBPARAM data = new MelraLia.M_AXIS_DBPARAM();

            for (int i = 0; i < axisNum; i++)
            {
                data.dbValue[i] = Convert.ToDouble(parameters[i + JointDecIdx].Value);
            }

            Command.SetData(pathCode, (uint)MotionParametersParaType.RUN_DEC_MAX_JOINT_DEC, data);
        }

        public void SaveJointTransient(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            // The transition entries follow the joint-deceleration block: JointDecIdx 14 + axisNum
            // 4 = 18 for the joint transition value.
            int dataIdx = JointDecIdx + axisNum;
            if (!Modified(dataIdx, dataIdx, parameters)) return;

            // Converted to double here even though FillParameterCollect stored the raw received
            // object.
            double value = Convert.ToDouble(parameters[dataIdx].Value);
            Command.SetData(pathCode, (uint)MotionParametersParaType.TRANSIENT_JOINT_DISTANCE, value);
        }

        public void SavePosTransient(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            // 14 + 4 + 1 = 19, the position transition entry and the last index of the list built
            // by GetParameterCollect.
            int dataIdx = JointDecIdx + axisNum + 1;
            if (!Modified(dataIdx, dataIdx, parameters)) return;

            double value = Convert.ToDouble(parameters[dataIdx].Value);
            Command.SetData(pathCode, (uint)MotionParametersParaType.TRANSIENT_POS_DISTANCE, value);
        }

        public void SaveCircleInterpolation(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            int dataIdx = JointDecIdx + axisNum + 2;
            if (!Modified(dataIdx, dataIdx, parameters)) return;

            int value = Convert.ToInt32(parameters[dataIdx].Value);
            Command.SetData(pathCode, (uint)MotionParametersParaType.TRANSIENT_CIRCULAR_INTERPOS_MODE, value);
        }
        #endregion
    }
}
