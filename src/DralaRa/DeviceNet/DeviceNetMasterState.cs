/*
 * Holds one DeviceNet master's status as a plain public string field.
 */
namespace DralaRa.DeviceNet
{
    public class DeviceNetMasterState
    {
        public string Status;
    }
}
