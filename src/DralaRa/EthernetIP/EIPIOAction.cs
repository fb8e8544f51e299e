/*
 * Enumerates the two EtherNet/IP IO operations: add and delete.
 */
namespace DralaRa.EthernetIP
{
    //EIP IO操作类型
    public enum EIPIOAction : int
    {
        EIPIOAdd = 0,
        EIPIODel
    }
}
