/*
 * Holds static, publicly assignable local and remote folder paths and one configuration file name;
 * instances of the class carry no state of their own.
 */
using Braneza.DralaRaLab;

using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// 跟随资源文件管理类
    /// </summary>
    public class FollowCraftResource
    {
        public FollowCraftResource() { }

        //本地文件路径
        public static string LocalCfgPath = ".\\Config\\CraftConfig";
        //远端文件路径
        public static string RemoteCfgPath = "./TecParameter/";

        //工艺配置文件名称
        public static string FileName = "FollowCraftCaliCfg.dat";

    }

}
