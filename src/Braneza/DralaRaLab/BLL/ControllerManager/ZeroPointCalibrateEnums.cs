namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>Zero-point calibration modes (MZeroPointCalibrate.Read/WriteCalibrateMode).</summary>
    public enum EZeroPointCalibrateMode
    {
        E_STANDARD = 0,
        E_HIGH_PRECISION = 1,
        E_TOOL_LOAD_RECORD = 2
    }

    /// <summary>An axis's calibration state (M_ZeroPointCalibrateParam.i16Status).</summary>
    public enum EZeroPointCalibrateState
    {
        E_STATUS_COMM_BREAK = -1,
        E_STATUS_ZERO_START = 0,
        E_STATUS_ZERO_SPARKING = 1,
        E_STATUS_ZERO_OK = 2,
        E_STATUS_ZERO_INTERRUPTION = 3,
        E_STATUS_ZERO_FAILED = 4,
        E_STATUS_ZERO_STOP = 5
    }

    /// <summary>States of the dowel-pin check.</summary>
    public enum EDowelCheckState
    {
        E_DOWEL_BEGINING = 0,
        E_DOWEL_PROC = 1,
        E_DOWEL_PROCESS_SUCCESS = 2,
        E_UNINSTALL_DOWEL = 3,
        E_DOWEL_TERMINATED = 4
    }
}
