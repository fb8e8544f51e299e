/*
 * Collects fixed captions, column widths, IO name prefixes and numeric limits, grouped by topic:
 * menus, IO monitor columns, torque correction, crash detection, point and project configuration,
 * and safety-door stop types. Display texts go through GTR once, at class initialization, while
 * ids and IO names are plain literals. Two tables turn enum values into captions, and the Rules
 * classes give step, default and bound values. No class here has behaviour beyond its static
 * initializers.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
	/// <summary>
	/// Same eleven captions as PtsMenuItemDef plus Refresh; the two classes hold separate fields,
	/// so editing a caption in one leaves the other unchanged.
	/// </summary>
	public class GPtsMenuItemDef
	{
		public static readonly string SingleAdd = DTO.Core.DTOTools.GTR("新增");
		public static readonly string MultiAdd = DTO.Core.DTOTools.GTR("批量新增");
		public static readonly string TakeCurPos = DTO.Core.DTOTools.GTR("取当前点");
		public static readonly string TakeCurArmParam = DTO.Core.DTOTools.GTR("取当前臂参数");
		public static readonly string Copy = DTO.Core.DTOTools.GTR("复制");
		public static readonly string PasteAsNew = DTO.Core.DTOTools.GTR("粘贴新增");
		public static readonly string PasteAsReplace = DTO.Core.DTOTools.GTR("粘贴替换");
		public static readonly string PaseteOverWrite = DTO.Core.DTOTools.GTR("粘贴覆盖");
		public static readonly string Delete = DTO.Core.DTOTools.GTR("删除");
		public static readonly string SaveToFile = DTO.Core.DTOTools.GTR("保存到文件");
		public static readonly string Rename = DTO.Core.DTOTools.GTR("重命名");
		public static readonly string Refresh = DTO.Core.DTOTools.GTR("刷新标签");
	}

	public class MonitorIoColumnHeaderStr
	{
		/// <summary>
		/// Unlike the captions below, these names are literals that do not go through GTR, so they
		/// stay the same whatever GTR returns.
		/// </summary>
		public static readonly string IdName = "ID";
		public static readonly string ParentIdName = "ParentID";

		public static readonly string NodeName = "SelfName";

		// 标签信息
		public static readonly string NodeTagName = "TagName";

		public static readonly string SelfName = DTO.Core.DTOTools.GTR("名称");
		public static readonly string LabelName = DTO.Core.DTOTools.GTR("标签");
		public static readonly string TypeName = DTO.Core.DTOTools.GTR("类型");
		public static readonly string RangeName = DTO.Core.DTOTools.GTR("范围");
		public static readonly string StatusName = DTO.Core.DTOTools.GTR("状态");
		public static readonly string ValueShowName = DTO.Core.DTOTools.GTR("值");
		public static readonly string ValueName = DTO.Core.DTOTools.GTR("数值");
		public static readonly string DisplayFormat = DTO.Core.DTOTools.GTR("显示格式");
		public static readonly string SwitchName = DTO.Core.DTOTools.GTR("开关");
		public static readonly string ForceName = DTO.Core.DTOTools.GTR("强制开关");
		public static readonly string DescriptionName = DTO.Core.DTOTools.GTR("描述");
	}

	/// <summary>
	/// Widths are plain integers with no unit in code; the ten values add up to 1290.
	/// </summary>
	public class ColumnWidthDefine
	{
		public static readonly int SelfWidth = 100;
		public static readonly int LabelWidth = 150;
		public static readonly int TypeWidth = 50;
		public static readonly int RangeWidth = 100;
		public static readonly int StatusWidth = 150;
		public static readonly int ValueWidth = 50;
		public static readonly int SwitchWidth = 50;
		public static readonly int ForceWidth = 100;
		public static readonly int DisplayFormatWidth = 100;
		public static readonly int DescriptionWidth = 440;
	}

	/// <summary>
	/// IO編碼方式的字符串
	/// </summary>
	public class MonitorIoCodingTypeStr
	{
		/// <summary>
		/// These private captions must stay above TypeStrDic: static initializers run in
		/// declaration order, and moving them below would put null values into the dictionary.
		/// </summary>
		private static readonly string Binary = DTO.Core.DTOTools.GTR("二进制");
		private static readonly string Decimal = DTO.Core.DTOTools.GTR("十进制");
		private static readonly string Hexadecimal = DTO.Core.DTOTools.GTR("十六进制");
		private static readonly string Float32Bit = DTO.Core.DTOTools.GTR("32位浮点型");

		/// <summary>
		/// Only the four listed formats have captions; any other NumDisplayFormat makes the indexer
		/// throw KeyNotFoundException, while TryGetValue returns false.
		/// </summary>
		public static readonly System.Collections.Generic.Dictionary<NumDisplayFormat, string> TypeStrDic = new System.Collections.Generic.Dictionary<NumDisplayFormat, string>() {
				{ NumDisplayFormat.Binary, Binary },
				{ NumDisplayFormat.Decimal, Decimal },
				{ NumDisplayFormat.Hexadecimal, Hexadecimal },
				{ NumDisplayFormat.Float32Bit, Float32Bit },
			};
	}

	/// <summary>
	/// io 名字的字符串
	/// </summary>
	public class IoNameStr
	{
		/// <summary>
		/// Each name is a prefix plus nothing, B or W; In and Out are leading parts of their B and
		/// W forms, so a prefix comparison has to try the longer names first.
		/// </summary>
		public static readonly string InBit = "In";
		public static readonly string InByte = "InB";
		public static readonly string InWord = "InW";
		public static readonly string OutBit = "Out";
		public static readonly string OutByte = "OutB";
		public static readonly string OutWord = "OutW";

		/// <summary>
		/// The system names are the six above with Sys in front, e.g. OutW becomes SysOutW.
		/// </summary>
		public static readonly string SysInBit = "SysIn";
		public static readonly string SysInByte = "SysInB";
		public static readonly string SysInWord = "SysInW";
		public static readonly string SysOutBit = "SysOut";
		public static readonly string SysOutByte = "SysOutB";
		public static readonly string SysOutWord = "SysOutW";
	}

	/// <summary>
	/// IO狀態的字符串
	/// </summary>
	public class IoStatusStr
	{
		/// <summary>
		/// ON and OFF are literals outside GTR, unlike the forced-state captions below.
		/// </summary>
		public static readonly string On = "ON";
		public static readonly string Off = "OFF";
	}

	/// <summary>
	/// 強制IO狀態的字符串
	/// </summary>
	public class IoForcedStatusStr
	{
		public static readonly string Forced = DTO.Core.DTOTools.GTR("强制");
		public static readonly string Unforced = DTO.Core.DTOTools.GTR("不强制");
	}

	public class TorqueModelRectifyDataStr
	{
		public static string ParaName = DTO.Core.DTOTools.GTR("参数名");
		public static string RectifyPara = DTO.Core.DTOTools.GTR("力矩校正系数");
		public static string LearnResult = DTO.Core.DTOTools.GTR("学习结果");
	}

	public class TorqueModelRectifyRules
	{
		/// <summary>
		/// From 0.5 to 1.5 in steps of 0.01 gives 100 steps, hence 101 selectable values, with the
		/// default 1 exactly in the middle.
		/// </summary>
		public static readonly double RectifyStep = 0.01;
		public static readonly double RectifyDefault = 1;
		public static readonly double RectifyMinValue = 0.5;
		public static readonly double RectifyMaxValue = 1.5;
	}

	public class CrashDetectionDataStr
	{
		public static string ParaName = DTO.Core.DTOTools.GTR("参数名");
		public static string SwitchSts = DTO.Core.DTOTools.GTR("开关及状态");
		public static string Sensitivity = DTO.Core.DTOTools.GTR("灵敏度(25-300%)");
		public static string Recommend = DTO.Core.DTOTools.GTR("推荐值(%)");
		public static string TrigAction = DTO.Core.DTOTools.GTR("触发动作");
	}

	public class CrashDetectionTrigActStr
	{
		public static string Continue = DTO.Core.DTOTools.GTR("继续运行");
		public static string SlightWarning = DTO.Core.DTOTools.GTR("轻微警告");
		public static string PauseWarning = DTO.Core.DTOTools.GTR("暂停警告");
		public static string StopWarning = DTO.Core.DTOTools.GTR("规划停止");
		public static string EmgError = DTO.Core.DTOTools.GTR("报警急停");
		public static string ReturnWarning = DTO.Core.DTOTools.GTR("报警返回");
		public static string GobackWarning = DTO.Core.DTOTools.GTR("立即回退");
		public static string QuickStop = DTO.Core.DTOTools.GTR("立即停止");

		/// <summary>
		/// Declared after the caption fields for the same declaration-order reason as TypeStrDic.
		/// Keys are the enum values cast to int, so lookups use an int; 6 is not a key, so
		/// ActStrDic[6] throws KeyNotFoundException.
		/// </summary>
		public static System.Collections.Generic.Dictionary<int, string> ActStrDic = new System.Collections.Generic.Dictionary<int, string>()
			{
				{ (int)CrashDetectTrigActVal.CRASH_DETECTTRIG_CONTINUE, Continue },
				{ (int)CrashDetectTrigActVal.CRASH_DETECTTRIG_SLIGHTWARING, SlightWarning },
				{ (int)CrashDetectTrigActVal.CRASH_DETECTTRIG_PAUSEWARING, PauseWarning },
				{ (int)CrashDetectTrigActVal.CRASH_DETECTTRIG_STOPWARING, StopWarning },
				{ (int)CrashDetectTrigActVal.CRASH_DETECTTRIG_QUICKSTOP, QuickStop },
				{ (int)CrashDetectTrigActVal.CRASH_DETECTTRIG_RETURNWARING, ReturnWarning },
				{ (int)CrashDetectTrigActVal.CRASH_DETECTTRIG_GOBACKWARING, GobackWarning }
			};

		/// <summary>
		/// Values run 0 to 5 and then 7; the dictionary keys on these numbers, so renumbering a
		/// member changes which caption an int maps to.
		/// </summary>
		public enum CrashDetectTrigActVal
		{
			CRASH_DETECTTRIG_CONTINUE = 0,
			CRASH_DETECTTRIG_SLIGHTWARING = 1,
			CRASH_DETECTTRIG_PAUSEWARING = 2,
			CRASH_DETECTTRIG_STOPWARING = 3,
			CRASH_DETECTTRIG_QUICKSTOP = 4,
			CRASH_DETECTTRIG_RETURNWARING = 5,
			CRASH_DETECTTRIG_GOBACKWARING = 7,
		}
	}

	public class CrashDetectionRules
	{
		/// <summary>
		/// Unlike the other Rules classes these fields are not readonly, so an assignment anywhere
		/// changes the bounds for every later reader; the default 100 lies inside 25 to 200.
		/// </summary>
		public static int SensitivityMin = 25;
		public static int SensitivityDefault = 100;
		public static int SensitivityMax = 200;
	}

	public class PointConfigDataStr
	{
		public static string Index = DTO.Core.DTOTools.GTR("文件序号");
		public static string Name = DTO.Core.DTOTools.GTR("文件名");
	}

	public class PointConfigRules
	{
		/// <summary>
		/// Step 1 from 1 to 127 allows 127 values.
		/// </summary>
		public static readonly int Step = 1;
		public static readonly int MinValue = 1;
		public static readonly int MaxValue = 127;
	}

	public class ProjectConfigDataStr
	{
		public static string PrjNo = DTO.Core.DTOTools.GTR("工程序号");
		public static string PrjName = DTO.Core.DTOTools.GTR("工程名");
	}

	public class ProjectConfigRules
	{
		/// <summary>
		/// Step 1 from 1 to 256 allows 256 values, more than the 127 of PointConfigRules.
		/// </summary>
		public static readonly int Step = 1;
		public static readonly int MinValue = 1;
		public static readonly int MaxValue = 256;
	}

	public class SafeDoorStopTypeString
	{
		/// <summary>
		/// Four stop-type captions, with Type1Joint and Type1Traj as two variants of type 1.
		/// </summary>
		public static readonly string Type0 = DTO.Core.DTOTools.GTR("0类停机");
		public static readonly string Type1Joint = DTO.Core.DTOTools.GTR("1类停机（关节）");
		public static readonly string Type1Traj = DTO.Core.DTOTools.GTR("1类停机（原轨迹）");
		public static readonly string Type2 = DTO.Core.DTOTools.GTR("2类停机");
	}
}
