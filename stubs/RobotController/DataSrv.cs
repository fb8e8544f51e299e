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
