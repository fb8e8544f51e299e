namespace MelraLia
{
    /// <summary>
    /// 控制器模型配置命令
    /// </summary>
    public enum M_CFG_CMD : uint
    {
        /// 力矩模型校正：启动自动学习 (the system-configuration node's command START_TORQUE_MODEL_RECTIFY_AUTO_LEARN)
        M_CFG_CMD_TRQ_CFG_INI_LEARN = 0x4000
    }
}
