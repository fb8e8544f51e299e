/*
 * Message severities take 0 to 2, log kinds 3 to 5, and lettered log kinds 6 to 11.
 */
namespace Braneza.DralaRaLab.BLL.Core
{
    public enum PrintMsgType
    {
        Msg = 0,
        Warning = 1,
        Err = 2,

        LogMsg = 3,
        LogErr = 4,
        LogException = 5,

        LogA = 6,
        LogB = 7,
        LogC = 8,
        LogD = 9,
        LogE = 10,
        LogF = 11
    }
}
