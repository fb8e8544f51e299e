namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// The high word of the calibration request word that selects the frame kind (0x0001 tool,
    /// 0x0002 user, as the coordinate-settings presenters write them).
    /// </summary>
    public enum ArryItemEndFlag : uint
    {
        /// <summary>用户坐标系标定结果</summary>
        ArrayItemEndFlagUseCoordResult = 0x0002_0000,
    }
}
