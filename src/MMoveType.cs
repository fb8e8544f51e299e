/// <summary>
/// Move kinds named as the files use them; the values start at 0 by declaration order.
/// </summary>
public enum MMoveType
{
    MOVJ,
    MOVL,
    JUMP,
}
