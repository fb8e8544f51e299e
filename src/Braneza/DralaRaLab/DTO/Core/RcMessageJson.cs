/*
 * Carries a batch of text messages together with a log level, a sequence number and a count.
 */
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.DTO.Core
{
    public class RcMessageJson
    {
        public InoLogLevel Level = InoLogLevel.Message;
        public UInt16 SequenceNum = 0;
        public UInt16 MessagesCount = 0;
        public List<string> Messages = new List<string>();

        /// <summary>
        /// Zeroes both counters and empties the list in place; Level keeps its current value.
        /// </summary>
        public void Init()
        {
            this.SequenceNum = 0;
            this.MessagesCount = 0;
            this.Messages.Clear();
        }
    }
}
