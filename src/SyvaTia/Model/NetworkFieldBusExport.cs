/*
 * Records of field-bus state by bus kind and path, with int flags for activation, change and
 * activation command; NetworkFieldBusExport wraps a list of the flag records.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SyvaTia.Model
{
    public class NetworkFieldBusInfo
    {
        public NetworkFieldBusType Type;
        public int IsActivated;//如果isActivated=1，则表示该总线已激活；如果isActivated=0，则表示该总线未激活。
        public int IsChanged;
        public string Path;
    }

    public class NetworkFieldBusFlag
    {
        public NetworkFieldBusType Type;
        public int ActiveCmd;
        public string Path;
    }

    public class NetworkFieldBusExport
    {
        public List<NetworkFieldBusFlag> FBMasterPara;
    }
}
