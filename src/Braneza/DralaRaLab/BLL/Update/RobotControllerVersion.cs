/*
 * Provides one lazily created shared object whose Version property RcVerFileIntegrity.CheckList
 * reads to pick a file list; the setter stores into _controllerVersion.
 */
namespace Braneza.DralaRaLab.BLL.Update
{
    public class RobotControllerVersion
    {
        private RobotControllerVersionType _controllerVersion;

        private static RobotControllerVersion instance = null;

        private static readonly object obj = new object();

        public static RobotControllerVersion Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                        {
                            instance = new RobotControllerVersion();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// The constructor is public, so separate instances can be built; each starts with
        /// _controllerVersion set to Version1.
        /// </summary>
        public RobotControllerVersion()
        {
            _controllerVersion = RobotControllerVersionType.Version1;
        }

		public RobotControllerVersionType Version
        {
            get 
            {
				return RobotControllerVersionType.Version2;
            }
            set { _controllerVersion = value; }
        }
    }
}
