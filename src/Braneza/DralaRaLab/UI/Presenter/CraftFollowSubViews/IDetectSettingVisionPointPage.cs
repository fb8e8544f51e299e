/*
 * Contract for the vision photo position page: a long belt position, plus a SynchronizationContext
 * for updates from other threads.
 */
using MelraLia;

using System.Threading;

namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews
{
    public interface IDetectSettingVisionPointPage : IView
    {
        SynchronizationContext SyncContext { get; }
        /// <summary>视觉拍照位置</summary>
        long CurBeltPicturePos { get; set; }

    }
}
