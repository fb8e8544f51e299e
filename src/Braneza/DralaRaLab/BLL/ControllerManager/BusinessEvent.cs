/*
 * Abstract base for business events. It owns a map from CallbackID to handler that starts empty,
 * and leaves handler setup, callback registration and dispatch by numeric callback id to
 * subclasses.
 */
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public abstract class BusinessEvent : IBusinessEvent
    {
        public IDictionary<CallbackID, IBusinessEventHandler> Handlers { get; private set; }

        protected BusinessEvent()
        {
            Handlers = new Dictionary<CallbackID, IBusinessEventHandler>();
        }

        public abstract void InitHandlers();

        public abstract void RegisterCallBack();

        public abstract int CallBack(uint callbackId, object objParameter);
    }
}
