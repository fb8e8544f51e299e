using System;

namespace MelraLia
{
    /// <summary>
    /// 机器人速度.
    /// </summary>
    public partial class MSpeed : IDisposable
    {     
		#region 事件声明,事件的声明用event关键字,注意名称的定义，与component下的无重复
                // These events are marked as instance events because they belong
		// to the instance of the component.  You cannot raise these events
		// from static methods on this class.
		/// <summary>
		/// 变化通知事件.
		/// 数值更改时发生.
		/// EvevntArgs.valueof（）==数值.
		/// 
		/// 通常没有任何必要去检查这个事件,除非你对更新指示跟踪,
		/// 或如果你初始化状态为用户请求的特性.
		/// 调用<see cref="OnValueChange(UInt16)"/>触发这个事件.
		/// </summary>
                public event System.EventHandler ValueChanged = null;
		#endregion

        #region 事件触发函数
	        /// <summary>
	        /// Copies the delegate to a local, so a concurrent removal cannot null it between the
	        /// check and the call.
	        /// </summary>
	        protected void raise_ValueChanged(object sender,System.EventArgs e)
	            {
		               System.EventHandler temp = null;
		               temp = ValueChanged;
		               if ((null != temp))
		                {
		                     temp(sender,e);
		                }
                	}
			/// <summary>
			/// The speed value is passed boxed as the sender, with null args. Handlers cast sender
			/// to UInt16.
			/// </summary>
			public void OnValueChange(System.UInt16 speed)
	                    {
		    raise_ValueChanged(speed, null);
		}
			#endregion
      #region 类结构及方法声明区域

			unsafe private FennoRex.ISpeed* _speed;
			unsafe private MSpeedEvents* _events;

			/// <summary>
			/// Same cleanup on both paths, so the native listener is released whether or not
			/// Dispose was called.
			/// </summary>
			protected virtual void Dispose(bool disposing){
				
				if(disposing){
				    dispose_Speed_mSpeedId();
				}else{
				    dispose_Speed_mSpeedId();
				}
			}
			
			/// <summary>
			/// Unsets the listener at offset 4 before freeing the events block it calls into.
			/// </summary>
			unsafe private void dispose_Speed_mSpeedId(){
	 		if(null!=_speed){
			NativeMethods.UnsetUInt16Listener((byte*)_speed + 4, _events);
		 		_speed = (FennoRex.ISpeed * )(0);
	 		}

		 		// The pointer is cleared, so a second Dispose does not release it again.
		 		if(null!=_events){
			     	NativeMethods.releaseMSpeedEvents(_events);
			     	_events = null;
		 		}
					}
	/// <summary>
	/// Finalization is skipped after explicit cleanup.
	/// </summary>
	public void Dispose(){
					  Dispose(true);
					  GC.SuppressFinalize(this);
	}
			#endregion
    }
}
