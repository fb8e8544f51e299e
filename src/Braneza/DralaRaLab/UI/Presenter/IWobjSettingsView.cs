/*
 * Contract for the work object settings view. It exchanges the object data, the user and object
 * frames, their calibration results and methods, a saved flag and a description.
 */
using System;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{

    public interface IWobjSettingsView : IParamSettingsChildView, IView
    {
        /// <summary>
        /// ButtonVisable has no setter, so outside code can read the visibility and subscribe to
        /// this event, but cannot assign the value.
        /// </summary>
        event EventHandler ButtonVisableChanged;
        ///<summary>
        /// 设置按钮可见性
        ///</summary>
        void SetButtonVisable();

        bool ButtonVisable { get; }

        #region 属性定义
        /// <summary>
        /// WobjId is read-only, unlike WobjData.
        /// </summary>
        int WobjId { get; }
        M_WobjData WobjData { get; set; }
        M_Pose UFrame { get; set; }
        M_Pose OFrame { get; set; }
        M_Pose UFrameCalibResult { get; set; }
        M_Pose OFrameCalibResult { get; set; }
        MWobjUFrameCalibMethod UFrameCalibMethod { get; set; }
        MWobjOFrameCalibMethod OFrameCalibMethod { get; set; }
        bool IsSaved { get; set; }

        #endregion

        string WobjDescription { get; set; }

        bool WobjDescriptionEnable { set; }
    }
}
