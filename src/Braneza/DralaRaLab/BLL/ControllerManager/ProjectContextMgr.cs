/*
 * Builds the right-click menu for one RcProject and the actions behind its entries. CreateContext
 * fills Contexts with entries keyed and labelled by DTOTools.GTR text; each entry has a command
 * name and either an executor or a submenu of further entries. UpdateContext then sets each
 * entry's Enable flag from the project's parameter files and its controller. It indexes Contexts
 * by those same keys, so CreateContext must run first. Each nested executor holds the project it
 * was built with, and in Execute it logs the operation and then calls a single project or UI
 * method.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

#endregion

namespace Braneza.DralaRaLab.BLL.ControllerManager;

/// <summary>
/// The primary constructor parameter is copied into the public field below, and CreateContext reads
/// it from there.
/// </summary>
public class ProjectContextMgr(RcProject rcProject) : ContextManager
{
	/// <summary>
	/// Each executor copies this reference when CreateContext builds it. Assigning a new project
	/// here later does not change executors already in Contexts; they keep acting on the old
	/// project.
	/// </summary>
	public RcProject _rcProject = rcProject;

	protected override void CreateContext()
	{
		// Each key and Name are the same GTR call on the same literal. UpdateContext finds entries
		// by calling GTR on that literal again, so a lookup works only if GTR returns the same
		// string both times. The four group entries (new file, add local file, add controller
		// file, view parameters) carry SubContextData and no Executor.
		var d = new Dictionary<string, ContextData>
		{
			[DTOTools.GTR("编译")] = new()
			{
				Name = DTOTools.GTR("编译"),
				CmdName = "RcProjectXqtBuildCmd",
				Executor = new RcProjectXqtBuild(_rcProject)
			},
			[DTOTools.GTR("保存")] = new()
			{
				Name = DTOTools.GTR("保存"),
				CmdName = "RcProjectXqtSaveCmd",
				Executor = new RcProjectXqtSave(_rcProject)
			},
			[DTOTools.GTR("另存为")] = new()
			{
				Name = DTOTools.GTR("另存为"),
				CmdName = "RcProjectXqtSaveAsCmd",
				Executor = new RcProjectXqtSaveAs(_rcProject)
			},
			[DTOTools.GTR("升级工程")] = new()
			{
				Name = DTOTools.GTR("升级工程"),
				CmdName = "RcProjectUpgradeCmd",
				Executor = new RcProjectUpgrade(_rcProject)
			},
			[DTOTools.GTR("同步到控制器")] = new()
			{
				Name = DTOTools.GTR("同步到控制器"),
				CmdName = "RcProjectXqtDownloadCmd",
				Executor = new RcProjectXqtDownload(_rcProject)
			},
			[DTOTools.GTR("重命名")] = new()
			{
				Name = DTOTools.GTR("重命名"),
				CmdName = "RcProjectXqtRenameCmd",
				Executor = new RcProjectXqtRename(_rcProject)
			},
			[DTOTools.GTR("删除")] = new()
			{
				Name = DTOTools.GTR("删除"),
				CmdName = "RcProjectXqtDeleteCmd",
				Executor = new RcProjectXqtDelete(_rcProject)
			},
			[DTOTools.GTR("导出标签")] = new()
			{
				Name = DTOTools.GTR("导出标签"),
				CmdName = "RcProjectXqtExportLabelCmd",
				Executor = new RcProjectExportLabel(_rcProject)
			},
			[DTOTools.GTR("新建文件")] = new()
			{
				Name = DTOTools.GTR("新建文件"),
				CmdName = "RcProjectXqtNewFileCmd",
				SubContextData = new Dictionary<string, ContextData>
				{
					[DTOTools.GTR("新建程序文件")] = new()
					{
						Name = DTOTools.GTR("新建程序文件"),
						CmdName = "RcProjectXqtNewProgramFileCmd",
						Executor = new RcProjectXqtNewProgramFile(_rcProject)
					},
					[DTOTools.GTR("新建位置点位文件")] = new()
					{
						Name = DTOTools.GTR("新建位置点位文件"),
						CmdName = "RcProjectXqtNewRobPointFileCmd",
						Executor = new RcProjectXqtNewRobPointFile(_rcProject)
					}
				}
			},
			[DTOTools.GTR("添加本地文件")] = new()
			{
				Name = DTOTools.GTR("添加本地文件"),
				CmdName = "RcProjectXqtAddLocalFileCmd",
				SubContextData = new Dictionary<string, ContextData>
				{
					[DTOTools.GTR("添加本地程序文件")] = new()
					{
						Name = DTOTools.GTR("添加本地程序文件"),
						CmdName = "RcProjectXqtAddLocalProgramFileCmd",
						Executor = new RcProjectXqtAddLocalProgramFile(_rcProject)
					},
					[DTOTools.GTR("添加本地位置点位文件")] = new()
					{
						Name = DTOTools.GTR("添加本地位置点位文件"),
						CmdName = "RcProjectXqtLoadLocalRobPointFileCmd",
						Executor = new RcProjectXqtLoadLocalRobPointFile(_rcProject)
					}
				}
			},
			[DTOTools.GTR("添加控制器文件")] = new()
			{
				Name = DTOTools.GTR("添加控制器文件"),
				CmdName = "RcProjectXqtAddControllerFileCmd",
				SubContextData = new Dictionary<string, ContextData>
				{
					[DTOTools.GTR("添加控制器程序文件")] = new()
					{
						Name = DTOTools.GTR("添加控制器程序文件"),
						CmdName = "RcProjectXqtAddControllerProgramFileCmd",
						Executor = new RcProjectXqtAddControllerProgramFile(_rcProject)
					},
					[DTOTools.GTR("添加控制器位置点位文件")] = new()
					{
						Name = DTOTools.GTR("添加控制器位置点位文件"),
						CmdName = "RcProjectXqtLoadControllerRobPointFileCmd",
						Executor = new RcProjectXqtLoadControllerRobPointFile(_rcProject)
					}
				}
			},
			[DTOTools.GTR("查看参数")] = new()
			{
				Name = DTOTools.GTR("查看参数"),
				CmdName = "RcProjectXqtViewParamCmd",
				SubContextData = new Dictionary<string, ContextData>
				{
					[DTOTools.GTR("工具参数")] = new()
					{
						Name = DTOTools.GTR("工具参数"),
						CmdName = "RcProjectXqtViewToolParamCmd",
						Executor = new RcProjectXqtViewToolParam(_rcProject)
					},
					[DTOTools.GTR("工件参数")] = new()
					{
						Name = DTOTools.GTR("工件参数"),
						CmdName = "RcProjectXqtViewUserParamCmd",
						Executor = new RcProjectXqtViewUserParam(_rcProject)
					},
					[DTOTools.GTR("负载参数")] = new()
					{
						Name = DTOTools.GTR("负载参数"),
						CmdName = "RcProjectXqtViewLoadParamCmd",
						Executor = new RcProjectXqtViewLoadParam(_rcProject)
					}
				}
			},
			[DTOTools.GTR("新建任务")] = new()
			{
				Name = DTOTools.GTR("新建任务"),
				CmdName = "RcProjectXqtNewTaskCmd",
				Executor = new RcProjectXqtNewTask(_rcProject)
			},
			[DTOTools.GTR("打开所在文件夹")] = new()
			{
				Name = DTOTools.GTR("打开所在文件夹"),
				CmdName = "RcProjectOpenContainFolder",
				Executor = new RcProjectOpenContainFolder(_rcProject)
			},
			[DTOTools.GTR("关闭")] = new()
			{
				Name = DTOTools.GTR("关闭"),
				CmdName = "RcProjectXqtCloseCmd",
				Executor = new RcProjectXqtClose(_rcProject)
			}
		};
		// The whole menu is swapped in at once, replacing any earlier dictionary.
		Contexts = d;
	}

	/// <summary>
	/// Order matters here. The submenu flags are set first and the top-level loop runs next. The
	/// two forced entries come last so that they end up enabled whatever GetEnable returns.
	/// </summary>
	protected override void UpdateContext()
	{
		// A parameter view is offered when either form of its file exists. For example, if only
		// the DAT form of the tool parameters is present, the flag is still true.
		var flag = _rcProject.ToolParam.IsJsnExists() || _rcProject.ToolParam.IsDatExists();
		Contexts[DTOTools.GTR("查看参数")].SubContextData[DTOTools.GTR("工具参数")].Enable = flag;
		flag = _rcProject.WobjParam.IsJsnExists() || _rcProject.WobjParam.IsDatExists();
		Contexts[DTOTools.GTR("查看参数")].SubContextData[DTOTools.GTR("工件参数")].Enable = flag;
		flag = _rcProject.LoadParam.IsJsnExists() || _rcProject.LoadParam.IsDatExists();
		Contexts[DTOTools.GTR("查看参数")].SubContextData[DTOTools.GTR("负载参数")].Enable = flag;
		var f = GetEnable(_rcProject.Controller);
		// This loop covers only the top-level entries and leaves the submenu flags set above
		// unchanged. If GetEnable returns false, every top-level entry is disabled, including the
		// parameter group, until the two lines below re-enable open-folder and close.
		foreach (var kv in Contexts) kv.Value.Enable = f;
		Contexts[DTOTools.GTR("打开所在文件夹")].Enable = true;
		Contexts[DTOTools.GTR("关闭")].Enable = true;
	}

	/// <summary>
	/// Each executor below follows one shape. The constructor captures the project, and Execute
	/// logs a translated message with the node name and then delegates one call to the project.
	/// </summary>
	public class RcProjectXqtBuild(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
			// The template is translated first and then "{0}" is replaced with the node's name. A
			// null node throws here, before Build is reached.
			Logger.LogOperation(DTOTools.GTR("右键编译[{0}]").Replace("{0}", node.Name));
			_rcProject.Build();
		}
	}

	public class RcProjectXqtSave(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
			Logger.LogOperation(DTOTools.GTR("右键保存[{0}]").Replace("{0}", node.Name));
			// Save and SaveAs take different boolean arguments, and the project methods decide
			// what each one does.
			_rcProject.Save(false);
		}
	}

	public class RcProjectXqtSaveAs(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
			Logger.LogOperation(DTOTools.GTR("右键工程[{0}]另存为").Replace("{0}", node.Name));
			_rcProject.SaveAs(true);
		}
	}

	public class RcProjectUpgrade(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
			Logger.LogOperation(DTOTools.GTR("右键升级工程[{0}]").Replace("{0}", node.Name));
			_rcProject.UpgradeRcProject(false);
		}
	}

	public class RcProjectXqtDownload(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
			Logger.LogOperation(DTOTools.GTR("右键同步到控制器[{0}]").Replace("{0}", node.Name));
			// This only opens the sync view; any transfer to the controller happens from that
			// view.
			_rcProject.OpenSyncToRcView();
		}
	}

	public class RcProjectXqtRename(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
			Logger.LogOperation(DTOTools.GTR("右键重命名[{0}]").Replace("{0}", node.Name));
			// Calls a static member of the RcProject type and passes neither the held project nor
			// the node.
			RcProject.SwitchNodeToEdittingStatus();
		}
	}

	public class RcProjectXqtDelete(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
			// Only an explicit Yes continues. The log entry is written after the check, so a
			// cancelled delete leaves no operation record.
			var e = MessageBox.Show(DTOTools.GTR("确认删除工程？"), DTOTools.GTR("提示"), MessageBoxButtons.YesNo);
			if (e != DialogResult.Yes) return;
			Logger.LogOperation(DTOTools.GTR("右键删除[{0}]").Replace("{0}", node.Name));
			_rcProject.Delete();
		}
	}

	public class RcProjectExportLabel(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
			Logger.LogOperation(DTOTools.GTR("右键导出标签[{0}]").Replace("{0}", node.Name));
			_rcProject.ExportLabel();
		}
	}

	public class RcProjectXqtNewProgramFile(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
			Logger.LogOperation(DTOTools.GTR("右键新建程序文件[{0}]").Replace("{0}", node.Name));
			// Like the other file and task commands, this runs from a submenu entry whose parent
			// group gets its executor from here.
			_rcProject.NewProgramFile();
		}
	}

	public class RcProjectXqtAddLocalProgramFile(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
			Logger.LogOperation(DTOTools.GTR("右键添加本地文件[{0}]").Replace("{0}", node.Name));
			// The plural method name reflects what is called; which files are added is decided
			// inside the project.
			_rcProject.AddLocalProgramFiles();
		}
	}

	public class RcProjectXqtAddControllerProgramFile(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
			Logger.LogOperation(DTOTools.GTR("右键添加控制器文件[{0}]").Replace("{0}", node.Name));
			_rcProject.AddControllerProgramFile();
		}
	}

	public class RcProjectXqtNewRobPointFile(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
			Logger.LogOperation(DTOTools.GTR("右键新建位置点位文件[{0}]").Replace("{0}", node.Name));
			_rcProject.NewRobPointFile();
		}
	}

	public class RcProjectXqtLoadLocalRobPointFile(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
			Logger.LogOperation(DTOTools.GTR("右键添加本地位置点位文件[{0}]").Replace("{0}", node.Name));
			_rcProject.LoadLocalRobPointFiles();
		}
	}

	public class RcProjectXqtLoadControllerRobPointFile(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
			Logger.LogOperation(DTOTools.GTR("右键添加控制器位置点位文件[{0}]").Replace("{0}", node.Name));
			_rcProject.LoadCtrlRobPointFiles();
		}
	}

	public class RcProjectXqtViewParam(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
		}
	}

	public class RcProjectXqtViewToolParam(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
			Logger.LogOperation(DTOTools.GTR("右键查看工具参数[{0}]").Replace("{0}", node.Name));
			// The view key and the tab title both go through GTR before they reach the project,
			// which opens a single document for that view.
			_rcProject.OpenOnlyOneDocumentInTabView(DTOTools.GTR("ToolParamView"), DTOTools.GTR("工程-工具参数"));
		}
	}

	public class RcProjectXqtViewUserParam(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
			Logger.LogOperation(DTOTools.GTR("右键查看工件参数[{0}]").Replace("{0}", node.Name));
			_rcProject.OpenOnlyOneDocumentInTabView(DTOTools.GTR("WobjParamView"), DTOTools.GTR("工程-工件参数"));
		}
	}

	public class RcProjectXqtViewLoadParam(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
			Logger.LogOperation(DTOTools.GTR("右键查看负载参数[{0}]").Replace("{0}", node.Name));
			_rcProject.OpenOnlyOneDocumentInTabView(DTOTools.GTR("LoadParamView"), DTOTools.GTR("工程-负载参数"));
		}
	}

	public class RcProjectXqtClose(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
			// Unlike the other executors, this one checks for a null node before reading node.Name
			// for the log message. A null node therefore returns quietly and the project stays
			// open.
			if (node == null) return;
			Logger.LogOperation(DTOTools.GTR("右键关闭[{0}]").Replace("{0}", node.Name));
			_rcProject.Close(true);
		}
	}

	public class RcProjectXqtNewTask(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
			Logger.LogOperation(DTOTools.GTR("右键新建任务[{0}]").Replace("{0}", node.Name));
			_rcProject.NewTask();
		}
	}

	public class RcProjectOpenContainFolder(RcProject rcProject) : IContextExecutor
	{
		private readonly RcProject _rcProject = rcProject;

		public void Execute(WorkstationNodeData node)
		{
			// Any exception from the logging, the file check or the process launch, including a
			// null node, is caught and logged here instead of reaching the menu caller.
			try
			{
				Logger.LogOperation(DTOTools.GTR("右键打开工程[{0}]所在路径").Replace("{0}", node.Name));
				// FullName is tested as a file, not a directory. If nothing exists at that path, a
				// message is printed and Explorer is not started.
				if (!File.Exists(_rcProject.FullName))
				{
					Logger.PrintTranslatedMessage("指定的工程路径不存在");
					return;
				}

				// Explorer's "/select," switch opens the folder that contains the path with that
				// item highlighted. The quotes keep a path containing spaces as one argument.
				System.Diagnostics.Process.Start("Explorer.exe", "/select,\"" + _rcProject.FullName + '"');
			}
			catch (Exception e)
			{
				Logger.LogException(e);
			}
		}
	}
}
