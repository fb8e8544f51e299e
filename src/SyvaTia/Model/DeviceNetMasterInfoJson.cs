/*
 * JSON document model for a DeviceNet setup: validity and version, a master with node ID and baud
 * rate, and slaves with vendor, product and status codes plus input and output mappings.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace SyvaTia.Model
{
    public class DeviceNetDoc
    {
        public String Version { get; set; }
        public Boolean IsValid { get; set; }
        public DeviceNetMaster Master { get; set; }
        /// <summary>
        /// Stored apart from Slaves; nothing here keeps it equal to Slaves.Count.
        /// </summary>
        public Int32 SlaveNum { get; set; }
        public List<DeviceNetSlaveInfo> Slaves { get; set; }
    }

    public class DeviceNetMaster
    {
        public Int32 nodeID { get; set; }
        public String baudrate { get; set; }
    }

    public class DeviceNetSlaveInfo
    {
        public Int32 nodeID { get; set; }
        public Int64 VendCode { get; set; }
        public Int32 ProdType { get; set; }
        public Int64 ProdCode { get; set; }
        public Int32 Erp { get; set; }
        public Int32 DevStatus { get; set; }
        public DeviceNetIOMapping Input { get; set; }
        public DeviceNetIOMapping Output { get; set; }
    }

    public class DeviceNetIOMapping
    {
        /// <summary>
        /// These are public fields, which Json.NET serializes just like properties.
        /// </summary>
        public Int32 Size;
        public Int32 Offset;
    }
}
