/// <summary>
/// Copies six consecutive doubles between a native tagPosture record and Data, reading the record's
/// start as a double array.
/// </summary>
public class MPose
{
    public double[] Data;


    public MPose()
    {
        Data = new double[6];
    }

    public unsafe void FromUm(tagPosture* um)
    {
        for (var i = 0; i < 6; i++)
        {
            Data[i] = ((double*)um)[i];
        }
    }

    public unsafe void ToUm(tagPosture* um)
    {
        for (var i = 0; i < 6; i++)
        {
            ((double*)um)[i] = Data[i];
        }
    }
}
