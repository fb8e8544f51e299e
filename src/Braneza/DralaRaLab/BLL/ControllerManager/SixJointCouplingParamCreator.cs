/*
 * Maps the six-joint coupling settings, J5 numerator and J6 denominator, between a two-item
 * parameter list and M_COUPLINGPARAMETERS. Unlike the SCARA mapper, it keeps the whole coupling
 * array from the last read. It writes that same array back with only the J5 and J6 entries
 * replaced, so FillParameterCollect must succeed before SaveParameters is called. Both methods
 * rely on the list order set in GetParameterCollect, J5 then J6.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class SixJointCouplingParamCreator : ParameterListCreator
    {
        public readonly string ParamJ5Description = DTOTools.GTR("J5轴耦合参数");

        public readonly string ParamJ6Description = DTOTools.GTR("J6轴耦合参数");

        /// <summary>
        /// Holds the array object from the latest successful read, not a copy. CouplingParameter
        /// keeps one instance of this class in a static table, so this field is shared by every
        /// coupling parameter object of the SIXR_A type.
        /// </summary>
        public System.ValueType[] m_dCouplingParameters;

        /// <summary>
        /// 获取控制模型
        /// </summary>
        public override List<Parameter> GetParameterCollect()
        {
            //参数范围
            string paramModelParamCategory = DTOTools.GTR("3 - 耦合参数");
            // As with the SCARA mapper, range lookups use these fixed tags, not the GTR-produced
            // Name.
            string rangeJ5Tag = "J5(分子)";
            string rangeJ6Tag = "J6(分母)";
            return new List<Parameter>
            {
                new ContinuousDoublef3
                {
                    Name         = DTOTools.GTR("J5(分子)"),
                    GroupLevelNameA = paramModelParamCategory,
                    Description  = ParamJ5Description,
                    Lower        = ParameterRangeHelper.GetInstance().GetMinValue(rangeJ5Tag, "CouplingParam"),
                    Upper        = ParameterRangeHelper.GetInstance().GetMaxValue(rangeJ5Tag, "CouplingParam"),
                    Value        = ParameterRangeHelper.GetInstance().GetDefaultValue(rangeJ5Tag, "CouplingParam")
                },
                new ContinuousDoublef3
                {
                    Name         = DTOTools.GTR("J6(分母)"),
                    GroupLevelNameA = paramModelParamCategory,
                    Description  = ParamJ6Description,
                    Lower        = ParameterRangeHelper.GetInstance().GetMinValue(rangeJ6Tag, "CouplingParam"),
                    Upper        = ParameterRangeHelper.GetInstance().GetMaxValue(rangeJ6Tag, "CouplingParam"),
                    Value        = ParameterRangeHelper.GetInstance().GetDefaultValue(rangeJ6Tag, "CouplingParam")
                }
            };
        }

        /// <summary>
        /// 从M_COUPLINGPARAMETERS中解析填充到parameters里面
        /// </summary>
        public override void FillParameterCollect(List<Parameter> parameters, List<object> data)
        {
            var realData = data[0] as M_COUPLINGPARAMETERS;
            if (null == realData)
            {
                // A record of another type returns before m_dCouplingParameters is touched, so any
                // earlier array is kept.
                return;
            }

            parameters[0].Value = realData.dCouplingParameters[(int)COUPLING_PARAM.COUP_J5NUM];
            parameters[1].Value = realData.dCouplingParameters[(int)COUPLING_PARAM.COUP_J6DEN];
            m_dCouplingParameters = realData.dCouplingParameters;
        }

        /// <summary>
        /// 将参数表更新到控制器参数模板，保存在控制器中
        /// </summary>
        public override void SaveParameters(string pathCode, List<Parameter> parameters)
        {
            var newData = new M_COUPLINGPARAMETERS();
            // The new record takes the stored array itself, so the two writes below also change
            // m_dCouplingParameters and every other coupling entry goes out as last read.
            newData.dCouplingParameters = m_dCouplingParameters;

            newData.dCouplingParameters[(int)COUPLING_PARAM.COUP_J5NUM] = Convert.ToDouble(parameters[0].Value);
            newData.dCouplingParameters[(int)COUPLING_PARAM.COUP_J6DEN] = Convert.ToDouble(parameters[1].Value);

            // SaveResult holds the controller's code for CouplingParameter.WriteParameter, which
            // treats 0 as success.
            SaveResult = Command.SetData(pathCode, (uint)PARAMETERITEM_E.COUPLING_PARAM, newData);
        }
    }
}
