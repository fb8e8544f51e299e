/*
 * Describes the layout of an EtherCAT configuration XML for XmlSerializer. The root holds one
 * Config, which holds a Master and repeated Slave elements. Master carries an Info plus several
 * settings stored as text. A slot array lists Module elements, each with its own Info.
 */
using System;
using System.Xml.Serialization;

namespace DralaRa.EtherCAT
{
    [Serializable()]
    [XmlRoot("EtherCATConfig")]
    public class CEtherCATConfig
    {
        [XmlElement("Config")]
        public CConfig Config;
    }

    [Serializable()]
    [XmlRoot("Config")]
    public class CConfig
    {
        [XmlElement("Master")]
        public CMaster Master;
        [XmlElement("Slave")]
        public CSlave[] Slaves;
    }

    [Serializable()]
    [XmlRoot("Master")]
    public class CMaster
    {
        [XmlElement("Info")]
        public CInfo Info;
        /// <summary>
        /// When XmlSerializer reads a Master that lacks any of these elements, that field keeps its
        /// initial value.
        /// </summary>
        [XmlElement("SysHwCfg")]
        public string Syshwcfg = "1";
        [XmlElement("cycleTime")]
        public string Cycletime = "2000";
        [XmlElement("AliasMode")]
        public string Aliasmode = "0";
        [XmlElement("ShiftTime")]
        public string Shifttime = "250";
    }

    [Serializable()]
    [XmlRoot("SlotArray")]
    public class CSlotArray
    {
        [XmlElement("Module")]
        public CModule[] Modules;
    }

    [Serializable()]
    [XmlRoot("Module")]
    public class CModule
    {
        [XmlElement("Info")]
        public CInfo Info;
    }

}
