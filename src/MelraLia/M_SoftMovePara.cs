/*
 * Holds one set of soft-move settings: a switch, a mode, a reference coordinate value, two
 * eight-element ratio arrays and three float ranges. FromUm fills the object from a struct at the
 * given pointer, and ToUm writes it back. Both methods copy field by field and read or write
 * exactly eight ratio elements per array.
 */
using System;

namespace MelraLia
{
    public class M_SoftMovePara
    {
        public Int16 i16Switch;
        public Int16 i16Mode;
        public Int16 i16RefCoor;
        public Int16[] i16CartSoftMoveRatio;
        public Int16[] i16JointSoftMoveRatio;
        public float f32OperatRangeX;
        public float f32OperatRangeY;
        public float f32OperatRangeZ;
        /// <summary>
        /// The defaults are zero for the scalars and both ratio arrays, and 200 for each of the
        /// three ranges.
        /// </summary>
        public M_SoftMovePara()
        {
            i16Switch = 0;
            i16Mode = 0;
            i16RefCoor = 0;
            // C# already zero-fills a new array, so this loop and the next one only make the zero
            // default explicit.
            i16CartSoftMoveRatio = new Int16[8];
            for (int i = 0; i < 8; ++i)
            {
                i16CartSoftMoveRatio[i] = 0;
            }
            i16JointSoftMoveRatio = new Int16[8];
            for (int i = 0; i < 8; ++i)
            {
                i16JointSoftMoveRatio[i] = 0;
            }
            f32OperatRangeX = 200;
            f32OperatRangeY = 200;
            f32OperatRangeZ = 200;
        }


        /// <summary>
        /// There is no null check here, so the pointer must address a valid struct for the whole
        /// call. The ratios are copied into the existing arrays, so those arrays must still hold at
        /// least eight elements.
        /// </summary>
        unsafe public void FromUm(_SoftMovePara_* um)
        {
            i16Switch = um->i16Switch;
            i16Mode = um->i16Mode;
            i16RefCoor = um->i16RefCoor;
            for (int i = 0; i < 8; ++i)
            {
                i16CartSoftMoveRatio[i] = um->i16CartSoftMoveRatio[i];
            }
            for (int i = 0; i < 8; ++i)
            {
                i16JointSoftMoveRatio[i] = um->i16JointSoftMoveRatio[i];
            }
            f32OperatRangeX = um->f32OperatRangeX;
            f32OperatRangeY = um->f32OperatRangeY;
            f32OperatRangeZ = um->f32OperatRangeZ;
        }
        /// <summary>
        /// This mirrors FromUm and overwrites every field that FromUm reads.
        /// </summary>
        unsafe public void ToUm(_SoftMovePara_* um)
        {
            um->i16Switch = i16Switch;
            um->i16Mode = i16Mode;
            um->i16RefCoor = i16RefCoor;
            for (int i = 0; i < 8; ++i)
            {
                um->i16CartSoftMoveRatio[i] = i16CartSoftMoveRatio[i];
            }
            for (int i = 0; i < 8; ++i)
            {
                um->i16JointSoftMoveRatio[i] = i16JointSoftMoveRatio[i];
            }
            um->f32OperatRangeX = f32OperatRangeX;
            um->f32OperatRangeY = f32OperatRangeY;
            um->f32OperatRangeZ = f32OperatRangeZ;
        }
    }
}
