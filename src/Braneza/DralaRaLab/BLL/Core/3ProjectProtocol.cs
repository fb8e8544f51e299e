/*
 * Enums and small structs for project parameters, project kinds, items to sync, file renames,
 * build scope and read/write direction. ProjectSynItems counts from 0 to 8 in steps of one, then
 * BuildOption jumps to 15, so no member has a value from 9 to 14.
 */
using System;

namespace Braneza.DralaRaLab.BLL.Core
{
    public enum ProjectParaType : uint
    {
        //项目信息参数
        FILE_LIST = 0x10,
        PROJECT_NAME = 0x11,
        DIRECTORY = 0x12,
        PROJECT_TYPE = 0x13,
        DownloadProjectInfoFile = 0x14,
        ROBOT_POINT_FILES_TEMP = 0x15,
    }

    public enum ProjectType : UInt32
    {
        MAIN = 0x60,
        SUB = 0x61,
    }

    public enum ProjectSynItems
    {
        ProjectInfo = 0,
        ProgramFiles = 1,
        GobalPoint = 2,
        GobalJPoint = 3,
        LabelInfo=4,
        UserDefineWarning=5,
        ToolParam=6,
        WobjParam=7,
        LoadParam=8,
        BuildOption=15
    }

    /// <summary>
    /// Pairs a source path with a destination path for a rename; in a default-constructed struct
    /// both strings are null.
    /// </summary>
    public struct RenameFileParameter
    {
        public string strSrcFilePath;
        public string strDestFilePath;
    }

    public enum RcBuildType
    {
        NotBuild = 0,
        MainAndDyn = 1,
        All = 2
    }

    public enum RWType
    {
        write,
        Read,
    }
}
