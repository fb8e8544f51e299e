namespace Braneza.DralaRaLab.BLL.Framework
{
    /// <summary>
    /// 变量监视服务
    /// </summary>
    public interface IVariateMonitorPresenterService : IService
    {
        /// <summary>
        /// 清除监视变量
        /// </summary>
        void ClearMonitorVars();

        /// <summary>
        /// 添加监视变量
        /// </summary>
        /// <param name="cursorVarStr">监视变量</param>
        /// <param name="pos">线程索引</param>
        /// <param name="fileName">文件名</param>
        /// <param name="taskId">线程ID</param>
        /// <param name="funcName">函数名字符串</param>
        /// <returns>添加成功则返回true</returns>
        bool AddVarStr(string cursorVarStr, int pos, string fileName, int taskId, string funcName);

        /// <summary>
        /// 设置是否ISVAR监视
        /// </summary>
        bool Enable { get; set; }

        /// <summary>
        /// 订阅监控变量
        /// </summary>
        void SendSubscribe();

        /// <summary> 刷新变量 </summary>
        void RefreshMonitorVars();

        /// <summary> 保存变量监视窗口中的数组给TypeEditor  </summary>
        void SaveMonitorVars();
    }
}
