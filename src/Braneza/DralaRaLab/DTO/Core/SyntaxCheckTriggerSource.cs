/*
 * Explicit values 0 to 2 name what triggers a syntax check.
 */
using Braneza.DralaRaLab.DTO.Core.InterpreterSyntax;

namespace Braneza.DralaRaLab.DTO.Core
{
    public enum SyntaxCheckTriggerSource
    {
        EnterKey = 0,
        Click = 1,
        Format = 2
    };
}
