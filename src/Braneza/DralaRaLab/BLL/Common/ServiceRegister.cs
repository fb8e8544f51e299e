/*
 * RegisterServices calls Instance on LogService and RealTimeMonitorLogServ; the private
 * constructor blocks instances of this class.
 */
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.BLL.Common
{
    public class ServiceRegister
    {
        private ServiceRegister(){}
        public static void RegisterServices()
        {
            LogService.Instance();
            RealTimeMonitorLogServ.Instance();   
        }
    }
}
