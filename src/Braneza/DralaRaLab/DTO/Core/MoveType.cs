namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 运动类型
    /// </summary>
    public enum MoveType
    {
        /// <summary>
        /// 点到点运动
        /// </summary>
        Movj = 0,

        /// <summary>
        /// 直线运动
        /// </summary>
        Movl = 1,

        /// <summary>
        /// 跳跃式运行(门式跳跃)
        /// </summary>
        Jump = 2,

        /// <summary>
        /// Takes the next value, 3, after Jump.
        /// </summary>
        JumpL = 3
    }
}
