/*
 * Reads the Config\TeachPadVersion.ini file next to the executable and copies three keys into
 * static state: two into this class's properties and one into RobotController.Version. Refresh
 * must run before VersionStr, MatchVersionStr or IsValid are read. IsValid becomes true only when
 * both of this class's strings come out non-blank.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.BLL.Common
{
    public  class AppVersionInfo
    {

        public static string VersionStr { get; private set; }
        public static string MatchVersionStr { get; private set; }
        public static bool IsValid { get; private set; }

        public static bool Refresh()
        {
            var iniFileFullName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Config", "TeachPadVersion.ini");

            if (!File.Exists(iniFileFullName))
            {
                // A missing file returns false and leaves IsValid and the version strings as they
                // were.
                return false;
            }

            var encodeing = EncodingType.GetType(iniFileFullName);
            // Splitting on both '\r' and '\n' leaves empty pieces between CRLF pairs; they match
            // no key and are skipped. A later duplicate key overwrites an earlier one.
            var textLines = File.ReadAllText(iniFileFullName, encodeing).Split(Environment.NewLine.ToCharArray());
            foreach (var textLine in textLines)
            {
                if (textLine.StartsWith("Version="))
                {
                    MatchVersionStr = textLine.Replace("Version=", "").Trim();
                }

                if (textLine.StartsWith("DralaRaLabVersion="))
                {
                    VersionStr = textLine.Replace("DralaRaLabVersion=", "").Trim();
                    
                }

                if (textLine.StartsWith("FileVersion="))
                {
                    RobotController.Version = textLine.Replace("FileVersion=", "").Trim();
                    
                }

            }


            if (string.IsNullOrWhiteSpace(VersionStr) || string.IsNullOrWhiteSpace(MatchVersionStr))
            {
                IsValid = false;
                Logger.PrintTranslatedError("软件版本信息缺失");
                return false;
            }
            IsValid = true;

            return true;
          


        }
    }
}
