/*
 * Declares a callback type that takes one string, named buffer, and returns nothing.
 */
namespace SYLEDOR.USBCommAPI
{
    public delegate void ByteArrayDelegate(string buffer);
}
