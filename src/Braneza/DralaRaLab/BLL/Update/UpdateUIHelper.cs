namespace Braneza.DralaRaLab.BLL.Update
{
    /// <summary>
    /// Callbacks set by the form and called from business code to update panel visibility without
    /// referencing the form.
    /// </summary>
    public class UpdateUIHelper
    {
        /// <summary>
        /// for 机控器
        /// ControllerUpdateForm类中，步骤面板选择框的显示
        /// </summary>
        public static System.Action RangSelectPageVisibleAction;

        /// <summary>
        /// for 机控器
        /// ControllerUpdateForm类中，升级类型列表框的显示
        /// </summary>
        public static System.Action RcUpdateTypeControlVisibleAction;
    }
}
