namespace MelraLia
{
    public unsafe partial class MController
    {
    }
}
