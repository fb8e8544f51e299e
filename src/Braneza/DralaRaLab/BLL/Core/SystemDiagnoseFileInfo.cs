/*
 * Groups a version string, a list of strings and an untyped configuration object for system
 * diagnosis; all three start null.
 */
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.Core
{
    public class SystemDiagnoseFileInfo
    {
        public SystemDiagnoseFileInfo()
        {

        }

        public string Version { get; set; }

        public List<string> FileList { get; set; }

        public object ConfigData { get; set; }
    }
}
