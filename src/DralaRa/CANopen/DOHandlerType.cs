/*
 * Enum with two values, Add (0) and Edit (1), for distinguishing the two operations.
 */
namespace DralaRa.CANopen

{
    public enum DOHandlerType
    {
        Add,
        Edit,
    }
}
