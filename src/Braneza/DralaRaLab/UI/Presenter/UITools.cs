/*
 * Shared status, icon, error-code and axis-count enumerations used by the UI presenters. Several
 * status enums use negative values for communication or offline failures and 0 for the initial or
 * idle state.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public enum DOWEL_CHECK
    {
        /// <summary>
        /// INIT is -1, so the zero value means completion rather than an unset state.
        /// </summary>
        INIT = -1,
        COMPELTE = 0,
        MOVING = 1,
        FAIL = 2,
        DOWEL_INTERRUPT = 3,
    }

    public enum EAutoCompeleteItemIcon
    {
        Reserved = 0,
        KeyWord = 1,
        Var = 2,
        Label = 3,
        MebVar = 4,
        MebFun = 5,
        Fun = 6,
        ProFile = 7,
        Mechunit = 8,
    }

    public enum E_CALIBRATE_STATE
    {
        COMM_ERR = -1,
        START = 0,
        HOMING = 1,
        SUCCESS = 2,
        INTERRUPT = 3,
        FAILED = 4,
        STOP = 5,
    }

    public enum RobotJoint
    {
        FourAxes = 4,
        SxiAxes = 6,
    }

    public enum ZeroPointRepairCalcErrorCode
    {
        /// <summary>
        /// The codes form a range that runs from 10061 up to the ZERO_CALC_END marker at 10080.
        /// </summary>
        KINE_CALC_ZERO_CALIB_FAIL = 10061,
        KINE_ZERO_CALIB_PSEUDO_FAIL = 10062,
        ZERO_CALC_MAT_IS_INVERTIBLE = 10063,
        ZERO_CALC_POINTS_REPETITIVE = 10064,
        ZERO_CALC_ERR_SMALL = 10065,
        ZERO_CALC_ROBOT_TYPE_ERR = 10066,
        ZERO_CALC_DIVISION_IS_ZERO = 10067,
        ZERO_CALC_END = 10080,
    }

    public enum eDiagnoseSts
    {
        /// <summary>
        /// Offline is -10, which keeps it apart from the ordinary failure value -1.
        /// </summary>
        DIAGNOSE_OFFLINE = -10,
        DIAGNOSE_FAIL = -1,
        DIAGNOSE_NULL = 0,
        DIAGNOSE_ING = 1,
        DIAGNOSE_SUCCESS = 2,
        DIAGNOSE_STOP = 3,
    }

    public enum eExportSts
    {
        EXPORT_OFFLINE = -10,
        EXPORT_FAIL = -1,
        EXPORT_NULL = 0,
        EXPORT_ING = 1,
        EXPORT_SUCCESS = 2,
    }
}
