/*
 * Presents the start page: commands to create, open or load a solution from the controller, and
 * the most recent solutions taken from IdeConfig. On load the config is reloaded, up to five
 * recent entries are added to the view, and the presenter registers for show refresh and for
 * SolutionChanged. Each of those registrations is undone in OnViewDestroyed. Whenever a solution
 * changes, the view's list is cleared and rebuilt. The IDocument members are placeholders that
 * report success, apart from Close and AboutToClose.
 */
using System;

using Braneza.DralaRaLab.BLL;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.ShowingStrategy;
using MelraLia;
using System.IO;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 欢迎页面
    /// </summary>
    public class StartPagePresenter : Presenter<IStartPageView>, IDocument, IViewShowRefresh
    {
        /// <summary>
        /// Nothing is set up here; registration happens in OnViewLoad.
        /// </summary>
        public StartPagePresenter(IStartPageView view) : base(view)
        {
        }   
        
        /// <summary>
        /// 初始化
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            // Config is reloaded first so the recent list reflects what is currently stored.
            IdeConfig.Refresh();

            /** 显示欢迎页面历史 */
            RefreshRecentRcSolutions();

            /** 更新ucIndex值 */
            base.View.InitControls();

            /** 添加刷新控制器 */
            AddShowRefresh(this);            
            // This subscription is paired with the unsubscribe in OnViewDestroyed; without that,
            // the static event would keep this presenter alive and keep calling it.
            IdeConfig.SolutionChanged += OnSolutionChanged;
        }

        /// <summary>
        /// 工程打开/新建/关闭后刷新最近工程
        /// </summary>
        private void OnSolutionChanged(object sender, EventArgs e)
        {
            // Opening, creating or closing a solution rebuilds the recent list through the same
            // clear-then-add path.
            RefreshSolutionItem();
        }

        /// <summary>
        /// 新建工程
        /// </summary>
        public void OnCreateNewSolution(object sender, EventArgs e)
        {
            // Every start page command acts on the default RcProject of whichever controller is
            // active at the time of the click.
            BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject().New();
            Logger.LogTranslatedOperation("点击 起始页->新建工程");
        }

        /// <summary>
        /// 打开工程
        /// </summary>
        public void OnOpenSolution(object sender, EventArgs e)
        {
            BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject().Open();
            Logger.LogTranslatedOperation("点击 起始页->打开本地工程");
        }

        /// <summary>
        /// 最近5次的工程
        /// </summary>
        public void OnRecentRcSolutionSelected(object sender, EventArgs e)
        {
            // The sender carries the full path of the chosen recent solution.
            BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject().Open((string)sender);
            Logger.LogOperation(DTOTools.GTR("点击 起始页->打开最近工程：{0}").Replace("{0}", (string)sender));
        }

        /// <summary>
        /// 打开控制器工程
        /// </summary>
        public void OnLoadRcSolutionFromController(object sender, EventArgs e)
        {
            BLL.ControllerManager.ControllerManager.GetActiveController().GetDefaultRcProject().LoadFromRc();
            Logger.LogTranslatedOperation("点击 起始页->打开控制器工程");
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public void RefreshSolutionItem()
        {
            /** 重新读取最近5次的工程 */
            base.View.ClearRecentSolutionItems();
            // The list is cleared before re-adding, since RefreshRecentRcSolutions only appends
            // items.
            RefreshRecentRcSolutions();
        }

        /// <summary>
        /// 清除最近工程
        /// </summary>
        public void OnClearRecentPrj(object sender, EventArgs e)
        {
            /** 清除所有项 */
            IdeConfig.ClearRecentItems();
            // Stored items are removed and the config reloaded before the view is emptied.
            IdeConfig.Refresh();
            base.View.ClearRecentSolutionItems();
        }

        /// <summary>
        /// 清除最近工程
        /// </summary>
        public void OnClearThisPrj(object sender, EventArgs e)
        {
            // The sender carries the full path of the entry to remove; after removal the remaining
            // entries are redisplayed.
            string FullName = sender as string;
            IdeConfig.ClearThisItem(FullName);
            IdeConfig.Refresh();
            /** 刷新 */
            RefreshSolutionItem();
        }

        #region IDocument
        /// <summary>
        /// 文档名称
        /// </summary>
        public string Name
        {
            get { return base.View.Name; }
            set { base.View.Name = value; }
        }

        /// <summary>
        /// 文档显示的文本
        /// </summary>
        public string Text
        {
            get { return base.View.Text; }
            set { base.View.Text = value; }
        }

        /// <summary>
        /// 只读标志
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// 关闭文档
        /// </summary>
        public bool Close()
        {
            try
            {
                // Closes by the fixed document name StartPageView rather than by View.Name.
                DocumentManager.CloseDocument("StartPageView");
                return true;
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("文档关闭错误");
                Logger.LogException(ex);
            }

            return false;
        }

        /// <summary>
        /// 重命名文档
        /// </summary>
        /// <param name="newName">文档名称</param>
        /// <returns>是否重命名成功</returns>
        public bool Rename(string newName)
        {
            // This member and the editing commands below do nothing and report success.
            return true;
        }

        /// <summary>
        /// 复制选中内容
        /// </summary>
        /// <returns>是否复制成功</returns>
        public bool Copy()
        {
            return true;
        }

        /// <summary>
        /// 复制全部内容
        /// </summary>
        /// <returns>是否复制成功</returns>
        public bool CopyAll()
        {
            return true;
        }
        /// <summary>
        /// 剪切选中内容
        /// </summary>
        /// <returns>是否剪切成功</returns>
        public bool Cut()
        {
            return true;
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <returns>是否粘贴成功</returns>
        public bool Paste()
        {
            return true;
        }

        /// <summary>
        /// 保存文档
        /// </summary>
        /// <returns>是否保存成功</returns>
        public bool Save()
        {
            return true;
        }

        /// <summary>
        /// 撤销一步
        /// </summary>
        /// <returns>是否撤销</returns>
        public bool Undo()
        {
            return true;
        }
        /// <summary>
        /// 恢复一步
        /// </summary>
        /// <returns>是否恢复</returns>
        public bool Redo()
        {
            return true;
        }

        /// <summary>
        /// 查找
        /// </summary>
        /// <returns>是否查找成功</returns>
        public bool Find()
        {
            return true;
        }

        /// <summary>
        /// 替换
        /// </summary>
        /// <returns>是否替换成功</returns>
        public bool Replace()
        {
            return true;
        }

        /// <summary>
        /// 导航到下一个编辑点 
        /// </summary>
        /// <returns>是否成功</returns>
        public bool Forward()
        {
            return true;
        }

        /// <summary>
        /// 导航到上一个编辑点
        /// </summary>
        /// <returns>是否成功</returns>
        public bool Backward()
        {
            return true;
        }

        /// <summary>
        /// 是否被修改
        /// </summary>
        public bool Modified { get; private set; }

        /// <summary>
        /// 文档关闭时调用
        /// </summary>
        /// <returns>比如用户选择了“取消关闭文档”操作</returns>
        public bool AboutToClose()
        {
            // Whether the page may close is decided by DocumentOperator.
            return BLL.Common.DocumentOperator.DocumentAboutToClose(this);
        }
        #endregion IDocument

        #region IViewShowRefresh
        /// <summary>
        /// 刷新视图
        /// </summary>
        public void SetValue(object objHeader, object objContent)
        {

        }

        /// <summary>
        /// 关闭视图
        /// </summary>
        public void CloseEditors()
        { }

        /// <summary>
        /// 视图销毁
        /// </summary>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            /** 销毁与当前控制器关联的刷新资源 */
            RemoveShowRefresh(this);
            // Undoes the subscription made in OnViewLoad.
            IdeConfig.SolutionChanged -= OnSolutionChanged;
        }
        #endregion

        /// <summary>
        /// 显示最近工程
        /// </summary>
        public void RefreshRecentRcSolutions()
        {
            // The stored list is treated as oldest first, and the newest entries are shown first.
            var fullNames = IdeConfig.Data.RecentRcSolutionFullNames;
            for (int i = fullNames.Count - 1; i >= 0; i--)
            {
                // Stops after five items. With eight stored entries, the loop adds indices 7 down
                // to 3 and breaks at 2 because 2 < 8 - 5; with three entries all of them are
                // shown.
                if (i < fullNames.Count - 5)
                {
                    break;
                }

                string fullName = fullNames[i];
                // The item text is the file name without its extension, while the full path is
                // kept for opening.
                string name = Path.GetFileNameWithoutExtension(fullName);
                base.View.AddRecentSolutionItem(name, fullName);
            }
        }
    }
}
