/*
 * Converts robot point records (M_PosItemV19) to and from text lines. Each line reads P[n] or
 * LP[n] = six coordinates; four arm values; coordinate, tool and user numbers; then optional Name
 * and Notes parts. A pKind of 0 selects the P form and any other value selects the LP form. The
 * readers split on '\n', skip Version lines and one ProgramInfo to EndProgramInfo block, and stop
 * at the first line without the expected prefix. GetSubStrs consumes each ';'-ended group in turn
 * and shortens the text it receives by ref.
 */
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;



namespace Braneza.DralaRaLab.BLL.Common
{
    public class RobotPositionSerializerV19
    {
        // P[0]=0.000000, 0.000000, 0.000000, 0.000000, 0.000000, 0.000000,0 , 0, 0, 0, 0, 0, 0;
        public const string LPositionFormat = "LP[{0}]\t=\t{1:F6},\t{2:F6},\t{3:F6},\t{4:F6},\t{5:F6},\t{6:F6};\t{7},\t{8},\t{9},\t{10};\t{11},\t{12},\t{13};";

        /// <summary>
        /// Same layout as LPositionFormat with the "P[" prefix, used when pKind is 0.
        /// </summary>
        public const string PositionFormat = "P[{0}]\t=\t{1:F6},\t{2:F6},\t{3:F6},\t{4:F6},\t{5:F6},\t{6:F6};\t{7},\t{8},\t{9},\t{10};\t{11},\t{12},\t{13};";

        public const string VersionFlag = "Version";
        /// <summary>
        /// A line starting with this opens a block the readers skip up to a line starting with
        /// EndProgramInfo; EndProgramInfo does not start with this text, so it cannot reopen the
        /// block.
        /// </summary>
        public const string ProgramInfo = "ProgramInfo";
        public const string EndProgramInfo = "EndProgramInfo";

        /// <summary>
        /// "LP[" does not start with "P[", so reading in P mode stops at the first LP line, and the
        /// reverse.
        /// </summary>
        public const string LPositionVarFlag = "LP[";
        public const string PositionVarFlag = "P[";

        /// <summary>
        /// 判断文件内容是否是点位的第一行--是否包含版本号
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static bool IsRightVersion(string info)
        {
            // Text not starting with "Version" is rejected before any parsing.
            if (!info.StartsWith(RobotPositionSerializerV19.VersionFlag)) return false;
            try
            {
                // Only a parsed version of 18 is accepted; any exception thrown while parsing is
                // caught below and reported as false.
                if (ProgramFile.ParseVersion(info) == 18)
                {
                    return true;
                }
                else return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public static string Serialize(List<M_PosItemV19> posItems, int pKind)
        {
            // A null list gives an empty string, the same result as an empty list.
            if (posItems == null) return "";
            // Sorts the caller's list in place, ascending by PointNo; duplicate numbers are kept
            // and each gets its own line.
            posItems.Sort((x, y) => { return x.PointNo.CompareTo(y.PointNo); });
            StringBuilder sb = new StringBuilder();

            foreach (var item in posItems)
            {
                // Each coordinate is written with six decimals (F6) in the invariant culture, the
                // one Deserialize reads back, so the decimal point never clashes with the commas.
                string power = string.Format(CultureInfo.InvariantCulture, pKind == 0 ? PositionFormat : LPositionFormat, item.PointNo, item.mPos.PosData[0], item.mPos.PosData[1], item.mPos.PosData[2], item.mPos.PosData[3], item.mPos.PosData[4], item.mPos.PosData[5], item.mPos.ArmParm[0], item.mPos.ArmParm[1], item.mPos.ArmParm[2], item.mPos.ArmParm[3], item.mPos.Coord, item.mPos.ToolNo, item.mPos.UserNo);
                sb.Append(power);
                // The Name part follows the format's final ';' directly; empty or whitespace-only
                // labels are left out, and the rest are trimmed.
                if (!string.IsNullOrWhiteSpace(item.LabelName))
                    sb.Append($"Name = {item.LabelName.Trim()};");
                // Notes are wrapped in quotes; the readers later strip the quotes, "Notes " and
                // '=' from this piece.
                if (!string.IsNullOrWhiteSpace(item.Description))
                    sb.Append($"Notes = \"{item.Description.Trim()}\";");
                // CRLF ends each line; the readers split on '\n', so every line they see keeps a
                // trailing '\r'.
                sb.Append("\r\n");
            }

            return sb.ToString();
        }
        public static string SerializeOneItem(M_PosItemV19 posItem, int pKind)
        {
            string result = "";

            if (posItem == null) return result;

            // Produces the same line as one entry of Serialize, CRLF included, but sorts nothing.
            result = string.Format(CultureInfo.InvariantCulture, pKind == 0 ? PositionFormat : LPositionFormat, posItem.PointNo, posItem.mPos.PosData[0], posItem.mPos.PosData[1], posItem.mPos.PosData[2], posItem.mPos.PosData[3], posItem.mPos.PosData[4], posItem.mPos.PosData[5], posItem.mPos.ArmParm[0], posItem.mPos.ArmParm[1], posItem.mPos.ArmParm[2], posItem.mPos.ArmParm[3], posItem.mPos.Coord, posItem.mPos.ToolNo, posItem.mPos.UserNo);
            if (!string.IsNullOrWhiteSpace(posItem.LabelName))
                result += $"Name = {posItem.LabelName.Trim()};";
            if (!string.IsNullOrWhiteSpace(posItem.Description))
                result += $"Notes = \"{posItem.Description.Trim()}\";";
            result += "\r\n";

            return result;
        }

        /// <summary>
        /// 根据输入点位，返回点位本身
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string GetPositionStr(string input, int pKind)
        {
            // Returns the raw point lines of the given kind in file order without parsing them;
            // blank input gives an empty string.
            if (string.IsNullOrWhiteSpace(input)) return "";
            string[] items = input.Split('\n');
            // flag is 0 before a ProgramInfo block, 1 inside it and 2 after it, so only the first
            // such block is skipped.
            int flag = 0;

            string result = "";
            //;,0.000000,0.000000,0.000000,0.000000,0.000000;0,0,0,0;0,0,0;
            foreach (var item in items)
            {
                if ((item).StartsWith(RobotPositionSerializerV19.VersionFlag))
                    continue;
                if (flag != 2 && flag != 1 && (item).StartsWith(RobotPositionSerializerV19.ProgramInfo))
                {
                    flag = 1;
                    continue;
                }
                if (flag == 1)
                {
                    if (!(item).StartsWith(RobotPositionSerializerV19.EndProgramInfo))
                        continue;
                    else
                    {
                        flag = 2;
                        continue;
                    }
                }
                // The first line without the kind's prefix ends the scan, so a blank line or a
                // line of the other kind cuts off everything after it.
                if (!(item).StartsWith(pKind == 0 ? RobotPositionSerializerV19.PositionVarFlag : RobotPositionSerializerV19.LPositionVarFlag)) break;

                // The '\r' left by the split becomes "\r\n"; a last line without '\r' is appended
                // with no line break.
                result += (item).Replace("\r", "\r\n");
            }
            return result;
        }
        public static List<M_PosItemV19> Deserialize(string input, int pKind)
        {
            List<M_PosItemV19> posItems = new List<M_PosItemV19>();
            if (string.IsNullOrWhiteSpace(input)) return posItems;
            try
            {
                string[] items = input.Split('\n');
                int flag = 0;

                //;,0.000000,0.000000,0.000000,0.000000,0.000000;0,0,0,0;0,0,0;
                foreach (var item in items)
                {
                    if ((item).StartsWith(RobotPositionSerializerV19.VersionFlag))
                        continue;
                    if (flag != 2 && flag != 1 && (item).StartsWith(RobotPositionSerializerV19.ProgramInfo))
                    {
                        flag = 1;
                        continue;
                    }
                    if (flag == 1)
                    {
                        if (!(item).StartsWith(RobotPositionSerializerV19.EndProgramInfo))
                            continue;
                        else
                        {
                            flag = 2;
                            continue;
                        }
                    }
                    // Reading stops without error at the first line lacking the kind's prefix or
                    // an '='; the points read so far are returned.
                    if (!(item).StartsWith(pKind == 0 ? RobotPositionSerializerV19.PositionVarFlag : RobotPositionSerializerV19.LPositionVarFlag) || !item.Contains("=")) break;
                    int ID = Convert.ToInt32(StringHelper.GetAttrFrom(item));
                    // Everything after the first '=' is the content to parse.
                    int power = item.IndexOf('=');
                    string content = item.Remove(0, power + 1);


                    M_PosItemV19 newPos = new M_PosItemV19();
                    newPos.PointNo = ID;

                    // The first group fills an eight-entry PosData and missing values become 0, so
                    // "1,2,3,4,5,6;" gives {1,2,3,4,5,6,0,0}. Tabs around numbers are accepted
                    // because number parsing allows surrounding white space.
                    string[] subContents = GetSubStrs(ref content);
                    newPos.mPos.PosData = new double[]{ subContents.Length >= 1 ? Convert.ToDouble(subContents[0], CultureInfo.InvariantCulture) : 0,
                    subContents.Length >= 2 ? Convert.ToDouble(subContents[1], CultureInfo.InvariantCulture) : 0,
                    subContents.Length >= 3 ? Convert.ToDouble(subContents[2], CultureInfo.InvariantCulture) : 0,
                    subContents.Length >= 4 ? Convert.ToDouble(subContents[3], CultureInfo.InvariantCulture) : 0,
                    subContents.Length >= 5 ? Convert.ToDouble(subContents[4], CultureInfo.InvariantCulture) : 0,
                    subContents.Length >= 6 ? Convert.ToDouble(subContents[5], CultureInfo.InvariantCulture) : 0,
                    subContents.Length >= 7 ? Convert.ToDouble(subContents[6], CultureInfo.InvariantCulture) : 0,
                    subContents.Length >= 8 ? Convert.ToDouble(subContents[7], CultureInfo.InvariantCulture) : 0};
                    subContents = GetSubStrs(ref content);
                    // The second group must hold at least four integers; fewer makes the indexing
                    // throw, and the catch below then returns early.
                    for (int i = 0; i < 4; i++)
                    {
                        newPos.mPos.ArmParm[i] = Convert.ToInt32(subContents[i]);
                    }
                    subContents = GetSubStrs(ref content);
                    // The third group gives the coordinate, tool and user numbers in that order,
                    // matching {11} to {13} of the format.
                    newPos.mPos.Coord = Convert.ToInt32(subContents[0]);
                    newPos.mPos.ToolNo = Convert.ToInt32(subContents[1]);
                    newPos.mPos.UserNo = Convert.ToInt32(subContents[2]);


                    subContents = content.Split(';');
                    foreach (var childContent in subContents)
                    {
                        // The rest of the line is split on ';'. A piece starting with "Name" and
                        // holding '=' becomes the label, so a note whose text contains "Name" stays
                        // a note.
                        if (childContent.TrimStart().StartsWith("Name") && childContent.Contains("="))
                        {
                            newPos.LabelName = childContent.Replace("Name", "").Replace("=", "").Trim();
                        }
                        else if (childContent.Contains("Notes") && childContent.Contains("="))
                        {
                            newPos.Description = childContent.Replace("Notes ", "").Replace("=", "").Replace("\"", "").Trim();
                        }
                    }
                    posItems.Add(newPos);
                }
            }
            catch (Exception ex)
            {
                // Any parse failure is logged and the points finished before the bad line are
                // returned; the point being built is dropped.
                Logger.LogException(ex);
                Logger.PrintTranslatedError("点位变量文件格式有问题，解析过程出错");
                return posItems;
            }
            return posItems;
        }
        public static M_PosItemV19 DeserializeOneLine(string input, int pKind)
        {
            // Returns null for blank text, a Version line, a line without '=' or a line of the
            // other kind.
            if (string.IsNullOrWhiteSpace(input) || input.StartsWith(VersionFlag) || !input.Contains("=")) return null;
            if (!((input).StartsWith(pKind == 0 ? RobotPositionSerializerV19.PositionVarFlag : RobotPositionSerializerV19.LPositionVarFlag))) return null;

            int ID = Convert.ToInt32(StringHelper.GetAttrFrom(input));
            int power = input.IndexOf('=');
            string content = input.Remove(0, power + 1);


            M_PosItemV19 newPos = new M_PosItemV19();
            newPos.PointNo = ID;

            string[] subContents = GetSubStrs(ref content);
            // Unlike Deserialize, all six coordinates are required and a short group throws;
            // entries 6 and 7 are always 0, and nothing is caught here, so parse errors reach the
            // caller.
            newPos.mPos.PosData = new double[]{Convert.ToDouble(subContents[0], CultureInfo.InvariantCulture),
            Convert.ToDouble(subContents[1], CultureInfo.InvariantCulture),
            Convert.ToDouble(subContents[2], CultureInfo.InvariantCulture),
            Convert.ToDouble(subContents[3], CultureInfo.InvariantCulture),
            Convert.ToDouble(subContents[4], CultureInfo.InvariantCulture),
            Convert.ToDouble(subContents[5], CultureInfo.InvariantCulture),0,0};
            subContents = GetSubStrs(ref content);
            for (int i = 0; i < 4; i++)
            {
                newPos.mPos.ArmParm[i] = Convert.ToInt32(subContents[i]);
            }
            subContents = GetSubStrs(ref content);
            newPos.mPos.Coord = Convert.ToInt32(subContents[0]);
            newPos.mPos.ToolNo = Convert.ToInt32(subContents[1]);
            newPos.mPos.UserNo = Convert.ToInt32(subContents[2]);


            subContents = content.Split(';');
            foreach (var childContent in subContents)
            {
                if (childContent.TrimStart().StartsWith("Name") && childContent.Contains("="))
                {
                    newPos.LabelName = childContent.Replace("Name", "").Replace("=", "").Trim();
                }
                else if (childContent.Contains("Notes") && childContent.Contains("="))
                {
                    newPos.Description = childContent.Replace("Notes ", "").Replace("=", "").Replace("\"", "").Trim();
                }
            }
            return newPos;
        }
        public static string[] GetSubStrs(ref string content)
        {
            // Takes the text up to and including the first ';', removes it from content through
            // the ref parameter, drops the ';' and splits on ','. For example "1,2;3;" returns
            // {"1","2"} and leaves "3;". With no ';' IndexOf gives -1, so nothing is removed and
            // {""} is returned.
            int power = content.IndexOf(';');
            string result = content.Substring(0, power + 1);
            content = content.Remove(0, power + 1);
            return result.Replace(";", "").Split(',');
        }

    }
}
