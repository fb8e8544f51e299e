/*
 * Converts lists of M_POSITEM entries to and from text lines of the form P[n] = six coordinates;
 * four arm values; coord, tool and user numbers; with one line per point. Serialize writes through
 * PositionFormat and Deserialize reads back through PositionPattern, so the two must keep the same
 * field order. A single eagerly created instance is shared through Instance().
 */
using Braneza.DralaRaLab.BLL.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Braneza.DralaRaLab.BLL.Common
{
    /// <summary>
    /// 起始mPos对象
    /// </summary>
    public class RobotPositionSerializer : ISerializer<MelraLia.M_POSITEM>
    {
        #region 单例

        public static RobotPositionSerializer Instance()
        {
            return Singleton;
        }

        #endregion

        private RobotPositionSerializer() {
            // Builds the P[n]= prefix followed by 13 number groups, each ending in ';' or ','.
            // Group 1, the point number, makes 14 captures in all, read at the PosItemIndex
            // positions. A number is either an integer or has digits after a point, such as -12.5
            // or .5.
            PositionPattern = @"P\[(\d+)\]=";
            for (var i = 0; i < 13; i++)
            {
                PositionPattern += @"([+-]?[0-9]*\.[0-9]+|[+-]?[0-9]+)[;,]";
            }

            
        }



        private readonly string PositionPattern;
        /// <summary>
        /// Coordinates are written with three decimals under the invariant culture, so 12.34567
        /// becomes 12.346. Each line ends with ';' and CRLF, which the pattern's last separator
        /// needs.
        /// </summary>
        private const string PositionFormat = "P[{0}]\t=\t{1:F3},\t{2:F3},\t{3:F3},\t{4:F3},\t{5:F3},\t{6:F3};\t{7},\t{8},\t{9},\t{10};\t{11},\t{12},\t{13};\r\n";

        public string Serialize(List<MelraLia.M_POSITEM> input)
        {
            string result = "";

            if (input == null)
            {
                return result;
            }


            // Sorts the caller's list in place by PointNo before writing; a null list gives an
            // empty string.
            input.Sort((x, y) => x.PointNo.CompareTo(y.PointNo));
            foreach (var posItem in input)
            {
                string text = string.Format(CultureInfo.InvariantCulture, PositionFormat, posItem.PointNo, posItem.mPos.PosData[0], posItem.mPos.PosData[1], posItem.mPos.PosData[2], posItem.mPos.PosData[3], posItem.mPos.PosData[4], posItem.mPos.PosData[5], posItem.mPos.ArmParm[0], posItem.mPos.ArmParm[1], posItem.mPos.ArmParm[2], posItem.mPos.ArmParm[3], posItem.mPos.Coord, posItem.mPos.ToolNo, posItem.mPos.UserNo);
                result += text;
            }

            return result;
        }


        /// <summary>
        /// 解析来自文件的字符串
        /// </summary>
        /// <param name="input"></param>
        /// <param name="splitter"></param>
        /// <returns></returns>
        public List<MelraLia.M_POSITEM> Deserialize(string input, char splitter)
        {
            List<MelraLia.M_POSITEM> posList = new List<MelraLia.M_POSITEM>();

            if (string.IsNullOrWhiteSpace(input))
            {
                return posList;
            }

            var lines = input.Split(splitter);
            foreach (var line in lines)
            {
                // All whitespace, tabs included, is removed first, so a written line such as
                // P[3]\t=\t1.000,... is matched as P[3]=1.000,... Lines not starting with P[ are
                // skipped.
                string pureText = Regex.Replace(line, @"\s", "");
                if (pureText.StartsWith("P["))
                {
                    //使用正则去进行拼接处理 
                    GroupCollection collection = Regex.Match(pureText, PositionPattern).Groups;
                    // A line the pattern does not match makes a parse throw inside
                    // ParsePosItemFrom, which then returns an empty list, so that line adds
                    // nothing.
                    var pos = ParsePosItemFrom(collection);

                    posList.AddRange(pos);

                }
            }

            // Points come back sorted by PointNo, and duplicate point numbers are all kept.
            posList.Sort((x, y) => x.PointNo.CompareTo(y.PointNo));

            return posList;
        }

        private IEnumerable<MelraLia.M_POSITEM> ParsePosItemFrom(GroupCollection collection)
        {
            List<MelraLia.M_POSITEM> posList = new List<MelraLia.M_POSITEM>();
            try
            {
                if (collection == null)
                {
                    return posList;
                }
                MelraLia.M_POSITEM item = new MelraLia.M_POSITEM();

                item.PointNo = Convert.ToInt32(collection[MelraLia.PosItemIndex.PointNo].ToString(), 10);
                for (int i = MelraLia.PosItemIndex.PosData1; i <= MelraLia.PosItemIndex.PosData6; ++i)
                {
                    int index = i - MelraLia.PosItemIndex.PosData1;
                    item.mPos.PosData[index] = Double.Parse(collection[i].ToString(), CultureInfo.InvariantCulture);
                    // Values within 0.001 of zero are stored as 0.0, so -0.0004 reads as 0.0.
                    if (Math.Abs(item.mPos.PosData[index]) < 0.001)
                    {
                        item.mPos.PosData[index] = 0.0;
                    }
                }
                for (var j = MelraLia.PosItemIndex.ArmParam1; j <= MelraLia.PosItemIndex.ArmParam4; ++j)
                {
                    int index = j - MelraLia.PosItemIndex.ArmParam1;
                    item.mPos.ArmParm[index] = Int32.Parse(collection[j].ToString());
                }

                item.mPos.Coord = Int32.Parse(collection[MelraLia.PosItemIndex.Coord].ToString());
                item.mPos.ToolNo = Int32.Parse(collection[MelraLia.PosItemIndex.ToolNo].ToString());
                item.mPos.UserNo = Int32.Parse(collection[MelraLia.PosItemIndex.UserNo].ToString());

                // The item is added only after every field has parsed, so a failure leaves no
                // partly filled entry.
                posList.Add(item);

                return posList;
            }
            catch (IndexOutOfRangeException)
            {

            }
            catch (Exception)
            {

            }


            return posList;
        }

        #region 单例定义
        private static readonly RobotPositionSerializer Singleton = new RobotPositionSerializer();

        #endregion
    }
}
