namespace DralaRa.Business.Model.Controller
{
    /// <summary>
    /// Plain controller whose ID and name both start as "Controller" until the caller sets them.
    /// </summary>
    public class ControllerDefault:IController
    {
        public string ControllerID { get; set; } = "Controller";
        public string Name { get; set; } = "Controller";
        public Project.IProject Project { get; set; }
    }
}
