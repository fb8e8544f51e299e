/*
 * Converts joint point records to and from lines of the form "JP[n] = …" or "LJP[n] = …". The
 * integer pKind picks the prefix: JPointKind.J gives JP and any other value gives LJP. Serialize
 * and SerializeOneItem write eight joint values, then six extra-axis values, then optional Name
 * and Notes fields, all in the invariant culture with six decimals. GetPositionStr and Deserialize
 * read a whole file with the same three-state walk, which skips Version lines and the
 * ProgramInfo…EndProgramInfo block. GetPositionStr keeps the raw text, while Deserialize builds
 * items through GetSubStrs, which consumes one semicolon-terminated group per call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Text;
using MelraLia;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Common
{
	public class JointPositionSerializerV22
	{
		public const string FormatStr = "{1:F6}, {2:F6}, {3:F6}, {4:F6}, {5:F6}, {6:F6}, {7:F6}, {8:F6}; {9:F6}, {10:F6}, {11:F6}, {12:F6}, {13:F6}, {14:F6};";
		/// <summary>
		/// Argument 0 is the point number, 1–8 are the eight JointData values and 9–14 are the six
		/// EPosData values; each group ends in ';' so GetSubStrs can cut the groups apart again.
		/// </summary>
		public const string LPositionFormat = "LJP[{0}] = {1:F6}, {2:F6}, {3:F6}, {4:F6}, {5:F6}, {6:F6}, {7:F6}, {8:F6}; {9:F6}, {10:F6}, {11:F6}, {12:F6}, {13:F6}, {14:F6};";
		public const string PositionFormat = "JP[{0}] = {1:F6}, {2:F6}, {3:F6}, {4:F6}, {5:F6}, {6:F6}, {7:F6}, {8:F6}; {9:F6}, {10:F6}, {11:F6}, {12:F6}, {13:F6}, {14:F6};";
		public const string VersionFlag = "Version";
		public const string ProgramInfo = "ProgramInfo";
		public const string EndProgramInfo = "EndProgramInfo";
		public const string LPositionVarFlag = "LJP[";
		public const string PositionVarFlag = "JP[";

		//检查版本
		public static bool IsRightVersion(string info)
		{
			// info must not be null, since this prefix check runs outside the try. Only
			// ParseVersion failures are turned into false, and only a parsed version of 23 is
			// accepted.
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
		/// Sorts the caller's list in place by PointNo, so its order changes as a side effect. Each
		/// item needs at least 8 JointData and 6 EPosData entries or indexing throws. For PointNo 2
		/// with all zeros and pKind J, the line reads "JP[2] = 0.000000, …; 0.000000, …;" followed
		/// by CRLF.
		/// </summary>
		public static string Serialize(List<M_JPosItemV22> posItems, int pKind)
		{
			if (posItems == null)
			{
				return "";
			}

			posItems.Sort(delegate(M_JPosItemV22 x, M_JPosItemV22 y)
			{
				return x.PointNo.CompareTo(y.PointNo);
			});
			
			StringBuilder strb = new StringBuilder();
			foreach (M_JPosItemV22 posItem in posItems)
			{
				string posStr = string.Format(CultureInfo.InvariantCulture, (pKind == (int)JPointKind.J ? PositionFormat : LPositionFormat),
							 posItem.PointNo,
							 posItem.Pos.JointData[0],
							 posItem.Pos.JointData[1],
							 posItem.Pos.JointData[2],
							 posItem.Pos.JointData[3],
							 posItem.Pos.JointData[4],
							 posItem.Pos.JointData[5],
							 posItem.Pos.JointData[6],
							 posItem.Pos.JointData[7],
							 posItem.Pos.EPosData[0],
							 posItem.Pos.EPosData[1],
							 posItem.Pos.EPosData[2],
							 posItem.Pos.EPosData[3],
							 posItem.Pos.EPosData[4],
							 posItem.Pos.EPosData[5]
							);

				strb.Append(posStr);
				// Name and Notes are trimmed and written only when non-blank; Notes is wrapped in
				// double quotes, which Deserialize strips again.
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
		/// Produces the same text as one Serialize entry, without sorting; a null item gives an
		/// empty string.
		/// </summary>
		public static string SerializeOneItem(M_JPosItemV22 posItem, int pKind)
		{
			string posStr = "";
			if (posItem == null)
			{
				return posStr;
			}

			posStr = string.Format(CultureInfo.InvariantCulture, (pKind == (int)JPointKind.J ? PositionFormat : LPositionFormat),
						 posItem.PointNo,
						 posItem.Pos.JointData[0],
						 posItem.Pos.JointData[1],
						 posItem.Pos.JointData[2],
						 posItem.Pos.JointData[3],
						 posItem.Pos.JointData[4],
						 posItem.Pos.JointData[5],
						 posItem.Pos.JointData[6],
						 posItem.Pos.JointData[7],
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

			// Splitting on '\n' leaves the '\r' of CRLF input at each line end, and the Replace
			// below turns it back into a full CRLF; a last line without '\r' gets no break.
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

				// Lines are not trimmed here, so the first line without the prefix (blank,
				// indented or of another kind) ends the scan, and only the leading run of position
				// lines is returned. For "EndProgramInfo", "JP[1] = …", "JP[2] = …" and a trailing
				// CRLF, both JP lines come back and the final empty element stops the loop.
				if (!s.StartsWith(pKind == (int)JPointKind.J ? PositionVarFlag : LPositionVarFlag))
				{
					break;
				}

				posStr += s.Replace("\r", "\r\n");
			}

			return posStr;
		}
		
		/// <summary>
		/// Unlike GetPositionStr, this trims each line and skips non-matching lines instead of
		/// stopping. isPrintError only controls the user-facing message in the outer catch.
		/// </summary>
		public static List<M_JPosItemV22> Deserialize(string input, int pKind, bool isPrintError = true)
		{
			List<M_JPosItemV22> list = new List<M_JPosItemV22>();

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

					if (str.StartsWith(pKind == (int)JPointKind.J ? PositionVarFlag : LPositionVarFlag)
						&& str.Contains("="))
					{
						// An index that cannot be converted is logged and skips just this line.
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

						M_JPosItemV22 pos = new M_JPosItemV22();
						pos.PointNo = index;

						// Each GetSubStrs call consumes one ';' group from playNoContent, so
						// joints must be read before extra axes. For " 1, 2, 3, 4, 5, 6, 7, 8; 0,
						// 0, 0, 0, 0, 0;Name = A;", JointData gets 1–8, EPosData gets zeros, and
						// the remainder yields LabelName "A". Missing fields become 0, surplus
						// fields are ignored, and a non-numeric field skips the line.
						string[] subStrs = GetSubStrs(ref playNoContent);
						try {
						for (int i = 0; i < pos.Pos.JointData.Length; ++i)
						{
							pos.Pos.JointData[i] = subStrs.Length >= i + 1 ? Convert.ToDouble(subStrs[i], CultureInfo.InvariantCulture) : 0;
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

						// A repeated point number is reported through Logger.PrintError and its
						// line is dropped, so the first occurrence wins.
						bool isExist = false;
						foreach (int pIndex in pointIndexList)
						{
							if (pIndex == pos.PointNo)
							{
								isExist = true;
								Logger.PrintError(DTOTools.GTR("点{0}{1}]重复").Replace("{0}", (pKind == (int)JPointKind.J ? PositionVarFlag : LPositionVarFlag) ?? "").Replace("{1}", pos.PointNo.ToString() ?? ""));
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
				// Any exception not handled per line ends parsing, and the points gathered so far
				// are returned.
				Logger.LogException(exception);
				if(isPrintError)
				{
					Logger.PrintTranslatedError("点位变量文件格式有问题，解析过程出错");
				}
				Logger.LogMessage(string.Format("In JP Serializer, Deserialize para1 input is {0}", input));
				Logger.LogMessage(string.Format("In JP Serializer, Deserialize para2 pKind is {0}", pKind));
				return list;
			}

			return list;
		}

		/// <summary>
		/// Uses the same field rules as Deserialize but has no duplicate check and no exception
		/// handling, so a bad index or number throws to the caller. It returns null for blank,
		/// Version, '='-less or wrong-prefix lines.
		/// </summary>
		public static M_JPosItemV22 DeserializeOneLine(string input, int pKind)
		{
			input = input.Trim();
			if (string.IsNullOrWhiteSpace(input) || input.StartsWith(VersionFlag) || !input.Contains("="))
			{ 
				return null;
			}

			if (!input.StartsWith(pKind == (int)JPointKind.J ? PositionVarFlag : LPositionVarFlag))
			{
				return null;
			}

			string indexStr = StringHelper.GetAttrFrom(input);
			int index = Convert.ToInt32(indexStr);

			int equalIndex = input.IndexOf('=');
			string playNoContent = input.Remove(0, equalIndex + 1);

			M_JPosItemV22 pos = new M_JPosItemV22();
			pos.PointNo = index;

			string[] subStrs = GetSubStrs(ref playNoContent);
			for (int i = 0; i < pos.Pos.JointData.Length; ++i)
			{
				pos.Pos.JointData[i] = subStrs.Length >= i + 1 ? Convert.ToDouble(subStrs[i], CultureInfo.InvariantCulture) : 0;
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

		public static string[] GetSubStrs(ref string content)
		{
			int index = content.IndexOf(';');
			string subStr = content.Substring(0, index + 1);
			content = content.Remove(0, index + 1);
			return subStr.Replace(";", "").Split(',');
		}
	}
}
