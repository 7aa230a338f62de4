/*
 * Callback that receives a byte buffer tagged with the ElementType of its content.
 */
namespace SYLEDOR.PacketCommand
{
    public delegate void ByteArrayDelegate(ElementType type, byte[] buffer);
}
