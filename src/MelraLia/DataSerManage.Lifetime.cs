namespace MelraLia
{
    public unsafe partial class DataSerManage
    {
        /// <summary>
        /// The native data-service objects are created once for the process, before any wrapper
        /// method runs.
        /// </summary>
        static DataSerManage()
        {
            s_pDataSrv = CDataSrvBase.Create();
            s_pGlobalParam = CGlobalParameter.Create();
            s_pIErroQueryer = IErroQueryer.Create();
        }

        /// <summary>
        /// Drops the message-server callback; the native objects stay, they are shared by every
        /// instance.
        /// </summary>
        private void ReleaseResources()
        {
            _pMMsgServerRecv = null;
        }
    }

    public unsafe partial class MLog
    {
        /// <summary>
        /// 事件类清理: releases the native events block once.
        /// </summary>
        private void FreeEs()
        {
            if (_logEvents != null)
            {
                _logEvents->DeletingDestructor(1u);
                _logEvents = null;
            }
        }
    }

    /// <summary>
    /// 常量
    /// </summary>
    public static class M_Constants
    {
        /// <summary>
        /// 笛卡尔位姿的自由度 (x, y, z, a, b, c)
        /// </summary>
        public const int CARTESIAN_DOF = 6;
    }
}
