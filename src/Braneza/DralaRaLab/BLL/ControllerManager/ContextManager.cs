/*
 * Builds the right-click menu entries for controller-related tree nodes and supplies the actions
 * those entries run. Each ContextManager subclass rebuilds its Contexts dictionary on every
 * GetOperation call: CreateContext adds ContextData items keyed by translated label, then
 * UpdateContext adjusts their Visible flag from the controller's current debugging and running
 * state. Each entry carries an IContextExecutor built around the same Controller or RcProject, and
 * its Execute receives the clicked WorkstationNodeData. Entry presence and Enable flags are read
 * from live controller state and from static RobotController flags, so a menu reflects the moment
 * it was built and is not refreshed afterwards.
 */
using System;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
   /// <summary>
   /// Base for every menu builder here; subclasses override CreateContext to fill Contexts and
   /// UpdateContext to adjust the entries just built.
   /// </summary>
   public abstract class ContextManager
    {
        /// <summary>
        /// Keyed by the translated label returned by DTOTools.GTR, so UpdateContext must look
        /// entries up with the same GTR call. CreateContext replaces the whole dictionary, so a
        /// dictionary returned by an earlier GetOperation is not changed by later builds.
        /// </summary>
        protected IDictionary<string, ContextData> Contexts { get; set; }


        /// <summary>
        /// Runs after CreateContext on every GetOperation, so it may index keys that CreateContext
        /// has just added; the base version changes nothing.
        /// </summary>
        protected virtual void UpdateContext()
        {
        }

        /// <summary>
        /// Gives Contexts a non-null empty dictionary before any build has run.
        /// </summary>
        protected ContextManager()
        {
            Contexts = new Dictionary<string, ContextData>();
        }


        /// <summary>
        /// The base build yields an empty menu; a subclass that does not override this shows no
        /// entries.
        /// </summary>
        protected virtual void CreateContext()
        {
            Contexts = new Dictionary<string, ContextData>();          
        }

        /// <summary>
        /// Rebuilds first and adjusts second; reversing the two calls would make UpdateContext read
        /// the previous dictionary, or throw on a missing key. The tag argument is not read by this
        /// method or by any override here.
        /// </summary>
        public virtual IDictionary<string, ContextData> GetOperation(object tag = null)
        {
            CreateContext();
            UpdateContext();
            return Contexts;
        }
		
	    /// <summary>
	    /// Returns true when there is no controller or it is not connected. When it is connected,
	    /// returns true only if it is not debugging, its run mode is not RUN_MODE_REAPPEAR, and its
	    /// authority is AUTHORITY_TEACHPAD.
	    /// </summary>
	    protected bool GetEnable(Controller Controller)
        {
            if (Controller == null) return true;
            // Example: a connected controller that is not debugging, with teach-pad authority and
            // a run mode other than REAPPEAR, gives (false || false || false) == false, which is
            // true. The same controller while debugging gives false.
            return Controller.IsConnected() ? (Controller.IsDebugging || Controller.RunMode() == (int)M_RunMode.RUN_MODE_REAPPEAR || Controller.CtrlAuthority.Authority != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD) == false : true;
        }
    }

    /// <summary>
    /// Menu for the controller node itself, holding connect, disconnect, attribute,
    /// virtual-controller and two backup entries, chosen from the connection and run state.
    /// </summary>
    public class ControllerContextManager : ContextManager
    {
        public Controller Controller { get; private set; }


        public ControllerContextManager(Controller controller)
        {
            Controller = controller;
        }

        /// <summary>
        /// Starts from an empty dictionary on each call, so entries from an earlier build never
        /// carry over.
        /// </summary>
        protected override void CreateContext()
        {
            Contexts = new Dictionary<string, ContextData>();
            // The disconnect entry appears only while connected. It is enabled only when the
            // static ConnectAfterReadInitData equals 1; with any other value it is shown but
            // greyed out.
            if (Controller.IsConnected())
            {
                Contexts.Add(DTOTools.GTR("断开"),
                    new ContextData
                    {
                        Name= DTOTools.GTR("断开"),
                        CmdName = "RobotControllerDisconnectCommand",
                        Executor = new ControllerDisconnector(Controller),
                        Enable = RobotController.ConnectAfterReadInitData == 1
                    });
            }

            // Connect and attribute entries are offered only when the controller is neither
            // debugging nor running.
            if (!Controller.IsDebugging && !Controller.IsRunning)
            {
                // Connect is the counterpart of disconnect and is added only when not connected.
                if (!Controller.IsConnected())
                {
                    Contexts.Add(DTOTools.GTR("连接"),
                        new ContextData
                        {
                            Name = DTOTools.GTR("连接"),
                            CmdName = "RobotControllerConnectCommand",
                            Executor = new ControllerConnector(Controller)
                        });
                }

                // The attribute page is not offered while the static flag marks a virtual
                // controller.
                if (!RobotController.IsVritualController)
                {
                    Contexts.Add(DTOTools.GTR("属性"),
                        new ContextData
                        {
                            Name = DTOTools.GTR("属性"),
                            CmdName = "RobotControllerAttributeCommand",
                            Executor = new ControllerAttributeOpener(Controller)
                        });
                }
            }

            // The virtual-controller entry depends on a folder under the process's current working
            // directory, so changing that directory changes whether the entry appears.
            string localPath = Environment.CurrentDirectory + VirtualController.RelativeVersionPath;
            if (System.IO.Directory.Exists(localPath))
            {
                // Offered when nothing is connected, or when the current connection is a virtual
                // controller; a connected real controller hides it.
                if (!Controller.IsConnected() || (RobotController.IsVritualController && Controller.IsConnected()))
                {
                    Contexts.Add(DTOTools.GTR("虚拟控制器"),
                        new ContextData
                        {
                            Name = DTOTools.GTR("虚拟控制器"),
                            CmdName = "RobotVirtualControllerCommand",
                            Executor = new VirtualControllerAttributeOpener(Controller)
                        });
                } 
            }

            // Both backups need a connected controller that is neither debugging nor running.
            bool canSave = !Controller.IsDebugging && !Controller.IsRunning && Controller.IsConnected();

            // Always added so the entry stays visible; canSave only toggles whether it can be
            // clicked.
            Contexts.Add(DTOTools.GTR("备份到本地工程"),
                new ContextData
                {
                    Name = DTOTools.GTR("备份到本地工程"),
                    CmdName = "RobotControllerBackupLocalFiles",
                    Enable = canSave,
                    Executor = new ControllerBackupLocalFiles(Controller)
                });

            // Also disabled for a virtual controller, so it is enabled only when canSave holds and
            // a real controller is connected.
            Contexts.Add(DTOTools.GTR("备份当前工程"),
                new ContextData
                {
                    Name = DTOTools.GTR("备份当前工程"),
                    CmdName = "RobotControllerBackupControllerFiles",
                    Enable = canSave && !RobotController.IsVritualController,
                    Executor = new ControllerBackupControllerFiles(Controller)
                });
        }

    }

    /// <summary>
    /// Connects to a real controller using the address taken from the clicked node's name.
    /// </summary>
    public class ControllerConnector : IContextExecutor
    {
        public Controller Controller { get; private set; }

        public ControllerConnector(Controller controller)
        {
            Controller = controller;
        }

        /// <summary>
        /// Logs the action, takes the address text from the node name, rejects addresses starting
        /// with 127, then switches the controller API to a real controller and connects.
        /// </summary>
        public void Execute(WorkstationNodeData node)
        {
            Logger.LogTranslatedOperation("右键 连接控制器");

            string name = StringHelper.GetAttrFrom(node.Name);
            int ipPortLen = name.IndexOf(';');//取出端口信息
            string pureIp = name.Remove(ipPortLen);//去掉端口信息的纯IP字符串

            var ips = pureIp.Split('.');
            // Only the first dotted segment is compared, so any address 127.x.x.x is refused with
            // a message and nothing else changes.
            string ipFirstPrefix = ips[0];
            if (ipFirstPrefix == "127")
            {
                Logger.PrintMessage(DTOTools.GTR("IP地址非法，本次操作无效"));
                return;
            }
            // Resets the MController singleton to controller type 0 and an empty
            // virtual-controller root before Connect runs.
            MController.GetInstance().MSetControllerType(0);
            MController.GetInstance().MSetVCRootLocation("");
            Controller.Connect(new ConnectParameters {Port = 3333, Ip = pureIp}, true, true);

            // After Connect returns, clears the virtual-controller flags and tells any subscriber
            // that a real controller is connected. The null-conditional call means having no
            // subscriber is fine.
            RobotController.IsVritualController = false;
            RobotController.CurrentVirtualController = null;
            RobotController.IsConnecteRealControllerDelegate?.Invoke(true);
        }
    }

    /// <summary>
    /// Disconnects the controller, choosing the call by whether the static flag marks a virtual
    /// controller.
    /// </summary>
    public class ControllerDisconnector : IContextExecutor
    {
        public Controller Controller { get; private set; }

        public ControllerDisconnector(Controller controller)
        {
            Controller = controller;
        }

        public void Execute(WorkstationNodeData node)
        {
            Logger.LogTranslatedOperation("右键 断开控制器");

            // For a virtual controller, subscribers are told that no real controller is connected
            // and are given the current virtual controller before Disconnect is called.
            if (RobotController.IsVritualController)
            {
                RobotController.IsConnecteRealControllerDelegate?.Invoke(false);
                RobotController.NotifyDeviceUpdateState?.Invoke(RobotController.CurrentVirtualController);
                Controller.Disconnect(true);
            }
            else
            {
                // A real controller goes through DisConnectByUser and raises neither notification.
                Controller.DisConnectByUser(true);
            }
        }
    }

    public class ControllerAttributeOpener : IContextExecutor
    {
        public Controller Controller { get; set; }

        public ControllerAttributeOpener(Controller controller)
        {
            Controller = controller;
        }

        /// <summary>
        /// Opens the controller attribute page as a single tab. Any exception is logged and
        /// swallowed, so the menu click never propagates a failure.
        /// </summary>
        public void Execute(WorkstationNodeData node)
        {
            try
            {
                Logger.LogOperation(string.Format(DTOTools.GTR("右键 属性[{0}]"), node.Name));
                Controller.OpenOnlyOneDocumentInTabView(DTOTools.GTR("RobotControllerAttrView"), DTOTools.GTR("控制器属性页"), false);
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("控制器属性打开失败");
                Logger.LogException(ex);
            }
        }
    }

    /// <summary>
    /// Opens the parameter-save selection view from the controller's default project.
    /// </summary>
    public class ControllerBackupLocalFiles : IContextExecutor
    {
        public Controller Controller { get; private set; }

        public ControllerBackupLocalFiles(Controller controller)
        {
            Controller = controller;
        }

        /// <summary>
        /// The node name goes into the log message with an empty string in place of null; the view
        /// opens floating with both numeric arguments set to 0.
        /// </summary>
        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键备份参数到本地工程[{0}]").Replace("{0}", node.Name ?? ""));
            Controller.GetDefaultRcProject().OpenOnlyOneDocumentFloat(DTOTools.GTR("ParamSaveSelectView"), DTOTools.GTR("保存参数到本地工程"), 0, 0, true);
        }
    }

    /// <summary>
    /// Backs up the active project of the controller's default project.
    /// </summary>
    public class ControllerBackupControllerFiles : IContextExecutor
    {
        public Controller Controller { get; private set; }

        public ControllerBackupControllerFiles(Controller controller)
        {
            Controller = controller;
        }

        /// <summary>
        /// Performs the backup directly, with no dialog opened here.
        /// </summary>
        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键备份当前工程[{0}]").Replace("{0}", node.Name ?? ""));
            Controller.GetDefaultRcProject().BackupActiveProject();
        }
    }

    /// <summary>
    /// Opens the virtual controller's attribute page, with the same catch-and-log handling as
    /// ControllerAttributeOpener.
    /// </summary>
    public class VirtualControllerAttributeOpener : IContextExecutor
    {
        public Controller Controller { get; private set; }

        public VirtualControllerAttributeOpener(Controller controller)
        {
            Controller = controller;
        }


        public void Execute(WorkstationNodeData node)
        {
            try
            {
                Logger.LogOperation(string.Format(DTOTools.GTR("右键 属性[{0}]"), node.Name));
                // Unlike the real attribute view, the view name here is passed without GTR
                // translation.
                Controller.OpenOnlyOneDocumentInTabView("VirtualControllerAttrView", DTOTools.GTR("虚拟控制器属性页"), false);
            }
            catch (Exception ex)
            {
                Logger.PrintError(DTOTools.GTR("虚拟控制器属性页打开失败"));
                Logger.LogException(ex);
            }
        }
    }

    /// <summary>
    /// Menu for the global point variable label node, holding save, refresh, import and export.
    /// </summary>
    public class GlobalPointVarLabelContextManager : ContextManager
    {
        public Controller Controller { get; set; }

        public GlobalPointVarLabelContextManager(Controller controller)
        {
            Controller = controller;
        }


        /// <summary>
        /// Fills a local dictionary and assigns it at the end, so Contexts is replaced only after
        /// all four entries have been added.
        /// </summary>
        protected override void CreateContext()
        {
            var dic = new Dictionary<string, ContextData>();

            dic.Add(DTOTools.GTR("保存"), new ContextData
            {
                Name = DTOTools.GTR("保存"),
                CmdName = "GpVarLabelSave",
                Executor = new GpVarLabelSaveExecutor(Controller)
            });
            dic.Add(DTOTools.GTR("刷新"), new ContextData
            {
                Name = DTOTools.GTR("刷新"),
                CmdName = "GpVarLabelRefresh",
                Executor = new GpVarLabelRefreshExecutor(Controller)
            });
            dic.Add(DTOTools.GTR("导入"), new ContextData
            {
                Name = DTOTools.GTR("导入"),
                CmdName = "GpVarLabelImport",
                Executor = new GpVarLabelImportExecutor(Controller)
            });
            dic.Add(DTOTools.GTR("导出"), new ContextData
            {
                Name = DTOTools.GTR("导出"),
                CmdName = "GpVarLabelExport",
                Executor = new GpVarLabelExportExecutor(Controller)
            });

            Contexts = dic;
        }

        /// <summary>
        /// While debugging or running, all four entries are hidden rather than disabled. Each key
        /// must match the one CreateContext used, or the indexer throws KeyNotFoundException.
        /// </summary>
        protected override void UpdateContext()
        {
            if (Controller.IsDebugging||Controller.IsRunning)
            {
                //如果调试中，则这些菜单中是隐藏的
                Contexts[DTOTools.GTR("保存")].Visible = false;
                Contexts[DTOTools.GTR("刷新")].Visible = false;
                Contexts[DTOTools.GTR("导入")].Visible = false;
                Contexts[DTOTools.GTR("导出")].Visible = false;
            }
        }

        /// <summary>
        /// Keeps the base order: build first, then hide.
        /// </summary>
        public override IDictionary<string, ContextData> GetOperation(object tag = null)
        {
            CreateContext();
            UpdateContext();

            return this.Contexts;
        }
    }

    public class GpVarLabelSaveExecutor : IContextExecutor
    {
        public Controller Controller { get; set; }

        public GpVarLabelSaveExecutor(Controller controller)
        {
            Controller = controller;
        }

        public void Execute(WorkstationNodeData node)
        {
        }
    }

    public class GpVarLabelRefreshExecutor : IContextExecutor
    {
        public Controller Controller { get; set; }

        public GpVarLabelRefreshExecutor(Controller controller)
        {
            Controller = controller;
        }

        public void Execute(WorkstationNodeData node)
        {
        }
    }

    public class GpVarLabelImportExecutor : IContextExecutor
    {
        public Controller Controller { get; set; }

        public GpVarLabelImportExecutor(Controller controller)
        {
            Controller = controller;
        }

        public void Execute(WorkstationNodeData node)
        {
        }
    }

    public class GpVarLabelExportExecutor : IContextExecutor
    {
        public Controller Controller { get; set; }

        public GpVarLabelExportExecutor(Controller controller)
        {
            Controller = controller;
        }

        public void Execute(WorkstationNodeData node)
        {
        }
    }

    /// <summary>
    /// Menu for the IO label node; it follows the same four-entry, build-then-hide pattern as the
    /// global point variable menu.
    /// </summary>
    public class IoLabelContextManager : ContextManager
    {
        public Controller Controller { get; set; }

        public IoLabelContextManager(Controller controller)
        {
            Controller = controller;
        }


        /// <summary>
        /// All four entries are added unconditionally; visibility is settled afterward in
        /// UpdateContext.
        /// </summary>
        protected override void CreateContext()
        {
            var dic = new Dictionary<string, ContextData>();

            dic.Add(DTOTools.GTR("保存"), new ContextData
            {
                Name = DTOTools.GTR("保存"),
                CmdName = "IoLabelSave",
                Executor = new IoLabelSaveExecutor(Controller)
            });
            dic.Add(DTOTools.GTR("刷新"), new ContextData
            {
                Name = DTOTools.GTR("刷新"),
                CmdName = "IoLabelRefresh",
                Executor = new IoLabelRefreshExecutor(Controller)
            });
            dic.Add(DTOTools.GTR("导入"), new ContextData
            {
                Name = DTOTools.GTR("导入"),
                CmdName = "IoLabelImport",
                Executor = new IoLabelImportExecutor(Controller)
            });
            dic.Add(DTOTools.GTR("导出"), new ContextData
            {
                Name = DTOTools.GTR("导出"),
                CmdName = "IoLabelExport",
                Executor = new IoLabelExportExecutor(Controller)
            });

            Contexts = dic;
        }

        /// <summary>
        /// Hides all four entries while debugging or running; the lookups depend on the keys added
        /// in CreateContext.
        /// </summary>
        protected override void UpdateContext()
        {
            if (Controller.IsDebugging||Controller.IsRunning)
            {
                //如果调试中，则这些菜单中是隐藏的
                Contexts[DTOTools.GTR("保存")].Visible = false;
                Contexts[DTOTools.GTR("刷新")].Visible = false;
                Contexts[DTOTools.GTR("导入")].Visible = false;
                Contexts[DTOTools.GTR("导出")].Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds and then hides, so each call reflects the current state.
        /// </summary>
        public override IDictionary<string, ContextData> GetOperation(object tag = null)
        {
            CreateContext();
            UpdateContext();

            return this.Contexts;
        }
    }

    public class IoLabelSaveExecutor : IContextExecutor
    {
        public Controller Controller { get; set; }

        public IoLabelSaveExecutor(Controller controller)
        {
            Controller = controller;
        }

        public void Execute(WorkstationNodeData node)
        {
        }
    }

    public class IoLabelRefreshExecutor : IContextExecutor
    {
        public Controller Controller { get; set; }

        public IoLabelRefreshExecutor(Controller controller)
        {
            Controller = controller;
        }

        public void Execute(WorkstationNodeData node)
        {
        }
    }

    public class IoLabelImportExecutor : IContextExecutor
    {
        public Controller Controller { get; set; }

        public IoLabelImportExecutor(Controller controller)
        {
            Controller = controller;
        }

        public void Execute(WorkstationNodeData node)
        {
        }
    }

    public class IoLabelExportExecutor : IContextExecutor
    {
        public Controller Controller { get; set; }

        public IoLabelExportExecutor(Controller controller)
        {
            Controller = controller;
        }

        public void Execute(WorkstationNodeData node)
        {
        }
    }

    /// <summary>
    /// Menu for the user-defined warning node, with only save and refresh entries.
    /// </summary>
    public class UserDefineWarningContextManager : ContextManager
    {
        public Controller Controller { get; set; }

        public UserDefineWarningContextManager(Controller controller)
        {
            Controller = controller;
        }


        /// <summary>
        /// Builds into a local dictionary and assigns it once both entries are added.
        /// </summary>
        protected override void CreateContext()
        {
            var dic = new Dictionary<string, ContextData>();

            dic.Add(DTOTools.GTR("保存"), new ContextData
            {
                Name = DTOTools.GTR("保存"),
                CmdName = "UserDefineWarningSave",
                Executor = new UserDefineWarningSaveExecutor(Controller)
            });
            dic.Add(DTOTools.GTR("刷新"), new ContextData
            {
                Name = DTOTools.GTR("刷新"),
                CmdName = "UserDefineWarningRefresh",
                Executor = new UserDefineWarningRefreshExecutor(Controller)
            });

            Contexts = dic;
        }

        /// <summary>
        /// Hides both entries while debugging or running.
        /// </summary>
        protected override void UpdateContext()
        {
            if (Controller.IsDebugging || Controller.IsRunning)
            {
                //如果调试中，则这些菜单中是隐藏的
                Contexts[DTOTools.GTR("保存")].Visible = false;
                Contexts[DTOTools.GTR("刷新")].Visible = false;
            }
        }

        /// <summary>
        /// Same build-then-hide order as the base class.
        /// </summary>
        public override IDictionary<string, ContextData> GetOperation(object tag = null)
        {
            CreateContext();
            UpdateContext();

            return this.Contexts;
        }
    }

    public class UserDefineWarningSaveExecutor : IContextExecutor
    {
        public Controller Controller { get; set; }

        public UserDefineWarningSaveExecutor(Controller controller)
        {
            Controller = controller;
        }

        public void Execute(WorkstationNodeData node)
        {
        }
    }

    public class UserDefineWarningRefreshExecutor : IContextExecutor
    {
        public Controller Controller { get; set; }

        public UserDefineWarningRefreshExecutor(Controller controller)
        {
            Controller = controller;
        }

        public void Execute(WorkstationNodeData node)
        {
        }
    }


    /// <summary>
    /// Menu for the main task, holding a single entry that returns execution to the start line.
    /// </summary>
    public class MainTaskContextMgr : ContextManager
    {
        private readonly RcProject _rcProject; 
        public MainTaskContextMgr(RcProject rcProject)
        {
            _rcProject = rcProject; 
        }

        /// <summary>
        /// Enable is read from CanSetBackToStartLine once, when this entry is built.
        /// </summary>
        protected override void CreateContext()
        {
            Contexts = new Dictionary<string, ContextData>();

            Contexts.Add(DTOTools.GTR("返回到起始行"),
                new ContextData
                {
                    Name = DTOTools.GTR("返回到起始行"),
                    CmdName = "MultiTaskXqtSetBackToStartLineCmd",
                    Executor = new MainTaskXqtSetBackToStartLine(_rcProject),
                    Enable = CanSetBackToStartLine
                });
        }

        /// <summary>
        /// False when the project's controller is disconnected, is debugging with a running task,
        /// or is in RUN_MODE_REAPPEAR; true otherwise.
        /// </summary>
        private bool CanSetBackToStartLine
        {
            get
            {
                Controller controller = _rcProject.Controller;

                if (!controller.IsConnected()) return false;

                // A debugging session whose task is not in the Running state still allows the
                // action.
                if (controller.IsDebugging && controller.Debugger.TaskState == ETaskStatus.Running) return false;

                if (controller.RunMode() == (int) M_RunMode.RUN_MODE_REAPPEAR) return false;

                return true;
            }
        }
    }

    /// <summary>
    /// Sends the main task back to its start line through the project controller's debugger.
    /// </summary>
    public class MainTaskXqtSetBackToStartLine : IContextExecutor
    {
        private readonly RcProject _rcProject;

        public MainTaskXqtSetBackToStartLine(RcProject rcProject)
        {
            _rcProject = rcProject; 
        }

        /// <summary>
        /// Logs with the node name, using an empty string for null, then calls TaskBackToStart with
        /// argument 0.
        /// </summary>
        public void Execute(WorkstationNodeData node)
        {
            Logger.LogOperation(DTOTools.GTR("右键返回到起始行[{0}]").Replace("{0}", node.Name ?? ""));
            _rcProject.Controller.Debugger.TaskBackToStart(0);
        }
    }
}
