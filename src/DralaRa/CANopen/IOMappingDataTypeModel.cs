/*
 * Describes the mapping types the IO mapping wizard can offer, and builds their fixed table. Init
 * returns a new list on each call with one RPDO entry and one TPDO entry, each eight bits wide.
 * Their labels pass through UITools.GTR.
 */
using SyvaTia.Business;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DralaRa.CANopen
{
    /// <summary>
    /// IO映射向导数据类型
    /// </summary>
    public class IOMappingDataTypeModel
    {
        /// <summary>
        /// PDO direction of the entry; in Init the RPDO entry is paired with the OutB label and the
        /// TPDO entry with InB.
        /// </summary>
        public PdoType pdoType;
        /// <summary>
        /// 映射类型
        /// </summary>
        public string mappingType;
        /// <summary>
        /// 数据长度描述
        /// </summary>
        public string dataLenghDesc;
        /// <summary>
        /// 长度（当前映射占用bit数）
        /// </summary>
        public int bitNum;

        /// <summary>
        /// 初始化映射类型数据表
        /// </summary>
        /// <returns></returns>
        public static List<IOMappingDataTypeModel> Init()
        {
            List<IOMappingDataTypeModel> source = new List<IOMappingDataTypeModel>()
            {
                new IOMappingDataTypeModel() {
                    pdoType=PdoType.RPDO,
                    mappingType= UITools.GTR("OutB"),
                    dataLenghDesc = UITools.GTR("8位整数"),
                    bitNum = 8 },
                new IOMappingDataTypeModel() {
                    pdoType=PdoType.TPDO,
                    mappingType= UITools.GTR("InB"),
                    dataLenghDesc = UITools.GTR("8位整数"),
                    bitNum = 8 }
            };
            return source;
        }
    }

}
