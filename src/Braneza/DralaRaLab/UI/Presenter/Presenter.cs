/*
 * Base presenter that keeps the view passed to its constructor and forwards refresh requests to
 * it. Adding and removing refresh listeners goes to the IMainViewPresenterService fetched through
 * ServiceLocator on every call.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
	public abstract class Presenter<T> : IPresenter<T>
		where T : IView
	{
		private readonly T _view;

		/// <summary>
		/// Presenter对应的视图接口
		/// </summary>
		public T View { get { return _view; } }

		protected Presenter(T view)
		{
			// The view is set only here and the field is readonly, so a presenter stays bound to
			// one view.
			_view = view;
		}

		/// <summary>
		/// Update the User interface.
		/// </summary>
		public virtual void OnViewShowRefresh(object controller, uint refreshType)
		{
			View.ViewShowRefresh(controller, refreshType);
		}

		public virtual void RemoveShowRefresh(IViewShowRefresh view)
		{
			ServiceLocator.Instance().GetService<IMainViewPresenterService>().RemoveViewShowRefresh(view);
		}

		public virtual void AddShowRefresh(IViewShowRefresh view)
		{
			ServiceLocator.Instance().GetService<IMainViewPresenterService>().AddViewShowRefresh(view);
		}
	}
}
