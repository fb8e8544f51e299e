/*
 * Carries the caption, description and cancel-button visibility the UI shows while loading, plus
 * an optional action. The constructor sets all four, and the class itself never invokes the
 * action.
 */
using System;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// 通知UI加载中信息的实体类
    /// </summary>
    public class ShowWaittingModel
    {
        public ShowWaittingModel(string caption, string description, bool isCancelBtnVisible, Action disConnectAction = null)
        {
            Caption = caption;
            Description = description;
            IsCancelBtnVisible = isCancelBtnVisible;
            DisConnectAction = disConnectAction;
        }

        public string Caption { get; set; }
        public string Description { get; set; }
        public bool IsCancelBtnVisible { get; set; }

        public Action DisConnectAction { get; set; }
    }
}
