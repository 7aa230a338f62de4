/*
 * Serial speeds coded 1 to 8; the name, not the value, gives the rate.
 */
namespace SYLEDOR.PacketCommand
{
    public enum BaudRate
    {
        _1200 = 1,
        _2400 = 2,
        _4800 = 3,
        _9600 = 4,
        _19200 = 5,
        _38400 = 6,
        _57600 = 7,
        _115200 = 8
    }
}
