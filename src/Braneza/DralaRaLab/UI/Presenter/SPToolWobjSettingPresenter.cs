/*
 * Connects the safe tool mode view to the controller's safe-parameter manager through the base
 * class's Jigsaw steps, sharing the public SafeToolModePara struct. JigsawRead and JigsawLoad
 * fetch the SafeToolMode item into that struct. JigsaWrite first validates the struct's I/O
 * numbers when SafeToolMode is 0, then sends it through WriteData. JigsawSave writes only the
 * SafeToolMode item. The constructor also takes the tool object from MController and exposes it
 * through MTool.
 */
using System;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class SPToolWobjSettingPresenter : SafeParaSettingBasePresenter<ISafeToolWobjSettingView>
    {

        public M_SafeToolSetting SafeToolModePara;

        private MTool _tool;

        private bool _writeFailed;

        public MTool MTool
        {
            get { return _tool; }
        }

        public Controller Controller { get; set; }
        public SPToolWobjSettingPresenter(ISafeToolWobjSettingView view)
            : base(view)
        {
            ParaCaption = DTOTools.GTR("安全工具模式");

            _tool = MController.GetInstance().GetTool();

            SafeToolModePara = new M_SafeToolSetting();
        }

        /// <summary>
        /// 预刷新参数
        /// </summary>
        /// <returns></returns>
        public override int JigsawPreRead()
        {

            return 0;
        }

        public override int JigsawRead()
        {
            int nResult = -1;
            nResult = MController.GetInstance().GetSafeParaSettingMgr().MRead((int)MSafeParaId.SafeToolMode, 0, 1);
            return nResult;
        }

        public override int JigsawLoad()
        {
            // The return value of the copy is passed back, so a failed copy is reported to the
            // caller.
            return MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_SafeToolMode(ref SafeToolModePara);
        }

        public override int JigsaWrite()
        {
            #region IO配置项判重
            // The checks run only in mode 0; in any other mode JigsaWrite goes straight to
            // WriteData.
            if (SafeToolModePara.SafeToolMode == 0)
            {
                // Compares the first five DoNo entries pairwise and skips -1. For example, with
                // {3,-1,3,-1,-1}, i=0 finds 3 again at index 2 and returns -1, while
                // {3,-1,-1,-1,-1} passes. DoNo must hold at least five entries.
                for (int i = 0; i < 5; i++)
                {
                    if (-1 == SafeToolModePara.DoNo[i])
                        continue; // 不配置直接跳过
                    for (int icmp = i+1; icmp < 5; icmp++)
                    {
                        if (SafeToolModePara.DoNo[i] == SafeToolModePara.DoNo[icmp])
                        {
                            Logger.PrintError(DTOTools.GTR("I/O配置项设置重复"));
                            return -1;
                        }
                    }
                }

                // After the local duplicate check, MSafeToolModeOccupied must return 0. Any other
                // code is returned unchanged, and nothing is written.
                int nCheckRst = MController.GetInstance().GetSafeParaSettingMgr().MSafeToolModeOccupied( SafeToolModePara.DoNo);
                if (nCheckRst != 0)
                    return nCheckRst;
              
            }
            #endregion
            WriteData();
            if (_writeFailed)
                return -1;

            return 0;
        }

        public override int JigsawSave()
        {
            int[] spTypeList = { (int)MSafeParaId.SafeToolMode }; 
            return MController.GetInstance().GetSafeParaSettingMgr().MWrite(spTypeList);
        }

        public override void WriteData()
        {
            try
            {
               // Reset inside WriteData, so each call starts with no recorded failure before the
               // set is attempted.
               _writeFailed = false;
               MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_SafeToolMode(ref SafeToolModePara);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
                _writeFailed = true;
            }
        }

    }
}
