/*
 * Builds, fills and saves the axis parameter list for a six-joint arm by reusing the SCARA
 * creator's groups and appending J5 and J6 entries to each. GetParameterCollect fixes the order.
 * FillParameterCollect then reads and writes by fixed positions in that list: track error 0–5,
 * band error 6–11, band error time 12–17, a switch at 18, torque limit 19–24, a switch at 25, load
 * rate 26–31, and 32 and 33 with overheat on. SaveParameters hands the same list to a
 * ScaraAxisParamCreator with six axes, so all three members must keep this layout in step.
 */
using System.Collections.Generic;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager.Parameters.AxisParameter
{
    public class SixJointAxisParamCreator : ParameterListCreator
    {
        /// <summary>
        /// Decides whether the overheat and overload groups are appended, read and saved; it is set
        /// only in the constructor.
        /// </summary>
        private bool _isContainOverHeat = false;

        public SixJointAxisParamCreator(bool isContainOverHeat)
        {
            _isContainOverHeat = isContainOverHeat;
        }

        /// <summary>
        /// 把所有的数据以参数的形式返回
        /// </summary>
        /// <returns></returns>
        public override List<Parameter> GetParameterCollect()
        {
            // Each SCARA group goes in just before its own J5 and J6 entries, so each group's six
            // axis values stay next to each other at the positions FillParameterCollect uses.
            var parameters = new List<Parameter>();
            //跟踪
            parameters.AddRange(ScaraAxisParamCreator.GetTrackErrorParam());
            parameters.AddRange(new List<Parameter>
            {
                new ContinuousInt
                {
                    // Name is also the lookup key into ParameterRangeHelper, paired with the group
                    // key, so renaming it changes which limits and default are read.
                    Name = "J5",
                    GroupLevelNameA = ScaraAxisParamCreator.GroupTrackError,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J5","RunTrackError"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J5","RunTrackError"),
                    Value = (int) ParameterRangeHelper.GetInstance().GetDefaultValue("J5","RunTrackError")
                },
                new ContinuousInt
                {
                    Name = "J6",
                    GroupLevelNameA = ScaraAxisParamCreator.GroupTrackError,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J6","RunTrackError"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J6","RunTrackError"),
                    Value = (int) ParameterRangeHelper.GetInstance().GetDefaultValue("J6","RunTrackError")
                },
            });
            //定位
            parameters.AddRange(ScaraAxisParamCreator.GetBandErrorParam());
            // Band error entries use the RunBandError key with the same bare axis names as track
            // error.
            parameters.AddRange(new List<Parameter>
            {
                new ContinuousInt
                {
                    Name = "J5",
                    GroupLevelNameA = ScaraAxisParamCreator.GroupBandError,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J5","RunBandError"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J5","RunBandError"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J5","RunBandError")
                },
                new ContinuousInt
                {
                    Name = "J6",
                    GroupLevelNameA = ScaraAxisParamCreator.GroupBandError,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J6","RunBandError"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J6","RunBandError"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J6","RunBandError")
                },
            });
            //定位时间
            parameters.AddRange(ScaraAxisParamCreator.GetBandErrorParamTime());
            parameters.AddRange(new List<Parameter>
            {
                new ContinuousInt
                {
                    // The unit suffix is part of both the shown name and the range lookup key.
                    Name = "J5(ms)",
                    GroupLevelNameA = ScaraAxisParamCreator.GroupBandErrorTime,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J5(ms)","RunBandErrorTime"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J5(ms)","RunBandErrorTime"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J5(ms)","RunBandErrorTime")
                },
                new ContinuousInt
                {
                    Name = "J6(ms)",
                    GroupLevelNameA = ScaraAxisParamCreator.GroupBandErrorTime,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J6(ms)","RunBandErrorTime"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J6(ms)","RunBandErrorTime"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J6(ms)","RunBandErrorTime")
                },
            });
            //转矩
            parameters.AddRange(ScaraAxisParamCreator.GetTorqueLimitParam());
            parameters.AddRange(new List<Parameter>
            {
                new ContinuousInt
                {
                    // Torque limit bounds come from GetMinValue and GetMaxValue cast to int, not
                    // from the integer getters used by the groups above; load rate does the same.
                    Name = "J5(%)",
                    GroupLevelNameA = ScaraAxisParamCreator.GroupTorqueLimit,
                    Lower = (int)ParameterRangeHelper.GetInstance().GetMinValue("J5(%)","RunTorqueLimit"),
                    Upper = (int)ParameterRangeHelper.GetInstance().GetMaxValue("J5(%)","RunTorqueLimit"),
                    Value = (int) ParameterRangeHelper.GetInstance().GetDefaultValue("J5(%)","RunTorqueLimit")
                },
                new ContinuousInt
                {
                    Name = "J6(%)",
                    GroupLevelNameA = ScaraAxisParamCreator.GroupTorqueLimit,
                    Lower = (int)ParameterRangeHelper.GetInstance().GetMinValue("J6(%)","RunTorqueLimit"),
                    Upper =(int) ParameterRangeHelper.GetInstance().GetMaxValue("J6(%)","RunTorqueLimit"),
                    Value =(int) ParameterRangeHelper.GetInstance().GetDefaultValue("J6(%)","RunTorqueLimit")
                },
            });
            //负载率
            parameters.AddRange(ScaraAxisParamCreator.GetAvgLoadRateParam());
            parameters.AddRange(new List<Parameter>
            {
                new ContinuousInt
                {
                    Name = "J5(%)",
                    GroupLevelNameA = ScaraAxisParamCreator.GroupAvgLoadRate,
                    Lower = (int)ParameterRangeHelper.GetInstance().GetMinValue("J5(%)","RunAvgLoadRate"),
                    Upper = (int)ParameterRangeHelper.GetInstance().GetMaxValue("J5(%)","RunAvgLoadRate"),
                    Value =(int) ParameterRangeHelper.GetInstance().GetDefaultValue("J5(%)","RunAvgLoadRate")
                },
                new ContinuousInt
                {
                    Name = "J6(%)",
                    GroupLevelNameA = ScaraAxisParamCreator.GroupAvgLoadRate,
                    Lower = (int)ParameterRangeHelper.GetInstance().GetMinValue("J6(%)","RunAvgLoadRate"),
                    Upper = (int)ParameterRangeHelper.GetInstance().GetMaxValue("J6(%)","RunAvgLoadRate"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J6(%)","RunAvgLoadRate")
                },
            });
            // Without overheat support the list ends at index 31, and positions 32 and 33 do not
            // exist.
            if (_isContainOverHeat)
            {
                //过热限制
                parameters.AddRange(ScaraAxisParamCreator.GetOverHeatLimitParam());
                //过载限制
                parameters.AddRange(ScaraAxisParamCreator.GetOverLoadLimitParam());
            }

            return parameters;
        }

        /// <summary>
        /// 把数据达到到参数集合
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="data"></param>
        public override void FillParameterCollect(List<Parameter> parameters, List<object> data)
        {
            // data needs at least five entries in this order, and seven with overheat on; a
            // missing index throws, while a wrong type turns into null through as and is caught by
            // the guard below.
            var dbTrackError = data[0] as MelraLia.M_AXIS_DBPARAM;
            var dbBandError = data[1] as MelraLia.M_AXIS_DBPARAM;
            var dbBandErrorTimeParam = data[2] as MelraLia.M_AXIS_DBPARAM;
            var obj3 = data[3] as object[];
            // This is an unboxing cast, so the boxed value must be exactly a ushort; a missing
            // obj3 or obj4 leaves its array null for the null guard below.
            ushort customBrake = obj3 != null ? (ushort)obj3[0] : (ushort)0;
            var resultTorqueLimitRangeData = obj3 != null ? obj3[1] as int[] : null;
            var obj4 = data[4] as object[];
            ushort avgLoadRateCount = obj4 != null ? (ushort)obj4[0] : (ushort)0;
            var resultAvgLoadRateRangeData = obj4 != null ? obj4[1] as int[] : null;
            // The overheat switches are set before the null guard, so they still apply when the
            // other blocks are missing.
            if (_isContainOverHeat)
            {
                // Unboxing: a null or non-ushort entry throws here.
                ushort overheatAlarmEnable = (ushort)data[5];
                ushort overloadAlarmEnable = (ushort)data[6];
                // Any nonzero value counts as enabled; these two positions follow the last
                // load-rate entry at 31.
                parameters[32].Value = overheatAlarmEnable != 0;
                parameters[33].Value = overloadAlarmEnable != 0;
            }

            // If any block is missing, every remaining position keeps its previous value.
            if (dbTrackError == null || dbBandError == null || dbBandErrorTimeParam == null
                || resultTorqueLimitRangeData == null ||
                resultAvgLoadRateRangeData == null)
                return;

            // The torque and load switches sit just before their six-value blocks, which is why
            // those blocks are offset by one and two in the loop.
            parameters[18].Value = customBrake != 0;
            parameters[25].Value = avgLoadRateCount != 0;
            // For i = 0 this writes positions 0, 6, 12, 19 and 26; for i = 5 it writes 5, 11, 17,
            // 24 and 31. Each source array needs at least six elements.
            for (var i = 0; i < 6; i++)
            {
                parameters[i].Value = dbTrackError.dbValue[i];
                parameters[i + 6].Value = dbBandError.dbValue[i];
                parameters[i + 12].Value = dbBandErrorTimeParam.dbValue[i];
                parameters[i + 18 + 1].Value = resultTorqueLimitRangeData[i];
                parameters[i + 24 + 2].Value = resultAvgLoadRateRangeData[i];
            }
        }

        public override void SaveParameters(string pathCode, List<Parameter> parameters)
        {
            // A new SCARA creator with the same overheat flag does the writing, and each call is
            // passed 6 to match the six values per block in the list.
            var creator = new ScaraAxisParamCreator(_isContainOverHeat);
            creator.SaveTrackError(pathCode, parameters, 6);
            creator.SaveBandError(pathCode, parameters, 6);
            creator.SaveBandErrorTime(pathCode, parameters, 6);
            creator.SaveTorqueLimit(pathCode, parameters, 6);
            creator.SaveAvgLoad(pathCode, parameters, 6);
            // Overheat and overload are written back only when the flag is set, matching the
            // entries GetParameterCollect added.
            if (_isContainOverHeat)
            {
                creator.SaveOverHeatLimit(pathCode, parameters, 6);
                creator.SaveOverLoadLimit(pathCode, parameters, 6);
            }
        }
    }
}
