/*
 * Carries one PDO mapping row change as public fields; index, sub-index, length and value are kept
 * as text.
 */
namespace DralaRa.CANopen
{
    /// <summary>
    /// PDO映射更新信息类
    /// </summary>
    public class PDOMappingUpdateModel
    {


        public int rowIndex;
        public string index;
        public string subIndex ;
        public string length ;
        public string name ;
        public PdoType pdoType;
        public string value;

    }

}
