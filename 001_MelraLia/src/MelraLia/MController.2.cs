using System;
using FennoRex;
using System.Threading;

namespace MelraLia
{
    public unsafe partial class MController : IDisposable
    {
        /// <summary>
        /// Shared by every caller in the process; it is a static mutex, so holding it blocks all
        /// threads that use the controller singleton.
        /// </summary>
        private static Mutex _lock = new Mutex();
        private static MController _mController = null;
    }
}
