/*
 * A public subclass of ShowWaittingModel for plugin code; it hands caption, description,
 * cancel-button visibility and an optional disconnect action unchanged to the base constructor.
 */
using Braneza.DralaRaLab.BLL.Core;
using System;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    /// <summary>
    /// 类继承自ShowWaittingModel，给插件中使用。
    /// </summary>
    public class ShowWaitting : ShowWaittingModel
    {
        public ShowWaitting(string caption, string description, bool isCancelBtnVisible, Action disConnectAction = null) : base(caption, description, isCancelBtnVisible, disConnectAction)
        {
        }
    }
}
