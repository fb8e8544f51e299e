/*
 * Raises UI events through static helpers that first write an operation log entry and then invoke
 * the handler if one is attached. Every overload logs before its null check, so an action is
 * logged even when nothing is subscribed. Each overload copies the handler into a local, so the
 * check and the call use the same delegate. AddOperationLog picks the log text from the runtime
 * type of the event args; null args and other types log nothing.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Framework;

namespace Braneza.DralaRaLab.UI.View
{
    public class EventTrigger
    {
        /// <summary>
        /// Private constructor, so the class is used only through its static methods.
        /// </summary>
        private EventTrigger() { }

        public static void TriggerEvent<T>(EventHandler<T> handler, object sender, T e)
        where T : EventArgs
        {
            AddOperationLog(sender, e);
            EventHandler<T> copy = handler;
            if (copy == null) return;
            copy(sender, e);
        }

        /// <summary>
        /// Only this overload skips the handler in design mode, and logging still runs before that
        /// check. When e is left as null, nothing is logged.
        /// </summary>
        public static void TriggerEvent(EventHandler handler, object sender, EventArgs e = null)
        {
            AddOperationLog(sender, e);
            EventHandler copy = handler;
            if (copy == null) return;
            if (EnvironmentInitializer.IsDesignMode) return;
            copy(sender, e);
        }

        public static void TriggerEvent(Action handler, object sender, EventArgs e)
        {
            AddOperationLog(sender, e);
            Action copy = handler;
            if (copy == null) return;
            copy();
        }

        public static void TriggerEvent(Action<object> handler, object sender, EventArgs e)
        {
            AddOperationLog(sender, e);
            Action<object> copy = handler;
            if (copy == null) return;
            copy(sender);
        }

        /// <summary>
        /// The bool is boxed when passed to the logger as sender, and the same value is handed to
        /// the handler.
        /// </summary>
        public static void TriggerEvent(Action<bool> handler, bool sender, EventArgs e)
        {
            AddOperationLog(sender, e);
            Action<bool> copy = handler;
            if (copy == null) return;
            copy(sender);
        }
       
        private static void AddOperationLog(object sender, object eventArgs)
        {
            try
            {
                if (eventArgs != null)
                {
                    // Matches on the short type name, so any args class with one of these names
                    // takes that branch.
                    switch (eventArgs.GetType().Name)
                    {
                        case "ItemClickEventArgs":
                            ItemClickEventArgs e = eventArgs as ItemClickEventArgs;
                            // When the item's SuperTip has at least two items and the log service
                            // is registered, the second item's text is appended in full-width
                            // parentheses after the caption.
                            if (e.Item.SuperTip != null && e.Item.SuperTip.Items != null && e.Item.SuperTip.Items.Count>=2 && ServiceLocator.Instance().ContainsService<IOperationLogService>())
                            {
                                ServiceLocator.Instance().GetService<IOperationLogService>().AddOperationLog(DateTime.Now, UITools.GTR("点击 功能区->") + e.Item.Caption+"（"+((e.Item.SuperTip.Items[1] as DevExpress.Utils.ToolTipItem).Text)+"）");
                            }
                            else
                            {
                                // Without such a SuperTip, only the caption is logged.
                                ServiceLocator.Instance().GetService<IOperationLogService>().AddOperationLog(DateTime.Now, UITools.GTR("点击 功能区->") + e.Item.Caption);

                            }
                            break;
                        case "RecentItemEventArgs":
                            RecentItemEventArgs recentItemEventArgs= eventArgs as RecentItemEventArgs;
                            // Recent items are logged by the caption of the item cast to
                            // RecentPinItem.
                            ServiceLocator.Instance().GetService<IOperationLogService>().AddOperationLog(DateTime.Now, UITools.GTR("点击 后台浏览->") + (recentItemEventArgs.Item as RecentPinItem).Caption);
                            break;
                        case "BackstageViewItemEventArgs":
                            BackstageViewItemEventArgs backstageViewItemEventArgs = eventArgs as BackstageViewItemEventArgs;
                            ServiceLocator.Instance().GetService<IOperationLogService>().AddOperationLog(DateTime.Now, UITools.GTR("点击 后台浏览->") + backstageViewItemEventArgs.Item.Caption);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception)
            {
                // Rethrowing keeps the stack trace, so an exception here reaches the caller of
                // TriggerEvent and the handler is not invoked.
                throw;
            }

        }
    }
}
