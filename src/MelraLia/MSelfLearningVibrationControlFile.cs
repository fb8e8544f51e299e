/*
 * Moves self-learning vibration data between files and native memory. New-format files go through
 * MStrSerFileInfo with a version 1.0 header. Old-format files are read whole as raw bytes, and
 * StrSerFile.HasHeader tells the two formats apart. Both read paths hand the bytes back through
 * ToBlock.
 */
using FensaDexFileService;

namespace MelraLia;

/// <summary>
/// 自学习振动控制数据文件。新格式带文件头(类型、版本、机器人名、软件版本、校验码)，旧格式只有数据。
/// The data is handed over in a native block (Marshal.AllocHGlobal) that the caller frees.
/// </summary>
public class MSelfLearningVibrationControlFile
{
    /// <summary>文件类型</summary>
    public static string FileType() { return "SelfLearningVibrationControl"; }

    /// <summary>
    /// 控制器中的学习数据版本是否为新格式(旧格式数据不带版本)
    /// </summary>
    public static bool IsNewVersion(string version)
    {
        // A null or empty version counts as the old format.
        return !string.IsNullOrEmpty(version);
    }

    /// <summary>
    /// 文件是否为带文件头的新格式
    /// </summary>
    public static void IsNewFormatFile(string fileName, ref bool isNewFormat)
    {
        isNewFormat = StrSerFile.HasHeader(fileName);
    }

    /// <summary>
    /// 写新格式文件；返回0成功
    /// </summary>
    public static int ToFile(string fileName, System.IntPtr buffer, int length, string robotName, string softVersion)
    {
        // A length of zero is allowed and writes a header with an empty body.
        if (buffer == System.IntPtr.Zero || length < 0)
            return StrSerFile.ErrParam;
        byte[] data = new byte[length];
        System.Runtime.InteropServices.Marshal.Copy(buffer, data, 0, length);
        return MStrSerFileInfo.Write(fileName, FileType(), 1, 0, robotName, softVersion, data);
    }

    /// <summary>
    /// 读新格式文件：数据放在新分配的本地内存块中；返回0成功
    /// </summary>
    public static int FromFile(string fileName, ref System.IntPtr buffer, ref int length, ref MFileInfo info)
    {
        byte[] data = null;
        int ret = MStrSerFileInfo.Read(fileName, ref data, ref info);
        // On failure, buffer and length keep their old values and nothing is allocated.
        if (ret == StrSerFile.Ok)
            ToBlock(data, ref buffer, ref length);
        return ret;
    }

    /// <summary>
    /// 读旧格式文件(只有数据，无文件头)；返回0成功
    /// </summary>
    public static int FromOldFile(string fileName, ref System.IntPtr buffer, ref int length, ref MFileInfo info)
    {
        if (!System.IO.File.Exists(fileName))
            return StrSerFile.ErrRead;
        // Old files carry no header, so info keeps whatever it held, or gets default values if it
        // was null.
        if (info == null)
            info = new MFileInfo();
        ToBlock(System.IO.File.ReadAllBytes(fileName), ref buffer, ref length);
        return StrSerFile.Ok;
    }

    private static void ToBlock(byte[] data, ref System.IntPtr buffer, ref int length)
    {
        // Always allocates at least one byte, so an empty file still yields a non-zero pointer:
        // reading 0 bytes gives a 1-byte block with length 0.
        buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Math.Max(data.Length, 1));
        System.Runtime.InteropServices.Marshal.Copy(data, 0, buffer, data.Length);
        length = data.Length;
    }
}
