namespace Braneza.DralaRaLab.BLL.Update
{
    #region 枚举定义
    /// <summary>
    /// 允许的机器人型号
    /// </summary>
    /// <remarks></remarks>
    public enum AllowRobotTypes
    {
        /// <summary>
        /// 支持的机型名
        /// </summary>
        MachineName = 0,
        /// <summary>
        /// 是否 TCP
        /// </summary>
        IsTcp = 1,
        /// <summary>
        /// TCP的CCu版本
        /// </summary>
        TcpCcu = 2,
        /// <summary>
        /// TCP的IPC版本
        /// </summary>
        TcpRc = 3,
        /// <summary>
        /// TCp的IO模块版本号
        /// </summary>
        TcpIo = 4,
        /// <summary>
        /// TCp的功能安全模块版本
        /// </summary>
        TcpSafeFunc = 5
    }
    #endregion
}
