/*
 * Declares a struct whose byte array is marshaled inline as 1024 bytes, plus a trigger source
 * enum.
 */
using System.Runtime.InteropServices;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public struct TType
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] PType;
    }
    public enum TriggerType
    {
        IO = 0,
        NetWork = 1,
    }
}
