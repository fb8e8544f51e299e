/*
 * View contract that adds only an InitControls call to IView.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
	public interface IAlignView : IView
	{
		void InitControls();
	}
}
