namespace DralaRa.Business.Model.Controller
{
    /// <summary>
    /// A controller owns at most one project at a time through Project.
    /// </summary>
    public interface IController
    {
        string ControllerID { get; set; }
        string Name { get; set; }
        Project.IProject Project { get; set; }
    }
}
