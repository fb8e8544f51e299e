namespace Braneza.DralaRaLab.BLL.Interpreter
{
    /// <summary>
    /// Results of the interpreter's breakpoint check (RcInterpreter.IsCanSetBreakpoint): 0 success, any
    /// other value a failure (-2 is the managed call's own failure).
    /// </summary>
    public enum ErrType
    {
        SET_BREAKPOINT_SUCCEED = 0,
        /// <summary>The line holds no statement a breakpoint can stop on.</summary>
        NOT_CMD_ORIENT = -1,
        /// <summary>The file has not been checked (compiled) yet.</summary>
        CHECK_UNFINISHED = -3,
        /// <summary>The line lies outside a function body.</summary>
        NOT_FUNCTION = -4,
        /// <summary>The line is a touch-sensing statement a breakpoint cannot stop on.</summary>
        NOT_CMD_ORIENT_TOUCH = -5,
    }
}
