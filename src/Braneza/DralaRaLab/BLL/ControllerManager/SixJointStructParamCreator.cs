/*
 * Defines six length parameters (a1, a2, a3, d4, d5, df, in mm), loads them from one controller
 * array and writes them back as one array. GetParameterCollect builds the list with ranges and
 * defaults from the ParameterRangeHelper section "StructParam". FillParameterCollect copies
 * dbValue into the list by position, and SaveParameters packs the list in the same order and sends
 * it with the RBT_STRUCT command. The list order therefore fixes which array slot each length
 * uses.
 */
using MelraLia;

using System.Collections.Generic;
using static Braneza.DralaRaLab.DTO.Core.DTOTools;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 机器人六轴结构参数
    /// </summary>
    public class SixJointStructParamCreator : ParameterListCreator
    {
        /// <summary>
        /// These description texts are built once per instance through GTR and attached to the
        /// matching parameter's Description.
        /// </summary>
        public readonly string ParamA1Description = DTOTools.GTR("杆长a1");
        public readonly string ParamA2Description = DTOTools.GTR("杆长a2");
        public readonly string ParamA3Description = DTOTools.GTR("杆长a3");
        public readonly string ParamD4Description = DTOTools.GTR("杆长d4");
        public readonly string ParamD5Description = DTOTools.GTR("杆长d5");

        public readonly string ParamDfDescription = DTOTools.GTR(" 杆长df");

        public override List<Parameter> GetParameterCollect()
        {
            List<Parameter> parameters;
            string paramGroupName = DTOTools.GTR("1 - 结构参数");
            parameters = new List<Parameter>
            {
                new ContinuousDoublef3
                {
                    Name = "a1(mm)",
                    GroupLevelNameA = paramGroupName,
                    Description = ParamA1Description,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue("a1(mm)","StructParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue("a1(mm)","StructParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue("a1(mm)","StructParam")
                },
                new ContinuousDoublef3
                {
                    Name = "a2(mm)",
                    GroupLevelNameA = paramGroupName,
                    Description = ParamA2Description,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue("a2(mm)","StructParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue("a2(mm)","StructParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue("a2(mm)","StructParam")
                },
                new ContinuousDoublef3
                {
                    Name = "a3(mm)",
                    GroupLevelNameA = paramGroupName,
                    Description = ParamA3Description,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue("a3(mm)","StructParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue("a3(mm)","StructParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue("a3(mm)","StructParam")
                },
                new ContinuousDoublef3
                {
                    Name = "d4(mm)",
                    GroupLevelNameA = paramGroupName,
                    Description = ParamD4Description,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue("d4(mm)","StructParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue("d4(mm)","StructParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue("d4(mm)","StructParam")
                },
                new ContinuousDoublef3
                {
                    Name = "d5(mm)",
                    GroupLevelNameA = paramGroupName,
                    Description = ParamD5Description,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue("d5(mm)","StructParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue("d5(mm)","StructParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue("d5(mm)","StructParam")
                },
                new ContinuousDoublef3
                {
                    Name = "df(mm)",
                    GroupLevelNameA = paramGroupName,
                    Description = ParamDfDescription,
                    Lower=ParameterRangeHelper.GetInstance().GetMinValue("df(mm)","StructParam"),
                    Upper=ParameterRangeHelper.GetInstance().GetMaxValue("df(mm)","StructParam"),
                    Value=ParameterRangeHelper.GetInstance().GetDefaultValue("df(mm)","StructParam")
                }
            };
            return parameters;
        }
        public override void FillParameterCollect(List<Parameter> parameters, List<object> data)
        {
            // If data[0] is not an array, every parameter keeps its current value. The loop runs
            // to parameters.Count, so the controller array must hold at least that many entries,
            // which is six for this list.
            if (!(data[0] is M_AXIS_DBPARAM dbArray)) return;
            for (int i = 0; i < parameters.Count; i++)
            {
                parameters[i].Value = dbArray.dbValue[i];
            }
        }
        public override void SaveParameters(string pathCode, List<Parameter> parameters)
        {
            M_AXIS_DBPARAM dbArray = new M_AXIS_DBPARAM();
            // The index is declared outside the loops so the second loop continues where the first
            // one stopped.
            var i = 0;
            for (; i < parameters.Count; i++)
            {
                dbArray.dbValue[i] = System.Convert.ToDouble(parameters[i].Value);
            }
            // Slots past the last parameter are set to 0 explicitly. For example, with six
            // parameters and a longer array, slot 6 onward is sent as 0.
            for (; i < dbArray.dbValue.Length; i++)
            {
                dbArray.dbValue[i] = 0;
            }

            // Every value is sent, changed or not, because no Modified check is made here. Unlike
            // the teach creators, this method keeps the write result in SaveResult.
            SaveResult = Command.SetData(pathCode, (int)ParamCommandID.RBT_STRUCT, dbArray);
        }
    }

}
