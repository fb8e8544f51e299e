using FensaDexFileService;

namespace MelraLia;

/// <summary>
/// The follow-craft configuration file: the file header (type, version, robot name, system
/// version, check code) and the configuration as JSON text.
/// </summary>
public class MFollowCraftFile
{
    public static string FileType() { return "FollowCraftCfg"; }

    /// <summary>Writes the configuration; 0 on success (the file's version is 1.0 whatever the controller's, rcVersion).</summary>
    public static int ToFile(string fileName, M_FollowCraftCfgIo cfg, string robotName, string systemVersion, ref MFileInfo info, int[] rcVersion)
    {
        string json = Newtonsoft.Json.JsonConvert.SerializeObject(cfg);
        int ret = MStrSerFileInfo.Write(fileName, FileType(), 1, 0, robotName, systemVersion, System.Text.Encoding.UTF8.GetBytes(json));
        if (ret == StrSerFile.Ok)
            GetFileInfo(fileName, ref info);
        return ret;
    }

    /// <summary>Reads the configuration and the file's header. 0 on success.</summary>
    public static int FromFile(string fileName, ref M_FollowCraftCfgIo cfg, ref MFileInfo info)
    {
        string json = null;
        int ret = MStrSerFileInfo.ReadText(fileName, ref json, ref info);
        if (ret != StrSerFile.Ok)
            return ret;
        var read = Newtonsoft.Json.JsonConvert.DeserializeObject<M_FollowCraftCfgIo>(json);
        if (read == null)
            return StrSerFile.ErrRead;
        cfg = read;
        return ret;
    }

    /// <summary>Reads the file's header alone. 0 on success.</summary>
    public static int GetFileInfo(string fileName, ref MFileInfo info)
    {
        byte[] data = null;
        return MStrSerFileInfo.Read(fileName, ref data, ref info);
    }
}
