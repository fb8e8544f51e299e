/*
 * Holds settings objects for trajectory recovery thresholds, interference zones and tools, and
 * velocity and position limit records. Most classes have FromUm and ToUm methods that copy field
 * by field between the object and a struct at a pointer. Composite classes delegate to the same
 * methods on their nested objects, which they reach through the address of each embedded field.
 * CopyTo writes into the target's existing arrays and sub-objects, so the target must come from
 * the constructor. CompareTo returns true at once when both references are the same object, and
 * otherwise checks fields in order until the first one differs.
 */
using System;
using System.Collections.Generic;

namespace MelraLia
{
    /// <summary>
    /// Holds four double thresholds, and the constructor sets all of them to zero.
    /// M_TrajRecoveryParam keeps one instance for manual values and one for auto values.
    /// </summary>
    public class M_TrajRecoveryThreshold
    {
        public double f64TCPDistance;
        public double f64TCPRotation;
        public double f64ExternalDistance;
        public double f64ExternalRotation;
        public M_TrajRecoveryThreshold()
        {
            f64TCPDistance = 0;
            f64TCPRotation = 0;
            f64ExternalDistance = 0;
            f64ExternalRotation = 0;
        }

        /// <summary>
        /// No null check is made, so the pointer must address a valid struct for the whole call.
        /// </summary>
        unsafe public void FromUm(TrajRecoveryThreshold* um)
        {
            f64TCPDistance = um->f64TCPDistance;
            f64TCPRotation = um->f64TCPRotation;
            f64ExternalDistance = um->f64ExternalDistance;
            f64ExternalRotation = um->f64ExternalRotation;
        }
        /// <summary>
        /// This writes only these four fields of the target and leaves the rest of the struct
        /// untouched.
        /// </summary>
        unsafe public void ToUm(TrajRecoveryThreshold* um)
        {
            um->f64TCPDistance = f64TCPDistance;
            um->f64TCPRotation = f64TCPRotation;
            um->f64ExternalDistance = f64ExternalDistance;
            um->f64ExternalRotation = f64ExternalRotation;
        }
    }
    /// <summary>
    /// The constructor creates both threshold objects. FromUm and ToUm call into them directly, so
    /// replacing either one with null makes those calls throw.
    /// </summary>
    public class M_TrajRecoveryParam
    {
        public int    i32Mode;            // Mode of trajectory recovery
        public M_TrajRecoveryThreshold stManualParam;  // Manual parameters of thresholds
        public M_TrajRecoveryThreshold stAutoParam;    // Auto parameters of thresholds

        public M_TrajRecoveryParam()
        {
            i32Mode = 0;
            stManualParam = new M_TrajRecoveryThreshold();
            stAutoParam = new M_TrajRecoveryThreshold();
        }

        /// <summary>
        /// The void pointer is cast to TrajRecoveryParam without any check, so the caller must pass
        /// the address of that layout. The nested thresholds are filled through the addresses of
        /// the embedded fields, into the objects that already exist.
        /// </summary>
        unsafe public void FromUm(void* um)
        {
            TrajRecoveryParam* pm = (TrajRecoveryParam*)um;
            i32Mode = pm->i32Mode;
            stManualParam.FromUm(&pm->stManualParam);
            stAutoParam.FromUm(&pm->stAutoParam);
        }

        /// <summary>
        /// This reverses FromUm, using the same unchecked cast and the same order: mode first, then
        /// manual, then auto.
        /// </summary>
        unsafe public void ToUm(void* um)
        {
            TrajRecoveryParam* pm = (TrajRecoveryParam*)um;
            pm->i32Mode = i32Mode;
            stManualParam.ToUm(&pm->stManualParam);
            stAutoParam.ToUm(&pm->stAutoParam);
        }
    }

    /// <summary>
    /// The constructor sets the index to 0xFFFF, the largest ushort value. It sets input, output,
    /// stop type, zone type and forecast to -1, every other scalar to zero, and both six-element
    /// arrays to all zeros.
    /// </summary>
    public class M_INTERFER_ZONE
    {
        public ushort u16Index;
        public string cRemarks;
        public Int32 i32Input;
        public Int32 i32Output;
        public ushort u16Scope;
        public ushort u16IsAlert;
        public float f32SafeL;
        public ushort u16WobjNum;
        public Int16 i16StopType;
        public Int16 i16ZoneType;
        public Int16 i16ForeCast;
        public ushort u16SetType;
        public Single[] f32Diagonal;
        public Single[] f32PointL;
        public M_INTERFER_ZONE()
        {
            u16Index = 0xFFFF;
            cRemarks = "";
            i32Input = -1;
            i32Output = -1;
            u16Scope = 0;
            u16IsAlert = 0;
            f32SafeL = 0;
            u16WobjNum = 0;
            i16StopType = -1;
            i16ZoneType = -1;
            i16ForeCast = -1;
            u16SetType = 0;
            f32Diagonal = new Single[6];
            f32PointL = new Single[6];
            for (int i = 0; i < 6; ++i)
            {
                f32Diagonal[i] = 0.0f;
            }
            for (int i = 0; i < 6; ++i)
            {
                f32PointL[i] = 0.0f;
            }
        }
        /// <summary>
        /// The remark is built from the bytes at cRemarks up to the first zero byte. The two
        /// six-element arrays are copied into the existing arrays and not reallocated.
        /// </summary>
        unsafe public void FromUm(INTERFER_ZONE* um)
        {
            u16Index = um->u16Index;
            cRemarks = new string((sbyte*)um->cRemarks);
            i32Input = um->i32Input;
            i32Output = um->i32Output;
            u16Scope = um->u16Scope;
            u16IsAlert = um->u16IsAlert;
            f32SafeL = um->f32SafeL;
            u16WobjNum = um->u16WobjNum;
            i16StopType = um->i16StopType;
            i16ZoneType = um->i16ZoneType;
            i16ForeCast = um->i16ForeCast;
            u16SetType = um->u16SetType;
            for (int i = 0; i < 6; ++i)
            {
                f32Diagonal[i] = um->f32Diagonal[i];
            }
            for (int i = 0; i < 6; ++i)
            {
                f32PointL[i] = um->f32PointL[i];
            }
        }        
        /// <summary>
        /// This is a deep copy into an existing object: string.Copy gives the target its own string
        /// instance, and the arrays are copied element by element. The target's arrays must already
        /// exist with at least six elements each, as the constructor leaves them.
        /// </summary>
        public void CopyTo(M_INTERFER_ZONE other)
        {
            other.u16Index = u16Index;
            other.cRemarks = string.Copy(this.cRemarks);
            other.i32Input = i32Input;
            other.i32Output = i32Output;
            other.u16Scope = u16Scope;
            other.u16IsAlert = u16IsAlert;
            other.f32SafeL = f32SafeL;
            other.u16WobjNum = u16WobjNum;
            other.i16StopType = i16StopType;
            other.i16ZoneType = i16ZoneType;
            other.i16ForeCast = i16ForeCast;
            other.u16SetType = u16SetType;
            for (int i = 0; i < 6; ++i)
            {
                other.f32Diagonal[i] = f32Diagonal[i];
            }
            for (int i = 0; i < 6; ++i)
            {
                other.f32PointL[i] = f32PointL[i];
            }
        }
        /// <summary>
        /// The scalars are checked in an else-if chain, and the first mismatch ends the chain with
        /// false. The two arrays are checked only when every scalar matches. The string comparison
        /// with != compares content, not reference. Floats are compared exactly, so a NaN element
        /// makes even a copy compare unequal. For example, two zones that differ only in
        /// f32PointL[2] pass the chain and the diagonal loop, and then the second loop sets false
        /// at i = 2.
        /// </summary>
        public bool CompareTo(M_INTERFER_ZONE other)
        {
            bool flag = true;

            if (this == other)
            {
                flag = true;
            }
            else
            {
                if (other.u16Index != u16Index)
                {
                    flag = false;
                }
                else if (other.cRemarks != cRemarks)
                {
                    flag = false;
                }
                else if (other.i32Input != i32Input)
                {
                    flag = false;
                }
                else if (other.i32Output != i32Output)
                {
                    flag = false;
                }
                else if (other.u16Scope != u16Scope)
                {
                    flag = false;
                }
                else if (other.u16IsAlert != u16IsAlert)
                {
                    flag = false;
                }
                else if (other.f32SafeL != f32SafeL)
                {
                    flag = false;
                }
                else if (other.u16WobjNum != u16WobjNum)
                {
                    flag = false;
                }
                else if (other.i16StopType != i16StopType)
                {
                    flag = false;
                }
                else if (other.i16ZoneType != i16ZoneType)
                {
                    flag = false;
                }
                else if (other.i16ForeCast != i16ForeCast)
                {
                    flag = false;
                }
                else if (other.u16SetType != u16SetType)
                {
                    flag = false;
                }
                else
                {
                    for (int i = 0; i < 6; ++i)
                    {
                        if (other.f32Diagonal[i] != f32Diagonal[i])
                        {
                            flag = false;
                            // This break only leaves the diagonal loop, so the f32PointL loop
                            // still runs, but the result cannot turn back to true.
                            break;
                        }
                    }

                    for (int i = 0; i < 6; ++i)
                    {
                        if (other.f32PointL[i] != f32PointL[i])
                        {
                            flag = false;
                            break;
                        }
                    }

                }
            }
            return flag;
        }


    }

    /// <summary>
    /// Holds two four-element ushort arrays. All four of its methods use that fixed count of four.
    /// </summary>
    public class M_INTERFER_MTCP_BOX
    {
        public ushort[] u16IsUse;
        public ushort[] u16ToolNum;
        public M_INTERFER_MTCP_BOX()
        {
            u16IsUse = new ushort[4];
            u16ToolNum = new ushort[4];
            for (int i = 0; i < 4; ++i)
            {
                u16IsUse[i] = 0;
            }
            for (int i = 0; i < 4; ++i)
            {
                u16ToolNum[i] = 0;
            }
        }
        /// <summary>
        /// This writes the four elements of each array into the pointed-to struct. u16IsUse is
        /// written before u16ToolNum.
        /// </summary>
        unsafe public void ToUm(INTERFER_MTCP_BOX* um)
        {
            for (int i = 0; i < 4; ++i)
            {
                um->u16IsUse[i] = u16IsUse[i];
            }
            for (int i = 0; i < 4; ++i)
            {
                um->u16ToolNum[i] = u16ToolNum[i];
            }
        }
        /// <summary>
        /// This reads into the existing arrays, so they must still have at least four elements.
        /// </summary>
        unsafe public void FromUm(INTERFER_MTCP_BOX* um)
        {
            for (int i = 0; i < 4; ++i)
            {
                u16IsUse[i] = um->u16IsUse[i];
            }
            for (int i = 0; i < 4; ++i)
            {
                u16ToolNum[i] = um->u16ToolNum[i];
            }
        }
        /// <summary>
        /// The target's arrays must already exist. Their elements are overwritten in place, so the
        /// target keeps its own array instances.
        /// </summary>
        public void CopyTo(M_INTERFER_MTCP_BOX other)
        {
            for (int i = 0; i < 4; ++i)
            {
                other.u16IsUse[i] = u16IsUse[i];
            }
            for (int i = 0; i < 4; ++i)
            {
                other.u16ToolNum[i] = u16ToolNum[i];
            }
        }
        /// <summary>
        /// Every u16IsUse element is checked before any u16ToolNum element, and the method returns
        /// false at the first difference.
        /// </summary>
        public bool CompareTo(M_INTERFER_MTCP_BOX other)
        {
            if (this == other)
            {
                return true;
            }
            else
            {
                for (int i = 0; i < 4; ++i)
                {
                    if (other.u16IsUse[i] != u16IsUse[i])
                    {
                        return false;
                    }
                }
                for (int i = 0; i < 4; ++i)
                {
                    if (other.u16ToolNum[i] != u16ToolNum[i])
                    {
                        return false;
                    }
                }
                return true;
            }
        }        
    }


    /// <summary>
    /// Holds a three-element float position and a radius. The constructor relies on new float[3] to
    /// give zeros.
    /// </summary>
    public class M_INTERFER_BALL_BOX
    {
        public float[] f32Pos;
        public float f32BallR;
        public M_INTERFER_BALL_BOX()
        {
            f32Pos = new float[3];
            f32BallR = 0;
        }
        unsafe public void ToUm(INTERFER_BALL_BOX* um)
        {
            for (int i = 0; i < 3; ++i)
            {
                um->f32Pos[i] = f32Pos[i];
            }
            um->f32BallR = f32BallR;
        }
        unsafe public void FromUm(INTERFER_BALL_BOX* um)
        {
            for (int i = 0; i < 3; ++i)
            {
                f32Pos[i] = um->f32Pos[i];
            }
            f32BallR = um->f32BallR;
        }
        /// <summary>
        /// This copies into the target's existing position array, so the target must have been
        /// constructed.
        /// </summary>
        public void CopyTo(M_INTERFER_BALL_BOX other)
        {
            for (int i = 0; i < 3; ++i)
            {
                other.f32Pos[i] = f32Pos[i];
            }

            other.f32BallR = f32BallR;
        }
        /// <summary>
        /// All three coordinates and then the radius are compared with exact float equality. A
        /// difference as small as one rounding step returns false.
        /// </summary>
        public bool CompareTo(M_INTERFER_BALL_BOX other)
        {
            if (this == other)
            {
                return true;
            }
            else
            {
                for (int i = 0; i < 3; ++i)
                {
                    if (other.f32Pos[i] != f32Pos[i])
                    {
                        return false;
                    }

                }
                if (other.f32BallR != f32BallR)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

    }
    /// <summary>
    /// Holds a set type and float arrays of 6, 6 and 13 elements. Those three counts are written
    /// out in the constructor and in every loop below, so resizing one array means changing all of
    /// them together.
    /// </summary>
    public class M_INTERFER_TOOL_BOX
    {
        public ushort u16SetType;
        public Single[] f32Diagonal;
        public Single[] f32PointL;
        public Single[] f32PointH;
        public M_INTERFER_TOOL_BOX()
        {
            u16SetType = 0;
            f32Diagonal = new Single[6];
            f32PointL = new Single[6];
            f32PointH = new Single[13];
            for (int i = 0; i < 6; ++i)
            {
                f32Diagonal[i] = 0.0f;
            }
            for (int i = 0; i < 6; ++i)
            {
                f32PointL[i] = 0.0f;
            }
            for (int i = 0; i < 13; ++i)
            {
                f32PointH[i] = 0.0f;
            }
        }
        /// <summary>
        /// This writes the set type, then the arrays in the order f32Diagonal, f32PointL,
        /// f32PointH.
        /// </summary>
        unsafe public void ToUm(INTERFER_TOOL_BOX* um)
        {
            um->u16SetType = u16SetType;
            for (int i = 0; i < 6; ++i)
            {
                um->f32Diagonal[i] = f32Diagonal[i];
            }
            for (int i = 0; i < 6; ++i)
            {
                um->f32PointL[i] = f32PointL[i];
            }
            for (int i = 0; i < 13; ++i)
            {
                um->f32PointH[i] = f32PointH[i];
            }
        }
        /// <summary>
        /// This reads in the same order as ToUm, into the arrays the constructor created.
        /// </summary>
        unsafe public void FromUm(INTERFER_TOOL_BOX* um)
        {
            u16SetType = um->u16SetType;
            for (int i = 0; i < 6; ++i)
            {
                f32Diagonal[i] = um->f32Diagonal[i];
            }
            for (int i = 0; i < 6; ++i)
            {
                f32PointL[i] = um->f32PointL[i];
            }
            for (int i = 0; i < 13; ++i)
            {
                f32PointH[i] = um->f32PointH[i];
            }
        }
        /// <summary>
        /// The target must have been built by the constructor, so that its arrays of 6, 6 and 13
        /// elements exist.
        /// </summary>
        public void CopyTo(M_INTERFER_TOOL_BOX other)
        {
            other.u16SetType = u16SetType;
            for (int i = 0; i < 6; ++i)
            {
                other.f32Diagonal[i] = f32Diagonal[i];
            }
            for (int i = 0; i < 6; ++i)
            {
                other.f32PointL[i] = f32PointL[i];
            }
            for (int i = 0; i < 13; ++i)
            {
                other.f32PointH[i] = f32PointH[i];
            }
        }
        /// <summary>
        /// The set type is checked first, then each array in order, and the method returns false at
        /// the first mismatch. Returning true needs all 26 floats to be exactly equal.
        /// </summary>
        public bool CompareTo(M_INTERFER_TOOL_BOX other)
        {
            if (this == other)
            {
                return true;
            }
            else
            {
                if (other.u16SetType != u16SetType)
                {
                    return false;
                }
                else
                {
                    for (int i = 0; i < 6; ++i)
                    {
                        if (other.f32Diagonal[i] != f32Diagonal[i])
                        {
                            return false;
                        }
                    }
                    for (int i = 0; i < 6; ++i)
                    {
                        if (other.f32PointL[i] != f32PointL[i])
                        {
                            return false;
                        }
                    }
                    for (int i = 0; i < 13; ++i)
                    {
                        if (other.f32PointH[i] != f32PointH[i])
                        {
                            return false;
                        }
                    }
                    return true;

                }

            }
        }
    }
    /// <summary>
    /// Combines an index, a type value and a remark with three box objects that the constructor
    /// creates. Every method below reaches into all three boxes.
    /// </summary>
    public class M_INTERFER_TOOL
    {
        public ushort u16Index;
        public ushort u16Type;
        public string cRemarks;
        public M_INTERFER_MTCP_BOX stMTcpBox;
        public M_INTERFER_BALL_BOX stBallBox;
        public M_INTERFER_TOOL_BOX stToolBox;
        public M_INTERFER_TOOL()
        {
            u16Index = 0;
            u16Type = 0;
            cRemarks = "";
            stMTcpBox = new M_INTERFER_MTCP_BOX();
            stBallBox = new M_INTERFER_BALL_BOX();
            stToolBox = new M_INTERFER_TOOL_BOX();
        }
        /// <summary>
        /// All three boxes are filled whatever u16Type holds. The remark is read up to the first
        /// zero byte.
        /// </summary>
        unsafe public void FromUm(INTERFER_TOOL* um)
        {
            u16Index = um->u16Index;
            u16Type = um->u16Type;
            cRemarks = new string((sbyte*)um->cRemarks);
            stMTcpBox.FromUm(&um->stMTcpBox);
            stBallBox.FromUm(&um->stBallBox);
            stToolBox.FromUm(&um->stToolBox);
        }
        /// <summary>
        /// This writes into the target's existing box objects rather than replacing them, so those
        /// boxes must be non-null. The target keeps its own box instances.
        /// </summary>
        public void CopyTo(M_INTERFER_TOOL other)
        {
            other.u16Index = u16Index;
            other.u16Type = u16Type;
            other.cRemarks = string.Copy(this.cRemarks);
            stMTcpBox.CopyTo(other.stMTcpBox);
            stBallBox.CopyTo(other.stBallBox);
            stToolBox.CopyTo(other.stToolBox);
        }
        /// <summary>
        /// flag never changes from true, so each "!= flag" test means the sub-comparison returned
        /// false. The order is index, type, remark, then the MTCP, ball and tool boxes. All three
        /// boxes count toward the result whatever u16Type holds.
        /// </summary>
        public bool CompareTo(M_INTERFER_TOOL other)
        {
            bool flag = true;
            if (this == other)
            {
                return true;
            }
            else if (other.u16Index != u16Index)
            {
                return false;
            }
            else if (other.u16Type != u16Type)
            {
                return false;
            }
            else if (other.cRemarks != cRemarks)
            {
                return false;
            }
            else if (stMTcpBox.CompareTo(other.stMTcpBox) != flag)
            {
                return false;
            }
            else if (stBallBox.CompareTo(other.stBallBox) != flag)
            {
                return false;
            }
            else if (stToolBox.CompareTo(other.stToolBox) != flag)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }

    /// <summary>
    /// Holds sixteen ushort indexes and sixteen remark strings. The constructor fills every remark
    /// with an empty string, and the index array starts at zero.
    /// </summary>
    public class M_INTERFER_ZONES_STATUS
    {
        public ushort[] uint16IZonesIndex;
        public string[] cRemarks;
        public M_INTERFER_ZONES_STATUS()
        {
            uint16IZonesIndex = new ushort[16];
            cRemarks = new string[16];
            for (int i = 0; i < 16; ++i)
            {
                cRemarks[i] = "";
            }
        }
        /// <summary>
        /// This reads all sixteen entries and replaces every remark with a new string.
        /// </summary>
        unsafe public void FromUm(INTERFER_ZONES_STATUS* um)
        {
            for (int i = 0; i < 16; ++i)
            {
                uint16IZonesIndex[i] = um->uint16IZonesIndex[i];
            }
            for (int i = 0; i < 16; ++i)
            {
                // Remark i starts i * 32 bytes after the start of the remark buffer; for i = 3
                // that is byte 96. Each read stops at the first zero byte it finds.
                cRemarks[i] = new string((sbyte*)um->cRemarks + i * 32);
            }
        }

    }
    /// <summary>
    /// Holds twelve doubles. All of its methods index them with a uint counter that runs from 0 to
    /// 11.
    /// </summary>
    public class M_INTERFER_ZONE_WOBJPARAM
    {
        public double[] InterWobjParams;
        public M_INTERFER_ZONE_WOBJPARAM()
        {
            InterWobjParams = new double[12];
            for (uint i = 0; i < 12; ++i)
            {
                InterWobjParams[i] = 0;
            }
        }
        unsafe public void ToUm(INTERFER_ZONE_WOBJPARAM* um)
        {
            for (uint i = 0; i < 12; ++i)
            {
                um->InterWobjParams[i] = InterWobjParams[i];
            }
        }
        unsafe public void FromUm(INTERFER_ZONE_WOBJPARAM* um)
        {
            for (uint i = 0; i < 12; ++i)
            {
                InterWobjParams[i] = um->InterWobjParams[i];
            }
        }
        /// <summary>
        /// This overwrites the target's existing array, which must have at least twelve elements.
        /// </summary>
        public void CopyTo(M_INTERFER_ZONE_WOBJPARAM other)
        {
            for (uint i = 0; i < 12; ++i)
            {
                other.InterWobjParams[i] = InterWobjParams[i];
            }
        }
        /// <summary>
        /// The method returns false at the first element that is not exactly equal. A NaN in either
        /// array makes it unequal.
        /// </summary>
        public bool CompareTo(M_INTERFER_ZONE_WOBJPARAM other)
        {
            if (this == other)
            {
                return true;
            }
            else
            {
                for (uint i = 0; i < 12; ++i)
                {
                    if (other.InterWobjParams[i] != InterWobjParams[i])
                    {
                        return false;
                    }

                }
                return true;
            }
        }

    }
    /// <summary>
    /// Holds 24 doubles. Every method here uses that fixed count.
    /// </summary>
    public class M_INTERFER_ZONE_MTCPTOOLPARAM
    {
        public double[] InterTFramePos;
        public M_INTERFER_ZONE_MTCPTOOLPARAM()
        {
            InterTFramePos = new double[24];
            for (uint i = 0; i < 24; ++i)
            {
                InterTFramePos[i] = 0;
            }

        }
        unsafe public void ToUm(INTERFER_ZONE_MTCPTOOLPARAM* um)
        {
            for (uint i = 0; i < 24; ++i)
            {
                um->InterTFramePos[i] = InterTFramePos[i];
            }
        }
        unsafe public void FromUm(INTERFER_ZONE_MTCPTOOLPARAM* um)
        {
            for (uint i = 0; i < 24; ++i)
            {
                InterTFramePos[i] = um->InterTFramePos[i];
            }
        }

        /// <summary>
        /// This copies into the target's existing array, which must have at least 24 elements.
        /// </summary>
        public void CopyTo(M_INTERFER_ZONE_MTCPTOOLPARAM other)
        {
            for (uint i = 0; i < 24; ++i)
            {
                other.InterTFramePos[i] = InterTFramePos[i];
            }
        }
        /// <summary>
        /// The 24 values are compared exactly, and the first difference returns false.
        /// </summary>
        public bool CompareTo(M_INTERFER_ZONE_MTCPTOOLPARAM other)
        {
            if (this == other)
            {
                return true;
            }
            else
            {
                for (uint i = 0; i < 24; ++i)
                {
                    if (other.InterTFramePos[i] != InterTFramePos[i])
                    {
                        return false;
                    }

                }
                return true;
            }
        }

    }

    /// <summary>
    /// Holds one byte flag, one byte stop category and one double maximum. In ToUm and FromUm the
    /// parameter named other is the struct being written to or read from.
    /// </summary>
    public class M_CVEL
    {
        public byte u8Active;
        public byte u8StopCat;
        public double f64CVelMax;
        public M_CVEL()
        {
            u8Active = 0;
            u8StopCat = 0;
            f64CVelMax = 0;
        }
        unsafe public void ToUm(CVEL* other)
        {
            other->u8Active = u8Active;
            other->u8StopCat = u8StopCat;
            other->f64CVelMax = f64CVelMax;
        }
        unsafe public void FromUm(CVEL* other)
        {
            u8Active = other->u8Active;
            u8StopCat = other->u8StopCat;
            f64CVelMax = other->f64CVelMax;
        }

    }
    /// <summary>
    /// The constructor relies on new double[6] to give six zeros.
    /// </summary>
    public class M_AVEL
    {
        public byte u8Active;
        public byte u8StopCat;
        public double[] f64AVelMax;
        public M_AVEL()
        {
            u8Active = 0;
            u8StopCat = 0;
            f64AVelMax = new double[6];
        }
        /// <summary>
        /// This writes the two bytes and then six doubles, so the target array must hold at least
        /// six.
        /// </summary>
        unsafe public void ToUm(AVEL* other)
        {
            other->u8Active = u8Active;
            other->u8StopCat = u8StopCat;
            for (uint i = 0; i < 6; ++i)
            {
                other->f64AVelMax[i] = f64AVelMax[i];
            }
        }
        unsafe public void FromUm(AVEL* other)
        {
            u8Active = other->u8Active;
            u8StopCat = other->u8StopCat;
            for (uint i = 0; i < 6; ++i)
            {
                f64AVelMax[i] = other->f64AVelMax[i];
            }
        }

    }
    /// <summary>
    /// Holds a six-element maximum array and a six-element minimum array.
    /// </summary>
    public class M_APOS
    {
        public byte u8Active;
        public byte u8StopCat;
        public double[] f64APosMax;
        public double[] f64APosMin;
        public M_APOS()
        {
            u8Active = 0;
            u8StopCat = 0;
            f64APosMax = new double[6];
            f64APosMin = new double[6];
        }
        /// <summary>
        /// One loop writes element i of both the maximum and the minimum on each pass.
        /// </summary>
        unsafe public void ToUm(APOS* other)
        {
            other->u8Active = u8Active;
            other->u8StopCat = u8StopCat;
            for (uint i = 0; i < 6; ++i)
            {
                other->f64APosMax[i] = f64APosMax[i];
                other->f64APosMin[i] = f64APosMin[i];
            }
        }
        unsafe public void FromUm(APOS* other)
        {
            u8Active = other->u8Active;
            u8StopCat = other->u8StopCat;
            for (uint i = 0; i < 6; ++i)
            {
                f64APosMax[i] = other->f64APosMax[i];
                f64APosMin[i] = other->f64APosMin[i];
            }
        }

    }
    /// <summary>
    /// Holds eight M_CVEL objects, all created by the constructor, so ToUm and FromUm never meet a
    /// null element.
    /// </summary>
    public class M_CVELS
    {
        public M_CVEL[] CVELS;
        public M_CVELS()
        {
            CVELS = new M_CVEL[8];
            for (uint i = 0; i < 8; ++i)
            {
                CVELS[i] = new M_CVEL();
            }
        }
        /// <summary>
        /// The pointer is treated as the first of eight consecutive CVEL structs, and &amp;other[i]
        /// steps forward by one struct size each time. The caller must supply storage for at least
        /// eight.
        /// </summary>
        unsafe public void ToUm(CVEL* other)
        {
            for (uint i = 0; i < 8; ++i)
            {
               CVELS[i].ToUm(&other[i]);
            }
        }
        /// <summary>
        /// This reads the same eight consecutive structs into the existing M_CVEL objects in order
        /// 0 to 7.
        /// </summary>
        unsafe public void FromUm(CVEL* other)
        {
            for (uint i = 0; i < 8; ++i)
            {
                CVELS[i].FromUm(&other[i]);
            }
        }
    }

}
