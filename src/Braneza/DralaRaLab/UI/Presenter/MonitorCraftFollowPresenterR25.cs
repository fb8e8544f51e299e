/*
 * Presenter for the R25 conveyor-tracking monitor view that only satisfies IDocument and
 * IViewShowRefresh. View load and destroy return at once, the editor callbacks do nothing, and no
 * data is read from the controller, even though a Controller can be assigned.
 */
using System;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class MonitorCraftFollowPresenterR25:Presenter<IMonitorCraftFollowViewR25>, IDocument, IViewShowRefresh
    {
        public Controller Controller { get; set; }

        public MonitorCraftFollowPresenterR25(IMonitorCraftFollowViewR25 view)
            :base(view)
        {
        }

        #region IDocument 接口

        #region IDocument 属性

        public string Name
        {
            get;
            set;
        }

        public string Text
        {
            get;
            set;
        }

        public bool ReadOnly
        {
            get;
            set;
        }

        public bool Modified
        {
            get;
            set;
        }

        #endregion

        #region IDocument 方法

        /// <summary>
        /// Close, rename and the edit and navigation commands all return false; only CopyAll and
        /// AboutToClose return true, the same answers MonitorCraftFollowPresenter gives.
        /// </summary>
        public bool Close()
        {
            return false;
        }

        public bool Rename(string newName)
        {
            return false;
        }

        public bool Copy()
        {
            return false;
        }

        public bool CopyAll()
        {
            return true;
        }

        public bool Cut()
        {
            return false;
        }

        public bool Paste()
        {
            return false;
        }

        public bool Save()
        {
            return false;
        }

        public bool Undo()
        {
            return false;
        }

        public bool Redo()
        {
            return false;
        }

        public bool Find()
        {
            return false;
        }

        public bool Replace()
        {
            return false;
        }

        public bool Forward()
        {
            return false;
        }

        public bool Backward()
        {
            return false;
        }

        public bool AboutToClose()
        {
            return true;
        }
        #endregion

        #endregion

        /// <summary>
        /// Nothing is set up on load, so OnViewDestroyed has nothing to release.
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            return;
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            return;
        }

        #region 分支和编辑器通过MessageManager方式的消息传递回调

        /// <summary>
        /// 先关闭编辑器，再通知编辑器子窗口进行关窗
        /// </summary>
        public void CloseEditors()
        {
            // Do nothing
        }

        /// <summary>
        /// 设置编辑器参数
        /// </summary>
        /// <param name="objHeader"></param>
        /// <param name="objContent"></param>
        public void SetValue(object objHeader, object objContent)
        {
            // Do nothing
        }
        #endregion
    }
}
