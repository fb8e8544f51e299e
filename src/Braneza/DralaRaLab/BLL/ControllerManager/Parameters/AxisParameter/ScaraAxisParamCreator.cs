/*
 * Builds, fills and writes back a fixed-position list of per-joint limit parameters for four
 * joints, J1 to J4. GetParameterCollect builds the list in this group order: tracking error, band
 * error, band hold time, torque limit with an enable flag, and average load with an enable flag.
 * When the constructor flag is set, it adds two more enable flags, and it takes bounds and
 * defaults from ParameterRangeHelper. FillParameterCollect copies controller data into that list
 * by hard-coded index, and SaveParameters sends each group back through Command.SetData, skipping
 * groups that Modified reports as unchanged. All three depend on the same index layout, so the
 * list passed in must come from GetParameterCollect on an instance with the same flag.
 */
using System;
using System.Collections.Generic;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager.Parameters.AxisParameter
{
    /// <summary>
    /// The default list layout is: indices 0–3 tracking error, 4–7 band error, 8–11 hold time, 12
    /// torque flag, 13–16 torque values, 17 average-load flag, 18–21 average-load values, 22
    /// overheat flag and 23 overload flag. That gives 22 entries without the overheat option and 24
    /// with it.
    /// </summary>
    public class ScaraAxisParamCreator : ParameterListCreator
    {
        /// <summary>
        /// These group labels are passed through DTOTools.GTR. Each parameter's GroupLevelNameA
        /// takes one of them, which ties the parameter to its group.
        /// </summary>
        public static readonly string GroupTrackError = DTOTools.GTR("1 - 跟随误差");
        public static readonly string GroupBandError = DTOTools.GTR("2 - 到位误差");
        public static readonly string GroupBandErrorTime = DTOTools.GTR("3 - 到位保持时间");
        public static readonly string GroupTorqueLimit = DTOTools.GTR("4 - 电流限制");
        public static readonly string GroupAvgLoadRate = DTOTools.GTR("5 - 平均负载率限制");
        public static readonly string GroupOverHeatLimit = DTOTools.GTR("6 - 过热率保护");
        public static readonly string GroupOverLoadLimit = DTOTools.GTR("7 - 过载率保护");

        /// <summary>
        /// Set only in the constructor. It decides whether the list carries entries 22 and 23,
        /// whether FillParameterCollect reads data[5] and data[6], and whether SaveParameters
        /// writes the overheat and overload flags.
        /// </summary>
        private bool _isContainOverHeat;

        public ScaraAxisParamCreator(bool isContainOverHeat)
        {
            this._isContainOverHeat = isContainOverHeat;
        }

        /// <summary>
        /// The order of these AddRange calls fixes every index used by FillParameterCollect and the
        /// Save methods, so reordering them would misalign reads and writes.
        /// </summary>
        public override List<Parameter> GetParameterCollect()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.AddRange(GetTrackErrorParam());
            parameters.AddRange(GetBandErrorParam());
            parameters.AddRange(GetBandErrorParamTime());
            parameters.AddRange(GetTorqueLimitParam());
            parameters.AddRange(GetAvgLoadRateParam());
            // Both flags are added together or not at all, so the count is always 22 or 24.
            if (this._isContainOverHeat)
            {
                parameters.AddRange(GetOverHeatLimitParam());
                parameters.AddRange(GetOverLoadLimitParam());
            }
            return parameters;
        }


        /// <summary>
        /// Each ContinuousInt takes its lower bound, upper bound and default from the
        /// ParameterRangeHelper instance, keyed by joint name and "RunTrackError". The default is
        /// cast to int.
        /// </summary>
        public static List<Parameter> GetTrackErrorParam()
        {
            return new List<Parameter>
            {
                new ContinuousInt
                {
                    Name = "J1",
                    GroupLevelNameA = GroupTrackError,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J1", "RunTrackError"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J1", "RunTrackError"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J1", "RunTrackError"),
                },
                new ContinuousInt
                {
                    Name = "J2",
                    GroupLevelNameA = GroupTrackError,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J2", "RunTrackError"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J2", "RunTrackError"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J2", "RunTrackError"),
                },
                new ContinuousInt
                {
                    Name = "J3",
                    GroupLevelNameA = GroupTrackError,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J3", "RunTrackError"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J3", "RunTrackError"),
                    Value =  (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J3", "RunTrackError"),
                },
                new ContinuousInt
                {
                    Name = "J4",
                    GroupLevelNameA = GroupTrackError,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J4", "RunTrackError"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J4", "RunTrackError"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J4", "RunTrackError"),
                },
            };
        }

        /// <summary>
        /// Same shape as the tracking-error group but keyed by "RunBandError". The four entries
        /// land at list indices 4–7.
        /// </summary>
        public static List<Parameter> GetBandErrorParam()
        {
            return new List<Parameter>
            {
                new ContinuousInt
                {
                    Name = "J1",
                    GroupLevelNameA = GroupBandError,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J1", "RunBandError"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J1", "RunBandError"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J1", "RunBandError"),
                },
                new ContinuousInt
                {
                    Name = "J2",
                    GroupLevelNameA = GroupBandError,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J2", "RunBandError"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J2", "RunBandError"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J2", "RunBandError"),
                },
                new ContinuousInt
                {
                    Name = "J3",
                    GroupLevelNameA = GroupBandError,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J3", "RunBandError"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J3", "RunBandError"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J3", "RunBandError"),
                },
                new ContinuousInt
                {
                    Name = "J4",
                    GroupLevelNameA = GroupBandError,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J4", "RunBandError"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J4", "RunBandError"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J4", "RunBandError"),
                },
            };
        }

        /// <summary>
        /// The joint names carry a "(ms)" suffix, and the same string is the range lookup key, so
        /// renaming an entry also changes which range is fetched.
        /// </summary>
        public static List<Parameter> GetBandErrorParamTime()
        {
            return new List<Parameter>
            {
                new ContinuousInt
                {
                    Name = "J1(ms)",
                    GroupLevelNameA = GroupBandErrorTime,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J1(ms)", "RunBandErrorTime"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J1(ms)", "RunBandErrorTime"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J1(ms)", "RunBandErrorTime"),
                },
                new ContinuousInt
                {
                    Name = "J2(ms)",
                    GroupLevelNameA = GroupBandErrorTime,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J2(ms)", "RunBandErrorTime"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J2(ms)", "RunBandErrorTime"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J2(ms)", "RunBandErrorTime"),
                },
                new ContinuousInt
                {
                    Name = "J3(ms)",
                    GroupLevelNameA = GroupBandErrorTime,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J3(ms)", "RunBandErrorTime"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J3(ms)", "RunBandErrorTime"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J3(ms)", "RunBandErrorTime"),
                },
                new ContinuousInt
                {
                    Name = "J4(ms)",
                    GroupLevelNameA = GroupBandErrorTime,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J4(ms)", "RunBandErrorTime"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J4(ms)", "RunBandErrorTime"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J4(ms)", "RunBandErrorTime"),
                },
            };
        }

        /// <summary>
        /// A BooleanParam that defaults to false comes first, followed by four per-joint values.
        /// Unlike the other groups, the bounds come from GetMinValue and GetMaxValue and are cast
        /// to int.
        /// </summary>
        public static List<Parameter> GetTorqueLimitParam()
        {
            return new List<Parameter>
            {
                new BooleanParam
                {
                    Name = DTOTools.GTR("激活"),
                    GroupLevelNameA = GroupTorqueLimit,
                    Value = false,
                },
                new ContinuousInt
                {
                    Name = "J1(%)",
                    GroupLevelNameA = GroupTorqueLimit,
                    Lower = (int)ParameterRangeHelper.GetInstance().GetMinValue("J1(%)", "RunTorqueLimit"),
                    Upper = (int)ParameterRangeHelper.GetInstance().GetMaxValue("J1(%)", "RunTorqueLimit"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J1(%)", "RunTorqueLimit"),
                },
                new ContinuousInt
                {
                    Name = "J2(%)",
                    GroupLevelNameA = GroupTorqueLimit,
                    Lower = (int)ParameterRangeHelper.GetInstance().GetMinValue("J2(%)", "RunTorqueLimit"),
                    Upper = (int)ParameterRangeHelper.GetInstance().GetMaxValue("J2(%)", "RunTorqueLimit"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J2(%)", "RunTorqueLimit"),
                },
                new ContinuousInt
                {
                    Name = "J3(%)",
                    GroupLevelNameA = GroupTorqueLimit,
                    Lower = (int)ParameterRangeHelper.GetInstance().GetMinValue("J3(%)", "RunTorqueLimit"),
                    Upper = (int)ParameterRangeHelper.GetInstance().GetMaxValue("J3(%)", "RunTorqueLimit"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J3(%)", "RunTorqueLimit"),
                },
                new ContinuousInt
                {
                    Name = "J4(%)",
                    GroupLevelNameA = GroupTorqueLimit,
                    Lower = (int)ParameterRangeHelper.GetInstance().GetMinValue("J4(%)", "RunTorqueLimit"),
                    Upper = (int)ParameterRangeHelper.GetInstance().GetMaxValue("J4(%)", "RunTorqueLimit"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J4(%)", "RunTorqueLimit"),
                },
            };
        }

        /// <summary>
        /// Enable flag first, then four values keyed by "RunAvgLoadRate". In the full list the flag
        /// sits at index 17 and the values at 18–21.
        /// </summary>
        public static List<Parameter> GetAvgLoadRateParam()
        {
            return new List<Parameter>
            {
                new BooleanParam
                {
                    Name = DTOTools.GTR("激活"),
                    GroupLevelNameA = GroupAvgLoadRate,
                    Value = false,
                },
                new ContinuousInt
                {
                    Name = "J1(%)",
                    GroupLevelNameA = GroupAvgLoadRate,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J1(%)", "RunAvgLoadRate"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J1(%)", "RunAvgLoadRate"),
                    Value =(int) ParameterRangeHelper.GetInstance().GetDefaultValue("J1(%)", "RunAvgLoadRate"),
                },
                new ContinuousInt
                {
                    Name = "J2(%)",
                    GroupLevelNameA = GroupAvgLoadRate,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J2(%)", "RunAvgLoadRate"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J2(%)", "RunAvgLoadRate"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J2(%)", "RunAvgLoadRate"),
                },
                new ContinuousInt
                {
                    Name = "J3(%)",
                    GroupLevelNameA = GroupAvgLoadRate,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J3(%)", "RunAvgLoadRate"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J3(%)", "RunAvgLoadRate"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J3(%)", "RunAvgLoadRate"),
                },
                new ContinuousInt
                {
                    Name = "J4(%)",
                    GroupLevelNameA = GroupAvgLoadRate,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J4(%)", "RunAvgLoadRate"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J4(%)", "RunAvgLoadRate"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J4(%)", "RunAvgLoadRate"),
                },
            };
        }

        /// <summary>
        /// Only a single enable flag, defaulting to false. It becomes index 22 when included.
        /// </summary>
        public static List<Parameter> GetOverHeatLimitParam()
        {
            return new List<Parameter>
            {
                new BooleanParam
                {
                    Name = DTOTools.GTR("激活"),
                    GroupLevelNameA = GroupOverHeatLimit,
                    Value = false,
                },
            };
        }

        /// <summary>
        /// Only a single enable flag, defaulting to false. It becomes index 23 when included.
        /// </summary>
        public static List<Parameter> GetOverLoadLimitParam()
        {
            return new List<Parameter>
            {
                new BooleanParam
                {
                    Name = DTOTools.GTR("激活"),
                    GroupLevelNameA = GroupOverLoadLimit,
                    Value = false,
                },
            };
        }

        /// <summary>
        /// Expects data[0] to data[2] to be M_AXIS_DBPARAM objects holding one dbValue per joint.
        /// data[3] and data[4] are object[] pairs of a boxed ushort flag and an int[] of values.
        /// When overheat is included, data[5] and data[6] are boxed ushort flags.
        /// </summary>
        public override void FillParameterCollect(List<Parameter> parameters, List<object> data)
        {
            M_AXIS_DBPARAM trackingErr = data[0] as M_AXIS_DBPARAM;
            M_AXIS_DBPARAM bandErr = data[1] as M_AXIS_DBPARAM;
            M_AXIS_DBPARAM bandErrTime = data[2] as M_AXIS_DBPARAM;
            object[] torqueLimitArray = data[3] as object[];
            // A missing pair gives a flag of 0 and a null value array, and the null array triggers
            // the early return below.
            ushort torqueincludeSoftLimit = torqueLimitArray != null ? (ushort)torqueLimitArray[0] : (ushort)0;
            int[] torqueLimitValue = torqueLimitArray != null ? torqueLimitArray[1] as int[] : null;

            object[] avgLoadArray = data[4] as object[];
            ushort avgLoadincludeSoftLimit = avgLoadArray != null ? (ushort)avgLoadArray[0] : (ushort)0;
            int[] avgLoadValue = avgLoadArray != null ? avgLoadArray[1] as int[] : null;

            // If any required input is missing, the method returns before writing anything, so the
            // list keeps the defaults from GetParameterCollect.
            if (trackingErr == null || bandErr == null || bandErrTime == null || torqueLimitValue == null || avgLoadValue == null)
            {
                return;
            }

            // Any nonzero controller flag becomes true.
            parameters[12].Value = torqueincludeSoftLimit != 0;
            parameters[17].Value = avgLoadincludeSoftLimit != 0;

            if (_isContainOverHeat)
            {
                // These are cast directly, so data must then hold at least seven entries with
                // boxed ushort values at positions 5 and 6.
                ushort overHeatincludeSoftLimit = (ushort)data[5];
                ushort overLoadincludeSoftLimit = (ushort)data[6];
                parameters[22].Value = overHeatincludeSoftLimit != 0;
                parameters[23].Value = overLoadincludeSoftLimit != 0;
            }


            // One pass fills all five per-joint groups, and offsets 13 and 18 step over the flags
            // at 12 and 17. For index 2, it writes parameters 2, 6, 10, 15 and 20.
            for (int index = 0; index < 4; index++)
            {
                parameters[index    ].Value = trackingErr.dbValue[index];
                parameters[index + 4].Value = bandErr.dbValue[index];
                parameters[index + 8].Value = bandErrTime.dbValue[index];
                parameters[index + 13].Value = torqueLimitValue[index];
                parameters[index + 18].Value = avgLoadValue[index];
            }
        }

        /// <summary>
        /// 保存对话框参数到PLC
        /// </summary>
        public override void SaveParameters(string pathCode, List<Parameter> parameters)
        {
            // Each group is saved on its own and may be skipped on its own. Overheat and overload
            // are written only when the list was built with them.
            SaveTrackError(pathCode, parameters);
            SaveBandError(pathCode, parameters);
            SaveBandErrorTime(pathCode, parameters);
            SaveTorqueLimit(pathCode, parameters);
            SaveAvgLoad(pathCode, parameters);
            if (_isContainOverHeat)
            {
                SaveOverHeatLimit(pathCode, parameters);
                SaveOverLoadLimit(pathCode, parameters);
            }
        }


        /// <summary>
        /// axisNum defaults to 4. Modified receives the first and last list index of the group,
        /// here 0 and 3.
        /// </summary>
        public void SaveTrackError(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            // 跳过未修改的设置
            if (!Modified(0, axisNum - 1, parameters))
            {
                return;
            }

            M_AXIS_DBPARAM dbParams = new M_AXIS_DBPARAM();
            for (int index = 0; index < axisNum; index++)
            {
                dbParams.dbValue[index] = Convert.ToDouble(parameters[index].Value);
            }
            Command.SetData(pathCode, (uint)MotionParametersParaType.AXIS_PARA_FOLLOW_ERRORS, dbParams);
        }

        /// <summary>
        /// The range axisNum to 2*axisNum-1 is 4 to 7 with four axes.
        /// </summary>
        public void SaveBandError(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            // 跳过未修改的设置
            if (!Modified(axisNum, 2 * axisNum - 1, parameters))
            {
                return;
            }

            M_AXIS_DBPARAM dbParams = new M_AXIS_DBPARAM();
            for (int index = 0; index < axisNum; index++)
            {
                dbParams.dbValue[index] = Convert.ToDouble(parameters[index + axisNum].Value);
            }
            Command.SetData(pathCode, (uint)MotionParametersParaType.AXIS_PARA_BAND_ERRORS, dbParams);

        }

        /// <summary>
        /// The range is 8 to 11 with four axes.
        /// </summary>
        public void SaveBandErrorTime(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            // 跳过未修改的设置
            if (!Modified(axisNum * 2, 3 * axisNum - 1, parameters))
            {
                return;
            }

            M_AXIS_DBPARAM dbParams = new M_AXIS_DBPARAM();
            for (int index = 0; index < axisNum; index++)
            {
                dbParams.dbValue[index] = Convert.ToDouble(parameters[index + axisNum * 2].Value);
            }

            //4轴下位机实际支持6轴，这里暂时把第五、六个值填充1，属于特殊规避
            if (axisNum == 4)
            {
                dbParams.dbValue[4] = 1;
                dbParams.dbValue[5] = 1;
            }
            // Slots 6 and 7 are set to 1 whatever axisNum is, so with more than six axes they
            // would replace values written by the loop.
            dbParams.dbValue[6] = 1;
            dbParams.dbValue[7] = 1;

            Command.SetData(pathCode, (uint)MotionParametersParaType.AXIS_PARA_BAND_ERRORS_TIME, dbParams);
        }

        /// <summary>
        /// The range 12 to 16 includes the enable flag at 12, so toggling only the flag still
        /// causes a save.
        /// </summary>
        public void SaveTorqueLimit(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            // 跳过未修改的设置
            if (!Modified(axisNum * 3, 4 * axisNum, parameters))
            {
                return;
            }

            int[] iValue = new int[8];
            // The flag sits first in the group at axisNum*3, so the per-joint values start one
            // index later.
            ushort acStatus = (ushort)((bool)parameters[axisNum * 3].Value ? 1 : 0);
            for (int index = 0; index < axisNum; index++)
            {
                // With four axes this reads parameters 13 to 16 into iValue[0] to iValue[3].
                iValue[index] = Convert.ToInt32(parameters[index + axisNum * 3 + 1].Value);
            }

            //4轴下位机实际支持6轴，这里暂时把第五、六个值填充100，属于特殊规避
            if (axisNum == 4)
            {
                iValue[4] = 100;
                iValue[5] = 100;
            }
            // iValue is freshly allocated, so with the default four axes slots 6 and 7 are still
            // zero here and become 100. Only an axisNum above 6 would keep values from the loop.
            if (iValue[6] == 0)
                iValue[6] = 100;
            if (iValue[7] == 0)
                iValue[7] = 100;

            // Sends the same { ushort flag, int[] values } pair shape that FillParameterCollect
            // reads from data[3].
            Command.SetData(pathCode, (uint)MotionParametersParaType.AXIS_PARA_TORAUE_LIMITS, new object[] { acStatus, iValue });
        }

        /// <summary>
        /// The +1 in the range accounts for the torque flag. With four axes the range is 17 to 21,
        /// covering the average-load flag and its four values.
        /// </summary>
        public void SaveAvgLoad(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            // 跳过未修改的设置
            if (!Modified(axisNum * 4 + 1, 5 * axisNum + 1, parameters))
            {
                return;
            }

            int[] iValue = new int[8];
            int torqueincludeSoftLimit = 0;
            // The flag is read from 4*axisNum+1 (17), and values start at 4*axisNum+2 (18).
            torqueincludeSoftLimit = (ushort)((bool)parameters[4 * axisNum + 1].Value ? 1 : 0);
            for (int index = 0; index < axisNum; index++)
            {
                iValue[index] = Convert.ToInt32(parameters[index + axisNum * 4 + 2].Value);
            }

            //4轴下位机实际支持6轴，这里暂时把第五、六个值填充100，属于特殊规避
            if (axisNum == 4)
            {
                iValue[4] = 100;
                iValue[5] = 100;
            }
            // As in the torque path, slots 6 and 7 are still zero with four axes and become 100.
            if (iValue[6] == 0)
                iValue[6] = 100;
            if (iValue[7] == 0)
                iValue[7] = 100;

            // The flag is held in an int variable, so it is boxed as int in this payload.
            Command.SetData(pathCode, (uint)MotionParametersParaType.AXIS_PARA_AVG_LOAD_LIMITS, new object[] { torqueincludeSoftLimit, iValue });
        }

        /// <summary>
        /// Start and end are the same index, 5*axisNum+2 (22), so only the overheat flag is
        /// checked. The list must have been built with the overheat entries.
        /// </summary>
        public void SaveOverHeatLimit(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            // 跳过未修改的设置
            if (!Modified(axisNum * 5 + 2, 5 * axisNum + 2, parameters))
            {
                return;
            }
            ushort overHeatincludeSoftLimit = 0;
            overHeatincludeSoftLimit = (ushort)((bool)parameters[axisNum * 5 + 2].Value ? 1 : 0);

            // Sends the flag alone as a ushort rather than as an array pair.
            Command.SetData(pathCode, (uint)MotionParametersParaType.OVERHEAT_LIMIT, overHeatincludeSoftLimit);
        }

        /// <summary>
        /// Checks and reads only index 5*axisNum+3 (23), the last entry in the full list.
        /// </summary>
        public void SaveOverLoadLimit(string pathCode, List<Parameter> parameters, int axisNum = 4)
        {
            // 跳过未修改的设置
            if (!Modified(axisNum * 5 + 3, 5 * axisNum + 3, parameters))
            {
                return;
            }
            ushort overLoadincludeSoftLimit = 0;
            overLoadincludeSoftLimit = (ushort)((bool)parameters[axisNum * 5 + 3].Value ? 1 : 0);

            // Like the overheat save, sends one ushort flag under its own parameter type.
            Command.SetData(pathCode, (uint)MotionParametersParaType.OVERLOAD_LIMIT, overLoadincludeSoftLimit);
        }
    }
}
