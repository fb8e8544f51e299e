/*
 * Extends IControlsController with separate page-level and item-level state updates, both keyed by
 * name.
 */
using System.Collections.Generic;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IMenuController : IControlsController
    {
        void ControlPage(IDictionary<string, ControlState> pagesState);
        void ControlItem(IDictionary<string, ControlState> itemsState);
    }
}
