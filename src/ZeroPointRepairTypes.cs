/// <summary>
/// Fixed-size numeric records for zero point repair calibration: position samples of eight values,
/// a calibration result with six-value arrays and fourteen parameters, and two holders that each
/// own fifteen position samples. Arrays are allocated once at construction, and Reset zeroes them
/// in place with loop bounds that match those sizes. A resized array therefore needs its matching
/// Reset loop changed too, or Reset throws or leaves entries unreset.
/// </summary>
internal class _ZeroPointRepairPosData_
{
    /// <summary>
    /// Reset zeroes all eight entries in place and keeps the same array object.
    /// </summary>
    public double[] Values = new double[8];

    public _ZeroPointRepairPosData_()
    {
        Reset();
    }

    public void Reset()
    {
        for (int i = 0; i < 8; i++)
        {
            Values[i] = 0.0;
        }
    }
}

internal class _ZeroPointRepairCalibResult_
{
    public double Deviation;
    public int Status;
    public double[] MeasuredValues = new double[6];
    public double[] TargetValues = new double[6];
    public double[] Offsets = new double[6];
    public double CenterX;
    public double CenterY;
    /// <summary>
    /// The fourteen parameters are zeroed by their own loop in Reset, separate from the six-entry
    /// arrays.
    /// </summary>
    public double[] Parameters = new double[14];

    public _ZeroPointRepairCalibResult_()
    {
        Reset();
    }

    public void Reset()
    {
        Deviation = 0.0;
        Status = 0;
        for (int i = 0; i < 6; i++)
        {
            MeasuredValues[i] = 0.0;
            TargetValues[i] = 0.0;
            Offsets[i] = 0.0;
        }
        CenterX = 0.0;
        CenterY = 0.0;
        for (int i = 0; i < 14; i++)
        {
            Parameters[i] = 0.0;
        }
    }
}

internal class _ZeroPointRepairCalibData_
{
    /// <summary>
    /// PointCount is separate from Points, which always holds fifteen allocated samples. Reset sets
    /// the count to 0 and zeroes the samples but does not remove them.
    /// </summary>
    public short PointCount;
    public _ZeroPointRepairPosData_[] Points = CreatePoints();
    public _ZeroPointRepairCalibResult_ Result = new _ZeroPointRepairCalibResult_();

    private static _ZeroPointRepairPosData_[] CreatePoints()
    {
        // Every slot gets its own instance, so Reset can call Points[i].Reset without finding a
        // null.
        var points = new _ZeroPointRepairPosData_[15];
        for (int i = 0; i < points.Length; i++)
        {
            points[i] = new _ZeroPointRepairPosData_();
        }
        return points;
    }

    public void Reset()
    {
        PointCount = 0;
        for (int i = 0; i < 15; i++)
        {
            Points[i].Reset();
        }
        Result.Reset();
    }
}

internal class _ZeroPointRepairCalibItem_
{
    /// <summary>
    /// Uses its own copy of the fifteen-sample factory, so each item owns samples that it shares
    /// with no other instance.
    /// </summary>
    public _ZeroPointRepairPosData_[] Points = CreatePoints();
    public double[] Offsets = new double[6];
    public short Flag;
    public double[] Results = new double[6];

    private static _ZeroPointRepairPosData_[] CreatePoints()
    {
        var points = new _ZeroPointRepairPosData_[15];
        for (int i = 0; i < points.Length; i++)
        {
            points[i] = new _ZeroPointRepairPosData_();
        }
        return points;
    }

    public void Reset()
    {
        for (int i = 0; i < 15; i++)
        {
            Points[i].Reset();
        }
        for (int i = 0; i < 6; i++)
        {
            Offsets[i] = 0.0;
        }
        Flag = 0;
        for (int i = 0; i < 6; i++)
        {
            Results[i] = 0.0;
        }
    }
}

internal partial class INTERFER_ZONES_STATUS
{
    /// <summary>
    /// Runs Reset so that a new instance starts in its reset state.
    /// </summary>
    public INTERFER_ZONES_STATUS()
    {
        Reset();
    }
}
