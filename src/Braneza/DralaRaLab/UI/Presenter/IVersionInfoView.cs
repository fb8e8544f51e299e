/*
 * Declares a version dialog fed mostly through write-only strings, of which only ControllerVer and
 * RobotParamVer can be read back. Two bool setters decide whether a message and the other versions
 * are shown. SetDialogSize takes a width and height, and VirtualControllerShowStrategy takes a
 * bool.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IVersionInfoView : IView
    {
        string DralaRaLabVer { set; }

        string ControllerVer { get; set; }

        string RobotParamVer { get; set; }

        string InoRobShopVer { set; }

        string ControllerType { set; }

        string SystemSoftVer { set; }

        string KernelVer { set; }

        string GuideSoftVer { set; }

        string ControlSysFirmwareVer { set; }

        string RobotType { set; }

        string HardWareVer { set; }

        string PowerOffSave { set; }

        bool NeedShowMsg { set; }

        bool NeedShowOtherVers { set; }

        string RobotParamMatchInfo { set; }

        void SetDialogSize(int width, int height);

        void VirtualControllerShowStrategy(bool val);
    }
}
