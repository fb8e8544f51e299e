/*
 * Defines message-box results, numbered 0 to 7 with 0 as unknown, and button layouts, where NONE
 * is -1 and OK starts at 0.
 */
namespace Braneza.DralaRaLab.DTO.Core
{
    public enum CmdMsgBoxDialogResult
    {
        UNKOWN = 0x00,
        OK = 0x01,
        ABORT = 0x02,
        RETRY = 0x03,
        IGNORE = 0x04,
        CANCEL = 0x05,
        YES = 0x06,
        NO = 0x07
    }

    /// <summary>
    /// 弹框按钮显示的按钮类型显示的类型
    /// </summary>
    public enum CmdMsgBoxBtnTypes
    {
        NONE = -1,
        OK = 0x00,
        ABORT_RETRY_IGN = 0x01,
        OK_CANCEL,
        RETRY_CANCEL,
        YES_NO,
        YES_NO_CANCEL
    }
}
