/*
 * Declares PktType with two values, SI = 0 and STX = 1.
 */
namespace BrataLio
{
    public enum PktType
    {
        SI,
        STX
    }
}
