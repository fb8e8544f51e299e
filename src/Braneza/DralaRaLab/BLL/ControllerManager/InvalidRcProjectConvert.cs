/*
 * Fallback project converter: all four version properties return -1, and Excute logs a translated
 * error that no matching conversion exists and returns false without touching the project.
 */
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
	// 无效工程转换类
    public class InvalidRcProjectConvert : IRcProjectConvert
    {
        public int SrcMajorV
        {
            get => -1;
        }

        public int SrcMinorV
        {
            get => -1;
        }

        public int DestMajorV
        {
            get => -1;
        }

        public int DestMinorV
        {
            get => -1;
        }

        public bool Excute(RcProject project)
        {
            Logger.PrintTranslatedError("未找到相应的工程转换方法");
            return false;
        }
    }
}
