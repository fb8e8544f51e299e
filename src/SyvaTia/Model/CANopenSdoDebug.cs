/*
 * Describes one SDO debug transfer in JSON with fixed camel-case names; index, subindex and data
 * are strings, while node, SDO type and size are integers.
 */
using Newtonsoft.Json;
using System;

namespace SyvaTia.Model
{
    public class CANopenSdoDebug
    {
        [JsonProperty("nodeId")]
        public int NodeId;
        [JsonProperty("sdoType")]
        public int SdoType;
        [JsonProperty("index")]
        public string Index;
        [JsonProperty("subIndex")]
        public string SubIndex;
        [JsonProperty("size")]
        public int Size;
        [JsonProperty("data")]
        public string Data;
    }
}
