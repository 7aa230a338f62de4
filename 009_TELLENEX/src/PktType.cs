using System;

namespace TELLENEX
{
    /// <summary>
    /// Packet framing kinds, with values starting at 0; ElementType shifts them up by one, so
    /// PKT_SI is 1 and PKT_STX is 2.
    /// </summary>
    public enum PktType : Int32
    {
        SI = 0,
        STX = 1
    }
}
