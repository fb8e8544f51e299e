/*
 * Contract for applying ControlState values, keyed by element name, to the UI, and for replacing
 * the IUIShowingStrategy in use.
 */
using System.Collections.Generic;
using Braneza.DralaRaLab.DTO.Core;


namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 控制器
    /// </summary>
    public interface IControlsController
    {
        void ControlUI(IDictionary<string, ControlState> elements);
        void UpdateUIShowingStrategy(IUIShowingStrategy strategy);
    }
}
