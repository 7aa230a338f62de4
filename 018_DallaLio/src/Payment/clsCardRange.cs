/*
 * Holds a card type and the numeric bounds that clsCardType compares inclusively against a
 * ten-digit card prefix value. It can be built from explicit values or parsed from a settings
 * string such as "Visa,4000000000,4999999999".
 */
namespace Payment
{
    public class clsCardRange
    {
        public string CardType { get; set; }

        public long CardRangeLow { get; set; }

        public long CardRangeHigh { get; set; }

        public clsCardRange()
        {

        }

        /// <summary>
        /// Parts missing from the string keep their defaults: a null type and bounds of 0.
        /// </summary>
        public clsCardRange(string IniString)
        {
            string[] p = IniString.Split(',');
            if (p.Length > 0)
            {
                CardType = p[0];
            }
            if (p.Length > 1)
            {
                long val;
                if (long.TryParse(p[1], out val))
                {
                    CardRangeLow = val;
                }
                else
                {
                    // A bound that does not parse as a long becomes 0, so a failed high bound
                    // leaves a range that no positive value can fall inside.
                    CardRangeLow = 0;
                }
            }
            if (p.Length > 2)
            {
                long val;
                if (long.TryParse(p[2], out val))
                {
                    CardRangeHigh = val;
                }
                else
                {
                    CardRangeHigh = 0;
                }
            }
        }

        public clsCardRange(string mCardType, long mCardRangeLow, long mCardRangeHigh)
        {
            CardType = mCardType;
            CardRangeLow = mCardRangeLow;
            CardRangeHigh = mCardRangeHigh;
        }
    }
}
