/*
 * Routes workstation access and project building through one shared static factory, so callers
 * never build a factory themselves.
 */
using DralaRa.Business.Model;
using DralaRa.Business.Model.Project;
using DralaRa.Business.Model.Workstation;
using DralaRa.Model;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public static class BusinessHelper
    {
        private static IFactory _factory = new FactoryDefault(); 

        /// <summary>
        /// Every read calls the factory again instead of caching the result.
        /// </summary>
        public static IWorkstation Workstation 
        { 
            get 
            { 
                return _factory.WorkstationBuild(); 
            } 
        }

        public static Result<IProject> ProjectBuild(string projectFileFullPath, bool isCreateNew)
        {
            return _factory.ProjectBuild(projectFileFullPath, isCreateNew);
        }


    }
}
