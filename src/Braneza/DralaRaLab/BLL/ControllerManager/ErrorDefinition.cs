namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>The return code of the data-item bus (Command.GetData / SetData) on success.</summary>
    public static class ErrorDefinition
    {
        public const int SUCCESS = 0;
    }
}
