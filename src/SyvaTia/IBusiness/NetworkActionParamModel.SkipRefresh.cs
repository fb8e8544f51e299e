namespace SyvaTia.IBusiness
{
    public partial class NetworkActionParamModel
    {
        /// <summary>
        /// Set by the DeviceNet add tool (true keeps the default refresh of the network state).
        /// </summary>
        public bool IsSkipRefreshNWState;
    }
}
