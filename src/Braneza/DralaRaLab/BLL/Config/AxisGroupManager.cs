using System.IO;
using System.Linq;
using System.Text;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Newtonsoft.Json;

namespace Braneza.DralaRaLab.BLL.Config
{
    /// <summary>
    /// 工程下的轴群配置：活动控制器的机械单元（名称、类型、轴数），连接成功后写入默认工程的 Data\AxisGroup.jsn。
    /// </summary>
    public class AxisGroupManager
    {
        public const string RelativeName = @"Data\AxisGroup.jsn";

        public static AxisGroupManager Instance { get; } = new AxisGroupManager();

        private AxisGroupManager() { }

        /// <summary>
        /// 用控制器的机械单元列表更新工程下的轴群配置文件；没有活动控制器或空工程时不写。
        /// </summary>
        public void UpdateAxisGroupFile()
        {
            Controller controller = ControllerManager.ControllerManager.GetActiveController();
            if (controller == null || controller.GetDefaultRcProject().IsProjectEmpty())
                return;

            var groups = MelraLia.MController.GetInstance().GetMechUnitList()
                .Select(p => new { p.Name, Type = p.Type.ToString(), p.AxisNum }).ToList();
            string fileName = Path.Combine(controller.GetDefaultRcProject().Dir, RelativeName);
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            FileHelper.Create(fileName);
            File.WriteAllText(fileName, JsonConvert.SerializeObject(groups, Formatting.Indented), new UTF8Encoding(false));
        }
    }
}
