namespace Braneza.DralaRaLab.BLL.Framework
{
    /// <summary>
    /// 服务定位器接口
    /// </summary>
    public interface IServiceLocator
    {
        /// <summary>
        /// 判断服务是否已加入到集合
        /// </summary>
        /// <typeparam name="TService">服务名称</typeparam>
        /// <returns></returns>
        bool ContainsService<TService>() where TService : IService;

        /// <summary>
        /// 增加服务
        /// </summary>
        /// <param name="service">服务名称</param>
        /// <typeparam name="TService"></typeparam>
        void AddService<TService>(TService service) where TService : IService;

        /// <summary>
        /// 移除服务
        /// </summary>
        /// <typeparam name="TService">服务名称</typeparam>
        void RemoveService<TService>() where TService : IService;

        /// <summary>
        /// 获取实例化后的服务
        /// </summary>
        /// <typeparam name="TService"></typeparam>
        /// <returns></returns>
        TService GetService<TService>() where TService : IService;
    }
}
