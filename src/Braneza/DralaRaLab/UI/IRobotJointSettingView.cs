/*
 * View contract extending IView with a state tip, selection flags, a controller, a selected index
 * and a write-only RobotName.
 */
namespace Braneza.DralaRaLab.UI
{
	public interface IRobotJointSettingView : Presenter.IView
	{
		string StrLabelStateTip { get; set; }

		bool IsSelected { get; set; }

		BLL.ControllerManager.Controller Controller { get; set; }

		int SelectedItem { get; set; }

		string RobotName { set; }
	}
}
