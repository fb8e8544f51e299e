namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// View for the load parameters.
    /// </summary>
    public interface ILoadParamView : IView
    {
        /// <summary>
        /// 名称
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// 参数值
        /// </summary>
        string Text { get; set; }
        /// <summary>
        /// 设置只读属性
        /// </summary>
        bool ReadOnly { get; set; }
        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="dataObj"></param>
        void BindData(object  dataObj);
        /// <summary>
        /// 清除数据
        /// </summary>
        void ClearData();
        /// <summary>
        /// 初始化grdview
        /// </summary>
        void InitGridControl();
    }
}
