using System;

namespace MelraLia
{
    /// <summary>
    /// 机器人状态.
    /// </summary>
    public partial class MDynamicBrake : IDisposable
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
		/// 调用<see cref="OnStatusChange(Boolean)"/>触发这个事件.
		/// </summary>
                public event System.EventHandler StatusChanged = null;
	#endregion

        #region 事件触发函数
	        /// <summary>
	        /// Reads the delegate once into a local to survive a concurrent unsubscribe between the
	        /// check and the call.
	        /// </summary>
	        protected void raise_StatusChanged(object sender,System.EventArgs e)
	            {
		               System.EventHandler temp = null;
		               temp = StatusChanged;
		               if ((null != temp))
		                {
		                     temp(sender,e);
		                }
                	}
			/// <summary>
			/// The dynamic brake state is the boxed Boolean sender.
			/// </summary>
			public void OnStatusChange(System.Boolean status)
	                    {
		    raise_StatusChanged(status, null);
		}
			#endregion
        #region 类结构及方法声明区域

			unsafe private FennoRex.IDynamicBrake* _dynamicBrake;
			unsafe private MDynamicBrakeEvents* _events;

			/// <summary>
			/// Shared cleanup on both paths keeps the native listener from staying registered.
			/// </summary>
			protected virtual void Dispose(bool disposing){
				
				if(disposing){
				    dispose_DynamicBrake_mDynamicBrakeId();
				}else{
				    dispose_DynamicBrake_mDynamicBrakeId();
				}
			}
			
			/// <summary>
			/// The bool listener at offset 4 is removed before freeing the events block it calls
			/// back into.
			/// </summary>
			unsafe private void dispose_DynamicBrake_mDynamicBrakeId(){
	 		if(null!=_dynamicBrake){
			NativeMethods.UnsetBoolListener((byte*)_dynamicBrake + 4, _events);
		 		_dynamicBrake = (FennoRex.IDynamicBrake * )(0);
	 		}

		 		// Clearing the pointer ensures the block is released only once.
		 		if(null!=_events){
			     	NativeMethods.releaseMDynamicBrakeEvents(_events);
			     	_events = null;
		 		}
					}
	/// <summary>
	/// Finalization is suppressed because cleanup has finished.
	/// </summary>
	public void Dispose(){
					  Dispose(true);
					  GC.SuppressFinalize(this);
	}
			#endregion
    }
}
