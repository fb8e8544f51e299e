/*
 * Host hooks that Handler calls for device data, the work directory and unexpected disconnects.
 */
namespace FusionServer
{
    public interface IFusionServerCallback
    {
        Model.Devices OnGetDeviceInfo();
        string OnGetWorkDirectory();
        void OnError();
    }
}
