/*
 * Keeps one shared registry of services, reached through Instance() and keyed by the type argument
 * of each call. Adding starts a service before storing it. Removing tears it down before dropping
 * it. Lookups must use the same type argument that was used when adding.
 */
namespace Braneza.DralaRaLab.BLL.Framework
{
    public class ServiceLocator : IServiceLocator
    {
        private static readonly ServiceLocator Singleton = new ServiceLocator();

        /// <summary>
        /// The key is typeof(TService) from the call, not the object's runtime type, so a service
        /// added as ILogService is found only by GetService&lt;ILogService&gt;().
        /// </summary>
        private readonly System.Collections.Generic.IDictionary<System.Type, IService> _services;

        public static IServiceLocator Instance()
        {
            return Singleton;
        }

        public void AddService<TService>(TService service) where TService : IService
        {
            if (service == null)
            {
                return;
            }

            // A second add for the same type is ignored, so the first instance stays and the new
            // one is never started.
            if (_services.ContainsKey(typeof(TService)))
            {
                return;
            }

            // StartUp runs before the entry is stored, so if it throws, nothing is registered.
            service.StartUp();
            _services.Add(typeof(TService), service);
        }


        public void RemoveService<TService>() where TService : IService
        {
            if (!_services.ContainsKey(typeof(TService)))
            {
                return;
            }

            IService service;
            _services.TryGetValue(typeof(TService), out service);
            if (service == null)
            {
                return;
            }

            service.TearDown();
            _services.Remove(typeof(TService));
        }

        public bool ContainsService<TService>() where TService : IService
        {
            if (!_services.ContainsKey(typeof(TService)))
            {
                return false;
            }
            return true;
        }

        public TService GetService<TService>() where TService : IService
        {
            if (!_services.ContainsKey(typeof(TService)))
            {
                // A missing service throws instead of returning default, so optional services need
                // a ContainsService check first.
                throw new System.NullReferenceException(
                    $"The service {typeof(TService)} does not exist");
            }

            IService service;
            _services.TryGetValue(typeof(TService), out service);

            if (service is TService)
            {
                return (TService)service;
            }

            throw new System.NullReferenceException(
                $"The service {typeof(TService)} does not exist");
        }


        #region 构造函数

        private ServiceLocator()
        {
            _services = new System.Collections.Generic.Dictionary<System.Type, IService>();
        }

        #endregion
    }
}
