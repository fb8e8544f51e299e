/*
 * Turns native user-coordinate notifications into two managed events: one for the current ID and
 * one naming the ID whose data changed. Each is raised through a public On…Change method with the
 * UInt16 boxed as sender. Dispose unsets two UInt16 listeners on the native object, clears the
 * pointer, then frees the native events block.
 */
using System;

namespace MelraLia
{
    /// <summary>
    /// 用户坐标。
    /// </summary>
    public partial class MWobj : IDisposable
    {     
		#region 事件声明,事件的声明用event关键字,注意名称的定义，与component下的无重复
                // These events are marked as instance events because they belong
		// to the instance of the component.  You cannot raise these events
		// from static methods on this class.
		public event System.EventHandler CurrentIdChanged = null;		
		public event System.EventHandler WobjDataChanged = null;
		#endregion

        #region 事件触发函数
                /// <summary>
                /// Reading the event into a local before testing it avoids invoking a delegate that
                /// another thread cleared after the null check.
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
        /// Handlers get null EventArgs, so the ID is available only as (UInt16)sender; for example,
        /// OnCurrentIdChange(3) delivers a boxed 3 to every CurrentIdChanged subscriber.
        /// </summary>
        public void OnCurrentIdChange(System.UInt16 currentId)
                    {
        raise_CurrentIdChanged(currentId, null);
                            }
                protected void raise_WobjDataChanged(object sender,System.EventArgs e)
                    {
                               System.EventHandler temp = null;
                               temp = WobjDataChanged;
                               if ((null != temp))
                                {
                                     temp(sender,e);
                                }
                    }
        public void OnWobjDataChange(System.UInt16 wobjId)
                    {
        raise_WobjDataChanged(wobjId, null);
                            }
				#endregion

        #region 类结构及方法声明区域

        unsafe private FennoRex.IWobj* _wobj;
        unsafe private MWobjEvents* _events;

        protected virtual void Dispose(bool disposing){
			
			if(disposing){
			    dispose_Wobj_mWobjId();
			}else{
			    dispose_Wobj_mWobjId();
			}
		}
			
		/// <summary>
		/// Releasing _events last matters because both unset calls receive it. Both fields end up
		/// null, so calling Dispose twice skips every native call the second time.
		/// </summary>
		unsafe private void dispose_Wobj_mWobjId(){
		if(null!=_wobj){
			NativeMethods.UnsetUInt16Listener((byte*)_wobj + 4, _events);
			NativeMethods.UnsetUInt16Listener((byte*)_wobj + 20, _events);
			_wobj = (FennoRex.IWobj * )(0);
		}

		if(null!=_events){
		    NativeMethods.releaseMWobjEvents(_events);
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
