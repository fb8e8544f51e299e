/*
 * One monitored servo value, addressed by index and subindex, held as double.
 */
using System;

namespace Braneza.DralaRaLab.DTO.Core
{
    public class ServoMonitorDataItem
    {

        public UInt16 Index { get; set; }
        public UInt16 Subindex { get; set; }
        public double Value { get; set; }
    }
}
