/*
 * Keeps an in-memory map of which fieldbus input and output addresses are still free, so that
 * automatic allocation can test and reserve them at bit, byte, word or double-word size. Each
 * direction is a list of DWord nodes, and each node eagerly owns its Word, Byte and Bit children,
 * so the whole tree exists once the manager is constructed. Callers pass an address in units of
 * the requested length. A private locator turns that address into indexes down the tree, and the
 * request then reads or writes the Available flag of that node. Writing a flag spreads down to
 * every descendant, and reading it requires the node and all its descendants to be free.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using TelveRia;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 总线内存管理
    /// -- 管理内部寄存器  DWord -> Word -> Byte -> Bit
    /// </summary>
    public class FieldBusMemoryManager
    {
        // 单例类实现
        private static FieldBusMemoryManager instance = null;
        private static readonly object obj = new object();

        /// <summary>
        /// Lazily creates one shared manager, checking for null again inside the lock so that
        /// concurrent first calls build only one instance. The constructor is public, so code that
        /// uses new gets a separate tree with its own flags.
        /// </summary>
        public static FieldBusMemoryManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                        {
                            instance = new FieldBusMemoryManager();
                        }
                    }
                }

                return instance;
            }
        }

        // x DWord * 2个Word * 2个Byte * 8个Bit = 所有起止地址
        public List<FieldBusMemoryDWord> InputDWordList;
        /// <summary>
        /// Same count and the same addresses as the input list, but with independent flags.
        /// GetMemoryList picks between the two lists by IoInputOutputType.
        /// </summary>
        public List<FieldBusMemoryDWord> OutputDWordList;

        public FieldBusMemoryManager()
        {
            InputDWordList = new List<FieldBusMemoryDWord>();
            OutputDWordList = new List<FieldBusMemoryDWord>();

            // Each DWord builds its whole subtree in its constructor, so after this loop every bit
            // of both directions exists and has been set to available, except bits outside the
            // access ranges.
            for (int iDWordSum = 0; iDWordSum < BusMemoryLimit.DWordSum; iDWordSum++)
            {
                InputDWordList.Add(new FieldBusMemoryDWord(iDWordSum));
                OutputDWordList.Add(new FieldBusMemoryDWord(iDWordSum));
            }
        }

        /// <summary>
        /// 后台 子节点占用属性赋值
        /// </summary>
        /// <param name="available"></param>
        public void FormatMemoryAvailable(bool available)
        {
            // The setter of each DWord cascades to its words, bytes and bits, so one call resets
            // both trees. Bits outside the IsBitAccess ranges still stay false whatever value is
            // passed.
            foreach (FieldBusMemoryDWord dword in InputDWordList)
            {
                dword.Available = available;
            }

            foreach (FieldBusMemoryDWord dword in OutputDWordList)
            {
                dword.Available = available;
            }
        }

        /// <summary>
        /// 自动分配时检查占用
        /// </summary>
        /// <param name="type">输入/输出</param>
        /// <param name="length">长度</param>
        /// <param name="addr">地址</param>
        /// <returns>该地址是否被占用</returns>
        public bool IsMemoryAvailable(IoInputOutputType type, MemoryLength length, int addr)
        {
            // A length outside the four handled cases falls through the switch and reports true.
            // Every handled case reports false for an out-of-range address or an unknown
            // direction.
            bool available = true;

            switch (length)
            {
                case MemoryLength.Bit:
                    available = IsBitAvailable(type, addr);
                    break;
                case MemoryLength.Byte:
                    available = IsByteAvailable(type, addr);
                    break;
                case MemoryLength.Word:
                    available = IsWordAvailable(type, addr);
                    break;
                case MemoryLength.DWord:
                    available = IsDWordAvailable(type, addr);
                    break;
            }

            return available;
        }

        /// <summary>
        /// 自动分配时更新占用
        /// </summary>
        /// <param name="type">输入/输出</param>
        /// <param name="length">长度</param>
        /// <param name="available">是否被占用</param>
        public void SetMemoryAvailable(IoInputOutputType type, MemoryLength length, int addr, bool available)
        {
            // An out-of-range address, an unknown direction or an unhandled length is ignored
            // silently, with no error returned.
            switch (length)
            {
                case MemoryLength.Bit:
                    SetBitAvailable(type, addr, available);
                    break;
                case MemoryLength.Byte:
                    SetByteAvailable(type, addr, available);
                    break;
                case MemoryLength.Word:
                    SetWordAvailable(type, addr, available);
                    break;
                case MemoryLength.DWord:
                    SetDWordAvailable(type, addr, available);
                    break;
            }
        }

        private bool IsDWordAvailable(IoInputOutputType type, int addr)
        {
            // addr counts DWords here, and anything outside 0..DWordSum-1 is treated as occupied.
            if (addr < 0 || addr >= BusMemoryLimit.DWordSum)
            {
                return false;
            }

            IList<FieldBusMemoryDWord> memoryList = GetMemoryList(type);
            if (memoryList == null)
            {
                return false;
            }

            // True only if this DWord's own flag is set and every word, byte and bit below it also
            // reports true.
            return memoryList[addr].Available;
        }

        private bool IsWordAvailable(IoInputOutputType type, int addr)
        {
            if (addr < 0 || addr >= BusMemoryLimit.WordSum)
            {
                return false;
            }

            int absDWordAddr = 0;
            int absWordAddr = 0;
            // With Word = 16 and DWord = 32, absolute word 5 maps to DWord 2, word 1.
            GetWordLocation(addr, out absDWordAddr, out absWordAddr);

            IList<FieldBusMemoryDWord> memoryList = GetMemoryList(type);
            if (memoryList == null)
            {
                return false;
            }

            // The word's getter again requires all of its bytes and bits to be free.
            return memoryList[absDWordAddr].Childs[absWordAddr].Available;
        }

        private bool IsByteAvailable(IoInputOutputType type, int addr)
        {
            if (addr < 0 || addr >= BusMemoryLimit.ByteSum)
            {
                return false;
            }

            int absDWordAddr = 0;
            int absWordAddr = 0;
            int absByteAddr = 0;

            // With Byte = 8, Word = 16 and DWord = 32, absolute byte 7 maps to DWord 1, word 1,
            // byte 1.
            GetByteLocation(addr, out absDWordAddr, out absWordAddr, out absByteAddr);

            IList<FieldBusMemoryDWord> memoryList = GetMemoryList(type);
            if (memoryList == null)
            {
                return false;
            }

            // Cast to the word type to walk one level further down to its byte children.
            FieldBusMemoryWord word = memoryList[absDWordAddr].Childs[absWordAddr] as FieldBusMemoryWord;
            return word.Childs[absByteAddr].Available;
        }

        private bool IsBitAvailable(IoInputOutputType type, int addr)
        {
            if (addr < 0 || addr >= BusMemoryLimit.BitSum)
            {
                return false;
            }

            int absDWordAddr = 0;
            int absWordAddr = 0;
            int absByteAddr = 0;
            int absBitAddr = 0;

            // With the same widths, bit 45 gives DWord 45/32 = 1 with remainder 13, then word
            // 13/16 = 0, byte 13/8 = 1 and bit 13-8 = 5.
            GetBitLocation(addr, out absDWordAddr, out absWordAddr, out absByteAddr, out absBitAddr);

            IList<FieldBusMemoryDWord> memoryList = GetMemoryList(type);
            if (memoryList == null)
            {
                return false;
            }

            FieldBusMemoryWord word = memoryList[absDWordAddr].Childs[absWordAddr] as FieldBusMemoryWord;
            FieldBusMemoryByte bytes = word.Childs[absByteAddr] as FieldBusMemoryByte;
            return bytes.Childs[absBitAddr].Available;
        }

        private void SetDWordAvailable(IoInputOutputType type, int addr, bool available)
        {
            if (addr < 0 || addr >= BusMemoryLimit.DWordSum)
            {
                return;
            }

            IList<FieldBusMemoryDWord> memoryList = GetMemoryList(type);
            if (memoryList == null)
            {
                return;
            }

            // The DWord setter cascades, so every word, byte and bit under this DWord gets the
            // same value.
            memoryList[addr].Available = available;
        }

        private void SetWordAvailable(IoInputOutputType type, int addr, bool available)
        {
            if (addr < 0 || addr >= BusMemoryLimit.WordSum)
            {
                return;
            }

            int absDWordAddr = 0;
            int absWordAddr = 0;
            GetWordLocation(addr, out absDWordAddr, out absWordAddr);

            IList<FieldBusMemoryDWord> memoryList = GetMemoryList(type);
            if (memoryList == null)
            {
                return;
            }

            // This changes only this word and its descendants. The parent DWord keeps its own
            // flag, so a DWord that was set false stays unavailable even after all its words are
            // set true again.
            memoryList[absDWordAddr].Childs[absWordAddr].Available = available;
        }

        private void SetByteAvailable(IoInputOutputType type, int addr, bool available)
        {
            if (addr < 0 || addr >= BusMemoryLimit.ByteSum)
            {
                return;
            }

            int absDWordAddr = 0;
            int absWordAddr = 0;
            int absByteAddr = 0;

            GetByteLocation(addr, out absDWordAddr, out absWordAddr, out absByteAddr);

            IList<FieldBusMemoryDWord> memoryList = GetMemoryList(type);
            if (memoryList == null)
            {
                return;
            }

            FieldBusMemoryWord word = memoryList[absDWordAddr].Childs[absWordAddr] as FieldBusMemoryWord;
            // Cascades to the eight bits of this byte, though bits outside the access ranges keep
            // reporting false.
            word.Childs[absByteAddr].Available = available;
        }

        private void SetBitAvailable(IoInputOutputType type, int addr, bool available)
        {
            if (addr < 0 || addr >= BusMemoryLimit.BitSum)
            {
                return;
            }

            int absDWordAddr = 0;
            int absWordAddr = 0;
            int absByteAddr = 0;
            int absBitAddr = 0;

            GetBitLocation(addr, out absDWordAddr, out absWordAddr, out absByteAddr, out absBitAddr);

            IList<FieldBusMemoryDWord> memoryList = GetMemoryList(type);
            if (memoryList == null)
            {
                return;
            }

            FieldBusMemoryWord word = memoryList[absDWordAddr].Childs[absWordAddr] as FieldBusMemoryWord;
            FieldBusMemoryByte bytes = word.Childs[absByteAddr] as FieldBusMemoryByte;
            // The Bit setter stores the value only if the bit's absolute address lies in an access
            // range, and otherwise stores false.
            bytes.Childs[absBitAddr].Available = available;
        }

        /// <summary>
        /// In maps to the input list and Out to the output list. Any other value yields null, which
        /// every caller treats as occupied or as nothing to do.
        /// </summary>
        private IList<FieldBusMemoryDWord> GetMemoryList(IoInputOutputType type)
        {
            IList<FieldBusMemoryDWord> result = null;

            switch (type)
            {
                case IoInputOutputType.In:
                    result = InputDWordList;
                    break;
                case IoInputOutputType.Out:
                    result = OutputDWordList;
                    break;
                default:
                    return null;
            }

            return result;
        }

        private void GetWordLocation(int absWordAddr, out int dwordAddr, out int wordAddr)
        {
            // Words per DWord, found by dividing the bit widths: 32/16 = 2 when Word is 16 and
            // DWord is 32.
            int nWordCount = (int)(MemoryLength.DWord) / (int)(MemoryLength.Word);
            dwordAddr = absWordAddr / nWordCount;
            wordAddr = absWordAddr - nWordCount * dwordAddr;
        }

        private void GetByteLocation(int absByteAddr, out int dwordAddr, out int wordAddr, out int byteAddr)
        {
            // Despite its name, nWordCount holds bytes per DWord (32/8 = 4), and nByteCount holds
            // bytes per word (16/8 = 2).
            int nWordCount = (int)(MemoryLength.DWord) / (int)(MemoryLength.Byte);
            int nByteCount = (int)(MemoryLength.Word) / (int)(MemoryLength.Byte);


            dwordAddr = absByteAddr / nWordCount;
            wordAddr = (absByteAddr - nWordCount * dwordAddr) / nByteCount;
            byteAddr = absByteAddr - nWordCount * dwordAddr - nByteCount * wordAddr;
        }

        private void GetBitLocation(int absBitAddr, out int dwordAddr, out int wordAddr, out int byteAddr, out int bitAddr)
        {
            // These hold bit counts: bits per DWord, per Word and per Byte, taken straight from
            // the MemoryLength values.
            int nWordCount = (int)(MemoryLength.DWord);
            int nByteCount = (int)(MemoryLength.Word);
            int nBitCount = (int)(MemoryLength.Byte);

            dwordAddr = absBitAddr / (int)(MemoryLength.DWord);
            wordAddr = (absBitAddr - nWordCount * dwordAddr) / nByteCount;
            byteAddr = (absBitAddr - nWordCount * dwordAddr - nByteCount * wordAddr) / nBitCount;
            bitAddr = absBitAddr - nWordCount * dwordAddr - nByteCount * wordAddr - nBitCount * byteAddr;
        }

        /// <summary>
        /// 其他长度转位长度
        /// </summary>
        /// <param name="otherLength">bit 的话乘1，word乘16</param>
        /// <param name="otherAddr"></param>
        /// <returns></returns>
        public int OtherAddrToBitAddr(MemoryLength otherLength, int otherAddr)
        {
            // Negative input maps to the shared no-map address. Otherwise the address is scaled to
            // bits, so word 3 with Word = 16 becomes bit 48.
            if (otherAddr < 0)
            {
                // 统一返回无效地址
                return MemoryDefaultMapManager.NoMapDefaultAddr;
            }

            return otherAddr * (int)otherLength;
        }

        public int BitAddrToOtherAddr(MemoryLength otherLength, int bitAddr)
        {
            if (bitAddr < 0)
            {
                // 统一返回无效地址
                return MemoryDefaultMapManager.NoMapDefaultAddr;
            }

            // Integer division truncates, so bit 45 in Word units (16) gives 2, the word that
            // contains that bit.
            return bitAddr / (int)otherLength;
        }
    }

    #region 旧版总线寄存器的结构

    /// <summary>
    /// One node of the availability tree. _available is this node's own flag, and the effective
    /// availability also depends on Childs.
    /// </summary>
    public class FieldBusMemory : IMemory
    {
        protected bool _available;
        public bool HasChild { get; set; }
        public int ChildNum { get; set; }
        public int Addr { get; set; }

        public virtual bool Available
        {
            get
            {
                // A node whose own flag is false reports false no matter what its children hold.
                if (!_available)
                {
                    return _available;   // false
                }

                // Recursive check, so one unavailable bit anywhere below makes this node and all
                // of its ancestors unavailable.
                foreach (IMemory memory in Childs)
                {
                    if (!memory.Available)
                    {
                        return false;
                    }
                }

                return true;
            }

            set
            {
                // Stores the own flag, then pushes the same value to every child, which recurse in
                // turn down to the bits.
                _available = value;

                if (HasChild)
                {
                    foreach (IMemory memory in Childs)
                    {
                        memory.Available = value;
                    }
                }
            }
        }

        public List<IMemory> Childs { get; set; }
    }

    public class FieldBusMemoryDWord : FieldBusMemory
    {
        public FieldBusMemoryDWord(int addr)
        {
            Addr = addr;
            HasChild = true;
            // Word children per DWord, computed from the MemoryLength bit widths.
            ChildNum = (int)(MemoryLength.DWord) / (int)(MemoryLength.Word);
            Childs = new List<IMemory>();

            for (int i = 0; i < ChildNum; i++)
            {
                // Children get absolute addresses: DWord d owns words d*ChildNum+i, so a word's
                // Addr is its index across the whole bus.
                Childs.Add(new FieldBusMemoryWord(addr * ChildNum + i));
            }

            // This must run after Childs is filled, because the setter walks Childs when HasChild
            // is true and would fail on a null list.
            Available = true;
        }
    }

    public class FieldBusMemoryWord : FieldBusMemory
    {
        public FieldBusMemoryWord(int addr)
        {
            Addr = addr;
            HasChild = true;
            ChildNum = (int)(MemoryLength.Word) / (int)(MemoryLength.Byte);
            Childs = new List<IMemory>();

            for (int i = 0; i < ChildNum; i++)
            {
                // Byte addresses are absolute as well: word w owns bytes w*ChildNum+i.
                Childs.Add(new FieldBusMemoryByte(addr * ChildNum + i));
            }

            Available = true;
        }
    }

    public class FieldBusMemoryByte : FieldBusMemory
    {
        public FieldBusMemoryByte(int addr)
        {
            Addr = addr;
            HasChild = true;
            ChildNum = (int)(MemoryLength.Byte) / (int)(MemoryLength.Bit);
            Childs = new List<IMemory>();

            for (int i = 0; i < ChildNum; i++)
            {
                // Bit addresses come out as absolute bit numbers, which IsBitAccess compares with
                // the BusMemoryLimit ranges.
                Childs.Add(new FieldBusMemoryBit(addr * ChildNum + i));
            }

            Available = true;
        }
    }

    public class FieldBusMemoryBit : FieldBusMemory
    {
        public override bool Available
        {
            get
            {
                // A bit outside every access range always reads false, so it can never be
                // allocated.
                return IsBitAccess(Addr) ? _available : false;
            }

            set
            {
                _available = IsBitAccess(Addr) ? value : false;
            }
        }

        public FieldBusMemoryBit(int addr)
        {
            Addr = addr;
            HasChild = false;
            Childs = new List<IMemory>();
            ChildNum = 0;
            // Leaves _available false if the bit's address lies outside the access ranges.
            Available = true;
        }

        /// <summary>
        /// All three ranges are inclusive at both ends. A bit that falls in none of them keeps
        /// every byte, word and DWord containing it reported as occupied.
        /// </summary>
        private bool IsBitAccess(int addr)
        {
            // 如果是位地址，只获取数字量和内部寄存器
            // 不分配模拟量相关的地址
            if (addr >= BusMemoryLimit.DigitalIoStartBitAddr && addr <= BusMemoryLimit.DigitalIoEndBitAddr)
            {
                return true;
            }

            if (addr >= BusMemoryLimit.FieldBusIoStartBitAddr && addr <= BusMemoryLimit.FieldBusIoEndBitAddr)
            {
                return true;
            }

            if (addr >= BusMemoryLimit.MemoryIoStartBitAddr && addr <= BusMemoryLimit.MemoryIoEndBitAddr)
            {
                return true;
            }

            return false;
        }
    }
    #endregion
}
