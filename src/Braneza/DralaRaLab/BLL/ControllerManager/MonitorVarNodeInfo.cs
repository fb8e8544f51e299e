using System;
using System.Data;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// One row of the variable monitor table (VarMonitorData): a variable or one of its array items
    /// or struct members, linked to its parent row. Also the form in which the rows are saved to
    /// MonitorVars.jsn.
    /// </summary>
    public class MonitorVarNodeInfo
    {
        public MonitorVarNodeInfo()
        {
        }

        public MonitorVarNodeInfo(DataRow row)
        {
            SelfId = (Guid)row[VarMonitorData.SelfId];
            ParentId = row[VarMonitorData.ParentId] is Guid parent ? parent : Guid.Empty;
            Name = row[VarMonitorData.Name] as string;
            Value = row[VarMonitorData.Value] as string;
            Info = row[VarMonitorData.Info] as string;
            LocationInfo = row[VarMonitorData.Location] as string;
            Image = row[VarMonitorData.Image] is int image ? image : 0;
            Type = row[VarMonitorData.Type] is int type ? type : 0;
            Tag = row[VarMonitorData.Tag] is DBNull ? null : row[VarMonitorData.Tag];
        }

        public Guid SelfId { get; set; }

        public Guid ParentId { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }

        public string Info { get; set; }

        public string LocationInfo { get; set; }

        public int Image { get; set; }

        public int Type { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// The values in the column order of VarMonitorData.
        /// </summary>
        public object[] ToObjArr()
        {
            return new object[] { SelfId, ParentId, Name, Value, Info, LocationInfo, Image, Type, Tag };
        }

        public MonitorVarNodeInfo Copy()
        {
            return (MonitorVarNodeInfo)MemberwiseClone();
        }
    }
}
