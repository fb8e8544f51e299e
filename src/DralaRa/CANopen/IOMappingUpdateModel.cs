/*
 * Carries one IO mapping change as plain public fields: row, mapping type, start address, counts,
 * total length, PDO direction and an update flag.
 */
using System.Windows.Forms;

namespace DralaRa.CANopen
{
    /// <summary>
    /// IO映射更新信息类
    /// </summary>
    public class IOMappingUpdateModel
    {
            public int rowIndex;
            /// <summary>
            /// 映射类型
            /// </summary>
            public string mappingType ;
            public int startAddr;
            public int num ;
            public int lengthAll ;
            public PdoType pdoType ;
            public bool isUpdate;

            /*编辑的时候使用到，其它情况不使用*/
            public int StartAddOld;
    }

}
