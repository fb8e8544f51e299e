/*
 * Turns dotted version strings into short alias text and compares version strings made of V, R and
 * C numbers. GetVersionByAssemblyInfo splits a four-part version and hands its fourth part to
 * CalRevisionNumber to build the suffix. GetVRCVersion parses one V/R/C string into three
 * integers, and CheckVersionAIsNewerThanVersionB calls it on both inputs before comparing the
 * numbers field by field. Results are VersionNotMatchTag values cast to int: zero means a match,
 * and negative values name the part that disagreed. A single lazily created instance serves the
 * instance methods, while the V/R/C methods are static and keep no state.
 */
using System;
using System.Linq;
using System.Text;

namespace Braneza.DralaRaLab.BLL.Helper.VersionHelper
{
    public class VersionHelper
    {
        /// <summary>
        /// 版本不匹配的类型
        /// </summary>
        public enum VersionNotMatchTag
        {
            /// <summary>
            /// The static check methods return these values cast to int, so callers compare the
            /// result against (int)VERSION_MATCH rather than against the enum.
            /// </summary>
            VERSION_MATCH = 0,      //版本之前匹配
            V_VERSION_NOTMATCH = -1,  //V版本不匹配大错误，不向上级返回，直接就是严重的功能性问题 
            R_VERSION_NOTMATCH = -2,  //R版本不匹配错误，说明可以更新，但是近期的指令用不了
            C_VERSION_NOTMATCH = -3,  //C版本不匹配错误，理论上一般向下兼容，发生错误的可能性较小
            UNKNOW_VERSION_NOTMATCH = -4,  //未知的版本错误，这种问题，理论是不应该出现的
        }

        /// <summary>
        /// 控制器错误的级别
        /// </summary>
        public enum RcErrLevel
        {
            RC_WARNNING,
            RC_ERROR
        }

        /// <summary>
        /// 控制器出错后，是否需要打出错误的级别
        /// </summary>
        public enum RcErrState
        {
            RC_NEED_ERR,
            RC_NOTNEED_ERR
        }

        private static object _lock = new object();

        private static VersionHelper _versionHelper = null;

        /// <summary>
        /// The first null check skips the lock once the instance exists. The second check, inside
        /// the lock, stops a thread that waited on the lock from building another instance after
        /// the first thread has set the field.
        /// </summary>
        public static VersionHelper GetInstance
        {
            get
            {
                if (_versionHelper != null)
                {
                    return _versionHelper;
                }
                lock (_lock)
                {
                    if (_versionHelper == null)
                    {
                        _versionHelper = new VersionHelper();
                    }
                    return _versionHelper;
                }
            }
        }

        /// <summary>
        /// Private, so GetInstance is the only way to obtain an object.
        /// </summary>
        private VersionHelper() { }

        /// <summary>
        /// Holds the four dot-separated fields as raw strings. A field missing from the input is an
        /// empty string, never null.
        /// </summary>
        private class VersionDescription
        {
            public string MajorVersion { get; set; }

            public string MinorVersion { get; set; }

            public string BuildNumber { get; set; }

            public string Revision { get; set; }
        }

        /*
         * 
         * 1. 主版本 Major Version
         * 2. 次版本	Minor Version
         * 3. Build Number: Pre-Alpha阶段为3位数字 （000-099)，Alpha阶段为3位数字（100-199）Beta阶段为3位数字（200-299），
         *    以100为基准,增加/减少变更编号数产生版本（有点类似于SVN增加减少Revision 号的做法
         * 4. Revision : 目前为5位数
         *      3位数字表示从V1.0之后修正的大版本号
         *      后/前移2位表示已迭代过的补丁顺序号 例如 第2位为0，表示无补丁，非零需学习 ，右移2位，为当前修正补丁号，
         *          0 -  无需要修正包
         *          1 -  补丁1 第一次修正
         *          2 -  补丁2 第一次修正的大修改
         *          3 -  补丁1 第二次修正
         *          4 -  补丁2 第二次修正的大修改
         *          5 -  补丁3 第三次修正
         *          6 -  补丁5 j第三次修正的大修改
         *          

                         例如
                         修订版    版本号
                         1.0.003.00000 CLIK-R1.1.10.101.00000-Alpha1.1
                         1.0.003.10000 CLIK-R1.1.10.101.10000-Alpha1.1 update01
                         1.0.003.20000 CLIK-R1.1.10.101.20000-Alpha1.1 update02
                         1.0.003.30000 CLIK-R1.1.10.101.20500-Alpha1.1 update02 update 2
                         1.0.003.40000 CLIK-R1.1.10.101.40000-Alpha1.1 update04
                         1.0.003.50000 CLIK-R1.1.10.101.40500-Alpha1.1 update04 update 2
                         1.0.003.60000 CLIK-R1.1.10.101.60000-Alpha1.1 update06

                         版本别名    Major Vs Minor Vs Build Vs Revision .  CELL Vs Product Vs RC Vs Platform = Alias                                                                                             
            
             * 
             */

        /// <summary>
        /// 通过程序集信息的格式化
        /// </summary>
        /// <param name="versionStr"></param>
        /// <returns></returns>
        public string GetVersionByAssemblyInfo(string versionStr)
        {
            // A null input throws here. Parts beyond the fourth are ignored, and missing parts
            // become empty strings, so the steps below can test lengths without index checks.
            string[] vStrs = versionStr.Split('.');

            VersionDescription versionDes = new VersionDescription()
            {
                MajorVersion = vStrs.Length >= 1 ? vStrs[0] : string.Empty,
                MinorVersion = vStrs.Length >= 2 ? vStrs[1] : string.Empty,
                BuildNumber = vStrs.Length >= 3 ? vStrs[2] : string.Empty,
                Revision = vStrs.Length >= 4 ? vStrs[3] : string.Empty
            };

            // Worked example for 1.0.103.10102: the major part padded to two digits gives S01.,
            // the minor part adds 0, build 103 adds R03, and the revision adds _A_L2. The result
            // is S01.0R03_A_L2.
            StringBuilder aliasStr = new StringBuilder();
            aliasStr.Append(string.Format("S{0}.", versionDes.MajorVersion.PadLeft(2, '0').Trim()));
            aliasStr.Append(versionDes.MinorVersion);

            // The build's first digit picks the stage letter, and its next two digits follow that
            // letter. Characters after the third are ignored. A build shorter than three
            // characters, or one whose first digit is not 0, 1 or 2, adds nothing.
            string buildPart1 = versionDes.BuildNumber.Length >= 3 ? versionDes.BuildNumber.Substring(0, 1) : string.Empty;
            string buildPart2 = versionDes.BuildNumber.Length >= 3 ? versionDes.BuildNumber.Substring(1, 2) : string.Empty;


            switch (buildPart1)
            {
                case "0":
                    aliasStr.Append(string.Format("T{0}", buildPart2));
                    break;
                case "1":
                    aliasStr.Append(string.Format("R{0}", buildPart2));
                    break;
                case "2":
                    aliasStr.Append(string.Format("N{0}", buildPart2));
                    break;
            }

            // The underscore is added whenever a revision exists, even if CalRevisionNumber
            // returns empty for it. For example, 1.0.103.1234 has a four-character revision and
            // gives S01.0R03_.
            if (!string.IsNullOrEmpty(versionDes.Revision))
            {
                string revisionStr = CalRevisionNumber(versionDes.Revision);
                aliasStr.Append("_" + revisionStr);
            }

            return aliasStr.ToString();
        }

        /// <summary>
        /// 解析补丁号
        /// </summary>
        /// <param name="revisionNumber"></param>
        /// <returns></returns>
        private string CalRevisionNumber(string revisionNumber)
        {
            StringBuilder revisionStr = new StringBuilder();
            if (string.IsNullOrEmpty(revisionNumber))
            {
                return string.Empty;
            }

            // Only lengths 3 and 5 produce text; any other length returns an empty string. A
            // three-character revision gives L plus its last character, so 005 gives L5.
            int length = revisionNumber.Length;

            if (length == 3)
            {
                revisionStr.Append(string.Format("L{0}", revisionNumber.Substring(2, 1)));
            }
            else if (length == 5)
            {
                // A five-character revision splits into a three-digit prefix and a two-digit patch
                // number. The prefix must be 101 to 104, which maps to A to D; any other prefix
                // yields empty text.
                string version = revisionNumber.Substring(0, 3);
                string revVersion = revisionNumber.Substring(3, 2);

                switch (version)
                {
                    case "101":
                        // A leading zero in the patch number is dropped, so 10102 gives A_L2 while
                        // 10112 gives A_L12.
                        revisionStr.Append(string.Format("A_{0}", revVersion.StartsWith("0") ? string.Format("L{0}", revVersion.Substring(1, 1)) : string.Format("L{0}", revVersion)));
                        break;
                    case "102":
                        revisionStr.Append(string.Format("B_{0}", revVersion.StartsWith("0") ? string.Format("L{0}", revVersion.Substring(1, 1)) : string.Format("L{0}", revVersion)));
                        break;
                    case "103":
                        revisionStr.Append(string.Format("C_{0}", revVersion.StartsWith("0") ? string.Format("L{0}", revVersion.Substring(1, 1)) : string.Format("L{0}", revVersion)));
                        break;
                    case "104":
                        revisionStr.Append(string.Format("D_{0}", revVersion.StartsWith("0") ? string.Format("L{0}", revVersion.Substring(1, 1)) : string.Format("L{0}", revVersion)));
                        break;
                    default:
                        break;
                }
            }

            return revisionStr.ToString();
        }

        /// <summary>
        /// Parses text of the form V&lt;n&gt;R&lt;n&gt;C&lt;n&gt;. For V1R2C3, the letters sit at
        /// 0, 2 and 4, and the text between them gives 1, 2 and 3. Only the first occurrence of
        /// each letter is used, so a stray V, R or C earlier in the text moves the cut points.
        /// </summary>
        public static int GetVRCVersion(string tempVersion, ref int versionVNum, ref int versionRNum, ref int versionCNum)
        {
            try
            {
                int versionV_Index = tempVersion.IndexOf("V");
                int versionR_Index = tempVersion.IndexOf("R");
                int versionC_Index = tempVersion.IndexOf("C");

                // A missing letter returns -1 and leaves the ref outputs unchanged.
                if (versionV_Index < 0 || versionR_Index < 0 || versionC_Index < 0)
                {
                    return (int)VersionNotMatchTag.V_VERSION_NOTMATCH;
                }

                // Letters out of order, as in R1V2C3, return -2 without any parsing.
                if (versionV_Index <= versionR_Index && versionR_Index <= versionC_Index && versionC_Index >= versionV_Index)
                {
                    string strVnum = tempVersion.Substring(versionV_Index + 1, versionR_Index - versionV_Index - 1);
                    string strRnum = tempVersion.Substring(versionR_Index + 1, versionC_Index - versionR_Index - 1);
                    // Everything from after C to the end of the string is taken as the C number,
                    // so any trailing text makes Convert.ToInt32 throw.
                    string strCnum = tempVersion.Substring(versionC_Index + 1, tempVersion.Length - versionC_Index - 1);

                    // An empty segment from adjacent letters, such as VRC, also makes the
                    // conversion throw. Outputs assigned before the failing conversion keep their
                    // new values.
                    versionVNum = Convert.ToInt32(strVnum);
                    versionRNum = Convert.ToInt32(strRnum);
                    versionCNum = Convert.ToInt32(strCnum);
                }
                else
                {
                    return (int)VersionNotMatchTag.R_VERSION_NOTMATCH;
                }
            }
            catch (Exception ex)
            {
                // Every exception, whether from a null input or a non-numeric segment, is reported
                // as -3. Callers therefore cannot tell a bad number from other failures.
                return (int)VersionNotMatchTag.C_VERSION_NOTMATCH;
            }

            return (int)VersionNotMatchTag.VERSION_MATCH;
        }

        /// <summary>
        /// Returns 0 when A is at least as new as B within the same V number, ranking R above C.
        /// V1R3C0 against V1R2C9 returns 0 because R 3 beats 2. V1R2C1 against V1R2C5 returns -3,
        /// and V1R1C9 against V1R2C0 returns -2.
        /// </summary>
        public static int CheckVersionAIsNewerThanVersionB(string versionA, string versionB)
        {
            int v_A = 0;
            int r_A = 0;
            int c_A = 0;
            int v_B = 0;
            int r_B = 0;
            int c_B = 0;

            int checkTagA = VersionHelper.GetVRCVersion(versionA, ref v_A, ref r_A, ref c_A);
            int checkTagB = VersionHelper.GetVRCVersion(versionB, ref v_B, ref r_B, ref c_B);
            if (checkTagA != (int)VersionNotMatchTag.VERSION_MATCH ||
                checkTagB != (int)VersionNotMatchTag.VERSION_MATCH)
            {
                // A parse failure on either side is reported as -4, which hides which string
                // failed and why.
                return (int)VersionNotMatchTag.UNKNOW_VERSION_NOTMATCH; //说明未知状态的错误
            }

            //V A VS B
            if (v_A != v_B)
            {
                // Any difference in V returns -1, whichever side is higher, so A having a newer V
                // still counts as a mismatch.
                return (int)VersionNotMatchTag.V_VERSION_NOTMATCH;
            }

            if (r_A > r_B)
            {
                return (int)VersionNotMatchTag.VERSION_MATCH;

            }
            else if (r_A == r_B && c_A >= c_B)
            {
                return (int)VersionNotMatchTag.VERSION_MATCH;
            }
            else if (r_A == r_B && c_A < c_B)
            {
                return (int)VersionNotMatchTag.C_VERSION_NOTMATCH;
            }
            else if (r_A < r_B)
            {
                return (int)VersionNotMatchTag.R_VERSION_NOTMATCH;
            }
            else
            {
                return (int)VersionNotMatchTag.UNKNOW_VERSION_NOTMATCH;
            }

        }
    }

}
