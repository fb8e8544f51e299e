using Braneza.DralaRaLab.DTO.Core;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// The robot library's state shared by its pages: the library version being edited, its
    /// robots, the robot and parameter file open, the parameter tree and the parameter chosen.
    /// </summary>
    public static class GlobalRobotLibData
    {
        /// <summary>库版本号</summary>
        public static string CurrentVersion { get; set; }

        /// <summary>库的兼容版本号</summary>
        public static string CurrentCompatibleVersion { get; set; }

        /// <summary>库版本中的机型数</summary>
        public static int CurrentVersionRobotNums { get; set; }

        /// <summary>库中的机型名称</summary>
        public static List<string> RobotNames { get; set; } = new List<string>();

        /// <summary>当前机型名称</summary>
        public static string CurrentRobotName { get; set; }

        /// <summary>机型参数所在的文件夹</summary>
        public static string CurrentRobotParamPath { get; set; }

        /// <summary>当前打开的参数文件</summary>
        public static string CurrentParamFilePath { get; set; }

        /// <summary>当前参数文件的参数树</summary>
        public static List<RobotParamNode> CurrentParamsNode { get; set; }

        /// <summary>当前选中的参数</summary>
        public static RobotParamNode CurrentRobotParam { get; set; }

        /// <summary>伺服参数配置页是否隐藏</summary>
        public static bool IsServoParamConfigHide { get; set; }

        /// <summary>参数是否保存到控制器</summary>
        public static bool IsSaveParamToController { get; set; }

        /// <summary>是否把机型参数同步到本地</summary>
        public static bool IsSyncRobotParamToLocal { get; set; }
    }
}
