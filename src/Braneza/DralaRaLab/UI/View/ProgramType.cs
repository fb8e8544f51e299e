namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// The kind of a new program file, as StringInputView.ProgramType returns it from its radio buttons
    /// (0 function, 1 start-up, 2 interrupt).
    /// </summary>
    public enum ProgramType
    {
        StartUpProgram = 1,
        InterruptProgram = 2,
    }
}
