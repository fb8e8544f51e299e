/*
 * Looks up, for a parameter tree node type, either a fixed internal name or a translated display
 * name held in two static dictionaries. Both getters check the key first and return an empty
 * string for a type absent from their dictionary instead of throwing. The two dictionaries do not
 * hold the same keys: DSPTrackShort has only an internal name and SoftwareVersion only a display
 * name, so one of the two getters returns empty for each of those types.
 */
using Braneza.DralaRaLab.BLL;
using DralaRa.Business;
using System.Collections.Generic;


namespace Braneza.DralaRaLab.DTO.Core
{
  public  class ParameterNodeName
    {
      public static string GetNodeDisplayName(ParameterNodeType node)
      {
          if (!NodeDisplayName.ContainsKey(node))
              return string.Empty;
          return NodeDisplayName[node];
      }

      public static string GetNodeName(ParameterNodeType node)
      {
          if (!NodeName.ContainsKey(node))
              return string.Empty;
          return NodeName[node];
      }

    /// <summary>
    /// Several internal names differ from their keys: Status maps to IOStatus and
    /// ModuleVariableRecords to BRDRecords, so callers must use this map rather than the enum name.
    /// </summary>
    public static Dictionary<ParameterNodeType,string> NodeName = new Dictionary<ParameterNodeType,string>()
    {
        {ParameterNodeType.General,"General"},
        {ParameterNodeType.Installation,"Installation"},
        {ParameterNodeType.Status,"IOStatus"},
        {ParameterNodeType.Monitor,"IOMonitor"},
        {ParameterNodeType.Remote,"IORemote" },
        {ParameterNodeType.Mission,"Misson" },
        {ParameterNodeType.Robot1,"Robot1"},
        {ParameterNodeType.PCUserOperationLog,"PCUserOperationLog"},
        {ParameterNodeType.HistoricalAlarmRecords,"HistoricalAlarmRecords"},
        {ParameterNodeType.ModuleVariableRecords,"BRDRecords"},
        {ParameterNodeType.GlobalVariableRecords,"GlobalVariableRecords"},
        {ParameterNodeType.ProjVariableRecords,"ProjVar"},
        {ParameterNodeType.DSPTrack,"DSPTrack"},
        {ParameterNodeType.DSPTrackShort, "DSPTrackShort"},
        {ParameterNodeType.LoadingProject, "LoadingProject"}        
    };



    /// <summary>
    /// Values pass through DTOTools.GTR once, when the class is first used, so they keep the
    /// language active at that time; Robot1 appends 1 after translating.
    /// </summary>
    public static Dictionary<ParameterNodeType, string> NodeDisplayName = new Dictionary<ParameterNodeType, string>()
    {
        {ParameterNodeType.General,DTOTools.GTR("常规")},
        {ParameterNodeType.Installation,DTOTools.GTR("安装")},
        {ParameterNodeType.Status,DTOTools.GTR("状态")},
        {ParameterNodeType.Monitor,DTOTools.GTR("监控")},
        {ParameterNodeType.Remote,DTOTools.GTR("远程") },
        {ParameterNodeType.Mission,DTOTools.GTR("任务") },
        {ParameterNodeType.Robot1,DTOTools.GTR("机器人")+"1"},
        {ParameterNodeType.PCUserOperationLog,DTOTools.GTR("操作日志")},
        {ParameterNodeType.HistoricalAlarmRecords,DTOTools.GTR("历史报警日志")},
        {ParameterNodeType.ModuleVariableRecords,DTOTools.GTR("模块变量")},
        {ParameterNodeType.GlobalVariableRecords,DTOTools.GTR("全局变量")},
        {ParameterNodeType.ProjVariableRecords,DTOTools.GTR("局部变量")},
        {ParameterNodeType.DSPTrack,DTOTools.GTR("轨迹信息")},
        {ParameterNodeType.LoadingProject, DTOTools.GTR("加载工程")},
        {ParameterNodeType.SoftwareVersion, DTOTools.GTR("软件版本")}
    };

      
    }
}
