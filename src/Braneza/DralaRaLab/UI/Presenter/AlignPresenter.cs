/*
 * Handles the alignment view's load and destroy events; loading asks the view to set up its own
 * controls, and destroying does nothing.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Presenter for the alignment screen; all setup is done by the view.
    /// </summary>
    public class AlignPresenter : Presenter<IAlignView>, IViewShowRefresh
    {
        #region Public Method

        public AlignPresenter(IAlignView view) : base(view)
        {
            
        }

        #region Public Member
        public void OnViewLoad(object sender, EventArgs e)
        {
            // Runs on the load event rather than in the constructor, so control setup waits until
            // the view is loading.
            base.View.InitControls();
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {

        }
        #endregion

        #endregion
    }
}
