/*
 * Maps the SCARA coupling settings, J3 numerator and J4 denominator, between a two-item parameter
 * list and the controller's M_COUPLINGPARAMETERS record. GetParameterCollect fixes the list order
 * as J3 then J4. FillParameterCollect and SaveParameters address items by that index, so the three
 * must change together. SaveParameters stores the controller's return code in SaveResult for
 * CouplingParameter to test.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class ScaraCouplingParamCreator : ParameterListCreator
    {
        public readonly string ParamJ3Description = DTOTools.GTR("J3轴耦合参数");

        public readonly string ParamJ4Description = DTOTools.GTR("J4轴耦合参数");

        /// <summary>
        /// 获取控制模型
        /// </summary>
        public override List<Parameter> GetParameterCollect()
        {
            //参数范围
            string paramModelParamCategory = DTOTools.GTR("3 - 耦合参数");
            // Limits and defaults are looked up with these fixed tags under the CouplingParam
            // group, not with the Name text produced by DTOTools.GTR.
            string rangeJ3Tag = "J3(分子)";
            string rangeJ4Tag = "J4(分母)";
            return new List<Parameter>
            {
                new ContinuousDoublef3
                {
                    Name         = DTOTools.GTR("J3(分子)"),
                    GroupLevelNameA = paramModelParamCategory,
                    Description  = ParamJ3Description,
                    Lower        = ParameterRangeHelper.GetInstance().GetMinValue(rangeJ3Tag, "CouplingParam"),
                    Upper        = ParameterRangeHelper.GetInstance().GetMaxValue(rangeJ3Tag, "CouplingParam"),
                    Value        = ParameterRangeHelper.GetInstance().GetDefaultValue(rangeJ3Tag, "CouplingParam")
                },
                new ContinuousDoublef3
                {
                    Name         = DTOTools.GTR("J4(分母)"),
                    GroupLevelNameA = paramModelParamCategory,
                    Description  = ParamJ4Description,
                    Lower        = ParameterRangeHelper.GetInstance().GetMinValue(rangeJ4Tag, "CouplingParam"),
                    Upper        = ParameterRangeHelper.GetInstance().GetMaxValue(rangeJ4Tag, "CouplingParam"),
                    Value        = ParameterRangeHelper.GetInstance().GetDefaultValue(rangeJ4Tag, "CouplingParam")
                }
            };
        }

        /// <summary>
        /// 从M_COUPLINGPARAMETERS中解析填充到parameters里面
        /// </summary>
        public override void FillParameterCollect(List<Parameter> parameters, List<object> data)
        {
            // Only the first data item is used; if it is not an M_COUPLINGPARAMETERS the list
            // keeps its current values.
            var realData = data[0] as M_COUPLINGPARAMETERS;
            if (null == realData)
            {
                return;
            }

            // parameters must hold at least two items, in GetParameterCollect's order.
            parameters[0].Value = realData.dCouplingParameters[(int)COUPLING_PARAM.COUP_J3NUM];
            parameters[1].Value = realData.dCouplingParameters[(int)COUPLING_PARAM.COUP_J4DEN];
        }

        /// <summary>
        /// 将参数表更新到控制器参数模板，保存在控制器中
        /// </summary>
        public override void SaveParameters(string pathCode, List<Parameter> parameters)
        {
            var newData = new M_COUPLINGPARAMETERS();
            // Every entry starts at 0, so coupling entries other than J3 and J4 are sent as zero
            // rather than kept from the controller.
            for (var i = 0; i < newData.dCouplingParameters.Length; i++)
            {
                newData.dCouplingParameters[i] = default(double);
            }

            newData.dCouplingParameters[(int)COUPLING_PARAM.COUP_J3NUM] = Convert.ToDouble(parameters[0].Value);
            newData.dCouplingParameters[(int)COUPLING_PARAM.COUP_J4DEN] = Convert.ToDouble(parameters[1].Value);

            SaveResult = Command.SetData(pathCode, (uint)PARAMETERITEM_E.COUPLING_PARAM, newData);
        }
    }
}
