/*
 * Enum with two values, COMMON and SCAN, and no others.
 */
namespace DralaRa.DeviceNet
{
    public enum DeviceNetJsonSorceType
    {
        COMMON,
        SCAN
    }
}
