namespace Braneza.DralaRaLab.BLL.Update
{
    /// <summary>
    /// 升级向导页面节点：每个向导页面（IWizardPage.Node）对应一个节点，WizardRules/WizardManager
    /// 据此连接上一页与下一页；Null 表示没有页面。
    /// </summary>
    public enum WizardNode
    {
        Null = 0,
        Start,
        VersionSelect,
        RangeSelect,
        RangeSelectWithoutServo,
        ServoBurn,
        RcInstallSelect,
        RcUsb,
        RcNet,
        FPGA,
        SafeHardware,
        MakeSpecifiedRobotTypePack,
        Finish
    }
}
