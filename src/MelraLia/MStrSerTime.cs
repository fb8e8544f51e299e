/*
 * Declares MStrSerTime, whose only member is an empty public constructor.
 */
namespace MelraLia;

public class MStrSerTime
{
    public MStrSerTime()
    {
    }
}
