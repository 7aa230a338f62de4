using System;

namespace SYLEDOR.PacketCommand
{
    /// <summary>
    /// EMPTY is 0, so a default value means an empty queue.
    /// </summary>
    public enum ElementType : Int32
    {
        EMPTY = 0,
        PKT_SI = 1,
        PKT_STX = 2,
        TRK = 3,
        PROC = 4,
        PKT_USI2 = 5,
        // Records SPAD001 gives in keyboard mode: a swipe and a tap.
        SEG_MSR = 6,
        SEG_CTLS = 7,
        // Names the TORLERIX drivers give the contactless reader's data (PKT_USI2).
        ET_XML = PKT_USI2,
        EMV = PKT_USI2
    }
}
