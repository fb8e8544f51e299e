// Stand-in for the native zero-point calibration object (IZeroPoint): the zero-point reset
// parameters (ZeroPointResetParam) are kept as the bytes written.
using System.Runtime.InteropServices;

namespace FennoRex
{
    public unsafe partial struct IZeroPoint
    {
        /// <summary>Copies the reset parameters the controller holds (zeroes when none were written).</summary>
        public int ReadZeroParam(ZeroPointResetParam* param)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            vc.ReadBlob("ZeroPointResetParam", param, sizeof(ZeroPointResetParam));
            return 0;
        }

        public int WriteResetParam(ZeroPointResetParam* param)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            vc.WriteBlob("ZeroPointResetParam", param, sizeof(ZeroPointResetParam));
            vc.Raise("ZeroPointResetParam", null);
            return 0;
        }
    }
}
