/*
 * Extends A10 with commands that set a reader's clock and time-zone string and that send two key
 * strings. Each SetReaderTime call writes an SI packet with command "18" and then reads one byte,
 * where EOT means the packet was refused. It then reads the SI reply and waits for a closing EOT.
 * The key setters hand commands "20" and "21" to the inherited Getter.
 */
using System;


namespace SYLEDOR.PacketCommand
{
    public class A10_SYM : A10
    {
        public A10_SYM()
        {
            InitInstanceof();
            WritePackDelay = 30;//ms
        }

        public int SetReaderTime(DateTime time, string TZVariable)
        {
            // The digit from DayOfWeek (0 for Sunday up to 6 for Saturday; % 7 leaves it
            // unchanged) is added to the format as a literal, so it sits between the date and time
            // fields, followed by 0x1A and the zone string.
            string strTempData = time.ToString("yyyyMMdd" + ((int)time.DayOfWeek % 7) + "HHmmss") + '\x1A' + TZVariable;
            int iStatus;

            iStatus = WritePacket(true, PktType.SI, System.Text.Encoding.ASCII.GetBytes("18"), System.Text.Encoding.ASCII.GetBytes(strTempData));
            if (iStatus != 0)
                return iStatus;

            iStatus = ReadByte();
            if (iStatus == EOT)
                return PacketNotAccepted;

            byte[] bData = new byte[0];
            iStatus = ReadPacket(out bData, PktType.SI);

            // Success is 0 when ReadPacket returned a positive count; otherwise its status passes
            // through. A missing EOT overrides both.
            if (CheckEOT(2000))
                return (iStatus > 0) ? 0 : iStatus;
            else
                return ReadEOTTimeOut;
        }

        public int SetReaderTime(string TZVariable)
        {
            int iStatus;

            // Sends only the 0x1A separator and the zone string, with no date or time fields.
            iStatus = WritePacket(true, PktType.SI, System.Text.Encoding.ASCII.GetBytes("18"), System.Text.Encoding.ASCII.GetBytes('\x1A' + TZVariable));
            if (iStatus != 0)
                return iStatus;

            iStatus = ReadByte();
            if (iStatus == EOT)
                return PacketNotAccepted;

            byte[] bData = new byte[0];
            iStatus = ReadPacket(out bData, PktType.SI);

            if (CheckEOT(2000))
                return (iStatus > 0) ? 0 : iStatus;
            else
                return ReadEOTTimeOut;
        }

        public int SetSecretMasterKey(string tdesMKey, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, System.Text.Encoding.ASCII.GetBytes("20"), System.Text.Encoding.ASCII.GetBytes(tdesMKey), out buffer);
        }

        public int SetSecretSessionKey(string tdesSKey, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, System.Text.Encoding.ASCII.GetBytes("21"), System.Text.Encoding.ASCII.GetBytes(tdesSKey), out buffer);
        }
    }
}
