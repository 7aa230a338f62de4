/*
 * Declares ElementType, whose values start at EMPTY = 0, and a callback taking one with bytes.
 */
namespace BrataLio
{
    public delegate void ByteArrayDelegate(ElementType type, byte[] buffer);
    public enum ElementType
    {
        EMPTY,
        PKT_SI,
        PKT_STX,
        TRK,
        PROC,
        PKT_USI2
    }
}
