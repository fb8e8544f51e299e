// Stand-in for the native warm-up object (IWarmUpMachine): its parameters (_WarmUpMachineParam_)
// are kept as the bytes written (zeroes before any write).
namespace FennoRex
{
    public unsafe partial struct IWarmUpMachine
    {
        public int ReadWarmUpMachineParam(_WarmUpMachineParam_* param)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            vc.ReadBlob("WarmUpMachineParam", param, sizeof(_WarmUpMachineParam_));
            return 0;
        }

        public int WriteWarmUpMachineParam(_WarmUpMachineParam_* param)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            vc.WriteBlob("WarmUpMachineParam", param, sizeof(_WarmUpMachineParam_));
            vc.Raise("WarmUpMachineParam", null);
            return 0;
        }
    }
}
