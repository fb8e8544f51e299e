using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// The checks and settings of the controller that the presenters call.
    /// </summary>
    public partial class Controller
    {
        /// <summary>
        /// True when the controller is not busy saving its parameters; showTips logs the refusal.
        /// </summary>
        public bool ConfirmCanWriteAndSaveParamFlag(bool showTips)
        {
            int flag = ReadValue<int>(RobotControllerParaType.WriteAndSaveParamFlag);
            if (flag < 1 || flag > 10) return true;
            if (showTips) Logger.PrintTranslatedMessage("控制器正在保存参数，请稍后");
            return false;
        }

        /// <summary>
        /// True when the program's running state is the one asked for; otherwise the refusal is
        /// logged when showTips is set.
        /// </summary>
        public bool ConfirmIsRunning(bool running, bool showTips = true)
        {
            if ((RunStatus == 1) == running) return true;
            if (showTips) Logger.PrintTranslatedMessage(running ? "程序未运行" : "程序正在运行，操作无效");
            return false;
        }

        /// <summary>
        /// True when the debugging state is the one asked for; otherwise the refusal is logged when
        /// showTips is set.
        /// </summary>
        public bool ConfirmDebugging(bool debugging, bool showTips = true)
        {
            if (IsDebugging == debugging) return true;
            if (showTips) Logger.PrintTranslatedMessage(debugging ? "程序未处于调试状态" : "程序正在调试，操作无效");
            return false;
        }

        /// <summary>
        /// The parameter tree (or the controller status tree) while it is open, so that pages can
        /// ask which node is focused.
        /// </summary>
        public IFloatFormInterface ParameterSettingsView { get; set; }

        /// <summary>
        /// Opens the view in a floating window of the given size with the data it shows (the
        /// document's ControllerStatusInfo), unless a window with that caption is open already.
        /// </summary>
        public void OpenOnlyOneDocumentTag(string viewName, string caption, int formWidth, int formHeight, bool isModal, object info, bool isTop = false)
        {
            var mainView = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            var documents = ServiceLocator.Instance().GetService<IDocumentService>();
            if (mainView == null || documents == null || mainView.HasForm(caption)) return;
            object view = documents.CreateDocumentBy(viewName, new DocumentInfo { Name = viewName, Text = caption, Tag = this, ControllerStatusInfo = info });
            mainView.ShowForm(view, caption, formWidth, formHeight, isModal, isTop);
        }

        private IRLinkSettingManager _irLinkManager;

        /// <summary>The IR-Link (I/O link) settings of this controller, made when first asked for.</summary>
        public IRLinkSettingManager IRLinkManager
        {
            get { return _irLinkManager ?? (_irLinkManager = new IRLinkSettingManager(this)); }
        }

        /// <summary>The robot type the controller reports.</summary>
        public M_RBTTYPE_E RobotType
        {
            get { return MController.GetInstance().GetRobotType(); }
        }

        /// <summary>
        /// Marks what must be synchronised to the controller (0: nothing).
        /// </summary>
        public void SetNeedSync(uint syncType)
        {
            Command.SetData(PathCode, (uint)RobotControllerParaType.NEED_SYNC, (int)syncType);
        }
    }
}
