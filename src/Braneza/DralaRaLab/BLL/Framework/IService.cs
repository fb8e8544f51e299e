namespace Braneza.DralaRaLab.BLL.Framework
{
    /// <summary>
    /// 服务接口
    /// </summary>
    public interface IService
    {
        /// <summary>
        /// 开始
        /// </summary>
        void StartUp();

        /// <summary>
        /// 停止
        /// </summary>
        void TearDown();
    }
}
