/*
 * Holds 16 alarm configuration strings, each null until assigned.
 */
namespace MelraLia
{
    public class M_UserDefinedAlarmConfig
    {
        public string[] strUserDefinedAlarmConfig;

        public M_UserDefinedAlarmConfig()
        {
            strUserDefinedAlarmConfig = new string[16];
        }
    };
}
