/*
 * Carries one IO mapping setting as plain public fields: name, index text, PDO direction, row,
 * length and start address.
 */
using System.Windows.Forms;

namespace DralaRa.CANopen
{
    /// <summary>
    /// IO映射设置信息类
    /// </summary>
    public class IOMappingSettingModel
    {
        public string mappingName;
        public string index;
        public PdoType pdoType;
        public int rowIndex;
        public int dataLength;
        public int startAddr;

    }

}
