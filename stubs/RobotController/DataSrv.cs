// Stand-in for the native client SDK's data-service objects (CDataSrvBase, CGlobalParameter,
// IErroQueryer): native objects behind the pointers DataSerManage keeps. They carry no state of their
// own; the TConvertFunc entry points act on the VirtualController behind them.
using System.Runtime.InteropServices;

public unsafe struct CDataSrvBase
{
    public int Handle;

    public static CDataSrvBase* Create()
    {
        var p = (CDataSrvBase*)Marshal.AllocHGlobal(sizeof(CDataSrvBase));
        p->Handle = 1;
        return p;
    }

    /// <summary>Whether the controller is connected.</summary>
    public bool IsDevOnline() { return FennoRex.VirtualController.Instance.Connected; }

    /// <summary>Sets the run mode.</summary>
    public int SetMode(int mode) { return FennoRex.VirtualController.Instance.Write("Mode", mode); }

    public int ReadTestMode(int* mode)
    {
        var vc = FennoRex.VirtualController.Instance;
        if (!vc.Connected) return FennoRex.VirtualController.ErrNotConnected;
        *mode = vc.Read<int>("TestMode");
        return 0;
    }

    /// <summary>Stores a named setting of the data service (the same store the TConvertFunc setters write).</summary>
    public int WriteValues(string name, params object[] values)
    {
        return FennoRex.VirtualController.Instance.Write(Local(name), values);
    }

    /// <summary>The network configuration written while the client is a virtual controller's (controller type 1)
    /// is that virtual controller's own: the real controller's stays as it was.</summary>
    private static string Local(string name)
    {
        return name == "NetworkConfig" && FennoRex.VirtualController.Instance.ControllerType == 1 ? name + "[VC]" : name;
    }

    /// <summary>Reads part index of a named setting; ErrNotConnected when not connected.</summary>
    public int ReadValue<T>(string name, int index, out T value)
    {
        var vc = FennoRex.VirtualController.Instance;
        value = default(T);
        if (!vc.Connected) return FennoRex.VirtualController.ErrNotConnected;
        value = vc.Read<T>(name, index);
        return 0;
    }

    /// <summary>Reads part index of a setting the client keeps itself (the network configuration), also while
    /// not connected.</summary>
    public int ReadLocalValue<T>(string name, int index, out T value)
    {
        value = FennoRex.VirtualController.Instance.Read<T>(Local(name), index);
        return 0;
    }

    /// <summary>Whether a value was ever written under name.</summary>
    public bool Has(string name)
    {
        return FennoRex.VirtualController.Instance.Has(name);
    }

    /// <summary>Runs a command of the data service.</summary>
    public int Command(string name, params object[] args)
    {
        return FennoRex.VirtualController.Instance.Command(name, args);
    }

    /// <summary>Creates a folder in the controller's file system.</summary>
    public int CreateDir(string path)
    {
        var vc = FennoRex.VirtualController.Instance;
        if (!vc.Connected) return FennoRex.VirtualController.ErrNotConnected;
        System.IO.Directory.CreateDirectory(vc.MapPath(path));
        return 0;
    }

    /// <summary>Deletes a folder (with its content) in the controller's file system.</summary>
    public int DeleteDir(string path)
    {
        var vc = FennoRex.VirtualController.Instance;
        if (!vc.Connected) return FennoRex.VirtualController.ErrNotConnected;
        string full = vc.MapPath(path);
        if (!System.IO.Directory.Exists(full)) return FennoRex.VirtualController.ErrBadIndex;
        System.IO.Directory.Delete(full, true);
        return 0;
    }

    /// <summary>Copies a file of the controller's file system to a local path; ErrBadIndex when it does not exist.</summary>
    public int ReadFile(string remote, string local)
    {
        var vc = FennoRex.VirtualController.Instance;
        if (!vc.Connected) return FennoRex.VirtualController.ErrNotConnected;
        string full = vc.MapPath(remote);
        if (!System.IO.File.Exists(full)) return FennoRex.VirtualController.ErrBadIndex;
        System.IO.File.Copy(full, local, true);
        return 0;
    }

    /// <summary>Copies a local file into the controller's file system (folders created as needed).</summary>
    public int WriteFile(string local, string remote)
    {
        var vc = FennoRex.VirtualController.Instance;
        if (!vc.Connected) return FennoRex.VirtualController.ErrNotConnected;
        if (!System.IO.File.Exists(local)) return FennoRex.VirtualController.ErrBadIndex;
        string full = vc.MapPath(remote);
        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(full));
        System.IO.File.Copy(local, full, true);
        return 0;
    }

    /// <summary>Names of the entries (files and folders) of a folder of the controller's file system; null when it does not exist.</summary>
    public string[] ListDir(string remote)
    {
        var vc = FennoRex.VirtualController.Instance;
        if (!vc.Connected) return null;
        string full = vc.MapPath(remote);
        if (!System.IO.Directory.Exists(full)) return null;
        var names = new System.Collections.Generic.List<string>();
        foreach (string e in System.IO.Directory.GetFileSystemEntries(full)) names.Add(System.IO.Path.GetFileName(e));
        names.Sort(System.StringComparer.Ordinal);
        return names.ToArray();
    }

    /// <summary>Number of lines of a file of the controller's file system; -1 when it does not exist.</summary>
    public int FileLineCount(string remote)
    {
        var vc = FennoRex.VirtualController.Instance;
        if (!vc.Connected) return -1;
        string full = vc.MapPath(remote);
        if (!System.IO.File.Exists(full)) return -1;
        return System.IO.File.ReadAllLines(full).Length;
    }

    /// <summary>Whether the address answers: only the connected controller's own address does.</summary>
    public bool Ping(string ip)
    {
        var vc = FennoRex.VirtualController.Instance;
        return vc.Connected && !string.IsNullOrEmpty(ip) && ip.Trim() == vc.Ip;
    }

    /// <summary>Stores the jog/motion parameters (mode flag, jog distance, 8 joint values).</summary>
    public int WriteMotionParam(ushort modeFlag, double jogDistance, double* jointPos)
    {
        var joints = new double[8];
        for (int i = 0; i < 8; i++) joints[i] = jointPos[i];
        return FennoRex.VirtualController.Instance.Write("MotionParam", modeFlag, jogDistance, joints);
    }

    /// <summary>Sends bytes on the message server's connection (answers and output of the message server).</summary>
    public int MsgServerSend(byte[] data)
    {
        return FennoRex.VirtualController.Instance.MsgServerSend(data);
    }
}

public unsafe struct CGlobalParameter
{
    public int Handle;

    public static CGlobalParameter* Create()
    {
        var p = (CGlobalParameter*)Marshal.AllocHGlobal(sizeof(CGlobalParameter));
        p->Handle = 1;
        return p;
    }
}

public unsafe struct IErroQueryer
{
    public int Handle;

    public static IErroQueryer* Create()
    {
        var p = (IErroQueryer*)Marshal.AllocHGlobal(sizeof(IErroQueryer));
        p->Handle = 1;
        return p;
    }
}
