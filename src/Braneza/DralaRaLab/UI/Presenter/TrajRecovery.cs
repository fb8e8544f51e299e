/*
 * Torque learning and trajectory recovery enums.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
	/// <summary>
	/// Failed is -1 even though it is listed last; UnStarted is 0, Learning 1 and Finished 2.
	/// </summary>
	public enum TorqueModelRectifyLearnStatus
	{
		UnStarted = 0,
		Learning,
		Finished,
		Failed = -1
	}

	public enum TrajRecoveryCheckMode
	{
		JOINT = 0,
		POSITION
	}

	public enum TrajRecoveryEditType
	{
		POSITION = 0,
		ROTATION,
	}
}
