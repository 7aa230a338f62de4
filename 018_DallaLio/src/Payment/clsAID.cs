/*
 * Holds one pairing of a card type with an application identifier, built from two values or from a
 * comma-separated settings string.
 */
namespace Payment
{
    public class clsAID
    {
        public string CardType { get; set; }

        public string AID { get; set; }

        public clsAID()
        {

        }

        /// <summary>
        /// Missing parts stay null, and any text after a second comma is ignored.
        /// </summary>
        public clsAID(string IniString)
        {
            string[] p = IniString.Split(',');
            if(p.Length > 0)
            {
                CardType = p[0];
            }
            if(p.Length > 1)
            {
                AID = p[1];
            }
        }

        public clsAID(string mCardType, string mAID)
        {
            CardType = mCardType;
            AID = mAID;
        }
    }
}
