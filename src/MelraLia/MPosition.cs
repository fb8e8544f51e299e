/*
 * Reports two native changes to managed handlers: a new position format, passed as the MPosFormat
 * sender, and a current-position change, passed as a Boolean sender. Dispose detaches both native
 * listeners while the events block is still allocated, then clears the native pointer and frees
 * that block.
 */
using System;

namespace MelraLia
{
    /// <summary>
    /// 机器人位置/姿态数据类型.
    /// </summary>
    public partial class MPosition : IDisposable
    {     
        #region 事件声明,事件的声明用event关键字,注意名称的定义，与component下的无重复
            // These events are marked as instance events because they belong
                // to the instance of the component.  You cannot raise these events
                // from static methods on this class.
        public event System.EventHandler PosFormatChanged = null;
        public event System.EventHandler CurrentPositionChanged = null;
		
		#endregion

        #region 事件触发函数
	        protected void raise_PosFormatChanged(object sender,System.EventArgs e)
	            {
		               System.EventHandler temp = null;
		               temp = PosFormatChanged;
		               if ((null != temp))
		                {
		                     temp(sender,e);
		                }
                	}
			public void OnPosFormatChange(MPosFormat posFormat)
	                    {
		    raise_PosFormatChanged(posFormat, null);
		}
		protected void raise_CurrentPositionChanged(object sender,System.EventArgs e)
			{
			       System.EventHandler temp = null;
			       temp = CurrentPositionChanged;
			       if ((null != temp))
			        {
			             temp(sender,e);
			        }
			}
	/// <summary>
	/// The event carries no position itself: its only payload is this Boolean, boxed as sender,
	/// with null EventArgs.
	/// </summary>
	public void OnCurrentPositionChange(System.Boolean nothing)
	    {
		raise_CurrentPositionChanged(nothing, null);
	    }
			#endregion

        #region 类结构及方法声明区域

			unsafe private FennoRex.IPosition* _position;
			unsafe private MPositionEvents* _events;

			/// <summary>
			/// Both branches run the same cleanup, so the disposing flag has no effect on what gets
			/// released.
			/// </summary>
			protected virtual void Dispose(bool disposing){
				
				if(disposing){
				    dispose_Position_mPositionId();
				}else{
				    dispose_Position_mPositionId();
				}
			}
			
			/// <summary>
			/// Both unset calls pass _events and so must run before releaseMPositionEvents. Each
			/// pointer is set to null after its cleanup, so a second call skips everything.
			/// </summary>
			unsafe private void dispose_Position_mPositionId(){
			if(null!=_position){
			NativeMethods.UnsetPosFormatListener((byte*)_position + 4, _events);
			NativeMethods.UnsetBoolListener((byte*)_position + 20, _events);
			}
	 		if(null!=_position)
		 		_position = (FennoRex.IPosition * )(0);

		 		if(null!=_events){
			     	NativeMethods.releaseMPositionEvents(_events);
			     	_events = null;
		 		}
					}
	public void Dispose(){
					  Dispose(true);
					  GC.SuppressFinalize(this);
	}
			#endregion
    }
}
