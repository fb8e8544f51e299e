/*
 * Singleton registry of view instances keyed by the generic type argument T, not by the object's
 * runtime type, so a view registered as a concrete class is not found when requested through an
 * interface it implements.
 */
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.PluginManager.Framework
{
    public class ViewService : IViewService
    {
        private readonly IDictionary<Type, IView> _viewService;
        private ViewService()
        {
            _viewService = new Dictionary<Type, IView>();
        }
        //单例模式
        private static readonly ViewService Singleton = new ViewService();
        public static ViewService GetInstance() => Singleton;

        public bool ContainsViewService<T>() where T:IView =>
            _viewService.ContainsKey(typeof(T));

        public T GetViewService<T>() where T:IView
        {
            if (!_viewService.ContainsKey(typeof(T)))
            {
                // A missing registration throws NullReferenceException rather than returning a
                // default.
                throw new NullReferenceException(string.Format("The service {0} does not exist", typeof(T)));
            }

            _viewService.TryGetValue(typeof(T), out var view);
            if (view != null)
            {
                return (T)view;
            }

            throw new NullReferenceException(string.Format("The service {0} does not exist", typeof(T)));
        }

        public void RegisterView<T>(T view) where T:IView
        {
            if(view==null)    throw new NullReferenceException("This view is null");
            // Registering a second view under the same T is ignored; the first one stays.
            if (_viewService.ContainsKey(typeof(T)))
            {
                return;
            }

            _viewService.Add(typeof(T),view);
        }

        public void UnRegisterView<T>() where T : IView
        {
            // Unregistering a type that was never registered does nothing.
            if (!_viewService.ContainsKey(typeof(T)))
            {
                return;
            }

            if (!_viewService.TryGetValue(typeof(T), out var view))
            {
                return;
            }
            _viewService.Remove(typeof(T));
        }
    }
}
