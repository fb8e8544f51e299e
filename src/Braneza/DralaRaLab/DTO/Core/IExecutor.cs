namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 执行器，用来命令模式
    /// </summary>
    public interface IExecutor
    {
        /// <summary>
        /// 基本执行
        /// </summary>
        /// <param name="param"></param>
        void Execute(object param);
    }
}
