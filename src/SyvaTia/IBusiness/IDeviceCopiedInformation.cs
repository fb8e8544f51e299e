/*
 * Contract implemented by DeviceCopiedInformation for one copied device. Every member is
 * read-write, including the two byte-array payloads.
 */
using SyvaTia.Model;
namespace SyvaTia.IBusiness
{
    public interface IDeviceCopiedInformation
    {
        bool IsEmptyRack { get; set; }
        ConfigType ConifgDeviceType { get; set; }
        HwDevType ParentDeviceType { get; set; }
        HwDevType DeviceType { get; set; }
        byte[] DeviceObjStream { get; set; }
        byte[] CopiedDeviceArchive { get; set; }
    }
}
