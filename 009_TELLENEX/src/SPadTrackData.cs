/*
 * Track record of 23 raw byte-array fields, Field1 to Field23, declared out of numeric order but
 * read by name. Copying the struct copies the array references, so the copies share their
 * contents.
 */
namespace SYLEDOR.PacketCommand
{
    public struct SPadTrackData
    {
        public byte[] Field1;

        public byte[] Field10;

        public byte[] Field11;

        public byte[] Field12;

        public byte[] Field13;

        public byte[] Field14;

        public byte[] Field15;

        public byte[] Field16;

        public byte[] Field17;

        public byte[] Field18;

        public byte[] Field19;

        public byte[] Field2;
        public byte[] Field20;

        public byte[] Field21;
        public byte[] Field22;
        public byte[] Field23;

        public byte[] Field3;

        public byte[] Field4;

        public byte[] Field5;

        public byte[] Field6;

        public byte[] Field7;

        public byte[] Field8;

        public byte[] Field9;
    }
}
