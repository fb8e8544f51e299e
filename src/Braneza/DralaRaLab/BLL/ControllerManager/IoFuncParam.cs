/*
 * Formats an IO function parameter's address, taken from the inherited Value, as a display string
 * such as In[5] or Out[a~b]. ToString returns NULL for a negative value. Otherwise GetOptionString
 * builds the prefix from the IO direction and the bracket content from the memory length.
 */
using Braneza.DralaRaLab.BLL.Core;
using System;
using System.Linq;
using System.Text;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// IO功能参数
    /// </summary>
    public class IoFuncParam : DTO.Core.DiscreteStringNumber
    {
        /// <summary>
        /// 功能ID
        /// </summary>
        public int FuncId { get; set; }


        /// <summary>
        /// IO输入输出类型
        /// </summary>
        public IoInputOutputType IoType { get; set; }

        /// <summary>
        /// 存储长度
        /// </summary>
        public MemoryLength Length { get; set; }


        /// <summary>
        /// Created on first use and cleared on every call, so one instance reuses a single builder
        /// while each call still returns a new string.
        /// </summary>
        private StringBuilder _optionStrBuilder;

        /// <summary>
        /// to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (Value < 0)
            {
                return "NULL";
            }
            return GetOptionString(IoType, Length, Value);
        }

        /// <summary>
        /// 获取选项显示的字符
        /// </summary>
        /// <param name="type"></param>
        /// <param name="bitLength"></param>
        /// <param name="addr"></param>
        /// <returns></returns>
        private string GetOptionString(IoInputOutputType type, MemoryLength bitLength, int addr)
        {
            if (_optionStrBuilder == null)
            {
                _optionStrBuilder = new StringBuilder();
            }
            _optionStrBuilder.Clear();
            // A type other than In or Out appends no prefix, leaving only the address and the
            // closing bracket.
            switch (type)
            {
                case IoInputOutputType.In:
                    _optionStrBuilder.Append("In[");
                    break;
                case IoInputOutputType.Out:
                    _optionStrBuilder.Append("Out[");
                    break;
            }

            switch (bitLength)
            {
                case MemoryLength.Bit:
                    _optionStrBuilder.Append(addr);
                    break;
                case MemoryLength.Byte:
                case MemoryLength.Word:
                case MemoryLength.DWord:
                    // Wider lengths show the span of bits the address covers, using the length
                    // member's hash code as the width. Example: with a width of 8 and address 2,
                    // the text is 16~23.
                    _optionStrBuilder.Append(String.Format("{0}~{1}",
                        addr * bitLength.GetHashCode(),
                        (addr + 1) * bitLength.GetHashCode() - 1));
                    break;
            }
            _optionStrBuilder.Append("]");
            return _optionStrBuilder.ToString();
        }
    }
}
