/*
 * Presents the functional-safety I/O settings: a cached DI block and DO block whose entries each
 * carry a u8Attr function code, plus the DITrigger word and RelayResponseTime. RefreshData reads
 * parameter indices 4, 5, 130 and 164 through the safe-parameter manager into these fields, checks
 * the DI and DO codes, rebuilds the per-channel candidate lists and asks the view to redraw. Edits
 * come back through SetCombboxItems_DI/DO, SetDITrigger and SetRelayResponseTime, which update the
 * cache and stage it in the manager. JigsaWrite re-stages all four values and JigsawSave commits
 * the same four indices.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.View;
using DralaRa.Business;
using DralaRa.Model;
using DralaRa.Util;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braneza.DralaRaLab.UI.Presenter
{
    //安全功能 IO配置
    public class SP_SafeIOSettingPresenter : SafeParaSettingBasePresenter<ISafeIOSettingView>
    {
        /// <summary>
        /// Cached DI and DO blocks. GetDataFromRc replaces them by ref, and every check, set, copy
        /// and log method reads their DI/DO arrays, so neither may be null when those methods run.
        /// </summary>
        public M_S_SAFEIO_DI DI_para = null;
        public M_S_SAFEIO_DOUT DO_para = null;

        //根据所有DI的几个事件输入逻辑或
        public uint DITrigger;
        //继电器状态监控和抱闸状态延迟时间
        public ushort RelayResponseTime;



        /// <summary>
        /// Maps each function code to its display caption. RecordItems uses these maps and logs Err
        /// for any code missing from them. SIOC_NONE maps to the literal NULL rather than a
        /// translated string.
        /// </summary>
        public Dictionary<MSafeIOCfgItem, string> Comb_DI_Dict;
        /// <summary>
        /// Reverse caption-to-code maps, built from the same GTR calls so each translated label
        /// leads back to the code it came from. If two captions translate to the same text, the
        /// dictionary initializer throws on the duplicate key and the constructor fails.
        /// </summary>
        public Dictionary<string, MSafeIOCfgItem> Comb_DI_Dict_Re;
        public Dictionary<MSafeIOCfgItem, string> Comb_DO_Dict;
        public Dictionary<string, MSafeIOCfgItem> Comb_DO_Dict_Re;
        /// <summary>
        /// Candidate lists for DI channels 1 to 8. Reload_Available_CombboxItems_DI rebuilds them
        /// as new list objects, so a caller that kept an earlier list reference will not see later
        /// filtering.
        /// </summary>
        public List<MSafeIOCfgItem> Comb_DI1_availa;
        public List<MSafeIOCfgItem> Comb_DI2_availa;
        public List<MSafeIOCfgItem> Comb_DI3_availa;
        public List<MSafeIOCfgItem> Comb_DI4_availa;
        public List<MSafeIOCfgItem> Comb_DI5_availa;
        public List<MSafeIOCfgItem> Comb_DI6_availa;
        public List<MSafeIOCfgItem> Comb_DI7_availa;
        public List<MSafeIOCfgItem> Comb_DI8_availa;
        //所有Comb_DI_availa的集合，按序
        public List<List<MSafeIOCfgItem>> Combs_DI_availa;
        /// <summary>
        /// Candidate lists for DO channels 1 to 5. Like the DI lists, they are replaced by new
        /// objects on every reload.
        /// </summary>
        public List<MSafeIOCfgItem> Comb_DO1_availa;
        public List<MSafeIOCfgItem> Comb_DO2_availa;
        public List<MSafeIOCfgItem> Comb_DO3_availa;
        public List<MSafeIOCfgItem> Comb_DO4_availa;
        public List<MSafeIOCfgItem> Comb_DO5_availa;
        //所有Comb_DO_availa的集合，按序
        public List<List<MSafeIOCfgItem>> Combs_DO_availa;
        /// <summary>
        /// Sets the caption and defaults (DITrigger 0, RelayResponseTime 100). These defaults stay
        /// in the fields until a RefreshData read reaches and overwrites them.
        /// </summary>
        public SP_SafeIOSettingPresenter(ISafeIOSettingView view) : base(view)
        {
            // ParaCaption is substituted into the waiting-form texts and log lines in RefreshData.
            ParaCaption = Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("功能安全I/O");
            DI_para = new M_S_SAFEIO_DI();
            DO_para = new M_S_SAFEIO_DOUT();
            DITrigger = 0;
            RelayResponseTime = 100;
            // The label maps and candidate lists are both built here, so RecordItems and the view
            // have them before the first refresh.
            InitialComboDict();
            InitialCommboxItems();
        }


        private void InitialComboDict()
        {
            // Holds every DI function code that the candidate lists below can offer.
            Comb_DI_Dict = new Dictionary<MSafeIOCfgItem, string>
            {
                { MSafeIOCfgItem.SIOC_NONE , "NULL"},
                { MSafeIOCfgItem.SIOC_DI_EMERSTOP , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("外部急停触发")},
                { MSafeIOCfgItem.SIOC_DI_SAFEDOOR , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("外部保护性停止触发")},
                { MSafeIOCfgItem.SIOC_DI_APOS , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("轴位置监控触发")},
                { MSafeIOCfgItem.SIOC_DI_AVEL , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("轴速度监控触发")},
                { MSafeIOCfgItem.SIOC_DI_CPOS , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("笛卡尔位置监控触发")},
                { MSafeIOCfgItem.SIOC_DI_CVEL , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("笛卡尔速度监控触发")},
                { MSafeIOCfgItem.SIOC_DI_SAFELOWSPEED , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("安全低速监控触发")},
                { MSafeIOCfgItem.SIOC_DI_TCPORECP , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("工具模式")},
                { MSafeIOCfgItem.SIOC_DI_BIT0 , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("Bit0")},
                { MSafeIOCfgItem.SIOC_DI_BIT1 , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("Bit1")},
                { MSafeIOCfgItem.SIOC_DI_BIT2 , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("Bit2")},
                { MSafeIOCfgItem.SIOC_DI_BIT3 , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("Bit3")},
                { MSafeIOCfgItem.SIOC_DI_RELAY_STATUES , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("继电器状态监控")},
                { MSafeIOCfgItem.SIOC_DI_TP_CTRL_TRIGGER , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("示教器/控制柜急停触发")},
            };
            // Holds every DO code offered by the DO candidate lists. RecordItems logs Err for any
            // DO code not present here.
            Comb_DO_Dict = new Dictionary<MSafeIOCfgItem, string>
            {
                { MSafeIOCfgItem.SIOC_NONE , "NULL"},
                { MSafeIOCfgItem.SIOC_DO_TP_CTRL_EMERG_STOP , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("示教器/控制柜急停状态")},
                { MSafeIOCfgItem.SIOC_DO_EMERSTOP , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("系统急停状态")},
                { MSafeIOCfgItem.SIOC_DO_STATUS_RUN , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("运行状态")},
                { MSafeIOCfgItem.SIOC_DO_STATUS_STOP , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("停止状态")},
                { MSafeIOCfgItem.SIOC_DO_APOS , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("轴位置监控状态")},
                { MSafeIOCfgItem.SIOC_DO_AVEL , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("轴速度监控状态")},
                { MSafeIOCfgItem.SIOC_DO_CPOS , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("笛卡尔位置监控状态")},
                { MSafeIOCfgItem.SIOC_DO_CVEL , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("笛卡尔速度监控状态")},
                { MSafeIOCfgItem.SIOC_DO_SAFELOWSPEED , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("安全低速监控状态")},
                { MSafeIOCfgItem.SIOC_DO_SAFESTATUS , Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("安全状态")},
            };
            // Each key must be the exact string produced for the matching entry of Comb_DI_Dict so
            // the two maps stay inverse. When adding or renaming a DI entry, change both maps.
            Comb_DI_Dict_Re = new Dictionary<string, MSafeIOCfgItem>
            {
                {"NULL" , MSafeIOCfgItem.SIOC_NONE },
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("外部急停触发") , MSafeIOCfgItem.SIOC_DI_EMERSTOP},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("外部保护性停止触发") , MSafeIOCfgItem.SIOC_DI_SAFEDOOR},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("轴位置监控触发") , MSafeIOCfgItem.SIOC_DI_APOS},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("轴速度监控触发") , MSafeIOCfgItem.SIOC_DI_AVEL},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("笛卡尔位置监控触发") , MSafeIOCfgItem.SIOC_DI_CPOS},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("笛卡尔速度监控触发") , MSafeIOCfgItem.SIOC_DI_CVEL},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("安全低速监控触发") , MSafeIOCfgItem.SIOC_DI_SAFELOWSPEED},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("工具模式") , MSafeIOCfgItem.SIOC_DI_TCPORECP},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("Bit0") , MSafeIOCfgItem.SIOC_DI_BIT0},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("Bit1") , MSafeIOCfgItem.SIOC_DI_BIT1},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("Bit2") , MSafeIOCfgItem.SIOC_DI_BIT2},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("Bit3") , MSafeIOCfgItem.SIOC_DI_BIT3},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("继电器状态监控") , MSafeIOCfgItem.SIOC_DI_RELAY_STATUES},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("示教器/控制柜急停触发") , MSafeIOCfgItem.SIOC_DI_TP_CTRL_TRIGGER},
            };
            // Inverse of Comb_DO_Dict. Change it together with that map, for the same reason as
            // the DI pair.
            Comb_DO_Dict_Re = new Dictionary<string, MSafeIOCfgItem>
            {
                {"NULL" , MSafeIOCfgItem.SIOC_NONE },
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("示教器/控制柜急停状态") , MSafeIOCfgItem.SIOC_DO_TP_CTRL_EMERG_STOP},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("系统急停状态") , MSafeIOCfgItem.SIOC_DO_EMERSTOP},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("运行状态") , MSafeIOCfgItem.SIOC_DO_STATUS_RUN},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("停止状态") , MSafeIOCfgItem.SIOC_DO_STATUS_STOP},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("轴位置监控状态") , MSafeIOCfgItem.SIOC_DO_APOS},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("轴速度监控状态") , MSafeIOCfgItem.SIOC_DO_AVEL},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("笛卡尔位置监控状态") , MSafeIOCfgItem.SIOC_DO_CPOS},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("笛卡尔速度监控状态") , MSafeIOCfgItem.SIOC_DO_CVEL},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("安全低速监控状态") , MSafeIOCfgItem.SIOC_DO_SAFELOWSPEED},
                { Braneza.DralaRaLab.DTO.Core.DTOTools.GTR("安全状态") , MSafeIOCfgItem.SIOC_DO_SAFESTATUS},
            };
        }

        /// <summary>
        /// DI lists are built first, then DO lists. Each helper replaces its per-channel lists and
        /// its combined list wholesale.
        /// </summary>
        private void InitialCommboxItems()
        {
            InitialCommboxItems_DI();
            InitialCommboxItems_DO();
        }
        private void InitialCommboxItems_DI()
        {
            // All DI channels share a base set: NONE, both stop triggers, the four monitoring
            // triggers, safe low speed, relay status and the pendant/cabinet trigger. Only channel
            // 4 also offers SIOC_DI_TCPORECP, and channels 5 to 8 each add one of BIT0 to BIT3.
            // Each of those codes can therefore sit on one fixed input only.
            Comb_DI1_availa = new List<MSafeIOCfgItem>()
            {
                MSafeIOCfgItem.SIOC_NONE ,
                MSafeIOCfgItem.SIOC_DI_EMERSTOP,
                MSafeIOCfgItem.SIOC_DI_SAFEDOOR,
                MSafeIOCfgItem.SIOC_DI_APOS,
                MSafeIOCfgItem.SIOC_DI_AVEL,
                MSafeIOCfgItem.SIOC_DI_CPOS,
                MSafeIOCfgItem.SIOC_DI_CVEL,
                MSafeIOCfgItem.SIOC_DI_SAFELOWSPEED,
                MSafeIOCfgItem.SIOC_DI_RELAY_STATUES,
                MSafeIOCfgItem.SIOC_DI_TP_CTRL_TRIGGER
            };
            Comb_DI2_availa = new List<MSafeIOCfgItem>()
            {
                MSafeIOCfgItem.SIOC_NONE ,
                MSafeIOCfgItem.SIOC_DI_EMERSTOP,
                MSafeIOCfgItem.SIOC_DI_SAFEDOOR,
                MSafeIOCfgItem.SIOC_DI_APOS,
                MSafeIOCfgItem.SIOC_DI_AVEL,
                MSafeIOCfgItem.SIOC_DI_CPOS,
                MSafeIOCfgItem.SIOC_DI_CVEL,
                MSafeIOCfgItem.SIOC_DI_SAFELOWSPEED,
                MSafeIOCfgItem.SIOC_DI_RELAY_STATUES,
                MSafeIOCfgItem.SIOC_DI_TP_CTRL_TRIGGER
            };
            Comb_DI3_availa = new List<MSafeIOCfgItem>()
            {
                MSafeIOCfgItem.SIOC_NONE ,
                MSafeIOCfgItem.SIOC_DI_EMERSTOP,
                MSafeIOCfgItem.SIOC_DI_SAFEDOOR,
                MSafeIOCfgItem.SIOC_DI_APOS,
                MSafeIOCfgItem.SIOC_DI_AVEL,
                MSafeIOCfgItem.SIOC_DI_CPOS,
                MSafeIOCfgItem.SIOC_DI_CVEL,
                MSafeIOCfgItem.SIOC_DI_SAFELOWSPEED,
                MSafeIOCfgItem.SIOC_DI_RELAY_STATUES,
                MSafeIOCfgItem.SIOC_DI_TP_CTRL_TRIGGER
            };
            // Channel 4 is the only list that holds SIOC_DI_TCPORECP.
            Comb_DI4_availa = new List<MSafeIOCfgItem>()
            {
                MSafeIOCfgItem.SIOC_NONE ,
                MSafeIOCfgItem.SIOC_DI_EMERSTOP,
                MSafeIOCfgItem.SIOC_DI_SAFEDOOR,
                MSafeIOCfgItem.SIOC_DI_APOS,
                MSafeIOCfgItem.SIOC_DI_AVEL,
                MSafeIOCfgItem.SIOC_DI_CPOS,
                MSafeIOCfgItem.SIOC_DI_CVEL,
                MSafeIOCfgItem.SIOC_DI_SAFELOWSPEED,
                MSafeIOCfgItem.SIOC_DI_TCPORECP,
                MSafeIOCfgItem.SIOC_DI_RELAY_STATUES,
                MSafeIOCfgItem.SIOC_DI_TP_CTRL_TRIGGER
            };
            // Channels 5, 6, 7 and 8 take BIT0, BIT1, BIT2 and BIT3 respectively as their last
            // entry.
            Comb_DI5_availa = new List<MSafeIOCfgItem>()
            {
                MSafeIOCfgItem.SIOC_NONE ,
                MSafeIOCfgItem.SIOC_DI_EMERSTOP,
                MSafeIOCfgItem.SIOC_DI_SAFEDOOR,
                MSafeIOCfgItem.SIOC_DI_APOS,
                MSafeIOCfgItem.SIOC_DI_AVEL,
                MSafeIOCfgItem.SIOC_DI_CPOS,
                MSafeIOCfgItem.SIOC_DI_CVEL,
                MSafeIOCfgItem.SIOC_DI_SAFELOWSPEED,
                MSafeIOCfgItem.SIOC_DI_RELAY_STATUES,
                MSafeIOCfgItem.SIOC_DI_TP_CTRL_TRIGGER,
                MSafeIOCfgItem.SIOC_DI_BIT0
            };
            // The entries here come in a different order than on the other channels, with
            // SAFELOWSPEED after the pendant/cabinet trigger. Filtering removes codes by value, so
            // the order does not affect which codes remain.
            Comb_DI6_availa = new List<MSafeIOCfgItem>()
            {
                MSafeIOCfgItem.SIOC_NONE ,
                MSafeIOCfgItem.SIOC_DI_EMERSTOP,
                MSafeIOCfgItem.SIOC_DI_SAFEDOOR,
                MSafeIOCfgItem.SIOC_DI_APOS,
                MSafeIOCfgItem.SIOC_DI_AVEL,
                MSafeIOCfgItem.SIOC_DI_CPOS,
                MSafeIOCfgItem.SIOC_DI_CVEL,
                MSafeIOCfgItem.SIOC_DI_RELAY_STATUES,
                MSafeIOCfgItem.SIOC_DI_TP_CTRL_TRIGGER,
                MSafeIOCfgItem.SIOC_DI_SAFELOWSPEED,
                MSafeIOCfgItem.SIOC_DI_BIT1
            };
            Comb_DI7_availa = new List<MSafeIOCfgItem>()
            {
                MSafeIOCfgItem.SIOC_NONE ,
                MSafeIOCfgItem.SIOC_DI_EMERSTOP,
                MSafeIOCfgItem.SIOC_DI_SAFEDOOR,
                MSafeIOCfgItem.SIOC_DI_APOS,
                MSafeIOCfgItem.SIOC_DI_AVEL,
                MSafeIOCfgItem.SIOC_DI_CPOS,
                MSafeIOCfgItem.SIOC_DI_CVEL,
                MSafeIOCfgItem.SIOC_DI_SAFELOWSPEED,
                MSafeIOCfgItem.SIOC_DI_RELAY_STATUES,
                MSafeIOCfgItem.SIOC_DI_TP_CTRL_TRIGGER,
                MSafeIOCfgItem.SIOC_DI_BIT2
            };
            Comb_DI8_availa = new List<MSafeIOCfgItem>()
            {
                MSafeIOCfgItem.SIOC_NONE ,
                MSafeIOCfgItem.SIOC_DI_EMERSTOP,
                MSafeIOCfgItem.SIOC_DI_SAFEDOOR,
                MSafeIOCfgItem.SIOC_DI_APOS,
                MSafeIOCfgItem.SIOC_DI_AVEL,
                MSafeIOCfgItem.SIOC_DI_CPOS,
                MSafeIOCfgItem.SIOC_DI_CVEL,
                MSafeIOCfgItem.SIOC_DI_SAFELOWSPEED,
                MSafeIOCfgItem.SIOC_DI_RELAY_STATUES,
                MSafeIOCfgItem.SIOC_DI_TP_CTRL_TRIGGER,
                MSafeIOCfgItem.SIOC_DI_BIT3
            };


            // Position i holds the list for DI channel i+1. Reload_Available_CombboxItems_DI pairs
            // Items[j] with position j, so the Add order must match channel order.
            Combs_DI_availa = new List<List<MSafeIOCfgItem>>(0);
            Combs_DI_availa.Add(Comb_DI1_availa);
            Combs_DI_availa.Add(Comb_DI2_availa);
            Combs_DI_availa.Add(Comb_DI3_availa);
            Combs_DI_availa.Add(Comb_DI4_availa);
            Combs_DI_availa.Add(Comb_DI5_availa);
            Combs_DI_availa.Add(Comb_DI6_availa);
            Combs_DI_availa.Add(Comb_DI7_availa);
            Combs_DI_availa.Add(Comb_DI8_availa);


        }
        private void InitialCommboxItems_DO()
        {
            // All five DO channels start with the same full set of DO codes.
            Comb_DO1_availa = new List<MSafeIOCfgItem>()
            {
                MSafeIOCfgItem.SIOC_NONE ,
                MSafeIOCfgItem.SIOC_DO_TP_CTRL_EMERG_STOP,
                MSafeIOCfgItem.SIOC_DO_EMERSTOP,
                MSafeIOCfgItem.SIOC_DO_STATUS_RUN,
                MSafeIOCfgItem.SIOC_DO_STATUS_STOP,
                MSafeIOCfgItem.SIOC_DO_APOS,
                MSafeIOCfgItem.SIOC_DO_AVEL,
                MSafeIOCfgItem.SIOC_DO_CPOS,
                MSafeIOCfgItem.SIOC_DO_CVEL,
                MSafeIOCfgItem.SIOC_DO_SAFELOWSPEED,
                MSafeIOCfgItem.SIOC_DO_SAFESTATUS
            };
            Comb_DO2_availa = new List<MSafeIOCfgItem>()
            {
                MSafeIOCfgItem.SIOC_NONE ,
                MSafeIOCfgItem.SIOC_DO_TP_CTRL_EMERG_STOP,
                MSafeIOCfgItem.SIOC_DO_EMERSTOP,
                MSafeIOCfgItem.SIOC_DO_STATUS_RUN,
                MSafeIOCfgItem.SIOC_DO_STATUS_STOP,
                MSafeIOCfgItem.SIOC_DO_APOS,
                MSafeIOCfgItem.SIOC_DO_AVEL,
                MSafeIOCfgItem.SIOC_DO_CPOS,
                MSafeIOCfgItem.SIOC_DO_CVEL,
                MSafeIOCfgItem.SIOC_DO_SAFELOWSPEED,
                MSafeIOCfgItem.SIOC_DO_SAFESTATUS
            };
            Comb_DO3_availa = new List<MSafeIOCfgItem>()
            {
                MSafeIOCfgItem.SIOC_NONE ,
                MSafeIOCfgItem.SIOC_DO_TP_CTRL_EMERG_STOP,
                MSafeIOCfgItem.SIOC_DO_EMERSTOP,
                MSafeIOCfgItem.SIOC_DO_STATUS_RUN,
                MSafeIOCfgItem.SIOC_DO_STATUS_STOP,
                MSafeIOCfgItem.SIOC_DO_APOS,
                MSafeIOCfgItem.SIOC_DO_AVEL,
                MSafeIOCfgItem.SIOC_DO_CPOS,
                MSafeIOCfgItem.SIOC_DO_CVEL,
                MSafeIOCfgItem.SIOC_DO_SAFELOWSPEED,
                MSafeIOCfgItem.SIOC_DO_SAFESTATUS
            };
            Comb_DO4_availa = new List<MSafeIOCfgItem>()
            {
                MSafeIOCfgItem.SIOC_NONE ,
                MSafeIOCfgItem.SIOC_DO_TP_CTRL_EMERG_STOP,
                MSafeIOCfgItem.SIOC_DO_EMERSTOP,
                MSafeIOCfgItem.SIOC_DO_STATUS_RUN,
                MSafeIOCfgItem.SIOC_DO_STATUS_STOP,
                MSafeIOCfgItem.SIOC_DO_APOS,
                MSafeIOCfgItem.SIOC_DO_AVEL,
                MSafeIOCfgItem.SIOC_DO_CPOS,
                MSafeIOCfgItem.SIOC_DO_CVEL,
                MSafeIOCfgItem.SIOC_DO_SAFELOWSPEED,
                MSafeIOCfgItem.SIOC_DO_SAFESTATUS
            };
            Comb_DO5_availa = new List<MSafeIOCfgItem>()
            {
                MSafeIOCfgItem.SIOC_NONE ,
                MSafeIOCfgItem.SIOC_DO_TP_CTRL_EMERG_STOP,
                MSafeIOCfgItem.SIOC_DO_EMERSTOP,
                MSafeIOCfgItem.SIOC_DO_STATUS_RUN,
                MSafeIOCfgItem.SIOC_DO_STATUS_STOP,
                MSafeIOCfgItem.SIOC_DO_APOS,
                MSafeIOCfgItem.SIOC_DO_AVEL,
                MSafeIOCfgItem.SIOC_DO_CPOS,
                MSafeIOCfgItem.SIOC_DO_CVEL,
                MSafeIOCfgItem.SIOC_DO_SAFELOWSPEED,
                MSafeIOCfgItem.SIOC_DO_SAFESTATUS
            };

            // Position i holds the list for DO channel i+1. Reload_Available_CombboxItems_DO
            // relies on this order.
            Combs_DO_availa = new List<List<MSafeIOCfgItem>>(0);
            Combs_DO_availa.Add(Comb_DO1_availa);
            Combs_DO_availa.Add(Comb_DO2_availa);
            Combs_DO_availa.Add(Comb_DO3_availa);
            Combs_DO_availa.Add(Comb_DO4_availa);
            Combs_DO_availa.Add(Comb_DO5_availa);

        }


        public Controller Controller { get; set; }

        /// <summary>
        /// Logs the action, shows a waiting form, then reads, logs, checks, rebuilds the lists and
        /// redraws, in that order. The form is closed on every exit path. Exceptions are logged and
        /// not rethrown.
        /// </summary>
        public override void RefreshData(object sender, EventArgs e)
        {
            try
            {
                //打印日志
                Logger.LogOperation(DTOTools.GTR("控制器参数设置-功能安全设置") + "-" + DTOTools.GTR(ParaCaption) + ":" + DTOTools.GTR("刷新"));

                //开启弹窗
                FormsManage.CreateWaitingForm(DTOTools.GTR("读取{0}配置中").Replace("{0}", ParaCaption), DTOTools.GTR("{0}参数正在传输, 请稍后").Replace("{0}", ParaCaption));

                // GetDataFromRc has already logged the cause, so a failure here only closes the
                // form. Fields read before the failing step keep their new values, and the rest
                // keep their old ones.
                int reval = -1;
                //获取数据
                reval = GetDataFromRc();
                if (reval != 0)
                {
                    //关闭弹窗
                    FormsManage.CloseWaitingForm();
                    return;
                }

                //打印查看db块中是否成功刷新
                RecordItems("刷新");

                // RecordItems runs before these checks, so an undefined code still appears in the
                // log as Err before the refresh is abandoned. A failed check leaves the read
                // values in the cache but does not touch the candidate lists or the view.
                reval = LegalValuesDI();
                if (reval != 0)
                {
                    FormsManage.CloseWaitingForm();
                    return;
                }
                reval = LegalValuesDO();
                if (reval != 0)
                {
                    FormsManage.CloseWaitingForm();
                    return;
                }

                //根据刷新结果重置下拉框Item
                List<MSafeIOCfgItem> Items_DI = new List<MSafeIOCfgItem>(DI_para.DI.Length);
                // The checks above ensure every u8Attr is a named code. For example, DI codes
                // [EMERSTOP, EMERSTOP, APOS, NONE, ...] leave EMERSTOP available on every channel
                // but remove APOS from every list except channel 3's.
                for (int i = 0; i < DI_para.DI.Length; i++)
                    Items_DI.Add((MSafeIOCfgItem)DI_para.DI[i].u8Attr);
                Reload_Available_CombboxItems_DI(ref Items_DI);

                List<MSafeIOCfgItem> Items_DO = new List<MSafeIOCfgItem>(DO_para.DO.Length);
                for (int i = 0; i < DO_para.DO.Length; i++)
                    Items_DO.Add((MSafeIOCfgItem)DO_para.DO[i].u8Attr);
                Reload_Available_CombboxItems_DO(ref Items_DO);

                //刷新移动组件
                View.RefreshTail();

                //关闭弹窗
                FormsManage.CloseWaitingForm();

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);

                //关闭弹窗
                FormsManage.CloseWaitingForm();
            }
        }

        private int GetDataFromRc()
        {
            // Each MRead is given one of the four indices that the MGet calls below and JigsawSave
            // also use. The sequence stops at the first nonzero code and returns it. MRead
            // failures are reported through PrintRefreshRes, and MGet failures through
            // Logger.PrintError.
            int reval = MController.GetInstance().GetSafeParaSettingMgr().MRead(4, 0, 1);
            if (reval != 0)
            {
                PrintRefreshRes(reval);
                return reval;
            }
            reval = MController.GetInstance().GetSafeParaSettingMgr().MRead(5, 0, 1);
            if (reval != 0)
            {
                PrintRefreshRes(reval);
                return reval;
            }
            reval = MController.GetInstance().GetSafeParaSettingMgr().MRead(130, 0, 1);
            if (reval != 0)
            {
                PrintRefreshRes(reval);
                return reval;
            }
            reval = MController.GetInstance().GetSafeParaSettingMgr().MRead(164, 0, 1);
            if (reval != 0)
            {
                PrintRefreshRes(reval);
                return reval;
            }

            // DI_para is replaced by ref here. If a later step fails, DI_para already holds the
            // new data while the remaining fields keep their previous values.
            reval = MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_DI(ref DI_para, false);
            if (reval != 0)
            {
                Logger.PrintError(DTOTools.GTR("功能安全I/O") + ": " + DTOTools.GTR("读取失败"));
                return reval;
            }

            reval = MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_DO(ref DO_para, false);
            if (reval != 0)
            {
                Logger.PrintError(DTOTools.GTR("功能安全I/O") + ": " + DTOTools.GTR("读取失败"));
                return reval;
            }

            // Index 130 fills DITrigger and index 164 fills RelayResponseTime. These are the same
            // indices the setters and JigsaWrite stage.
            reval = MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_UInt(130, ref DITrigger, false);
            if (reval != 0)
            {
                Logger.PrintError(DTOTools.GTR("功能安全I/O") + ": " + DTOTools.GTR("读取失败"));
                return reval;
            }
            reval = MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_UInt16(164, ref RelayResponseTime, false);
            if (reval != 0)
            {
                Logger.PrintError(DTOTools.GTR("功能安全IO") + ": " + DTOTools.GTR("读取失败"));
                return reval;
            }
            return 0;
        }

        //检查刷新后DI数据是否合理
        public int LegalValuesDI()
        {
            //0.Check數據合法性
            int i = 0;
            // First pass: every u8Attr must be a value named in MSafeIOCfgItem. Otherwise -11 is
            // returned before any duplicate check runs.
            for (; i < DI_para.DI.Length; i++)
            {
                if (!Enum.IsDefined(typeof(MSafeIOCfgItem), (int)DI_para.DI[i].u8Attr))
                {
                    Logger.PrintError(DTOTools.GTR("功能安全I/O") + ":" + DTOTools.GTR("错误的DI配置"));
                    return -11;
                }
            }
            // Compares every pair once, since k starts after j. SIOC_NONE, SIOC_DI_EMERSTOP and
            // SIOC_DI_SAFEDOOR may appear on several channels; any other repeated code returns
            // -12. Example: [APOS, NONE, APOS, ...] fails at j=0, k=2.
            for (int j = 0; j < DI_para.DI.Length; j++)
            {
                if (DI_para.DI[j].u8Attr == (byte)MSafeIOCfgItem.SIOC_NONE) continue;
                for (int k = j + 1; k < DI_para.DI.Length; k++)
                {
                    if (DI_para.DI[j].u8Attr == DI_para.DI[k].u8Attr && DI_para.DI[j].u8Attr != (byte)MSafeIOCfgItem.SIOC_DI_EMERSTOP && DI_para.DI[j].u8Attr != (byte)MSafeIOCfgItem.SIOC_DI_SAFEDOOR)
                    {
                        Logger.PrintError(DTOTools.GTR("功能安全I/O") + ":" + DTOTools.GTR("非唯一的DI配置"));
                        return -12;
                    }
                }
            }
            // A result of 0 means every entry is defined and no restricted code repeats. An empty
            // DI array also passes.
            return 0;
        }
        //检查刷新后DO数据是否合理
        public int LegalValuesDO()
        {
            //0.Check數據合法性
            int i = 0;
            // Returns -13 as soon as any DO code is not named in the enum.
            for (; i < DO_para.DO.Length; i++)
            {
                if (!Enum.IsDefined(typeof(MSafeIOCfgItem), (int)DO_para.DO[i].u8Attr))
                {
                    Logger.PrintError(DTOTools.GTR("功能安全I/O") + ":" + DTOTools.GTR("错误的DO配置"));
                    return -13;
                }
            }
            // Only SIOC_NONE may repeat across DO channels; any other duplicate returns -14.
            // Example: two channels both set to SIOC_DO_STATUS_RUN fail.
            for (int j = 0; j < DO_para.DO.Length; j++)
            {
                if (DO_para.DO[j].u8Attr == (byte)MSafeIOCfgItem.SIOC_NONE) continue;
                for (int k = j + 1; k < DO_para.DO.Length; k++)
                {
                    if (DO_para.DO[j].u8Attr == DO_para.DO[k].u8Attr)
                    {
                        Logger.PrintError(DTOTools.GTR("功能安全I/O") + ":" + DTOTools.GTR("非唯一的DO配置"));
                        return -14;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Re-stages the four cached values in the manager without reading them back. The set
        /// calls' return codes are not examined, and the method always returns 0.
        /// </summary>
        public override int JigsaWrite()
        {
            MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_DI(ref DI_para);
            MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_DO(ref DO_para);
            MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_UInt(130, ref DITrigger);
            MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_UInt16(164, ref RelayResponseTime);
            return 0;
        }

        /// <summary>
        /// Logs the current selections with the 保存 prefix, then commits indices 4, 5, 130 and 164
        /// in one MWrite call and returns its code unchanged.
        /// </summary>
        public override int JigsawSave()
        {
            //打印记录
            RecordItems("保存");

            int[] aydbIndex = new int[] { 4,
                                          5,
                                          130,
                                          164};
            return MController.GetInstance().GetSafeParaSettingMgr().MWrite(aydbIndex);
        }

        /// <summary>
        /// Builds one log line per block. For example, prefix 刷新 with DI codes [NONE, EMERSTOP]
        /// gives 刷新 followed by the translated _功能安全DI: text, then "NULL; " and the emergency-stop
        /// caption followed by "; ".
        /// </summary>
        private void RecordItems(string prefix)
        {
            //记录日志
            String tempString1 = prefix + DTOTools.GTR("_功能安全DI: ");
            // Count<M_S_IO>() enumerates the whole array, so every DI entry is logged, including
            // undefined ones.
            for (int i = 0; i < DI_para.DI.Count<M_S_IO>(); i++)
            {
                tempString1 += Comb_DI_Dict.ContainsKey((MSafeIOCfgItem)DI_para.DI[i].u8Attr) ? Comb_DI_Dict[(MSafeIOCfgItem)DI_para.DI[i].u8Attr] : "Err";
                tempString1 += "; ";
            }
            Logger.LogMessage(tempString1);

            String tempString2 = prefix + DTOTools.GTR("_功能安全DO: ");
            for (int i = 0; i < DO_para.DO.Count<M_S_IO>(); i++)
            {
                tempString2 += Comb_DO_Dict.ContainsKey((MSafeIOCfgItem)DO_para.DO[i].u8Attr) ? Comb_DO_Dict[(MSafeIOCfgItem)DO_para.DO[i].u8Attr] : "Err";
                tempString2 += "; ";
            }
            Logger.LogMessage(tempString2);
        }
        /// <summary>
        /// Copies Items into DI_para by index, validates the result, then stages DI_para in the
        /// manager. If Items is longer than the DI array, the copy throws and the method returns
        /// -3; a shorter list leaves the remaining channels unchanged. On a -11 or -12 result the
        /// new codes stay in DI_para but are not staged.
        /// </summary>
        public int SetCombboxItems_DI(ref List<MSafeIOCfgItem> Items)
        {
            try
            {
                //Items.Count=8
                for (int i = 0; i < Items.Count; i++)
                {
                    DI_para.DI[i].u8Attr = (byte)Items[i];
                }
                int reval = LegalValuesDI();
                if (reval != 0) return reval;
                reval = MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_DI(ref DI_para);
                if (reval != 0) return reval;
                return 0;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return -3;
            }
        }
        /// <summary>
        /// Resets all eight lists, then removes from each channel's list the codes chosen on the
        /// other channels. A channel keeps its own code, and NONE, EMERSTOP and SAFEDOOR are never
        /// removed because LegalValuesDI lets them repeat. Returns -2 if Items does not have one
        /// entry per list, after the lists are already reset, and -3 on an exception.
        /// </summary>
        public int Reload_Available_CombboxItems_DI(ref List<MSafeIOCfgItem> Items)
        {
            try
            {
                InitialCommboxItems_DI(); // 先初始化所有List到最开始状态
                if (Combs_DI_availa.Count != Items.Count) return -2;
                for (int i = 0; i < Combs_DI_availa.Count; i++)
                {
                    for (int j = 0; j < Items.Count; j++)
                    {
                        if (i == j) continue;
                        if (Items[j] == MSafeIOCfgItem.SIOC_NONE ||
                            Items[j] == MSafeIOCfgItem.SIOC_DI_EMERSTOP ||
                            Items[j] == MSafeIOCfgItem.SIOC_DI_SAFEDOOR) continue;
                        // Remove drops the first match and does nothing when the code is absent.
                        // For example, BIT0 chosen on channel 5 is simply not present in channel
                        // 1's list.
                        Combs_DI_availa[i].Remove(Items[j]);
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return -3;
            }
        }
        /// <summary>
        /// Same flow as the DI version for the DO block. The DO array must be at least as long as
        /// Items, and a failed check leaves the new codes in DO_para unstaged.
        /// </summary>
        public int SetCombboxItems_DO(ref List<MSafeIOCfgItem> Items)
        {
            try
            {
                //Items.Count=5
                for (int i = 0; i < Items.Count; i++)
                {
                    DO_para.DO[i].u8Attr = (byte)Items[i];
                }
                int reval = LegalValuesDO();
                if (reval != 0) return reval;

                reval = MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_DO(ref DO_para);
                if (reval != 0) return reval;
                return 0;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return -3;
            }
        }
        /// <summary>
        /// Like the DI reload, but only SIOC_NONE survives on other channels. For example, RUN
        /// chosen on DO1 is removed from DO2 to DO5 while staying in DO1's list.
        /// </summary>
        public int Reload_Available_CombboxItems_DO(ref List<MSafeIOCfgItem> Items)
        {
            try
            {
                InitialCommboxItems_DO(); // 先初始化所有List到最开始状态
                if (Combs_DO_availa.Count != Items.Count) return -2;
                for (int i = 0; i < Combs_DO_availa.Count; i++)
                {
                    for (int j = 0; j < Items.Count; j++)
                    {
                        if (i == j) continue;
                        if (Items[j] == MSafeIOCfgItem.SIOC_NONE) continue;
                        Combs_DO_availa[i].Remove(Items[j]);
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return -3;
            }
        }
        /// <summary>
        /// Stores the word, then stages it at index 130. Exceptions are logged and swallowed, so
        /// the caller gets no failure signal while the field already holds the new value.
        /// </summary>
        public void SetDITrigger(uint num)
        {
            try
            {
                DITrigger = num;
                MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_UInt(130, ref DITrigger);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Stores the time, then stages it at index 164. Error handling is the same as
        /// SetDITrigger.
        /// </summary>
        public void SetRelayResponseTime(ushort num)
        {
            try
            {
                RelayResponseTime = num;
                MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_UInt16(164, ref RelayResponseTime);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Returns a new M_S_SAFEIO_DI with the three byte fields of the first eight entries
        /// copied, so the caller can edit it without changing DI_para. Both arrays must hold at
        /// least eight entries, because there is no try here and an index error would propagate.
        /// </summary>
        public M_S_SAFEIO_DI Get_DIpara()
        {
            M_S_SAFEIO_DI tempDI = new M_S_SAFEIO_DI();
            for (int i = 0; i < 8; i++)
            {
                tempDI.DI[i].u8Attr = DI_para.DI[i].u8Attr;
                tempDI.DI[i].u8AMcuValue = DI_para.DI[i].u8AMcuValue;
                tempDI.DI[i].u8BMcuValue = DI_para.DI[i].u8BMcuValue;
            }
            return tempDI;
        }
        /// <summary>
        /// Returns a new M_S_SAFEIO_DOUT with the same three-byte copy for the first five DO
        /// entries. Both arrays must hold at least five entries.
        /// </summary>
        public M_S_SAFEIO_DOUT Get_DOpara()
        {
            M_S_SAFEIO_DOUT tempDO = new M_S_SAFEIO_DOUT();
            for (int i = 0; i < 5; i++)
            {
                tempDO.DO[i].u8Attr = DO_para.DO[i].u8Attr;
                tempDO.DO[i].u8AMcuValue = DO_para.DO[i].u8AMcuValue;
                tempDO.DO[i].u8BMcuValue = DO_para.DO[i].u8BMcuValue;
            }
            return tempDO;
        }
    }
}
