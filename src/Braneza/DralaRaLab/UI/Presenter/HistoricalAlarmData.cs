/*
 * Holds column captions for alarm-history, remote-IO and operation-log grids, a table that turns
 * DSPAnalyseCode values into user messages, and a plain holder for plot settings. Each caption is
 * a static field filled once, when its class is first initialized, from DTO.Core.DTOTools.GTR, so
 * later reads return that stored string rather than calling GTR again. ErrorCode.GetErrorCodeName
 * is the lookup path over the message table and falls back to a generic unknown-error text for
 * codes that have no entry.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
	/// <summary>
	/// 历史报警数据
	/// </summary>
	public class HistoricalAlarmDataStr
	{
		public static string IndexFieldName = DTO.Core.DTOTools.GTR("序号");
		public static string ErrorCodeFieldName = DTO.Core.DTOTools.GTR("错误码");
		public static string DescribeFieldName = DTO.Core.DTOTools.GTR("描述");
		public static string TimeFieldName = DTO.Core.DTOTools.GTR("时间");
		public static string ReasonFieldName = DTO.Core.DTOTools.GTR("故障原因");
		public static string ResolventFieldName = DTO.Core.DTOTools.GTR("处理方法");
	}

	/// <summary>
	/// Four captions for a parameter grid, one each for name, value, type and length.
	/// </summary>
	public class RemoteIODataStr
	{
		public static string ParaFieldName = DTO.Core.DTOTools.GTR("参数名");
		public static string ValueFieldName = DTO.Core.DTOTools.GTR("值");
		public static string TypeFieldName = DTO.Core.DTOTools.GTR("参数类型");
		public static string LengthFieldName = DTO.Core.DTOTools.GTR("长度");
	}

	/// <summary>
	/// 错误代码
	/// </summary>
	public class ErrorCode
	{
		/// <summary>
		/// Most codes share one of three texts, so the message tells the user a category rather
		/// than the exact code; the memory entry joins two GTR results with a comma and a line
		/// break, so it shows on two lines.
		/// </summary>
		public static System.Collections.Generic.Dictionary<DSPAnalyseCode, string> ErrorCodeName = new System.Collections.Generic.Dictionary<DSPAnalyseCode, string>() {
				{ DSPAnalyseCode.DLL_DAT_FILE_OPEN_FIALED, DTO.Core.DTOTools.GTR("文件解析异常，请检查导入的文件是否正确") },
				{ DSPAnalyseCode.DLL_DAT_DATA_WRITE_FIALED, DTO.Core.DTOTools.GTR("文件解析异常，请检查导入的文件是否正确") },
				{ DSPAnalyseCode.DLL_DAT_CHOOSE_FALSE, DTO.Core.DTOTools.GTR("文件解析异常，请检查导入的文件是否正确") },
				{ DSPAnalyseCode.DLL_CONFIG_SPLIT_FIALED, DTO.Core.DTOTools.GTR("配置文件损坏，请联系厂家") },
				{ DSPAnalyseCode.DLL_CONFIG_TYPE_READ_FIALED, DTO.Core.DTOTools.GTR("配置文件损坏，请联系厂家") },
				{ DSPAnalyseCode.DLL_CONFIG_BYTE_INDEX_OUT_RANGE, DTO.Core.DTOTools.GTR("文件解析异常，请检查导入的文件是否正确") },
				{ DSPAnalyseCode.DLL_CONFIG_SPARSEPOINT_IS_ZERO, DTO.Core.DTOTools.GTR("配置文件损坏，请联系厂家") },
				{ DSPAnalyseCode.DLL_CONFIG_WRONG, DTO.Core.DTOTools.GTR("配置文件损坏，请联系厂家") },
				{ DSPAnalyseCode.DLL_DIFF_ONE_DATA_INSUFF, DTO.Core.DTOTools.GTR("配置文件损坏，请联系厂家") },
				{ DSPAnalyseCode.DLL_DIFF_TWO_DATA_INSUFF, DTO.Core.DTOTools.GTR("配置文件损坏，请联系厂家") },
				{ DSPAnalyseCode.DLL_CONFIG_TYPE_ERROR, DTO.Core.DTOTools.GTR("配置文件损坏，请联系厂家") },
				{ DSPAnalyseCode.DLL_MONI_LOGDATANUM_IS_ZERO, DTO.Core.DTOTools.GTR("文件数据不足，请增加系统诊断记录时间") },
				{ DSPAnalyseCode.DLL_MATRIX_DATA_NULL, DTO.Core.DTOTools.GTR("配置文件损坏，请联系厂家") },
				{ DSPAnalyseCode.DLL_DAT_FILE_NAME_WRONG, DTO.Core.DTOTools.GTR("文件解析异常，请检查导入的文件是否正确") },
				{ DSPAnalyseCode.DLL_DAT_FILE_TOO_SHORT, DTO.Core.DTOTools.GTR("文件数据不足，请增加系统诊断记录时间") },
				{ DSPAnalyseCode.DLL_POS_INDEX_OUT_RANGE, DTO.Core.DTOTools.GTR("文件解析异常，请检查导入的文件是否正确") },
				{ DSPAnalyseCode.DLL_CONFIG_INDEX_CATCH_ERR, DTO.Core.DTOTools.GTR("配置文件损坏，请联系厂家") },
				{ DSPAnalyseCode.DLL_CONFIG_LINE_CATCH_ERR, DTO.Core.DTOTools.GTR("配置文件损坏，请联系厂家") },
				{ DSPAnalyseCode.DLL_CONFIG_LINE_SHORT_ERR, DTO.Core.DTOTools.GTR("配置文件损坏，请联系厂家") },
				{ DSPAnalyseCode.DLL_DAT_CHOOSE_ERR, DTO.Core.DTOTools.GTR("文件解析异常，请检查导入的文件是否正确") },
				{ DSPAnalyseCode.DLL_LOGDATANUM_CATCH_WRONG, DTO.Core.DTOTools.GTR("文件解析异常，请检查导入的文件是否正确") },
				{ DSPAnalyseCode.DLL_MONITOR_COLUMN_MAX_COL_ERR, DTO.Core.DTOTools.GTR("配置文件损坏，请联系厂家") },
				{ DSPAnalyseCode.DLL_DAT_SIZE_TOO_SHORT, DTO.Core.DTOTools.GTR("文件数据不足，请增加系统诊断记录时间") },
				{ DSPAnalyseCode.DLL_DAT_END_UNEQUA_START_CALC, DTO.Core.DTOTools.GTR("文件解析异常，请检查导入的文件是否正确") },
				{ DSPAnalyseCode.DLL_DAT_FIND_D_ERR, DTO.Core.DTOTools.GTR("文件解析异常，请检查导入的文件是否正确") },
				{ DSPAnalyseCode.DLL_MEMORY_OUT, $"{DTO.Core.DTOTools.GTR("用于数据解析的内存不足")}," + $"{System.Environment.NewLine}{DTO.Core.DTOTools.GTR("请尝试重启该页面并手动关闭其它占用内存较大的软件！")}" }//内存不足异常
			};
		/// <summary>
		/// Turns a DSPAnalyseCode into display text for the user.
		/// </summary>
		public static string GetErrorCodeName(DSPAnalyseCode node)
		{
			// The ContainsKey guard keeps the indexer below from throwing KeyNotFoundException, so
			// a code with no entry in ErrorCodeName yields the unknown-error text.
			if (!ErrorCodeName.ContainsKey(node))
				return DTO.Core.DTOTools.GTR("未知错误");

			return ErrorCodeName[node];
		}
	}

	/// <summary>
	/// The index, time and description captions use the same GTR source texts as the alarm-history
	/// columns.
	/// </summary>
	public class OperationLogDataStr
	{
		public static string IndexName = DTO.Core.DTOTools.GTR("序号");
		public static string TimeName = DTO.Core.DTOTools.GTR("时间");
		public static string DescriptionName = DTO.Core.DTOTools.GTR("描述");
	}

	/// <summary>
	/// 轨迹过程数据
	/// </summary>
	public class TrackVisualizationData
	{
		/// <summary>
		/// Per-series plot settings with no logic or checks; Multiple, for example, accepts zero or
		/// negative values unchanged.
		/// </summary>
		public bool IsDraw { get; set; }
		// 绘制颜色
		public System.Drawing.Color DrawColor { get; set; }
		// 参数名称
		public string ParaName { get; set; }
		// 参数组名
		public string GroupName { get; set; }
		// 是否绘制点，或者曲线
		public bool IsPoint { get; set; }
		// 放大倍数
		public double Multiple { get; set; }
	}
}
