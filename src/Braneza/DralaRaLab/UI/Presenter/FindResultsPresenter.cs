/*
 * Serves the find-results pane. The constructor registers the presenter in the service locator as
 * IFindResultsService so other code can reach it. UpdateSearchResults passes a result object to
 * the view and then asks the main view service to show the pane.
 */
using System;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 查找结果框的服务
    /// </summary>
    public class FindResultsPresenter : Presenter<IFindResultsView>, IFindResultsService
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="view">绑定界面</param>
        public FindResultsPresenter(IFindResultsView view)
            : base(view)
        {
            ServiceLocator.Instance().AddService<IFindResultsService>(this);
        }

        /// <summary>
        /// 更新查询结果
        /// </summary>
        /// <param name="searchResult">结果框中出现的内容的数组对象</param>
        public void UpdateSearchResults(object searchResult)
        {
            // Any failure, including a main view service that cannot be reached, is logged and
            // printed instead of being passed to the caller.
            try
            {
                View.UpdateSearchResults(searchResult);

                IMainViewPresenterService svc = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                svc.ShowFindResults();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintError(DTOTools.GTR("无法定位主程序服务"));
            }
        }

        #region IService 成员

        /// <summary>
        /// 查找窗口服务启动
        /// </summary>
        public void StartUp()
        {
        }

        /// <summary>
        /// 查找窗口服务关闭
        /// </summary>
        public void TearDown()
        {
        }

        #endregion
    }
}
