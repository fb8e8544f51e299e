/*
 * Exposes a single StatusChanged event whose sender is the new Boolean status, raised by calling
 * OnStatusChange. Dispose unsets the Boolean listener on the native object, clears that pointer,
 * then releases the native events block, so each native resource is freed once even if Dispose
 * runs again.
 */
using System;

namespace MelraLia
{
    /// <summary>
    /// 机器人状态.
    /// </summary>
    public partial class MMechLock : IDisposable
    {     
        #region 事件声明,事件的声明用event关键字,注意名称的定义，与component下的无重复
            // These events are marked as instance events because they belong
                // to the instance of the component.  You cannot raise these events
                // from static methods on this class.
        public event System.EventHandler StatusChanged = null;
	#endregion

        #region 事件触发函数
	        protected void raise_StatusChanged(object sender,System.EventArgs e)
	            {
		               System.EventHandler temp = null;
		               temp = StatusChanged;
		               if ((null != temp))
		                {
		                     temp(sender,e);
		                }
                	}
			public void OnStatusChange(System.Boolean status)
	                    {
		    raise_StatusChanged(status, null);
		}
			#endregion
       #region 类结构及方法声明区域

			unsafe private FennoRex.IMechLock* _mechLock;
			unsafe private MMechLockEvents* _events;

			protected virtual void Dispose(bool disposing){
				
				if(disposing){
				    dispose_MechLock_mMechLockId();
				}else{
				    dispose_MechLock_mMechLockId();
				}
			}
			
			/// <summary>
			/// The unset call receives _events, so it has to run before releaseMMechLockEvents
			/// frees that block; reversing the two would hand it a released pointer.
			/// </summary>
			unsafe private void dispose_MechLock_mMechLockId(){
	 		if(null!=_mechLock){
			NativeMethods.UnsetBoolListener((byte*)_mechLock + 4, _events);
		 		_mechLock = (FennoRex.IMechLock * )(0);
	 		}

		 		if(null!=_events){
			     	NativeMethods.releaseMMechLockEvents(_events);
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
