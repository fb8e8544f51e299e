/*
 * Names a field-bus zip file, its activated bus kinds and the EtherCAT XML file.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyvaTia.Model
{
   public class FBusCompressModel
    {
        public string ZipFileName;
        public List<NetworkFieldBusType> ActivatedFieldBusTypes;
        public string EcatXmlFileName;
    }
}
