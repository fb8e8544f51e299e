/*
 * Relays native tool notifications to four managed events: the current tool ID, the ID of a tool
 * whose data changed, an identification status index, and calibration errors. Each On… method
 * boxes its argument as the event sender and passes null EventArgs. Dispose first unsets the five
 * listeners registered on the native tool object and nulls the tool pointer. Only afterwards does
 * it free the native events block that those unset calls were given.
 */
using System;

namespace MelraLia
{
    /// <summary>
    /// 工具数据。
    /// </summary>
    public partial class MTool : IDisposable
    {
        #region 事件声明,事件的声明用event关键字,注意名称的定义，与component下的无重复
        // These events are marked as instance events because they belong
        // to the instance of the component.  You cannot raise these events
        // from static methods on this class.
        /// <summary>
        /// 当前使用工具ID发生变化事件。
        /// </summary>
        public event System.EventHandler CurrentIdChanged = null;
        /// <summary>
        /// 工具数据发生变化事件。
        /// </summary>
        public event System.EventHandler ToolDataChanged = null;
		/// <summary>
        /// 负载XYZ辨识事件。
        /// </summary>
        public event System.EventHandler IdentifyStatusChanged = null;
		/// <summary>
        /// 工具标定误差信息通知事件。
        /// </summary>
        public event System.EventHandler ToolCalibErr = null;
		#endregion

        #region 事件触发函数
        protected void raise_CurrentIdChanged(object sender, System.EventArgs e)
        {
            System.EventHandler temp = null;
            temp = CurrentIdChanged;
            if ((null != temp))
            {
                temp(sender, e);
            }
        }
        public void OnCurrentIdChange(System.UInt16 currentId)
        {
            raise_CurrentIdChanged(currentId, null);
        }
        protected void raise_ToolDataChanged(object sender, System.EventArgs e)
        {
            System.EventHandler temp = null;
            temp = ToolDataChanged;
            if ((null != temp))
            {
                temp(sender, e);
            }
        }
        public void OnToolDataChange(System.UInt16 toolId)
        {
            raise_ToolDataChanged(toolId, null);
        }
        protected void raise_IdentifyStatusChanged(object sender, System.EventArgs e)
        {
            System.EventHandler temp = null;
            temp = IdentifyStatusChanged;
            if ((null != temp))
            {
                temp(sender, e);
            }
        }
        public void OnIdentifyStatusChange(System.Int32 index)
        {
            raise_IdentifyStatusChanged(index, null);
        }
        protected void raise_ToolCalibErr(object sender, System.EventArgs e)
        {
            System.EventHandler temp = null;
            temp = ToolCalibErr;
            if ((null != temp))
            {
                temp(sender, e);
            }
        }
        /// <summary>
        /// ToolCalibErr is shared by this method and OnToolCalibErrInfo, so a handler receives
        /// either a boxed MToolCalibError or an MToolCalibErrorInfo as sender and has to test the
        /// type before casting.
        /// </summary>
        public void OnToolCalibErr(MToolCalibError currentId)
        {
            raise_ToolCalibErr(currentId, null);
        }

        public void OnToolCalibErrInfo(MToolCalibErrorInfo currentId)
        {
            raise_ToolCalibErr(currentId, null);
        }
		#endregion

        #region 类结构及方法声明区域

        unsafe private FennoRex.ITool* _tool;
        unsafe private MToolEvents* _events;

        /// <summary>
        /// Both branches call the same cleanup, so Dispose() and any call with false release the
        /// same native resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                dispose_Tool_mToolId();
            }
            else
            {
                dispose_Tool_mToolId();
            }
        }

        /// <summary>
        /// All five unset calls happen under one null check and before _events is released, because
        /// each is passed _events. If _tool is already null they are skipped, while _events can
        /// still be freed.
        /// </summary>
        unsafe private void dispose_Tool_mToolId()
        {
			if ((null != _tool))
			{
			    NativeMethods.UnsetUInt16Listener((byte*)_tool + 4, _events);
			    NativeMethods.UnsetUInt16Listener((byte*)_tool + 20, _events);
			    NativeMethods.UnsetIdentifyStatusListener((byte*)_tool + 36, _events);
			    NativeMethods.UnsetCalibErrorListener((byte*)_tool + 52, _events);
			    NativeMethods.UnsetDataListener((byte*)_tool + 68, _events);
			}
			if ((null != _tool))
				_tool = ((FennoRex.ITool *)(0));

			if ((null != _events))
			{
			    NativeMethods.releaseMToolEvents(_events);
			    _events = null;
			}
		}
        /// <summary>
        /// SuppressFinalize tells the runtime not to finalize this object, since the native cleanup
        /// has already run and nulled both pointers.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
