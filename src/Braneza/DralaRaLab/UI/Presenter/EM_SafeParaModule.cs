using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 功能安全参数模块号(读): the ids of MSafeParaSettingMgr.MRead/MGet_SP_*, as the safety
    /// parameter store numbers them (MSafeParaEnum).
    /// </summary>
    public enum EM_SafeParaRefreshModule
    {
        KARTI = MSafeParaEnum.EEP_CPOSWAY,
        KARTI_STATUS = MSafeParaEnum.EEP_IZONE_STATUS_0,
        INTERFER_ZONE_STATUS = MSafeParaEnum.EEP_IZONE_STATUS_0,
        INTERFER_TOOL_STATUS = MSafeParaEnum.EEP_ITOOL_STATUS_0,
        INTERFER_ZONE = MSafeParaEnum.EEP_IZONE_PARA_0,
        INTERFER_ZONE_WOBJPARAM = MSafeParaEnum.EEP_IZONE_WOBJ_0,
        INTERFER_TOOL = MSafeParaEnum.EEP_ITOOL_PARA_0,
        INTERFER_TOOL_MTCPTOOLPARAM = MSafeParaEnum.EEP_ITOOL_MTCPTOOL_0,
    }

    /// <summary>
    /// The number of consecutive ids of each module of EM_SafeParaRefreshModule.
    /// </summary>
    public enum EM_SafeParaRefreshModule_Size
    {
        KARTI_STATUS = MSafeParaNumEnum.EEP_IZONE_STATUS_NUM,
        INTERFER_ZONE_STATUS = MSafeParaNumEnum.EEP_IZONE_STATUS_NUM,
        INTERFER_TOOL_STATUS = MSafeParaNumEnum.EEP_IZONE_STATUS_NUM,
    }

    /// <summary>
    /// 功能安全参数模块号(写): the ids of MSafeParaSettingMgr.MSet_SP_*/MWrite; the same store as
    /// EM_SafeParaRefreshModule.
    /// </summary>
    public enum EM_SafeParaSendModule
    {
        KARTI = MSafeParaEnum.EEP_CPOSWAY,
        KARTI_STATUS = MSafeParaEnum.EEP_IZONE_STATUS_0,
        INTERFER_ZONE = MSafeParaEnum.EEP_IZONE_PARA_0,
        INTERFER_ZONE_WOBJPARAM = MSafeParaEnum.EEP_IZONE_WOBJ_0,
        INTERFER_TOOL = MSafeParaEnum.EEP_ITOOL_PARA_0,
        INTERFER_TOOL_MTCPTOOLPARAM = MSafeParaEnum.EEP_ITOOL_MTCPTOOL_0,
    }

    /// <summary>
    /// The number of consecutive ids of each module of EM_SafeParaSendModule (the zone statuses;
    /// the tool statuses follow them).
    /// </summary>
    public enum EM_SafeParaSendModule_Size
    {
        KARTI_STATUS = MSafeParaNumEnum.EEP_IZONE_STATUS_NUM,
    }
}
