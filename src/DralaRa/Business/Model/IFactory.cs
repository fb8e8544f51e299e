/*
 * Builds the workstation, controller and project objects; a project is built from a project file's
 * full path and a create-new flag, and comes back wrapped in a Result.
 */
using DralaRa.Business.Model.Controller;
using DralaRa.Business.Model.Project;
using DralaRa.Business.Model.Workstation;
using DralaRa.Business.Repository.Project;
using DralaRa.Model;
using DralaRa.Util;

namespace DralaRa.Business.Model
{
    public interface IFactory
    {
        IWorkstation WorkstationBuild();
        IController ControllerBuild();
        Result<IProject> ProjectBuild(string projectFileFullPath, bool isCreateNew);
    }
}
