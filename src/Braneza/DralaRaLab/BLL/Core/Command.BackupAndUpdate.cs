namespace Braneza.DralaRaLab.BLL.Core
{
    public partial class Command
    {
        /// <summary>Nodes the system backup and update page reaches under a controller node.</summary>
        public enum ModuleIndex : uint
        {
            SysConfig = NodeItemType.SYS_CONFIG,
            /// <summary>The general match node, which answers the robot body's match information.</summary>
            Servo = NodeItemType.GENERAL_MATCH,
        }

        /// <summary>Data and callbacks of those nodes (the system configuration node's callback ids).</summary>
        public enum ItemIndex : uint
        {
            SdCardFormat = CallbackID.SD_CARD_FORMAT,
            SdCardFormatFinish = CallbackID.SD_CARDFORMAT_FINISH,
            SystemUpdate = CallbackID.SYS_UPGRADE,
            SystemUpdateFinish = CallbackID.SYS_UPGRADE_FINISH,
            SystemRestoreFinish = CallbackID.RESTORE,
            BackupFinish = CallbackID.BACKUP_FINISH,
            LoadAndRestoreFinish = CallbackID.LOAD_CFG_FINISH,
            GetMatchInfo = GeneralCommandType.ReadGeneralMatchInfo,
        }
    }
}
