using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public interface IFileConvert
    {
        /// <summary>
        /// 转换程序文件
        /// </summary>
        /// <param name="project">需要转换的工程</param>
        /// <param name="fullFileName">转换完成后文件的保存路径</param>
        /// <returns></returns>
        bool ProgramFile(RcProject project, string fullFileName);

        /// <summary>
        /// 转换点表文件
        /// </summary>
        /// <param name="project">需要转换的工程</param>
        /// <param name="fullFileName">转换完成后文件的保存路径</param>
        /// <returns></returns>
        bool PointsFile(RcProject project, string fullFileName);
    }
}
