/*
 * Keeps loaded plugin assemblies in a dictionary keyed by plugin Id and resolves types, entry
 * methods and views from them by reflection. Load must run for a plugin before any other call,
 * because every lookup goes through GetAssembly with that Id. MethodAction does not call the
 * plugin directly; it posts the work to the SynchronizationContext captured when the proxy was
 * constructed, and IsLoadFinish reports whether that posted call has completed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    public class AssemblyProxy : MarshalByRefObject, IAssembly
    {
        private Dictionary<string, Assembly> CurrentAssemblyDic;
        private SynchronizationContext SyncContext;
        public bool IsLoadFinish = false;
        public AssemblyProxy()
        {
            // Captured once here; MethodAction posts to it without a null check, so the proxy must
            // be built on a thread that has a context.
            SyncContext = SynchronizationContext.Current;
            CurrentAssemblyDic = new Dictionary<string, Assembly>();
        }

        public void Load(PluginParamsItem plugin, string libPath)
        {
            try
            {
                using (FileStream fs = new FileStream(libPath, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader reader = new BinaryReader(fs))
                    {
                        // The assembly is loaded from the file's bytes rather than from its path,
                        // and a second Load with the same Id replaces the earlier entry.
                        AddAssembly(plugin.Id, System.Reflection.Assembly.Load(reader.ReadBytes((int)fs.Length)));
                    }
                }
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
        }

        public void MethodAction(PluginParamsItem plugin, string methodName)
        {
            try
            {
                // Reset before posting so a reader sees false until the posted LoadModuleby
                // finishes; if the type is not found nothing is posted and the flag stays false.
                IsLoadFinish = false;

                var moduleType = GetType(plugin);
                if (moduleType != null)
                {
                    SyncContext.Post(new SendOrPostCallback(_ =>
                    {
                        LoadModuleby(plugin, methodName, moduleType);
                    }), null);
                }
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
        }

        /// <summary>
        /// Creates the module type through a constructor taking a Plugin, then invokes the public
        /// method by name with the PluginParamsItem as its only argument. Failures are logged, not
        /// thrown, and leave IsLoadFinish false; a missing method skips the invoke but still sets
        /// the flag to true.
        /// </summary>
        private void LoadModuleby(PluginParamsItem plugin, string methodName, Type moduleType)
        {
            try
            {
                moduleType.GetMethod(methodName)?.Invoke(Activator.CreateInstance(moduleType, new object[] { new Plugin(plugin) }), new object[] { plugin });
                IsLoadFinish = true;
            }
            catch (Exception ex)
            {
                LogHelper.GetInstance.LogException(ex);
            }
        }

        public object GetView(string pluginId, string libName, string methodName, string viewName)
        {
            try
            {
                // The type name is the library name without its last extension plus the view name,
                // e.g. libName "Foo.Bar.dll" and viewName "MainView" give "Foo.Bar.MainView". A
                // libName without a dot makes LastIndexOf return -1 and Substring throw.
                string typeName = libName.Substring(0, libName.LastIndexOf('.'));
                typeName = typeName + "." + viewName;
                var type = GetAssembly(pluginId).GetType(typeName);
                if (type != null)
                {
                    // Views found this way need a parameterless constructor and are called with no
                    // arguments, unlike GetMainView.
                    object obj = Activator.CreateInstance(type);
                    if (obj != null)
                    {
                        return type.GetMethod(methodName)?.Invoke(obj, null);
                    }
                }
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
            return null;
        }

        public object GetMainView(PluginParamsItem plugin, string libName, string methodName)
        {
            try
            {
                // Uses the same name rule as GetView but takes the view name from plugin.ViewName
                // and builds the instance with a Plugin argument.
                string typeName = libName.Substring(0, libName.LastIndexOf('.'));
                typeName = typeName + "." + plugin.ViewName;
                var tType = GetAssembly(plugin.Id).GetType(typeName);
                if (tType != null)
                {
                    return tType.GetMethod(methodName)?.Invoke(Activator.CreateInstance(tType, new object[] { new Plugin(plugin) }), new object[] { plugin });
                }
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }

            return null;
        }

        /// <summary>
        /// Returns null both when nothing is loaded and when the Id is missing; callers such as
        /// GetView then fail on the null.
        /// </summary>
        public Assembly GetAssembly(string key)
        {
            Assembly assembly;
            if (CurrentAssemblyDic.Count == 0)
                return null;
            else
                return CurrentAssemblyDic.TryGetValue(key, out assembly) ? assembly : null;
        }

        public Type GetType(PluginParamsItem plugin)
        {
            var v = GetAssembly(plugin.Id);
            return v?.GetType(plugin.FullName);
        }

        private void AddAssembly(string key, Assembly assembly)
        {
            if (CurrentAssemblyDic.ContainsKey(key))
            {
                CurrentAssemblyDic[key] = assembly;
            }
            else
            {
                CurrentAssemblyDic.Add(key, assembly);
            }
        }

        /// <summary>
        /// Only drops the dictionary entry; later lookups by that Id return null.
        /// </summary>
        public void RemoveAssembly(string key)
        {
            if (CurrentAssemblyDic == null)
                return;

            if (CurrentAssemblyDic.ContainsKey(key))
            {
                CurrentAssemblyDic.Remove(key);
            }
        }
    }
}
