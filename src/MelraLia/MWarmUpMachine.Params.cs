using FennoRex;

namespace MelraLia
{
    public partial class MWarmUpMachine
    {
        /// <summary>
        /// 读自动热机参数
        /// </summary>
        public unsafe int ReadWarmUpMachineParam(M_WarmUpMachineParam param)
        {
            _WarmUpMachineParam_ um;
            int nErr = _warmUpMachine->ReadWarmUpMachineParam(&um);
            if (nErr == 0)
                param.FromUm(&um);
            return nErr;
        }

        /// <summary>
        /// 写自动热机参数
        /// </summary>
        public unsafe int WriteWarmUpMachineParam(M_WarmUpMachineParam param)
        {
            _WarmUpMachineParam_ um;
            param.ToUm(&um);
            return _warmUpMachine->WriteWarmUpMachineParam(&um);
        }
    }
}
