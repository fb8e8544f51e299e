namespace MelraLia
{
    public unsafe partial class DataSerManage
    {
        /// <summary>Sends a test command of the communication check (通讯测试) to the controller's data service.</summary>
        internal static int CommIo(string name, params object[] args)
        {
            return s_pDataSrv->Command(name, args);
        }
    }
}
