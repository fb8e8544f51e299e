/*
 * Mutable settings records that nest into a tree: ConvCoorCfg bundles compensation, basic,
 * encoder, calibration, boundary, detection and one-to-more settings, and FollowCraftCfgIo holds a
 * list of ConvCoorCfg. Each parent creates its child objects inline and owns them. Each Reset
 * restores its own fields and then calls Reset on its children, so one reset at the top reaches
 * the whole tree. Most classes call Reset from their constructor. Lists keep their length across
 * Reset, and only their elements are reset.
 */
using System.Collections.Generic;

internal class SensorCaliPos
{
    public double X;
    public double Y;
    public double Z;

    public SensorCaliPos()
    {
        Reset();
    }

    public void Reset()
    {
        X = 0.0;
        Y = 0.0;
        Z = 0.0;
    }
}

internal class SensorCfg
{
    public short Enable;
    public short Type;
    public short Channel;
    public double Threshold;
    /// <summary>
    /// StartPos and EndPos are created inline so that Reset can call their Reset at once. They must
    /// not be set to null, or Reset throws.
    /// </summary>
    public SensorCaliPos StartPos = new SensorCaliPos();
    public SensorCaliPos EndPos = new SensorCaliPos();

    public SensorCfg()
    {
        Reset();
    }

    public void Reset()
    {
        Enable = 0;
        Type = 0;
        Channel = 0;
        Threshold = 0.0;
        StartPos.Reset();
        EndPos.Reset();
    }
}

internal class CaliPoint
{
    public double X;
    public double Y;

    public CaliPoint()
    {
        Reset();
    }

    public void Reset()
    {
        X = 0.0;
        Y = 0.0;
    }
}

internal partial class VisionConnectCfg
{
    /// <summary>
    /// Runs Reset so that a new instance starts in the same state a later Reset gives.
    /// </summary>
    public VisionConnectCfg()
    {
        Reset();
    }
}

internal class CameraBasicCfg
{
    public short CameraId;
    public double Exposure;
    public double Gain;
    public short TriggerMode;
    public short TriggerSource;
    public double Delay;
    public double Timeout;

    public CameraBasicCfg()
    {
        Reset();
    }

    public void Reset()
    {
        // Unlike the other fields, CameraId resets to -1 and Timeout resets to 20.0 rather than
        // zero, so a reset camera entry is not all zeros.
        CameraId = -1;
        Exposure = 0.0;
        Gain = 0.0;
        TriggerMode = 0;
        TriggerSource = 0;
        Delay = 0.0;
        Timeout = 20.0;
    }
}

/// <summary>
/// No constructor runs Reset here. Sensor starts reset through its own constructor, and calling
/// Reset resets Vision and then Sensor.
/// </summary>
internal class DetectCfg
{
    public VisionCfg Vision = new VisionCfg();
    public SensorCfg Sensor = new SensorCfg();

    public void Reset()
    {
        Vision.Reset();
        Sensor.Reset();
    }
}

internal class AllocationINF
{
    /// <summary>
    /// The array is fixed at five slots. The loop bound of 5 in Reset must change with any change
    /// to this length.
    /// </summary>
    public bool[] Allocated = new bool[5];

    public AllocationINF()
    {
        Reset();
    }

    public void Reset()
    {
        for (int i = 0; i < 5; i++)
        {
            Allocated[i] = false;
        }
    }
}

internal class BoundaryPoint
{
    public double X;
    public double Y;

    public BoundaryPoint()
    {
        Reset();
    }

    public void Reset()
    {
        X = 0.0;
        Y = 0.0;
    }
}

internal class ArcBoundaryCfg
{
    public double CenterX;
    public double CenterY;
    public double Radius;
    public double StartAngle;
    public double EndAngle;
    public bool Enable;

    public ArcBoundaryCfg()
    {
        Reset();
    }

    public void Reset()
    {
        CenterX = 0.0;
        CenterY = 0.0;
        Radius = 0.0;
        StartAngle = 0.0;
        EndAngle = 0.0;
        Enable = false;
    }
}

internal class TiltBoundaryCfg
{
    public BoundaryPoint Point1 = new BoundaryPoint();
    public BoundaryPoint Point2 = new BoundaryPoint();
    public BoundaryPoint Point3 = new BoundaryPoint();
    public BoundaryPoint Point4 = new BoundaryPoint();
    public double Angle;
    public double Offset;
    public bool Enable;

    public TiltBoundaryCfg()
    {
        Reset();
    }

    public void Reset()
    {
        Point1.Reset();
        Point2.Reset();
        Point3.Reset();
        Point4.Reset();
        Angle = 0.0;
        Offset = 0.0;
        Enable = false;
    }
}

internal class OrdinaryBoundaryCfg
{
    public double MinX;
    public double MaxX;
    public double MinY;
    public double MaxY;
    public double MinZ;
    public double MaxZ;
    public bool Enable;

    public OrdinaryBoundaryCfg()
    {
        Reset();
    }

    public void Reset()
    {
        MinX = 0.0;
        MaxX = 0.0;
        MinY = 0.0;
        MaxY = 0.0;
        MinZ = 0.0;
        MaxZ = 0.0;
        Enable = false;
    }
}

internal class BoundaryCfg
{
    /// <summary>
    /// Reset sets Type to 0 and resets all three boundary configs whatever Type holds.
    /// </summary>
    public int Type;
    public OrdinaryBoundaryCfg Ordinary = new OrdinaryBoundaryCfg();
    public TiltBoundaryCfg Tilt = new TiltBoundaryCfg();
    public ArcBoundaryCfg Arc = new ArcBoundaryCfg();

    public BoundaryCfg()
    {
        Reset();
    }

    public void Reset()
    {
        Type = 0;
        Ordinary.Reset();
        Tilt.Reset();
        Arc.Reset();
    }
}

internal class ObjectCaliCfg
{
    /// <summary>
    /// The caller sets the length of this list. Reset zeroes each entry but keeps the count, so
    /// three values become three zeros and an empty list stays empty.
    /// </summary>
    public List<double> Values = new List<double>();

    public void Reset()
    {
        for (int i = 0; i < Values.Count; i++)
        {
            Values[i] = 0.0;
        }
    }
}

internal class EncoderPoint
{
    public double PositionX;
    public double PositionY;
    public double PositionZ;
    public long EncoderValue;

    public EncoderPoint()
    {
        Reset();
    }

    public void Reset()
    {
        PositionX = 0.0;
        PositionY = 0.0;
        PositionZ = 0.0;
        EncoderValue = 0L;
    }
}

internal class EncoderCfg
{
    public List<EncoderPoint> Points = new List<EncoderPoint>();
    public double Ratio;
    public bool Enable;

    /// <summary>
    /// No constructor runs this, so a new EncoderCfg has Ratio 0.0 and Enable false until Reset
    /// sets them to 1.0 and true. Points keep their count, and each point is zeroed.
    /// </summary>
    public void Reset()
    {
        Ratio = 1.0;
        Enable = true;
        for (int i = 0; i < Points.Count; i++)
        {
            Points[i].Reset();
        }
    }
}

internal class BasicCfg
{
    public short Mode;
    public short Direction;
    public short Axis;
    public short Station;

    public BasicCfg()
    {
        Reset();
    }

    public void Reset()
    {
        Mode = 0;
        Direction = 0;
        Axis = 0;
        Station = 0;
    }
}

internal class CapturePosCompensation
{
    public double OffsetX;
    public double OffsetY;
    public double OffsetZ;
    public double OffsetRx;
    public double OffsetRy;
    public double OffsetRz;

    public CapturePosCompensation()
    {
        Reset();
    }

    public void Reset()
    {
        OffsetX = 0.0;
        OffsetY = 0.0;
        OffsetZ = 0.0;
        OffsetRx = 0.0;
        OffsetRy = 0.0;
        OffsetRz = 0.0;
    }
}

internal class ConvCoorCfg
{
    public int Index;
    public bool Enable;
    public bool UseCompensation;
    public CapturePosCompensation Compensation = new CapturePosCompensation();
    public BasicCfg Basic = new BasicCfg();
    public EncoderCfg Encoder = new EncoderCfg();
    public ObjectCaliCfg ObjectCali = new ObjectCaliCfg();
    public BoundaryCfg Boundary = new BoundaryCfg();
    public DetectCfg Detect = new DetectCfg();
    public VisionOneToMoreCfg OneToMore = new VisionOneToMoreCfg();

    /// <summary>
    /// Index becomes 0 here. A caller that needs a position-based index sets it after the reset, as
    /// FollowCraftCfgIo.Reset does.
    /// </summary>
    public void Reset()
    {
        Index = 0;
        Enable = false;
        UseCompensation = false;
        Compensation.Reset();
        Basic.Reset();
        Encoder.Reset();
        ObjectCali.Reset();
        Boundary.Reset();
        Detect.Reset();
        OneToMore.Reset();
    }
}

internal class FollowCraftCfgIo
{
    public List<ConvCoorCfg> Configs = new List<ConvCoorCfg>();

    public void Reset()
    {
        // On an empty list this loop does nothing.
        for (int i = 0; i < Configs.Count; i++)
        {
            Configs[i].Reset();
            // Index is assigned after Reset because ConvCoorCfg.Reset sets it to 0. For three
            // configs, the indices end as 0, 1 and 2.
            Configs[i].Index = i;
            Configs[i].Encoder.Reset();
            Configs[i].ObjectCali.Reset();
            Configs[i].Detect.Vision.Reset();
        }
    }

    /// <summary>
    /// Clear removes every config, whereas Reset keeps the list and its length. After Clear, Reset
    /// has nothing to act on.
    /// </summary>
    public void Clear()
    {
        Configs.Clear();
    }
}
