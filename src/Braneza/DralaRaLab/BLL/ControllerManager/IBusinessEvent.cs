/*
 * Contract for a component that maps callback ids to handlers, registers for callbacks and
 * dispatches each one through CallBack with an int result.
 */
using System.Collections;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 业务处理接口
    /// </summary>
    public interface IBusinessEvent
    {
        IDictionary<CallbackID, IBusinessEventHandler> Handlers { get; }
        void InitHandlers();
        void RegisterCallBack();
        int CallBack(uint callbackId, object objParameter);
    }
}
