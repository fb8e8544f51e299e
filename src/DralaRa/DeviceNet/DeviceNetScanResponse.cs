/*
 * Carries one DeviceNet scan result as a single public path string.
 */
namespace DralaRa.DeviceNet
{
    public class DeviceNetScanResponse
    {
        public string path;
    }
}
