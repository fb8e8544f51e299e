namespace DralaRa.EtherCAT
{
    /// <summary>
    /// Product codes as decimal strings, compared against the ProductCode read from a device's XML
    /// description or found by scanning.
    /// </summary>
    public class EtherCATTypesProductCode
    {
        //GR10
        public const string GR10_1616ETNE = "284428562";//GR10-1616ETNE
        public const string GR10_4ADE = "284426864";//GR10-4ADE
        public const string GR10_4DAE = "284426865";//GR10-4DAE
        //网络接口卡
        public const string IRCB501 = "1704197";//网络接口卡IRCB501
        
        //电机IS620
        public const string IS620N = "786696";//IS620N
        //电机SV660
        public const string SV660N = "786701";//SV660N
        //电机SV680
        public const string SV680N = "786710";//SV680N
        //电机SV680L
        public const string SV680LN = "786716";//SV680L

        //GL20适配器
        public const string GL20_RTU_ECT = "284430336";//GL20_RTU_ECT
        //AD4（GL20-4AD）
        public const string GL20_4AD = "284430384";//GL20_4AD
        //DA4（GL20-4DA）
        public const string GL20_4DA = "284430400";//GL20_4DA
        //1600END(GL20)
        public const string GL20_1600END = "284430352";//GL20_1600END
        //0016ETN(GL20)
        public const string GL20_0016ETN = "284430368";//GL20_0016ETN
    }
}
