namespace SYLEDOR.PacketCommand
{
    /// <summary>
    /// Result of a reader operation: OP_OK (0) is success, negative values are the transport codes
    /// of PackageBase_Protocol.
    /// </summary>
    public static class OpStatus
    {
        public const int OP_OK = 0;
    }

    /// <summary>
    /// Control bytes that end or separate fields in a packet.
    /// </summary>
    public static class EndCode
    {
        public const byte FS = 0x1C;
    }

    /// <summary>
    /// Track number as the reader counts it: track 1 is 0.
    /// </summary>
    public enum TrkNum
    {
        TRK_1 = 0,
        TRK_2 = 1
    }
}
