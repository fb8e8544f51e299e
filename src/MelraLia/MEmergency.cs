using System;

namespace MelraLia
{
    /// <summary>
    /// 机器人状态.
    /// </summary>
    public partial class MEmergency : IDisposable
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
	        /// Reads the delegate once, so a concurrent unsubscribe cannot cause a null call
	        /// between the check and the invoke.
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
			/// The emergency stop state arrives as a boxed Boolean sender. Handlers must not read
			/// EventArgs, which is null.
			/// </summary>
			public void OnStatusChange(System.Boolean status)
	                    {
		    raise_StatusChanged(status, null);
		}
			#endregion
   #region 类结构及方法声明区域

			unsafe private FennoRex.IEmergency* _emergency;
			unsafe private MEmergencyEvents* _events;

			/// <summary>
			/// Explicit disposal and finalization share the same cleanup, so the listener is never
			/// left registered.
			/// </summary>
			protected virtual void Dispose(bool disposing){
				
				if(disposing){
				    dispose_Emergency_mEmergencyId();
				}else{
				    dispose_Emergency_mEmergencyId();
				}
			}
			
			/// <summary>
			/// Unsets the offset-4 listener first, then releases the events block, so no callback
			/// lands on freed memory.
			/// </summary>
			unsafe private void dispose_Emergency_mEmergencyId(){
	 		if(null!=_emergency){
			    NativeMethods.UnsetBoolListener((byte*)_emergency + 4, _events);
		 		_emergency = (FennoRex.IEmergency * )(0);
	 		}

		 		// Clearing the pointer makes the release run at most once.
		 		if(null!=_events){
			     	NativeMethods.releaseMEmergencyEvents(_events);
			     	_events = null;
		 		}
					}
	/// <summary>
	/// Cleanup is complete, so finalization is suppressed.
	/// </summary>
	public void Dispose(){
					  Dispose(true);
					  GC.SuppressFinalize(this);
	}
			#endregion
    }
}
