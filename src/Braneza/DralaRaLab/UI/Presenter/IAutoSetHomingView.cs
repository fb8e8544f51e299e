/*
 * Two contracts for homing setup. The main view receives zero positions as int arrays and holds
 * state and flag values. The sub-view interface is entered, exited and switched between editable
 * and non-editable.
 */
using System.Threading;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IAutoSetHomingView : IParamSettingsChildView, IView
    {
        string SelectJointName { get; }
        void StateShow(string state);

        /// <summary>
        /// 更新修改后的零点信息
        /// </summary>
        /// <param name="axisNum">axisNum 当前控制柜轴配置</param>
        /// <param name="zeroAbsPos">修改后的零点绝对值(一轴修改模式下的轴零点绝对值已更改为修改后的零点绝对值)</param>
        void UpdateModifyZero(short axisNum, int[] zeroAbsPos);

        /// <summary>
        /// 更新当前零点信息
        /// </summary>
        /// <param name="curZeroPos">当前机器人关节零点</param>
        void UpdateCurAbsZero(int[] curZeroPos);

        //标记关节原点设置界面是否显示中
        bool IsHomingFormOpening { set; get; }

        //标记关节原点设置界面开始归零按钮是否使能
        bool StartHomingButtonEnabled { set; get; }
        /// <summary>
        /// Exposes the view's synchronization context so that code running on another thread can
        /// marshal work onto the context the view captured.
        /// </summary>
        SynchronizationContext SyncContext { get; }
    }

    /// <summary>
    /// Sub-view lifecycle: EnterView and ExitView bracket a visit. Editable has a setter but no
    /// getter, so this contract cannot report the current editable state.
    /// </summary>
    public interface IAutoSetHomingSubViews
    {
        void EnterView();
        void ExitView();
        bool Editable { set; }
        bool IsOpening { get; }
    }

}
