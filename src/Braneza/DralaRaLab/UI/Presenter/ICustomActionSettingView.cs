/*
 * Settings child view that reports whether its button is visible and raises ButtonVisableChanged
 * when that visibility changes.
 */
using System;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ICustomActionSettingView : IParamSettingsChildView, IView
    {
        /// <summary>
        /// 获取是否显示保存按键
        /// </summary>
        bool ButtonVisable { get; }

        /// <summary>
        /// 使能按键显示发生变化
        /// </summary>
        event EventHandler ButtonVisableChanged;
    }
}
