using System;

namespace SYLEDOR.PacketCommand
{
    /// <summary>
    /// Packet framing kinds, with values starting at 0; ElementType shifts them up by one, so
    /// PKT_SI is 1 and PKT_STX is 2.
    /// </summary>
    public enum PktType : Int32
    {
        SI = 0,
        STX = 1,

        // Names the reader drivers give their STX-framed command packets (Q, T, U and ZQ
        // commands); they frame and read back as STX.
        Command = STX,
        CMD_PACKET = STX,
        BuildIn = STX,
        SYNC_CONTROL = STX,
        DAT_HC05 = STX,
        MANUAL = STX,
        All = STX
    }
}
