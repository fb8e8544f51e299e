/*
 * Converts between managed strings and ANSI char pointers, and copies an M_Position's fields into
 * and out of a native _Position record.
 */
using System;
using System.Runtime.InteropServices;

namespace MelraLia
{
    public class MConverter
    {
        public unsafe static string pChar_sysStr(sbyte* pchar)
        {
            // Marshal.PtrToStringAnsi returns null when given a zero pointer, and otherwise reads
            // up to the first zero byte.
            return Marshal.PtrToStringAnsi(new IntPtr(pchar));
        }
        public unsafe static sbyte* sysStr_pChar(string s)
        {
            // StringToHGlobalAnsi allocates unmanaged memory that the caller owns and must release
            // with Marshal.FreeHGlobal.
            return (sbyte*)Marshal.StringToHGlobalAnsi(s).ToPointer();
        }

        /// <summary>
        /// umObj is untyped and is treated as a _Position.
        /// </summary>
        public unsafe static void M_PositionToUm(M_Position obj,void* umObj)
        {
            _Position* point = (_Position*)umObj;
            point->Coord = obj.Coord;
            point->ToolNo = obj.ToolNo;
            point->UserNo = obj.UserNo;
            // The loop counts come from the managed arrays, so the native ArmParm and PosData
            // arrays must be at least as long.
            for (int i = 0; i < obj.ArmParm.Length; ++i)
            {
                point->ArmParm[i] = obj.ArmParm[i];
            }
            for (int i = 0; i < obj.PosData.Length; ++i)
            {
                point->PosData[i] = obj.PosData[i];
            }
        }
        public unsafe static void M_PositionFromUm(M_Position obj,_Position* umObj)
        {
            obj.Coord = umObj->Coord;
            obj.ToolNo = umObj->ToolNo;
            obj.UserNo = umObj->UserNo;
            for (int i = 0; i < obj.ArmParm.Length; ++i)
            {
                obj.ArmParm[i] = umObj->ArmParm[i];
            }
            for (int i = 0; i < obj.PosData.Length; ++i)
            {
                obj.PosData[i] = umObj->PosData[i];
            }
        }
    }

}
