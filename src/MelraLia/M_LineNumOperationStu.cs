/*
 * Two enums for line-number operations and their targets, both numbered from 0 for their NONE
 * member.
 */
namespace MelraLia
{
    //行操作相关结构体
    //起止行\起点行设置
    public enum MLineNumOpType
    {
        LINENUM_OPERATION_NONE = 0,
        /// <summary>
        /// Implicit numbering gives GET 1, SET 2, CAL 3 and RESUME 4.
        /// </summary>
        LINENUM_OPERATION_GET,//获取
        LINENUM_OPERATION_SET,//设置
        LINENUM_OPERATION_CAL,//计算
        LINENUM_OPERATION_RESUME//复位
    };

    public enum MLineNumOperObj
    {
        LINENUM_OPERATEOBJECT_NONE = 0,
        /// <summary>
        /// Implicit numbering gives ALLTASK 1 and PRGLOOP 2.
        /// </summary>
        LINENUM_OPERATEOBJECT_ALLTASK, //所有任务
        LINENUM_OPERATEOBJECT_PRGLOOP //当前程序循环
    };
}
