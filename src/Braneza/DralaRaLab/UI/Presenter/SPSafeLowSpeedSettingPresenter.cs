/*
 * Connects the safe low-speed monitoring view to the controller's safe-parameter manager through
 * the base class's Jigsaw steps. JigsawRead asks the manager to read the SafeLowSpeed item, and
 * JigsawLoad copies it into the public SafeLowSpeedPara struct. JigsaWrite sends that struct back
 * through WriteData, and JigsawSave asks the manager to write the SafeLowSpeed item.
 * SafeLowSpeedPara is the state these steps share.
 */
using System;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class SPSafeLowSpeedSettingPresenter: SafeParaSettingBasePresenter<ISafeLowSpeedSettingView>
    {
        public MelraLia.M_SAFELOWSPEED SafeLowSpeedPara;

        public Controller Controller { get; set; }

        /// <summary>
        /// Set only in WriteData's catch, and reset by JigsaWrite before each write, so an earlier
        /// failure is not reported again.
        /// </summary>
        private bool _writeFailed;

        public SPSafeLowSpeedSettingPresenter(ISafeLowSpeedSettingView view)
            : base(view)
        {
            SafeLowSpeedPara = new M_SAFELOWSPEED();

            ParaCaption = DTOTools.GTR("安全低速监控");
        }
 
        public override int JigsawRead()
        {           
            return MController.GetInstance().GetSafeParaSettingMgr().MRead((int)MSafeParaId.SafeLowSpeed, 0, 1);
        }

        public override int JigsawLoad()
        {
            return MController.GetInstance().GetSafeParaSettingMgr().MGet_SP_SAFELOWSPEED(ref SafeLowSpeedPara);
        }

        public override int JigsaWrite()
        {
            // Returns -1 if MSet throws. WriteData logs the exception and does not rethrow it.
            _writeFailed = false;
            WriteData();
            return _writeFailed ? -1 : 0;
        }

        public override int JigsawSave()
        {            
            int[] spTypeList = {(int)MSafeParaId.SafeLowSpeed};
            return MController.GetInstance().GetSafeParaSettingMgr().MWrite(spTypeList);
        }

        public override void WriteData()
        {
            try
            {
                MController.GetInstance().GetSafeParaSettingMgr().MSet_SP_SAFELOWSPEED(ref SafeLowSpeedPara);
  
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
                _writeFailed = true;
            }
        }


    }
}
