using System;

namespace MelraLia
{
    /// <summary>
    /// 点动步长.
    /// </summary>
    public partial class MMoveStep : IDisposable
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
		/// 调用<see cref="OnGradeChange(M_MoveStepGrade)"/>触发这个事件.
		/// </summary>
        public event System.EventHandler GradeChanged = null;
		#endregion

        #region 事件触发函数
	        /// <summary>
	        /// The local copy prevents a null invocation under concurrent unsubscription.
	        /// </summary>
	        protected void raise_GradeChanged(object sender,System.EventArgs e)
	            {
		               System.EventHandler temp = null;
		               temp = GradeChanged;
		               if ((null != temp))
		                {
		                     temp(sender,e);
		                }
                	}
			/// <summary>
			/// The sender is the boxed M_MoveStepGrade, and EventArgs is null.
			/// </summary>
			public void OnGradeChange(M_MoveStepGrade grade)
	                    {
		    raise_GradeChanged(grade, null);
		}
			#endregion
       #region 类结构及方法声明区域

			unsafe private FennoRex.IMoveStep* _moveStep;
			unsafe private MMoveStepEvents* _events;

			/// <summary>
			/// The same cleanup runs on Dispose and on finalization, so the grade listener is
			/// always unset.
			/// </summary>
			protected virtual void Dispose(bool disposing){
				
				if(disposing){
				    dispose_MoveStep_mMoveStepId();
				}else{
				    dispose_MoveStep_mMoveStepId();
				}
			}
			
			/// <summary>
			/// The offset-4 grade listener is removed before the events block is released.
			/// </summary>
			unsafe private void dispose_MoveStep_mMoveStepId(){
	 		if(null!=_moveStep){
			NativeMethods.UnsetMoveStepGradeListener((byte*)_moveStep + 4, _events);
		 		_moveStep = (FennoRex.IMoveStep * )(0);
	 		}

		 		// Nulling after release makes extra Dispose calls do nothing to the block.
		 		if(null!=_events){
			     	NativeMethods.releaseMMoveStepEvents(_events);
			     	_events = null;
		 		}
					}
	/// <summary>
	/// Suppresses the finalizer after explicit cleanup.
	/// </summary>
	public void Dispose(){
					  Dispose(true);
					  GC.SuppressFinalize(this);
	}
			#endregion
    }
}
