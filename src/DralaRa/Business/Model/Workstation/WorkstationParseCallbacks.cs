namespace DralaRa.Business.Model.Workstation
{
    /// <summary>
    /// Told when parsing a project has changed the context manager's content.
    /// </summary>
    public delegate void ContextManagerRefresher();

    /// <summary>
    /// Told when parsing a project has changed the error messages.
    /// </summary>
    public delegate void ErrorMessageRefresher();

    /// <summary>
    /// Told of the progress of parsing a project, in percent.
    /// </summary>
    public delegate void ProgressCallBack(int progress);
}
