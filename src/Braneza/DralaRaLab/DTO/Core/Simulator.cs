namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 模拟器
    /// </summary>
    public class Simulator
    {
        /// <summary>
        /// 名称
        /// </summary>
        public const string Name = "Simulator";
    }
}
