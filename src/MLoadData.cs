/// <summary>
/// Copies a mass value and three three-element arrays to and from a native _Load_Para record.
/// FromUm and ToUm use the same field mapping in opposite directions.
/// </summary>
public class MLoadData
{
    public double Mass;
    public double[] Com;
    public double[] Orient;
    public double[] Inertia;

    public MLoadData()
    {
        // Each array is sized 3 because FromUm and ToUm copy exactly three elements into or out of
        // it.
        Com = new double[3];
        Orient = new double[3];
        Inertia = new double[3];
    }

    public unsafe void FromUm(_Load_Para* um)
    {
        // barycentre packs the mass at index 0 and the centre of mass at indices 1 to 3, so Com[0]
        // comes from barycentre[1].
        Mass = um->barycentre[0];
        for (var i = 0; i < 3; i++)
        {
            Com[i] = um->barycentre[i + 1];
        }

        for (var i = 0; i < 3; i++)
        {
            Orient[i] = um->Ang[i];
        }

        for (var i = 0; i < 3; i++)
        {
            Inertia[i] = um->InertiaTensor[i];
        }
    }

    public unsafe void ToUm(_Load_Para* um)
    {
        um->barycentre[0] = Mass;
        for (var i = 0; i < 3; i++)
        {
            um->barycentre[i + 1] = Com[i];
        }

        for (var i = 0; i < 3; i++)
        {
            um->Ang[i] = Orient[i];
        }

        for (var i = 0; i < 3; i++)
        {
            um->InertiaTensor[i] = Inertia[i];
        }
    }
}
