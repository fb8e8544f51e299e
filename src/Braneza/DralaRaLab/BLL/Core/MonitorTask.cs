/*
 * Task monitor node in the data-item tree. It is built by MonitorTaskCreator and reports
 * TYPE_MONITOR_TASK. Its refresh, write, set and get overrides return 0 and leave every argument
 * untouched, while SaveData returns 1.
 */
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Core
{
    public class MonitorTask : DralaRaDataItemBase
    {
        public MonitorTask(string strPathCode, string strLocalCode) : base(strPathCode, strLocalCode)
        {
        }

        ~MonitorTask()
        {
        }

        static public DralaRaDataItemBase MonitorTaskCreator(string strPathCode, string strLocalCode, object objExParameter)
        {
            // objExParameter is ignored; the signature matches the other node creators.
            return new MonitorTask(strPathCode, strLocalCode);
        }

        public override uint NodeItemType()
        {
            return (int)DataItemType.TYPE_MONITOR_TASK;
        }

        public override int Refresh(object objParameter)
        {
            return 0;
        }

        public override int Write(object objParameter)
        {
            return 0;
        }

        public override int SetData(object objData, uint u32ParameterId, object objExtParameters)
        {
            return 0;
        }

        public override int GetData(ref object objData, uint u32ParameterId, object objExtParameters)
        {
            // objData stays as the caller passed it.
            return 0;
        }

        public override int SaveData(string strPathCode)
        {
            return 1;
        }
    }
}
