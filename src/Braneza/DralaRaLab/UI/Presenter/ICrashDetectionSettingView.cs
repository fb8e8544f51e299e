/*
 * Settings child view for collision detection, with trigger values and sub-view data exchanged per
 * CrashDetectMode.
 */
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ICrashDetectionSettingView : IParamSettingsChildView, IView
    {
        CrashDetectMode CurSelectType { get; }

        byte GetTrigActValue(CrashDetectMode mode);
        void SetTrigActValue(CrashDetectMode mode, byte key);
        
        void UpdataSubView(CrashDetectMode mode, M_COLDETECTPARA para);

        /// <summary>
        /// SaveColliDate fills newData by ref and returns a bool; GetStaticColliDetecData likewise
        /// writes its ushort result through ref.
        /// </summary>
        bool SaveColliDate(CrashDetectMode mode, ref M_COLDETECTPARA newData);

        // 静态碰撞功能
        void UpdateStaticColliDetec(ushort para);
        void GetStaticColliDetecData(ref ushort para);
    }
}
