using System;

namespace MelraLia
{
    /// <summary>
    /// 机器人状态.
    /// </summary>
    public partial class MEnable : IDisposable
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
	        /// The local copy avoids a null invoke if the last handler unsubscribes on another
	        /// thread mid-check.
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
			/// The enable state is the sender as a boxed Boolean. EventArgs is null.
			/// </summary>
			public void OnStatusChange(System.Boolean status)
	                    {
		    raise_StatusChanged(status, null);
		}
			#endregion
        #region 类结构及方法声明区域

			unsafe private FennoRex.IEnable* _enable;
			unsafe private MEnableEvents* _events;

			/// <summary>
			/// Both paths run one cleanup, so the native bool listener is always released.
			/// </summary>
			protected virtual void Dispose(bool disposing){
				
				if(disposing){
				    dispose_Enable_mEnableId();
				}else{
				    dispose_Enable_mEnableId();
				}
			}
			
			/// <summary>
			/// The bool listener at offset 4 is removed before its events block is released,
			/// otherwise the native side could call freed memory.
			/// </summary>
			unsafe private void dispose_Enable_mEnableId(){
	 		if(null!=_enable){
			    NativeMethods.UnsetBoolListener((byte*)_enable + 4, _events);
		 		_enable = (FennoRex.IEnable * )(0);
	 		}

		 		// Nulling after release keeps repeated Dispose calls from freeing twice.
		 		if(null!=_events){
			     	NativeMethods.releaseMEnableEvents(_events);
			     	_events = null;
		 		}
					}
	/// <summary>
	/// SuppressFinalize prevents the finalizer from repeating cleanup already done.
	/// </summary>
	public void Dispose(){
					  Dispose(true);
					  GC.SuppressFinalize(this);
	}
			#endregion
    }
}
