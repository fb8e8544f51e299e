/*
 * Guards plugin loading by first waiting until the library file can be opened exclusively, then
 * delegates loading, method calls and view lookups to a single AssemblyProxy created in the
 * constructor. Every call that reaches the assemblies goes through Proxy, so the per-plugin
 * assembly table lives there and not in this class.
 */
using System;
using System.IO;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    public class AssemblyLoader : IAssembly
    {
        public AssemblyProxy Proxy;
        public AssemblyLoader()
        {
            Proxy = new AssemblyProxy();
        }

        /// <summary>
        /// Any failure from the proxy is rethrown as a plain Exception carrying only the message,
        /// so callers cannot catch it by its original type.
        /// </summary>
        public void MethodAction(PluginParamsItem plugin, string methodName)
        {
            try
            {
                Proxy.MethodAction(plugin, methodName);
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
        }

        public void Load(PluginParamsItem plugin, string libPath)
        {
            try
            {
                // Load reaches the proxy only after the wait reports the file as free; a file that
                // stays locked ends in an exception instead.
                if (WaitForFileUnlock(libPath))
                {
                    Proxy.Load(plugin, libPath);
                }
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
        }

        /// <summary>
        /// Tries to open the file with FileShare.None, sleeping one second after each IOException;
        /// retryCount starts at 1 and the throw fires once it reaches 20, so there are at most 19
        /// attempts (about 19 seconds) before giving up. Exceptions other than IOException are not
        /// caught and escape at once.
        /// </summary>
        private bool WaitForFileUnlock(string filePath)
        {
            int retryCount = 1;
            bool lockState = false;
            while (retryCount <= 20)
            {
                try
                {
                    using (FileStream stream = File.Open(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    {
                        stream.Close();
                        lockState = true;
                        break;
                    }
                }
                catch (IOException ex)
                {
                    System.Threading.Thread.Sleep(1000);
                    retryCount++;

                    if (retryCount >= 20)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }

            return lockState;
        }

        public object GetView(string pluginId, string libName, string methodName, string viewName)
        {
            return Proxy.GetView(pluginId, libName, methodName, viewName);
        }

        public object GetMainView(PluginParamsItem plugin, string libName, string methodName)
        {
            return Proxy.GetMainView(plugin, libName, methodName);
        }

        public Type GetType(PluginParamsItem plugin)
        {
            return Proxy.GetType(plugin);
        }

        public System.Reflection.Assembly GetAssembly(string key)
        {
            return null;
        }

        public void RemoveAssembly(string key)
        {

        }
    }
}
