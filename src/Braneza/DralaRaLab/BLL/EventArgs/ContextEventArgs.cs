/*
 * Event data holding one context data object; it is also the base of WorkstationContextEventArgs,
 * which adds a focused row index.
 */
using Braneza.DralaRaLab.DTO.Core;
using System;

namespace Braneza.DralaRaLab.BLL.EventArgs
{
    public class ContextEventArgs : System.EventArgs
    {
        /// <summary>
        /// 上下文数据
        /// </summary>
        public ContextData ContextData { get; private set; }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="contextData">上下文数据</param>
        public ContextEventArgs(ContextData contextData)
        {
            ContextData = contextData;
        }
    }
}
