/*
 * Holds a status, a progress value and an 80-byte message buffer, all starting at zero.
 */
namespace MelraLia
{
    public class M_SysMaintenanceInfo
    {
        public short Status;
        public short Progress;
        public sbyte[] Msg;

        public M_SysMaintenanceInfo()
        {
            Status = 0;
            Progress = 0;
            Msg = new sbyte[80];
        }
    };
}
