/*
 * Track record of strings and arrays: track contents, encrypted track and PAN strings with int
 * length arrays, MACs and a KSN. Copying it copies the array references, so the copies share their
 * contents.
 */
namespace SYLEDOR.PacketCommand
{
    public struct TrackData
    {
        public string DualTrk;

        public string DualTrkMAC;

        public string[] EncryptedPans;

        public string[] EncryptedTrks;

        public string EtbData;

        public string KSN;

        public string[] ObfuscatedTrks;
        public string[] TrkContents;

        public byte[] TrkDataLayout;

        public byte[] TrkDecodeResult;

        public byte[] TrkLuhnResult;

        public string[] TrkMACs;

        public int[] EncryptedTrksLen;

        public int[] ObfuscatedTrksLen;

        public int DualTrkLen;
    }
}
