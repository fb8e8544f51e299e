/*
 * Maps an XML slave or card description onto plain classes that XmlSerializer reads and writes,
 * with each field bound by an attribute to one element, attribute or text node. CSlave and
 * CGL20Card are the roots, and each nests the others, so one deserialize call on a root type fills
 * the whole tree. Every value is kept as a string, so numbers are neither parsed nor checked here
 * and callers must convert them. An element or attribute that is absent from the XML leaves its
 * field null.
 */
using System.Xml.Serialization;

namespace DralaRa.EtherCAT
{
    /// <summary>
    /// The XmlRoot name is used only when this class is serialized on its own. When the class is
    /// nested under CSlave, the element name comes from the XmlElement attribute on the Dc field,
    /// which is also DC.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("DC")]
    public class CDc
    {
        [XmlElement("ReferenceClock")]
        public string Referenceclock;
        [XmlElement("AssignActivate")]
        public string Assignactivate;
        [XmlElement("CycleTime")]
        public string Cycletime;
        [XmlElement("ShiftTime")]
        public string Shifttime;
    }

    /// <summary>
    /// Name is an XmlCDataSection rather than a string, so the serializer writes it as a CDATA
    /// block and callers read its text from the section's Value.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("Info")]
    public class CInfo
    {
        [XmlElement("Name")]
        public System.Xml.XmlCDataSection Name;
        [XmlElement("DeviceType")]
        public string Devicetype;
        [XmlElement("VendorId")]
        public string Vendorid;
        [XmlElement("ProductCode")]
        public string Productcode;
        [XmlElement("RevisionNo")]
        public string Revisionno;
        /// <summary>
        /// The element name must match the XML tag exactly as spelled here, because any other
        /// spelling leaves the field null.
        /// </summary>
        [XmlElement("ToltalVirSlot")]
        public string Toltalvirslot;
        [XmlElement("OpMode")]
        public string Opmode;
        [XmlElement("Alias")]
        public string Alias;
        /// <summary>
        /// An array marked with XmlElement maps to repeated sibling VirSlotId elements with no
        /// wrapper element around them.
        /// </summary>
        [XmlElement("VirSlotId")]
        public string[] Virslotid;
    }

    /// <summary>
    /// Send and Recv share the CSendRecv shape, and Protocols collects each repeated Protocol child
    /// in document order.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("Mailbox")]
    public class CMailbox
    {
        [XmlElement("Send")]
        public CSendRecv Send;
        [XmlElement("Recv")]
        public CSendRecv Recv;
        [XmlElement("Protocol")]
        public CProtocol[] Protocols;
        [XmlElement("CoE")]
        public CCoe Coe;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("SendRecv")]
    public class CSendRecv
    {
        [XmlElement("Start")]
        public string Start;
        [XmlElement("Length")]
        public string Length;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("Protocol")]
    public class CProtocol
    {
        /// <summary>
        /// XmlText binds the element's inner text, so &lt;Protocol&gt;X&lt;/Protocol&gt; gives
        /// Value "X".
        /// </summary>
        [XmlText]
        public string Value;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("CoE")]
    public class CCoe
    {
        [XmlElement("InitCmds")]
        public CInitcmds Initcmds;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("InitCmds")]
    public class CInitcmds
    {
        /// <summary>
        /// Each InitCmd child becomes one array item, so the InitCmds list element and its items
        /// use two separate classes.
        /// </summary>
        [XmlElement("InitCmd")]
        public CInitcmd[] List;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("InitCmd")]
    public class CInitcmd
    {
        /// <summary>
        /// Fixed is read from an attribute on the InitCmd opening tag, not from a child element.
        /// </summary>
        [XmlAttribute("Fixed")]
        public string Fixed;
        [XmlElement("Transition")]
        public string Transition;
        /// <summary>
        /// Like Info.Name, Comment is a CDATA section object rather than a string.
        /// </summary>
        [XmlElement("Comment")]
        public System.Xml.XmlCDataSection Comment;
        [XmlElement("Timeout")]
        public string Timeout;
        [XmlElement("SlotIdx")]
        public string Slotidx;
        [XmlElement("Index")]
        public string Index;
        [XmlElement("SubIndex")]
        public string Subindex;
        [XmlElement("Data")]
        public string Data;
        [XmlElement("BitLen")]
        public string Bitlen;
    }

    /// <summary>
    /// Sm2 and Sm3 are single elements sharing the CSm shape, while TxPdo and RxPdo repeat as
    /// siblings directly under ProcessData.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("ProcessData")]
    public class CProcessdata
    {
        [XmlElement("Sm2")]
        public CSm Sm2;
        [XmlElement("Sm3")]
        public CSm Sm3;
        [XmlElement("TxPdo")]
        public CTxPdo[] TxPdo;
        [XmlElement("RxPdo")]
        public CRxPdo[] RxPdo;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("Sm")]
    public class CSm
    {
        [XmlElement("Type")]
        public string Type;
        [XmlElement("StartAddress")]
        public string Startaddress;
        [XmlElement("ControlByte")]
        public string Controlbyte;
        [XmlElement("Enable")]
        public string Enable;
        /// <summary>
        /// Each repeated Pdo element under an Sm becomes one string, kept in order.
        /// </summary>
        [XmlElement("Pdo")]
        public string[] Pdo;
    }

    /// <summary>
    /// Fixed, Mandatory and Sm come from attributes of the TxPdo tag. Index is a CIndex, so it
    /// carries its own attributes as well as its text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("TxPdo")]
    public class CTxPdo
    {
        [XmlAttribute("Fixed")]
        public string Fixed;
        [XmlAttribute("Mandatory")]
        public string Mandatory;
        [XmlAttribute("Sm")]
        public string Sm;
        [XmlElement("ExitCtrlOrStsWord")]
        public string Exitctrlorstsword;
        [XmlElement("SlotIdx")]
        public string Slotidx;
        [XmlElement("Index")]
        public CIndex Index;
        [XmlElement("Name")]
        public string Name;
        [XmlElement("Entry")]
        public CEntry[] Entries;
    }

    /// <summary>
    /// Has the same fields and bindings as CTxPdo, but as a separate type so that the RxPdo element
    /// name maps to it.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("RxPdo")]
    public class CRxPdo
    {
        [XmlAttribute("Fixed")]
        public string Fixed;
        [XmlAttribute("Mandatory")]
        public string Mandatory;
        [XmlAttribute("Sm")]
        public string Sm;
        [XmlElement("ExitCtrlOrStsWord")]
        public string Exitctrlorstsword;
        [XmlElement("SlotIdx")]
        public string Slotidx;
        [XmlElement("Index")]
        public CIndex Index;
        [XmlElement("Name")]
        public string Name;
        [XmlElement("Entry")]
        public CEntry[] Entries;
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("Entry")]
    public class CEntry
    {
        [XmlElement("DevType")]
        public string Devtype;
        [XmlElement("Index")]
        public CIndex Index;
        [XmlElement("SubIndex")]
        public string Subindex;
        [XmlElement("BitLen")]
        public string Bitlen;
        [XmlElement("Name")]
        public string Name;
        [XmlElement("DataType")]
        public string Datatype;
    }

    /// <summary>
    /// Combines attributes and text: &lt;Index DependOnSlot="a" Selected="b"&gt;c&lt;/Index&gt;
    /// sets DependOnSlot to "a", Selected to "b" and Value to "c". Both PDOs and PDO entries use
    /// it.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("Index")]
    public class CIndex
    {
        [XmlAttribute("DependOnSlot")]
        public string DependOnSlot;
        [XmlAttribute("Selected")]
        public string Selected;
        [XmlText]
        public string Value;
    }

    /// <summary>
    /// Root type for a document whose root tag is Slave. Its five children map to the section
    /// types, so a caller reaching into Processdata or Mailbox must check each level for null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("Slave")]
    public class CSlave
    {
        [XmlElement("Info")]
        public CInfo Info;

        [XmlElement("SlotArray")]
        public CSlotArray SlotArray;

        [XmlElement("ProcessData")]
        public CProcessdata Processdata;

        [XmlElement("Mailbox")]
        public CMailbox Mailbox;

        [XmlElement("DC")]
        public CDc Dc;
    }

    /// <summary>
    /// Root type for a document whose root tag is Root. Unlike CProcessdata, it holds a single
    /// TxPdo and a single RxPdo rather than arrays, and InitCmds sits directly under Root instead
    /// of inside Mailbox and CoE.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("Root")]
    public class CGL20Card
    {
        [XmlElement("Info")]
        public CInfo Info;
        [XmlElement("TxPdo")]
        public CTxPdo TxPdo;
        [XmlElement("RxPdo")]
        public CRxPdo RxPdo;
        [XmlElement("InitCmds")]
        public CInitcmds initcmds;
    }
}
