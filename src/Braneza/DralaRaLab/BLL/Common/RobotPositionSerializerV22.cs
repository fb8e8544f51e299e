/*
 * Converts robot point records to and from lines of the form "P[n] = …" or "LP[n] = …", where
 * pKind equal to ZiXianKind.Ji chooses P and any other value chooses LP. Each line carries three
 * ';'-terminated groups (six RPosData values, four ArmParm values and six EPosData values),
 * followed by optional Name and Notes fields. Reading walks the file with a three-state
 * Version/ProgramInfo machine. GetPositionStr returns the raw lines, while Deserialize calls
 * GetSubStrs once per group to build items and stops at the first Start or Func line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using MelraLia;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Common
{
	public class RobotPositionSerializerV22
	{

		public const string FormatStr = "{1:F6}, {2:F6}, {3:F6}, {4:F6}, {5:F6}, {6:F6}; {7}, {8}, {9}, {10};{11:F6}, {12:F6}, {13:F6}, {14:F6}, {15:F6}, {16:F6};";
		/// <summary>
		/// Argument 0 is the point number, 1–6 are RPosData, 7–10 are ArmParm written with no
		/// number format, and 11–16 are EPosData.
		/// </summary>
		public const string LPositionFormat = "LP[{0}] = {1:F6}, {2:F6}, {3:F6}, {4:F6}, {5:F6}, {6:F6}; {7}, {8}, {9}, {10};{11:F6}, {12:F6}, {13:F6}, {14:F6}, {15:F6}, {16:F6};";
		public const string PositionFormat = "P[{0}] = {1:F6}, {2:F6}, {3:F6}, {4:F6}, {5:F6}, {6:F6}; {7}, {8}, {9}, {10};{11:F6}, {12:F6}, {13:F6}, {14:F6}, {15:F6}, {16:F6};";
		public const string VersionFlag = "Version";
		public const string ProgramInfo = "ProgramInfo";
		public const string EndProgramInfo = "EndProgramInfo";
		public const string LPositionVarFlag = "LP[";
		/// <summary>
		/// "LP[" does not start with "P[", so each kind matches only its own lines.
		/// </summary>
		public const string PositionVarFlag = "P[";

		//检查版本
		public static bool IsRightVersion(string info)
		{	
			// info must not be null because this check runs outside the try. Only a ParseVersion
			// result of 23 passes, and a parse exception yields false.
			if (!info.StartsWith(VersionFlag))
			{
				return false;
			}

			try
			{
				if (ProgramFile.ParseVersion(info) == 23) {
					return true;
				}
				else
				{
					return false;
				}
			}
			catch(Exception e)
			{
				return false;
			}
		}

		/// <summary>
		/// Reorders the caller's list in place by PointNo. Each item needs at least 6 RPosData, 4
		/// ArmParm and 6 EPosData entries or indexing throws. With pKind Ji, PointNo 5 and all
		/// zeros, the output is "P[5] = 0.000000, …; 0, 0, 0, 0;0.000000, …;" followed by CRLF.
		/// </summary>
		public static string Serialize(List<M_RobPosItemV22> posItems, int pKind)
		{
			if (posItems == null)
			{
				return "";
			}

			posItems.Sort(delegate(M_RobPosItemV22 x, M_RobPosItemV22 y)
			{
				return x.PointNo.CompareTo(y.PointNo);
			});
			
			StringBuilder strb = new StringBuilder();
			foreach (M_RobPosItemV22 posItem in posItems)
			{
				string posStr = string.Format(CultureInfo.InvariantCulture, (pKind == (int)ZiXianKind.Ji ? PositionFormat : LPositionFormat),
							 posItem.PointNo,
							 posItem.Pos.RPosData[0],
							 posItem.Pos.RPosData[1],
							 posItem.Pos.RPosData[2],
							 posItem.Pos.RPosData[3],
							 posItem.Pos.RPosData[4],
							 posItem.Pos.RPosData[5],
							 posItem.Pos.ArmParm[0],
							 posItem.Pos.ArmParm[1],
							 posItem.Pos.ArmParm[2],
							 posItem.Pos.ArmParm[3],
							 posItem.Pos.EPosData[0],
							 posItem.Pos.EPosData[1],
							 posItem.Pos.EPosData[2],
							 posItem.Pos.EPosData[3],
							 posItem.Pos.EPosData[4],
							 posItem.Pos.EPosData[5]
							);

				strb.Append(posStr);
				// A blank Name or Notes is left out entirely; written values are trimmed, and
				// Notes gets double quotes.
				if (! string.IsNullOrWhiteSpace(posItem.LabelName))
				{
					strb.Append(string.Format("Name = {0};", posItem.LabelName.Trim()));
				}
				if (! string.IsNullOrWhiteSpace(posItem.Description))
				{
					strb.Append(string.Format("Notes = \"{0}\";", posItem.Description.Trim()));
				}

				strb.Append("\r\n");
			}

			return strb.ToString();
		}

		/// <summary>
		/// Produces one Serialize entry without sorting; a null item gives "".
		/// </summary>
		public static string SerializeOneItem(M_RobPosItemV22 posItem, int pKind)
		{
			string posStr = "";
			if (posItem == null)
			{
				return posStr;
			}

			posStr = string.Format(CultureInfo.InvariantCulture, (pKind == (int)ZiXianKind.Ji ? PositionFormat : LPositionFormat),
						 posItem.PointNo,
						 posItem.Pos.RPosData[0],
						 posItem.Pos.RPosData[1],
						 posItem.Pos.RPosData[2],
						 posItem.Pos.RPosData[3],
						 posItem.Pos.RPosData[4],
						 posItem.Pos.RPosData[5],
						 posItem.Pos.ArmParm[0],
						 posItem.Pos.ArmParm[1],
						 posItem.Pos.ArmParm[2],
						 posItem.Pos.ArmParm[3],
						 posItem.Pos.EPosData[0],
						 posItem.Pos.EPosData[1],
						 posItem.Pos.EPosData[2],
						 posItem.Pos.EPosData[3],
						 posItem.Pos.EPosData[4],
						 posItem.Pos.EPosData[5]
						);
		
			if (!string.IsNullOrWhiteSpace(posItem.LabelName))
			{
				posStr += string.Format("Name = {0};", posItem.LabelName.Trim());
			}
			if (!string.IsNullOrWhiteSpace(posItem.Description))
			{
				posStr += string.Format("Notes = \"{0}\";", posItem.Description.Trim());
			}

			posStr += "\r\n";

			return posStr;
		}

		public static string GetPositionStr(string input, int pKind)
		{
			if (string.IsNullOrWhiteSpace(input))
			{
				return "";
			}

			// Splitting on '\n' keeps each '\r', which the Replace below widens back to CRLF; a
			// last line with no '\r' gets no break.
			string[] strs = input.Split('\n');

			int mode = 0; //0 is in version def 1 is in program info 2 is out of progroam info
			string posStr = "";

			foreach (string s in strs)
			{
				if (s.StartsWith(VersionFlag))
				{
					continue;
				}

				if (mode == 2)
				{

				}
				else if (mode != 1 && s.StartsWith(ProgramInfo))
				{
					mode = 1;
					continue;
				}
				else if (mode == 1)
				{
					if (!s.StartsWith(EndProgramInfo))
					{
						continue;
					}
					else
					{
						mode = 2;
						continue;
					}
				}

				// Lines are not trimmed and this uses break rather than continue. The first
				// non-position line after the header, even a blank one, ends collection, so only
				// the leading contiguous run of P or LP lines is returned.
				if (!s.StartsWith(pKind == (int)ZiXianKind.Ji ? PositionVarFlag : LPositionVarFlag))
				{
					break;
				}

				posStr += s.Replace("\r", "\r\n");
			}

			return posStr;
		}
		
		/// <summary>
		/// Returns an empty list for blank input. Lines are trimmed, Version lines and the
		/// ProgramInfo block are skipped, and other unmatched lines are ignored. showMsg only
		/// governs the user-facing error in the outer catch.
		/// </summary>
		public static List<M_RobPosItemV22> Deserialize(string input, int pKind, bool showMsg = true)
		{
			List<M_RobPosItemV22> list = new List<M_RobPosItemV22>();

			if (string.IsNullOrWhiteSpace(input))
			{
				return list;
			}

			List<int> pointIndexList = new List<int>();

			try {
				string[] strs = input.Split('\n');

				int mode = 0; //0 is in version def 1 is in program info 2 is out of progroam info
				foreach (string s in strs)
				{
					string str = s.Trim();
					if (str.StartsWith(VersionFlag))
					{
						continue;
					}

					if (mode == 2)
					{

					}
					else if (mode != 1 && str.StartsWith(ProgramInfo))
					{
						mode = 1;
						continue;
					}
					else if (mode == 1)
					{
						if (!str.StartsWith(EndProgramInfo))
						{
							continue;
						}
						else
						{
							mode = 2;
							continue;
						}
					}

					// Outside the ProgramInfo block, a line beginning with Start or Func in any
					// letter case ends the position section, and the items read so far are
					// returned.
					if (str.StartsWith("Start", StringComparison.OrdinalIgnoreCase) || str.StartsWith("Func", StringComparison.OrdinalIgnoreCase))
					{
						return list;
					}

					if (str.StartsWith(pKind == (int)ZiXianKind.Ji ? PositionVarFlag : LPositionVarFlag)
						&& str.Contains("="))
					{
						string indexStr = StringHelper.GetAttrFrom(str);
						int index = -1;

						try {
							index = Convert.ToInt32(indexStr);
						}
						catch (Exception ex) {
							Logger.LogException(ex);
							continue;
						}
						int equalIndex = str.IndexOf('=');
						string playNoContent = str.Remove(0, equalIndex + 1);

						M_RobPosItemV22 pos = new M_RobPosItemV22();
						pos.PointNo = index;

						// GetSubStrs consumes one group per call, so the three reads must stay in
						// RPosData, ArmParm, EPosData order. For " 1, 2, 3, 4, 5, 6; 1, 0, 0, 0;0,
						// 0, 0, 0, 0, 0;Name = P1;", RPosData gets 1–6, ArmParm gets 1, 0, 0, 0,
						// EPosData gets zeros and LabelName is "P1". Missing fields become 0,
						// surplus fields are ignored, and any unparsable field skips the line.
						string[] subStrs = GetSubStrs(ref playNoContent);
						try {
						for (int i = 0; i < pos.Pos.RPosData.Length; ++i)
						{
							pos.Pos.RPosData[i] = subStrs.Length >= i + 1 ? Convert.ToDouble(subStrs[i], CultureInfo.InvariantCulture) : 0;
						}
						}
						catch(Exception exception) 
						{
							Logger.LogException(exception);
							continue;
						}

						subStrs = GetSubStrs(ref playNoContent);
						try {
						// Four ArmParm entries are filled, parsed as integers by Convert.ToInt32,
						// so a field like "1.0" throws and the line is skipped.
						for (int i = 0; i < 4; ++i)
						{
							pos.Pos.ArmParm[i] = subStrs.Length >= i + 1 ? Convert.ToInt32(subStrs[i]) : 0;
						}
						}
						catch(Exception exception) 
						{
							Logger.LogException(exception);
							continue;
						}
						subStrs = GetSubStrs(ref playNoContent);
						try 
						{
						for (int i = 0; i < pos.Pos.EPosData.Length; ++i)
						{
							pos.Pos.EPosData[i] = subStrs.Length >= i + 1 ? Convert.ToDouble(subStrs[i], CultureInfo.InvariantCulture) : 0;
						}
						}
						catch(Exception exception) 
						{
							Logger.LogException(exception);
							continue;
						}

						subStrs = playNoContent.Split(';');
						foreach (string sub in subStrs)
						{
							if (sub.TrimStart().StartsWith("Name") && sub.Contains("="))
							{
								pos.LabelName = sub.Replace("Name", "").Replace("=", "").Trim();
								continue;
							}
							if (sub.Contains("Notes") && sub.Contains("="))
							{
								pos.Description = sub.Replace("Notes ", "").Replace("=", "").Replace("\"", "").Trim();
								continue;
							}
						}

						// Only the first line for a given point number is kept; later ones are
						// reported through Logger.PrintError and dropped.
						bool isExist = false;
						foreach (int pIndex in pointIndexList)
						{
							if (pIndex == pos.PointNo)
							{
								isExist = true;
								Logger.PrintError(DTOTools.GTR("点{0}{1}]重复").Replace("{0}", (pKind == (int)ZiXianKind.Ji ? PositionVarFlag : LPositionVarFlag) ?? "").Replace("{1}", pos.PointNo.ToString() ?? ""));
								break;
							}
						}
							
						if (!isExist)
						{
							list.Add(pos);
							pointIndexList.Add(pos.PointNo);
						}
					}
				}
			}
			catch(Exception exception)
			{
				// An exception escaping the per-field handlers stops parsing, and the points
				// collected so far are returned.
				Logger.LogException(exception);
				if(showMsg)
				{
					Logger.PrintTranslatedError("点位变量文件格式有问题，解析过程出错");
				}
				return list;
			}

			return list;
		}

		/// <summary>
		/// Parses one trimmed line like Deserialize, but lets conversion errors throw and has no
		/// duplicate or Start/Func check. It returns null for blank, Version, '='-less or
		/// wrong-prefix lines, and it fills ArmParm up to the array's own length.
		/// </summary>
		public static M_RobPosItemV22 DeserializeOneLine(string input, int pKind)
		{
			input = input.Trim();
			if (string.IsNullOrWhiteSpace(input) || input.StartsWith(VersionFlag) || !input.Contains("="))
			{ 
				return null;
			}

			if (!input.StartsWith(pKind == (int)ZiXianKind.Ji ? PositionVarFlag : LPositionVarFlag))
			{
				return null;
			}

			string indexStr = StringHelper.GetAttrFrom(input);
			int index = Convert.ToInt32(indexStr);

			int equalIndex = input.IndexOf('=');
			string playNoContent = input.Remove(0, equalIndex + 1);

			M_RobPosItemV22 pos = new M_RobPosItemV22();
			pos.PointNo = index;

			string[] subStrs = GetSubStrs(ref playNoContent);
			for (int i = 0; i < pos.Pos.RPosData.Length; ++i)
			{
				pos.Pos.RPosData[i] = subStrs.Length >= i + 1 ? Convert.ToDouble(subStrs[i], CultureInfo.InvariantCulture) : 0;
			}

			subStrs = GetSubStrs(ref playNoContent);
			for (int i = 0; i < pos.Pos.ArmParm.Length; ++i)
			{
				pos.Pos.ArmParm[i] = subStrs.Length >= i + 1 ? Convert.ToInt32(subStrs[i]) : 0;
			}

			subStrs = GetSubStrs(ref playNoContent);
			for (int i = 0; i < pos.Pos.EPosData.Length; ++i)
			{
				pos.Pos.EPosData[i] = subStrs.Length >= i + 1 ? Convert.ToDouble(subStrs[i], CultureInfo.InvariantCulture) : 0;
			}

			subStrs = playNoContent.Split(';');
			foreach (string sub in subStrs)
			{
				if (sub.TrimStart().StartsWith("Name") && sub.Contains("="))
				{
					pos.LabelName = sub.Replace("Name", "").Replace("=", "").Trim();
					continue;
				}
				if (sub.Contains("Notes") && sub.Contains("="))
				{
					pos.Description = sub.Replace("Notes ", "").Replace("=", "").Replace("\"", "").Trim();
					continue;
				}
			}

			return pos;
		}

		/// <summary>
		/// Returns the comma-separated fields before the first ';' and removes them, together with
		/// the ';', from content. For example, " 0, 1, 0, 0;2;" yields four fields and leaves "2;".
		/// Without any ';' it returns [""] and leaves content unchanged.
		/// </summary>
		public static string[] GetSubStrs(ref string content)
		{
			int index = content.IndexOf(';');
			string subStr = content.Substring(0, index + 1);
			content = content.Remove(0, index + 1);
			return subStr.Replace(";", "").Split(',');
		}
	}
}
