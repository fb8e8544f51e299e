/*
 * Maps zero-point calibration error codes to localized message prefixes that end with a
 * return-value label, so callers append the numeric code. Three kinematic and matrix failures
 * share one message about point placement. GetErrorCodeName gives unmapped codes a generic
 * unknown-error prefix.
 */
using Braneza.DralaRaLab.DTO.Core;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 零点校准过程中错误码
    /// </summary>
    public class ZeroPointErrorCode
    {
        public static Dictionary<ZeroPointRepairCalcErrorCode,string> ErrorCodeName = 
            new Dictionary<ZeroPointRepairCalcErrorCode, string>()
        {
            //零点标定机器人逆解失败(空间点与零点理论值偏离过大)，返回值= 
            {ZeroPointRepairCalcErrorCode.KINE_CALC_ZERO_CALIB_FAIL,
                DTOTools.GTR("点位不合理，请检查各点位针尖是否对准，相邻点位姿态变化是否过小，返回值=") },
            //零点标定机器人正解失败(针尖距离与零点理论值偏离过大)，返回值= 
            {ZeroPointRepairCalcErrorCode.KINE_ZERO_CALIB_PSEUDO_FAIL,
                DTOTools.GTR("点位不合理，请检查各点位针尖是否对准，相邻点位姿态变化是否过小，返回值=") },
            //零点标定计算矩阵非奇异(矩阵不可逆)，返回值= 
            {ZeroPointRepairCalcErrorCode.ZERO_CALC_MAT_IS_INVERTIBLE,
                DTOTools.GTR("点位不合理，请检查各点位针尖是否对准，相邻点位姿态变化是否过小，返回值=") },
            //零点标定选点重复，返回值= 
            {ZeroPointRepairCalcErrorCode.ZERO_CALC_POINTS_REPETITIVE,
                DTOTools.GTR("零点标定选点重复，请重新选点标定，返回值=") },
            //零点标定数据传输错误，返回值= 
            {ZeroPointRepairCalcErrorCode.ZERO_CALC_ERR_SMALL,
                DTOTools.GTR("零点标定数据传输失败，请联系厂家，返回值=") },
            //零点标定机型错误，返回值= 
            {ZeroPointRepairCalcErrorCode.ZERO_CALC_ROBOT_TYPE_ERR,
                DTOTools.GTR("零点标定机型错误，返回值=") },
            //零点标定计算除数为0，返回值=
            {ZeroPointRepairCalcErrorCode.ZERO_CALC_DIVISION_IS_ZERO,
                DTOTools.GTR("零点标定计算除数为0，返回值=") },
        };

        /// <summary>
        /// The key is checked first, so an unmapped code yields the fallback text instead of a
        /// KeyNotFoundException.
        /// </summary>
        public static string GetErrorCodeName(ZeroPointRepairCalcErrorCode errorCode)
        {
            if (!ErrorCodeName.ContainsKey(errorCode))
                return DTOTools.GTR("未知错误，返回值=");
            return ErrorCodeName[errorCode];
        }
    }
}
