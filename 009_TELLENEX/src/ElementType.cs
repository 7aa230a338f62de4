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
        PROC = 4
    }
}
