namespace MelraLia
{
    public unsafe partial class MZeroPointRepair
    {
        /// <summary>
        /// 零点丢失反解方法的显示名称
        /// </summary>
        public string CalibMethodNameSearch(MZeroPointRepairCalibMethod method)
        {
            switch (method)
            {
                case MZeroPointRepairCalibMethod.P8_POINT_METHOD: return "三轴+两轴+三轴";
                case MZeroPointRepairCalibMethod.P15_POINT_METHOD: return "六轴+...+六轴+三轴";
                default: return string.Empty;
            }
        }
    }
}
