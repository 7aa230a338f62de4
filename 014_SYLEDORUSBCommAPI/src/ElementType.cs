/*
 * Lists five element kinds; EMPTY is value zero, so it is the default.
 */
namespace SYLEDOR.USBCommAPI
{
    public enum ElementType
    {
        EMPTY,
        PKT_SI,
        PKT_STX,
        TRK,
        PROC
    };
}
