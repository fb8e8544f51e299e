/*
 * Connects the safe-stop configuration view to the controller's safe-parameter manager through the
 * base class's Jigsaw steps, sharing the public StopConfPara struct. JigsawPreRead returns 0
 * without contacting the manager. JigsawRead asks the manager to read the StopConf item, and
 * JigsawLoad copies that item into StopConfPara. JigsaWrite sends the struct through WriteData,
 * and JigsawSave passes only the StopConf id to MWrite.
 */
using System;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class SPStopCatSettingPresenter : SafeParaSettingBasePresenter<IStopCatSettingView>
    {
        public M_STOPCONF StopConfPara;

        /// <summary>
        /// Raised in WriteData's catch and cleared by JigsaWrite before each write, so one failure
        /// is not reported again on the next attempt.
        /// </summary>
        private bool writeFailed;

        public Controller Controller { get; set; }
        public SPStopCatSettingPresenter(IStopCatSettingView view)
            : base(view)
        {
            ParaCaption = DTOTools.GTR("安全停机配置");

            StopConfPara = new M_STOPCONF();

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
            // The -1 above is only an initial value; the manager's result always replaces it.
            nResult = MController.GetInstance().GetSafeParaSettingMgr().MRead((int)MSafeParaId.StopConf, 0, 1);
            return nResult;
        }

        public override int JigsawLoad()
        {
            // The result of the get is returned to the caller. On a failed load StopConfPara keeps
            // whatever it held before.
            return MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_STOPCONF(ref StopConfPara);
        }

        public override int JigsaWrite()
        {         
            // Returns -1 if MSet throws. WriteData logs the exception and does not
            // rethrow it.
            writeFailed = false;
            WriteData();

            return writeFailed ? -1 : 0;
        }

        public override int JigsawSave()
        {
            int[] spTypeList = {(int)MSafeParaId.StopConf };
            return MController.GetInstance().GetSafeParaSettingMgr().MWrite(spTypeList);
        }

        public override void WriteData()
        {
            try
            {
                // Only an exception from this call marks the write as failed.
                MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_STOPCONF(ref StopConfPara);
                
            }
            catch (System.Exception ex)
            {
                writeFailed = true;
                Logger.LogException(ex);
            }
        }

    }
}
