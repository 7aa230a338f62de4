using System.Text;

namespace SYLEDOR.PacketCommand
{
    /// <summary>
    /// DRAVENO reader in PT mode: the packet commands of Packagebase and the EMV card check;
    /// DRAVENO_T2 and DRAVENO_TA add their own commands on top.
    /// </summary>
    public class DRAVENO_PT : Packagebase
    {
        public DRAVENO_PT()
        {
            InitInstanceof();
        }

        public bool EmvCheckCardPresence()
        {
            byte[] buf = null;
            // A negative result or a null reply is reported as no card.
            if (Getter(PktType.STX, Encoding.ASCII.GetBytes("I00"), Encoding.ASCII.GetBytes(""), out buf) < 0 || buf == null)
                return false;
            // Character 3 of the reply being 'F' means a card is present.
            return buf[3] == 'F';
        }
    }
}
