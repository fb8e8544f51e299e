/*
 * Holds a Controller for a view without reading or writing any data: SaveData and RefreshData are
 * empty. The presenter is only registered for show-refresh when the view loads and removed again
 * when the view is destroyed.
 */
using System;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class LooseBrakePresenter : SimpleParamPresenter<ILooseBrakeView>, IViewShowRefresh
    {
        public LooseBrakePresenter(ILooseBrakeView view) : base(view)
        {
        }

        public override void SaveData(object sender, EventArgs e)
        {

        }

        public override void RefreshData(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 模块处理
        /// </summary>
        public Controller Controller { get; set; }

        public void OnViewLoad(object sender, EventArgs e)
        {
            AddShowRefresh(this);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
        }
    }
}
