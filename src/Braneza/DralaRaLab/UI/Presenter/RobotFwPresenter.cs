using System;
using System.Collections.Generic;

using Braneza.DralaRaLab.BLL.Update;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// P层:新的机型选择界面，新的fw更新过程通过机型确定更新内容
    /// </summary>
    public class RobotFwPresenter
    {
        /// <summary>
        /// P层中的V层
        /// </summary>
        private IRobotFwView _view;

        /// <summary>
        /// 机型选择界面构造方法
        /// </summary>
        /// <param name="view">实现机型选择界面接口</param>
        public RobotFwPresenter(IRobotFwView view)
        {
            _view = view;
        }

        /// <summary>
        /// 刷新配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRefreshConfig(object sender, EventArgs e)
        {
            //在此加载机型列表
            _view.Ch1FwList = new List<string>() { "Scara_A", "Scara_R", "ArticulatedArm_A" };
        }
    }
}
