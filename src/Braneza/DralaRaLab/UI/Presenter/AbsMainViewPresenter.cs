/*
 * Abstract base for presenters of an IMainView that must also supply a MenuController; its
 * constructor just hands the view to Presenter.
 */
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
	/// <summary>
	/// 以winform模式实现的主界面
	/// </summary>
	public abstract class AbsMainViewPresenter : Presenter<IMainView>
	{
		public abstract IMenuController MenuController { get; }

		protected AbsMainViewPresenter(IMainView view) : base(view)
		{
		}
	}
}
