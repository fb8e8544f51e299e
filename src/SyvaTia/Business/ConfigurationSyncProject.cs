/*
 * Holds the single hardware and network configuration projects, built and wired together on the
 * first GetInstance call and exposed through read-only properties. The instance and both projects
 * live in static fields.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace SyvaTia.Business
{
    public class ConfigurationSyncProject : IConfigurationSyncProject
    {
        private static ConfigurationSyncProject _instance;

        private static INetworkConfigProj _nwProj;
        private static IHardwareConfigProj _hwProj;
        public INetworkConfigProj NetworkConfigProject
        {
            get { return _nwProj; }
        }

        public IHardwareConfigProj HardwareConfigProject
        {
            get { return _hwProj; }
        }

        private ConfigurationSyncProject()
        {

        }

        public static ConfigurationSyncProject GetInstance()
        {
            if (_instance == null)
            {
                _instance = new ConfigurationSyncProject();
                // Loading runs once, right after construction, so every later call returns the
                // same loaded projects.
                _instance.loadAllConfigurationProjData();
            }
            return _instance;
        }


        private void loadAllConfigurationProjData()
        {
            _hwProj = new HdConfigProj();
            _hwProj.LoadHardWareConfigruation();

            _nwProj = new NetworkConfigProj();
            // The network project starts with no devices.
            _nwProj.RemoveAllDev();
            
            // The mediator is built from both projects and handed to each before
            // CreateNetWorkTopology runs as the last step.
            ProjectMediator mediator = new ProjectMediator(_hwProj, _nwProj);
            _hwProj.InitMediator(mediator);
            _nwProj.InitMediator(mediator);
            _hwProj.CreateNetWorkTopology();
        }

    }
}
