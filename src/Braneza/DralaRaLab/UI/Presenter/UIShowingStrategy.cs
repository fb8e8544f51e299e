/*
 * Base for strategies holding a ControlState per named control; the constructor creates an empty
 * map but never calls InitShowingStrategy.
 */
using System.Collections.Generic;

namespace Braneza.DralaRaLab.UI.Presenter
{
	public abstract class UIShowingStrategy : IUIShowingStrategy
	{
		public IDictionary<string, DTO.Core.ControlState> ShowingStrategy { get; protected set; }

		protected UIShowingStrategy()
		{
			ShowingStrategy = new Dictionary<string, DTO.Core.ControlState>();
		}

		protected abstract void InitShowingStrategy();
	}
}
