/*
 * Lets callers raise a delegate without checking it first: every overload invokes it through the
 * null-conditional operator, so a handler with no subscribers does nothing.
 */
using System;

namespace Braneza.DralaRaLab.BLL.PluginManager.Framework
{
    public class EventTrigger
    {
        private EventTrigger()
        {
        }
        public static void TriggerEvent<T>(EventHandler<T> handler, object sender, T e)
            where T:System.EventArgs
        {
            handler?.Invoke(sender, e);
        }

        public static void TriggerEvent(EventHandler handler, object sender, System.EventArgs e)
        {
            handler?.Invoke(sender, e);
        }

        /// <summary>
        /// The Action overloads drop the arguments their delegate cannot take: this one ignores
        /// both sender and e, and the next two pass only sender.
        /// </summary>
        public static void TriggerEvent(Action handler, object sender, System.EventArgs e)
        {
            handler?.Invoke();
        }

        public static void TriggerEvent(Action<object> handler, object sender, System.EventArgs e)
        {
            handler?.Invoke(sender);
        }

        public static void TriggerEvent(Action<bool> handler, bool sender, System.EventArgs e)
        {
            handler?.Invoke(sender);
        }
    }
}
