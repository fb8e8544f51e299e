/*
 * Builds the process-wide workstation and controller once each, and assembles project objects from
 * a file path. WorkstationBuild and ControllerBuild share static fields guarded by double-checked
 * locks, so every FactoryDefault instance returns the same two objects. The workstation is wired
 * to that same controller. ProjectBuild validates the path, then either returns a bare project for
 * a new file or loads an existing one piece by piece from disk. Any failure or exception becomes a
 * Result with null data rather than a throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DralaRa.Util;
using DralaRa.Model;
using DralaRa.Business.Model.Workstation;
using DralaRa.Business.Model.Controller;
using DralaRa.Business.Model.Project;
using DralaRa.Business.Repository.Project;

namespace DralaRa.Business.Model
{
    /// <summary>
    /// IFactory 的默认实现
    /// </summary>
    public class FactoryDefault : IFactory
    {
        /// <summary>
        /// Static, so the workstation is shared by every factory instance; the lock object
        /// serializes its first creation.
        /// </summary>
        private static readonly Object _workstationLock = new Object();
        private static IWorkstation _workstation = null;

        /// <summary>
        /// The controller gets its own static lock, separate from the workstation's, because
        /// WorkstationBuild calls ControllerBuild while holding the workstation lock.
        /// </summary>
        private static readonly Object _controllerLock = new Object();
        private volatile static IController _controller = null;



        /// <summary>
        /// 唯一工作站对象的构造方法
        /// </summary>
        /// <returns></returns>
        public IWorkstation WorkstationBuild()
        {
            // Fast path: once the workstation is set, it is returned without taking the lock.
            if (FactoryDefault._workstation == null)
            {
                lock (FactoryDefault._workstationLock)
                {
                    // Checked again inside the lock because another thread may have created the
                    // workstation between the first check and acquiring the lock.
                    if (FactoryDefault._workstation == null)
                    {
                        WorkstationDefault workstation = new WorkstationDefault();
                        workstation.WorkstationID = "Workstation";
                        workstation.Name = "Workstation";
                        // Going through ControllerBuild means the workstation's controller is the
                        // same object that ControllerBuild later returns to any caller.
                        workstation.Controller = this.ControllerBuild();
                        FactoryDefault._workstation = workstation;
                    }
                }
            }
            return FactoryDefault._workstation;
        }

        /// <summary>
        /// 唯一控制柜对象的构造方法
        /// </summary>
        /// <returns></returns>
        public IController ControllerBuild()
        {
            // Same double-checked pattern as WorkstationBuild: the outer check skips the lock once
            // the controller exists, and the inner one stops two threads from both creating it.
            if(FactoryDefault._controller == null)
            {
                lock (FactoryDefault._controllerLock)
                {
                    if (FactoryDefault._controller == null)
                    {
                        FactoryDefault._controller = new ControllerDefault();

                        FactoryDefault._controller.ControllerID = "Controller";
                        FactoryDefault._controller.Name = "Controller";

                    }
                }
            }
            return FactoryDefault._controller;
        }

        /// <summary>
        /// 工程对象的构造方法
        /// </summary>
        /// <param name="projectFileFullPath">工程文件的全路径</param>
        /// <param name="isCreateNew">是否用来创建新工程</param>
        /// <returns></returns>
        public Result<IProject> ProjectBuild(string projectFileFullPath, bool isCreateNew)
        {
            try
            {
                // The path goes through TrimNull before any check, and a length of zero after that
                // is reported as IllegalArgument.
                projectFileFullPath = projectFileFullPath.TrimNull();
                if (projectFileFullPath.Length == 0)
                {
                    return DralaRa.Model.Tools.BuildResult<IProject>(null, ResultCode.IllegalArgument, GetTranslate.GTR("工程文件路径有误"));
                }
                // isCreateNew flips the existence check: creating requires the file to be absent,
                // and opening requires it to exist. Both failures are OperationFailed.
                if (isCreateNew)
                {
                    if (File.Exists(projectFileFullPath))
                    {
                        return DralaRa.Model.Tools.BuildResult<IProject>(null, ResultCode.OperationFailed, GetTranslate.GTR("工程已存在"));
                    }
                }
                else
                {
                    if (!File.Exists(projectFileFullPath))
                    {
                        return DralaRa.Model.Tools.BuildResult<IProject>(null, ResultCode.OperationFailed, GetTranslate.GTR("工程不存在"));
                    }
                }
                ProjectDefault project = new ProjectDefault();
                // The extension is compared case-insensitively against the project's
                // ExtensionName, so a ProjectDefault must be created before this check.
                if (!projectFileFullPath.EndsWith(project.ExtensionName, StringComparison.OrdinalIgnoreCase))
                {
                    return DralaRa.Model.Tools.BuildResult<IProject>(null, ResultCode.IllegalArgument, GetTranslate.GTR("工程文件类型有误"));
                }
                // Example: for C:\work\cell.prj, when .prj is the ExtensionName, DirPath becomes
                // C:\work and ProjectName becomes cell.
                project.DirPath = Path.GetDirectoryName(projectFileFullPath);
                project.ProjectName = Path.GetFileNameWithoutExtension(projectFileFullPath);

                // For a new project every load below is skipped, and the project is returned with
                // only DirPath and ProjectName set; nothing is written to disk here. For an
                // existing project the loads run in this order, and the first non-Succ result is
                // returned with its own code and message.
                if (!isCreateNew)
                {
                    Result result = project.GlobalRobotPointsUpdateFromRepository();
                    if (result.Code != ResultCode.Succ)
                    {
                        return DralaRa.Model.Tools.BuildResult<IProject>(null, result.Code, result.Message);
                    }
                }
                if (!isCreateNew)
                {
                    Result result = project.GlobalJointPointsUpdateFromRepository();
                    if (result.Code != ResultCode.Succ)
                    {
                        return DralaRa.Model.Tools.BuildResult<IProject>(null, result.Code, result.Message);
                    }
                }
                if (!isCreateNew)
                {
                    // An empty read is rejected as a bad project file before deserialization is
                    // attempted.
                    string rawString = Io.TextRead(projectFileFullPath);
                    if(rawString.Length == 0)
                    {
                        return DralaRa.Model.Tools.BuildResult<IProject>(null, ResultCode.OperationFailed, GetTranslate.GTR("工程文件有误"));
                    }
                    Result<DralaRa.Business.Repository.Project.Project> srcProject = Helper.ProjectDeserialize(rawString);
                    if (srcProject.Code != ResultCode.Succ)
                    {
                        return DralaRa.Model.Tools.BuildResult<IProject>(null, srcProject.Code, srcProject.Message);
                    }
                    // Keyed by the listed file name. Each ProgramFile is given the project
                    // directory, which UpdateFromRepository combines with FileName to find the
                    // file.
                    Dictionary<string, IProgramFile> programFilesInit = new Dictionary<string, IProgramFile>();
                    // A null or empty ProgramFiles list still leads to ProgramFilesInit, called
                    // with an empty dictionary.
                    if (srcProject.Data.ProgramFiles != null && srcProject.Data.ProgramFiles.Length != 0)
                    {
                        foreach (var item in srcProject.Data.ProgramFiles)
                        {
                            ProgramFile programFile = new ProgramFile();
                            programFile.FileName = item;
                            programFile.ProjectDirPath = project.DirPath;
                            // One program file that fails to load aborts the whole project build.
                            Result result = programFile.UpdateFromRepository();
                            if (result.Code != ResultCode.Succ)
                            {
                                return DralaRa.Model.Tools.BuildResult<IProject>(null, result.Code, result.Message);
                            }
                            // A program file name listed twice makes Dictionary.Add throw. That
                            // lands in the catch and comes back as ExceptionOccur.
                            programFilesInit.Add(item, programFile);
                        }
                    }
                    project.ProgramFilesInit(programFilesInit);
                }
                if (!isCreateNew)
                {
                    Result result = project.CustomAlarmsUpdateFromRepository();
                    if (result.Code != ResultCode.Succ)
                    {
                        return DralaRa.Model.Tools.BuildResult<IProject>(null, result.Code, result.Message);
                    }
                }

                if (!isCreateNew)
                {
                    Result result = project.LabelsUpdateFromRepository();
                    if (result.Code != ResultCode.Succ)
                    {
                        return DralaRa.Model.Tools.BuildResult<IProject>(null, result.Code, result.Message);
                    }
                }

                // Success carries an empty message.
                return DralaRa.Model.Tools.BuildResult<IProject>(project, ResultCode.Succ, "");
            }
            catch (Exception exc)
            {
                // Any exception becomes an ExceptionOccur result carrying the full exception text, so
                // callers never see a throw.
                return DralaRa.Model.Tools.BuildResult<IProject>(null, ResultCode.ExceptionOccur, exc.ToString());
            }
        }
    }
}
