/*
 * Contract for a multi-page wizard that creates a virtual controller. It carries the endpoint,
 * page index, device name, version and storage paths, and the robot product, type and cabinet
 * choices with their option lists. It also holds completion, validity and watermark values.
 */
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ICreateVirtualControllerWizardAttrView : IView
    {
        Controller Controller { get; set; }

        string Ip { get; set; }
        ushort Port { get; set; }

        int PageIndex { get; set; }

        /// <summary>
        /// Msg is write-only, and so is InputIsValid below; the presenter pushes feedback into the
        /// wizard without reading it back.
        /// </summary>
        string Msg { set; }

        string DeviceName { get; set; }
        string SystemVersion { get; set; }
        List<string> SystemVersions { get; set; }
        string SystemPath { get; set; }
        string VersionPath { get; set; }
        string StorePath { get; set; }

        /// <summary>
        /// Each robot choice is a string selection paired with a List&lt;RobotDevice&gt; of the
        /// available options.
        /// </summary>
        string RobotProduct { get; set; }
        List<RobotDevice> RobotProducts { get; set; }
        string RobotType { get; set; }
        List<RobotDevice> RobotTypes { get; set; }
        string RobotCabinetType { get; set; }
        List<RobotDevice> RobotCabinetTypes { get; set; }

        List<VirtualController> VirtualControllers { get; set; }

        bool IsCreateFinish { get; set; }
        bool InputIsValid { set; }
        string Watermark { get; set; }
    }
}
