/*
 * Exposes a read-only map from string keys to ControlState values.
 */
using System.Collections.Generic;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IUIShowingStrategy
    {
        IDictionary<string, ControlState> ShowingStrategy { get; }
    }
}
