using FennoRex;

namespace MelraLia
{
    public partial class MZeroPointCalibrate
    {
        /// <summary>
        /// 读零位参数(清零偏移、空载电流)
        /// </summary>
        public unsafe int ReadZeroParam(ref M_ZeroPointResetParam config)
        {
            ZeroPointResetParam um;
            int nErr = _zeroPoint->ReadZeroParam(&um);
            if (nErr == 0)
                config.FromUm(&um);
            return nErr;
        }

        /// <summary>
        /// 写零位重置参数
        /// </summary>
        public unsafe int WriteResetParam(M_ZeroPointResetParam config)
        {
            ZeroPointResetParam um;
            config.ToUm(&um);
            return _zeroPoint->WriteResetParam(&um);
        }
    }
}
