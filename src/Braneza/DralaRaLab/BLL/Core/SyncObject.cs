using System.Threading;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// A lock taken and released by explicit calls (Lock ... Unlock), for code that releases it
    /// in another block than the one that took it.
    /// </summary>
    public class SyncObject
    {
        private readonly object _lock = new object();

        public void Lock()
        {
            Monitor.Enter(_lock);
        }

        public void Unlock()
        {
            Monitor.Exit(_lock);
        }
    }
}
