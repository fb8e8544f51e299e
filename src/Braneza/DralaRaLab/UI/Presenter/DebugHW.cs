/*
 * Declares the view contract for editing an arm's install angles, install type and install monitor
 * state, along with enums for debug button modes, sensitivity levels, emergency stop options,
 * switch states, crash detection and analysis result codes.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
	public interface IArmInstallTypeSettingView : IParamSettingsChildView, IView
	{
		/// <summary>
		/// Angles and install type are set as one group. GetInstallPara reads them back through ref
		/// parameters.
		/// </summary>
		void SetInstallPara(double gravAlpha, double gravBeta, double gravGamma, InstallType showType);

		/// <summary>
		/// Because the parameters are ref, callers must assign each variable before the call, and
		/// the view overwrites them with its current values.
		/// </summary>
		void GetInstallPara(ref double gravAlpha, ref double gravBeta, ref double gravGamma, ref InstallType showType);

		void SetInstallMonitorState(ushort state);

		/// <summary>
		/// Reports through a ref argument, so the caller supplies an assigned variable that the
		/// view replaces.
		/// </summary>
		void GetInstallMonitorToggleState(ref ushort state);

		void SetMsg(string msg);
	}

	public enum DebugButtonMode
	{
		HOLD,
		CLICK,
		UNKOWN
	}

	/// <summary>
	/// Members take implicit values from 0, so Unknown here is 4.
	/// </summary>
	public enum GryoErrSenClass
	{
		Off,
		Low,
		Normal,
		High,
		Unknown
	}

	public enum EmgStopType
	{
		Type0,
		Type1Joint,
		Type1Traj,
		Unknown
	}

	public enum EmgTrigType
	{
		TeachPendantAndDralaRaLab,
		OnlyDralaRaLab,
		Unknown
	}

	public enum EMMC
	{
		/// <summary>
		/// Unknown is -1 so that Close is 0 and Open is 1.
		/// </summary>
		Unknown = -1,
		Close,
		Open
	}

	public enum DeveloperSwitchSts
	{
		Off,
		On,
		Unknown
	}

	/// <summary>
	/// There is no Unknown member, so casting any int outside 0 to 2 gives an unnamed value.
	/// </summary>
	public enum CrashDetectMode
	{
		Teach = 0,
		Reappear = 1,
		StaticDetec = 2,
	}

	public enum DetecLevel
	{
		LowLevel = 0,
		MediumLevel = 1,
		HighLevel = 2,
	}

	/// <summary>
	/// Every failure code is negative, from -101 to -126. Only 0 means success.
	/// </summary>
	public enum DSPAnalyseCode
	{
		DLL_DAT_FILE_OPEN_FIALED = -101,
		DLL_DAT_DATA_WRITE_FIALED = -102,
		DLL_DAT_CHOOSE_FALSE = -103,
		DLL_CONFIG_SPLIT_FIALED = -104,
		DLL_CONFIG_TYPE_READ_FIALED = -105,
		DLL_CONFIG_BYTE_INDEX_OUT_RANGE = -106,
		DLL_CONFIG_SPARSEPOINT_IS_ZERO = -107,
		DLL_CONFIG_WRONG = -108,
		DLL_DIFF_ONE_DATA_INSUFF = -109,
		DLL_DIFF_TWO_DATA_INSUFF = -110,
		DLL_CONFIG_TYPE_ERROR = -111,
		DLL_MONI_LOGDATANUM_IS_ZERO = -112,
		DLL_MATRIX_DATA_NULL = -113,
		DLL_DAT_FILE_NAME_WRONG = -114,
		DLL_DAT_FILE_TOO_SHORT = -115,
		DLL_POS_INDEX_OUT_RANGE = -116,
		DLL_CONFIG_INDEX_CATCH_ERR = -117,
		DLL_CONFIG_LINE_CATCH_ERR = -118,
		DLL_CONFIG_LINE_SHORT_ERR = -119,
		DLL_DAT_CHOOSE_ERR = -120,
		DLL_LOGDATANUM_CATCH_WRONG = -121,
		DLL_MONITOR_COLUMN_MAX_COL_ERR = -122,
		DLL_DAT_SIZE_TOO_SHORT = -123,
		DLL_DAT_END_UNEQUA_START_CALC = -124,
		DLL_DAT_FIND_D_ERR = -125,
		DLL_MEMORY_OUT = -126,
		/// <summary>
		/// Declared last but valued 0, so default(DSPAnalyseCode) is DLL_SUCCESS.
		/// </summary>
		DLL_SUCCESS = 0,
	}
}
