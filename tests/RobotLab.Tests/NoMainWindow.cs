using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace RobotLab.Tests
{
    /// <summary>A service of the main window or the workstation tree that the code registers with, logs to or
    /// asks; neither is there, so every call does nothing and answers the default.</summary>
    internal class NoMainWindow<T> : RealProxy
    {
        public NoMainWindow() : base(typeof(T)) { }

        public static T Service => (T)new NoMainWindow<T>().GetTransparentProxy();

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            Type type = ((MethodInfo)call.MethodBase).ReturnType;
            object result = type != typeof(void) && type.IsValueType ? Activator.CreateInstance(type) : null;
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
