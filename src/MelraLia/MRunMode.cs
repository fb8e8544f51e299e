using System;

namespace MelraLia
{
    /// <summary>
    /// 机器人状态.
    /// </summary>
    public partial class MRunMode : IDisposable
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
        /// 调用<see cref="OnModeChange(M_RunMode)"/>触发这个事件.
        /// </summary>
        public event System.EventHandler ModeChanged = null;

        #endregion

        #region 事件触发函数
	        /// <summary>
	        /// The local copy guards the invoke against concurrent handler removal.
	        /// </summary>
	        protected void raise_ModeChanged(object sender,System.EventArgs e)
	            {
		               System.EventHandler temp = null;
		               temp = ModeChanged;
		               if ((null != temp))
		                {
		                     temp(sender,e);
		                }
                	}
			/// <summary>
			/// The sender is the boxed M_RunMode value, and the args are null.
			/// </summary>
			public void OnModeChange(M_RunMode mRunMode)
	                    {
		    raise_ModeChanged(mRunMode, null);
		}
			#endregion
      #region 类结构及方法声明区域

			unsafe private FennoRex.IRunMode* _runMode;
			unsafe private MRunModeEvents* _events;

			/// <summary>
			/// One cleanup path for both disposal kinds keeps the run mode listener from outliving
			/// this object.
			/// </summary>
			protected virtual void Dispose(bool disposing){
				
				if(disposing){
				    dispose_RunMode_mRunModeId();
				}else{
				    dispose_RunMode_mRunModeId();
				}
			}
			
			/// <summary>
			/// The run mode listener at offset 4 is removed before its events block is released.
			/// </summary>
			unsafe private void dispose_RunMode_mRunModeId(){
	 		if(null!=_runMode){
			NativeMethods.UnsetRunModeListener((byte*)_runMode + 4, _events);
		 		_runMode = (FennoRex.IRunMode * )(0);
	 		}

		 		// Nulling makes a repeated Dispose skip the release.
		 		if(null!=_events){
			     	NativeMethods.releaseMRunModeEvents(_events);
			     	_events = null;
		 		}
					}
	/// <summary>
	/// SuppressFinalize avoids a second cleanup from the finalizer.
	/// </summary>
	public void Dispose(){
					  Dispose(true);
					  GC.SuppressFinalize(this);
	}
			#endregion
    }
}
