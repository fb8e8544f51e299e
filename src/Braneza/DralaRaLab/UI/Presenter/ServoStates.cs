/*
 * Enumerations for servo reset, stop, safety door, number display, installation and related switch
 * states.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{

	/// <summary>
	/// Because Error is -1, the following members take Initial 0, Ing 1, Finished 2 and Unknown 3.
	/// </summary>
	public enum ResetSts
	{
		Error = -1,
		Initial,
		Ing,
		Finished,
		Unknown,
	}

	public enum StopMachineState
	{
		Default = -1,
		Stop = 0,
		Pause = 1,

	}

	public enum NumDisplayFormat
	{
		Binary = 0,
		Decimal,
		Hexadecimal,
		Float32Bit,
	};

	public enum ServoVerifySwitchSts
	{
		Off = 0,
		On,
		Unknown,
	}

	public enum SafetyDoorState
	{
		Default = -1,
		Close = 0,
		Open = 1,
	}

	/// <summary>
	/// Implicit numbering gives Type1Joint 1, Type1Traj 2, Type2 3 and Unknown 4.
	/// </summary>
	public enum SafeDoorTrigedStopType
	{
		Type0 = 0,
		Type1Joint,
		Type1Traj,
		Type2,
		Unknown
	}

	public enum SoftMoveSelect
	{
		JOINT = 0,
		DECARE,
	}

	/// <summary>
	/// On is 3, so casting 1 or 2 to this enum yields an unnamed value rather than On.
	/// </summary>
	public enum VibCtrlSwitch
	{
		Off = 0x00,
		On = 0x03,
		Unknown = 0x04,
	}

	public enum MatchSwitch
	{
		Off = 0x00,
		On = 0x01,
		Unknown = 0x02,
	}

	public enum InstallType
	{
		Normal = 0,
		Revert,
		SideUp,
		SideDown,
		SideIn,
		SideOut,
		Other,
	}

	public enum InstallTabPageIndex
	{
		ArmInstallSetting = 0,
		ArmInstallDetecting = 1,
	}
}
