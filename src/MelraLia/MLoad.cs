/*
 * Wraps a native load object for managed code. Three events report a changed current load ID, a
 * load identification status and changed load data, and each is raised through a public On…Change
 * method that hands the new value to subscribers as the event sender. Disposal detaches the
 * listeners registered on the native object, then releases the native events block. Both steps are
 * guarded by null checks and clear their pointer, so repeated Dispose calls do nothing.
 */
using System;

namespace MelraLia
{
    /// <summary>
    /// Load数据.
    /// </summary>
    public partial class MLoad : IDisposable
    {     
        #region 事件声明,事件的声明用event关键字,注意名称的定义，与component下的无重复
        // These events are marked as instance events because they belong
        // to the instance of the component.  You cannot raise these events
        // from static methods on this class.
		/// <summary>
		/// 当前使用Load数据ID变化通知事件.
		/// 当前使用Load数据ID更改后发生.
		/// EvevntArgs.valueof（）==当前使用Load数据ID.
		/// 
		/// 通常没有任何必要去检查这个事件,除非你对更新指示跟踪,
		/// 或如果你初始化状态为用户请求的特性.
		/// 调用<see cref="OnCurrentIdChange(UInt16)"/>触发这个事件.
		/// </summary>
        public event System.EventHandler CurrentIdChanged = null;
		/// <summary>
		/// Load数据负载XYZ辨识通知事件.
		/// 
		/// 
		/// 调用<see cref="OnIdentifyStatusChange(int)"/>触发这个事件.
		/// </summary>
        public event System.EventHandler IdentifyStatusChanged = null;
		/// <summary>
		/// Load数据发生改变通知事件.
		/// 
		/// 
		/// 调用<see cref="OnLoadDataChange(byte)"/>触发这个事件.
		/// </summary>
		public event System.EventHandler LoadDataChanged = null;
		#endregion

        #region 事件触发函数
	        /// <summary>
	        /// Copying the delegate into a local first means that a handler unsubscribed on another
	        /// thread, between the null check and the call, cannot leave a null delegate to invoke.
	        /// </summary>
	        protected void raise_CurrentIdChanged(object sender,System.EventArgs e)
	            {
		               System.EventHandler temp = null;
		               temp = CurrentIdChanged;
		               if ((null != temp))
		                {
		                     temp(sender,e);
		                }
                	}
			/// <summary>
			/// The ID is boxed and passed as sender with null EventArgs, so handlers must read
			/// (UInt16)sender rather than e.
			/// </summary>
			public void OnCurrentIdChange(System.UInt16 currentId)
	                    {
		    raise_CurrentIdChanged(currentId, null);
		}
		protected void raise_IdentifyStatusChanged(object sender,System.EventArgs e)
			{
			       System.EventHandler temp = null;
			       temp = IdentifyStatusChanged;
			       if ((null != temp))
			        {
			             temp(sender,e);
			        }
			}
	public void OnIdentifyStatusChange(System.Int32 index)
	    {
		raise_IdentifyStatusChanged(index, null);
	    }
	protected void raise_LoadDataChanged(object sender,System.EventArgs e)
		{
		       System.EventHandler temp = null;
		       temp = LoadDataChanged;
		       if ((null != temp))
		        {
		             temp(sender,e);
		        }
		}
	/// <summary>
	/// Handlers of LoadDataChanged receive a boxed Byte as sender, unlike the UInt16 delivered by
	/// CurrentIdChanged, so a cast to the wrong width fails at run time.
	/// </summary>
	public void OnLoadDataChange(System.Byte loadDataId)
	    {
		raise_LoadDataChanged(loadDataId, null);
	    }
			#endregion
      #region 类结构及方法声明区域

			unsafe private FennoRex.ILoad* _load;
			unsafe private MLoadEvents* _events;

			protected virtual void Dispose(bool disposing){
				
				if(disposing){
				    dispose_Load_mLoadId();
				}else{
				    dispose_Load_mLoadId();
				}
			}
			
			unsafe private void dispose_Load_mLoadId(){
	 		if(null!=_load){
			NativeMethods.UnsetUInt16Listener((byte*)_load + 4, _events);
			NativeMethods.UnsetDataListener((byte*)_load + 36, _events);
		 		_load = (FennoRex.ILoad * )(0);
	 		}

		 		if(null!=_events){
			     	NativeMethods.releaseMLoadEvents(_events);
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
