/*
 * Mirrors a one-to-many vision settings block between a managed object and its InSideService
 * struct. The block holds single bytes at offsets 0–3, 20 and 21, a 16-char MasterIP buffer and 17
 * M_AllocationINF entries. The constructor allocates the buffer and all 17 entries, and FromUm,
 * ToUm, From and Initalize then fill or reset them in place. Each entry is handled by its own
 * methods, using a pointer stepped from the struct's AllocationInf.e0 element.
 */
namespace MelraLia
{
    public class M_VisionOneToMoreCfg
    {
        public byte u8State;
        public byte u8DeviceNum;
        public byte u8DeviceIndex;
        public byte u8DeviceType;
        public char[] MasterIP;
        public byte u8AllocateState;
        public byte u8WorkpieceType;
        public M_AllocationINF[] AllocationInf;

        public M_VisionOneToMoreCfg()
        {
            MasterIP = new char[16];
            AllocationInf = new M_AllocationINF[17];
            for(int i = 0; i < 17; i++)
            {
                AllocationInf[i] = new M_AllocationINF();
            }
        }

        /// <summary>
        /// Unlike the zeroing done elsewhere, this sets u8DeviceNum to 2 and u8DeviceIndex and
        /// u8DeviceType to 1; the other bytes and MasterIP become zero.
        /// </summary>
        public void Initalize()
        {
            for (int i = 0; i < 17; i++)
            {
                AllocationInf[i].Initialize();
            }
            u8State = 0;
            u8DeviceNum = 2;
            u8DeviceIndex = 1;
            u8DeviceType = 1;
            u8AllocateState = 0;
            u8WorkpieceType = 0;
            for (int i = 0; i < 16; i++)
            {
                MasterIP[i] = (char)0;
            }
        }

        public unsafe void FromUm(InSideService.VisionOneToMoreCfg* um)
        {
            for (int i = 0; i < 17; i++)
            {
                // Adding i to the e0 element pointer advances one whole entry at a time, so entry
                // i is read from its own slot.
                AllocationInf[i].FromUm(&um->AllocationInf.e0 + i);
            }
            for (int i = 0; i < 16; i++)
            {
                // Each byte is sign-extended to char, so values above 127 do not come back as the
                // same char after ToUm.
                MasterIP[i] = (char)(&um->MasterIP.e0)[i];
            }
            u8State = *(byte*)um;
            u8DeviceNum = *((byte*)um + 1);
            u8DeviceIndex = *((byte*)um + 2);
            u8DeviceType = *((byte*)um + 3);
            u8AllocateState = *((byte*)um + 20);
            u8WorkpieceType = *((byte*)um+ 21);
        }
        public void From(M_VisionOneToMoreCfg data)
        {
            u8State = data.u8State;
            u8DeviceNum = data.u8DeviceNum;
            u8DeviceIndex = data.u8DeviceIndex;
            u8DeviceType = data.u8DeviceType;
            u8AllocateState = data.u8AllocateState;
            u8WorkpieceType = data.u8WorkpieceType;
            for (int i = 0; i < 16; i++)
            {
                MasterIP[i] = data.MasterIP[i];
            }
            for (int i = 0; i < 17; i++)
            {
                AllocationInf[i].From(data.AllocationInf[i]);
            }
        }

        /// <summary>
        /// Uses the same offsets as FromUm; each MasterIP char keeps only its low 8 bits when
        /// written.
        /// </summary>
        public unsafe void ToUm(InSideService.VisionOneToMoreCfg* um)
        {
            for (int i = 0; i < 17; i++)
            {
                AllocationInf[i].ToUm(&um->AllocationInf.e0 + i);
            }
            for (int i = 0; i < 16; i++)
            {
                (&um->MasterIP.e0)[i] = (sbyte)MasterIP[i];
            }
            *(byte*)um = u8State;
            *((byte*)um + 1 )= u8DeviceNum;
            *((byte*)um + 2) = u8DeviceIndex;
            *((byte*)um + 3) = u8DeviceType;
            *((byte*)um + 20) = u8AllocateState;
            *((byte*)um + 21) = u8WorkpieceType;
        }
    }
}
