/*
 * Creates the three type-specific settings panels and swaps them into panelControl1 by combo
 * index. SubViewInitialAndBind, which the constructor runs, must run before PageSwitch, because
 * PageSwitch indexes the dictionary it builds.
 */
using System;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class SP_InterferenceToolSetView
    {
        public void SubViewInitialAndBind()
        {
            try
            {
                this._MTCPBoxPanel = new SP_InterferenceToolSetView_MTCPPanel(this);
                this._BallBoxPanel = new SP_InterferenceToolSetView_BallPanel(this);
                this._ToolBoxPanel = new SP_InterferenceToolSetView_ToolBoxPanel(this);

                // Keys must equal the combo indices; each panel receives this view as its owner.
                this._switchDict = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Control>(0);
                this._switchDict.Add(0, null);
                this._switchDict.Add(1,_MTCPBoxPanel);
                this._switchDict.Add(2, _BallBoxPanel);
                this._switchDict.Add(3, _ToolBoxPanel);
            }
            catch (Exception ex)
            {
                Braneza.DralaRaLab.BLL.Log.Logger.LogException(ex);
            }
        }

        public void PageSwitch(int pageNum = 0)
        {
            try
            {
                // Clearing first means index 0 (null) or an unknown key leaves the panel empty.
                panelControl1.Controls.Clear();
                _switchIndex = pageNum;
                // An unknown key throws and is logged, with _switchIndex already updated.
                panelControl1.Controls.Add(_switchDict[pageNum]);
            }
            catch (Exception ex)
            {
                Braneza.DralaRaLab.BLL.Log.Logger.LogException(ex);
            }
        }

    }
}
