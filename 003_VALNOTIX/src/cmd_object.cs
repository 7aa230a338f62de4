/*
 * Holds a command's name, a 16-bit value, its bytes and an int, set together by one constructor.
 */
namespace VALNOTIX
{
    struct cmd_object
    {
        public string cmd_name;
        public ushort value;
        public byte[] cmd;
        public int blp;

        public cmd_object(string t, ushort d, byte[] c, int b)
        {
            cmd_name = t;
            value = d;
            // Only the array reference is stored, so struct copies and the caller share the same
            // bytes.
            cmd = c;
            blp = b;
        }
    }
}
