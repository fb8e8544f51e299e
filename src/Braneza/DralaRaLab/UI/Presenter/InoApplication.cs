/*
 * Static helpers for application shutdown and for opening user manuals. BeforeApplicationClose
 * disconnects the active controller and then stops its background thread, but only while that
 * controller is connected. OpenManualDocument opens a PDF from the Manuals folder as a tabbed
 * document, or brings it to the front if it is already open.
 */
using System;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public static class InoApplication
    {
        public static void BeforeApplicationClose()
        {
            Controller activedController = Braneza.DralaRaLab.BLL.ControllerManager.ControllerManager.GetActiveController();
            // When the active controller is not connected, nothing is sent. Otherwise the
            // background thread command follows the disconnect.
            if (activedController.IsConnected())
            {
                //断开所有连接
                activedController.Disconnect(true);
                ExitBackgroundThread();
            }
        }

        public static void ExitBackgroundThread()
        {
            // The exit command is sent to the active controller's path with no payload, and the
            // caller then waits 200 ms.
            Command.SendCommand(Braneza.DralaRaLab.BLL.ControllerManager.ControllerManager.GetActiveController().PathCode, (uint)BLL.Core.CommandType.EXIT_BACKGROUND_THREAD, null);
            Thread.Sleep(200);
        }
        /// <summary>
        /// 打开用户手册
        /// </summary>
        /// <param name="fileName">用户手册文件名(pdf格式)</param>
        public static void OpenManualDocument(string fileName)
        {
            try
            {
                ITabbedControlViewPresenterService tabbedControlService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                IDocumentService documentService = ServiceLocator.Instance().GetService<IDocumentService>();
                // The path is built from the current working directory, not from the executable's
                // folder.
                string fullName = Path.Combine(Environment.CurrentDirectory, "Manuals", fileName);

                // The full path serves as the tab name, so opening the same manual again activates
                // the existing tab instead of adding another.
                if (tabbedControlService.HasName(fullName))
                {
                    tabbedControlService.SetDocumentActivate(fullName);
                    return;
                }
                object oView = documentService.CreateDocumentBy("ManualDocumentView", new DocumentInfo()
                {
                    Name = fullName,
                    Text = fileName,
                    Tag = fileName
                });
                tabbedControlService.AddDocument(oView, false, true);
            }
            catch (System.Exception ex)
            {
                // Any failure, including a missing service, is printed to the user and logged.
                Logger.PrintTranslatedError("手册打开失败");
                Logger.LogException(ex);
            }

        }
    }
}
