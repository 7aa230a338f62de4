/*
 * Turns an authorization response code into an APPROVED or DECLINED prompt on the reader, and
 * passes other display and keypad-entry calls through to the device object `dev`. The code is
 * first normalized according to `PaymentType` and its length, so that a single value of "00"
 * stands for approval. Every call is logged through `WriteLog`. `dev`, `PaymentType` and
 * `WriteLog` are shared with the rest of this partial class.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;

namespace BrataLio
{
    public partial class CardReaderBase
    {
        private byte DoubleByteMask = 0x1F;

        protected ManualResetEvent ManualEvent = new ManualResetEvent(false);
        protected ManualResetEvent ManualReset_WaitRemove = new ManualResetEvent(false);

        private static ConcurrentDictionary<string, string> CurrencyCodePool = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Function:
        ///     1.依授權回應碼在Reader上顯示APPROVED或DECLINED
        /// Input Parameter:
        ///     1.ARC_F39:授權回應碼
        /// Output Parameter:
        ///     Reader顯示結果的回傳值，ARC_F39為null時回傳0
        /// </summary>
        /// <param name="ARC_F39"></param>
        public int DisplayLinePrompts(string ARC_F39)
        {
            #region 檢查傳入參數
            // A null code shows nothing and returns 0, so the caller cannot tell this apart from a
            // display call that returned 0.
            if (ARC_F39 == null)
            {
                return 0;
            }
            #endregion
            WriteLog("DisplayLinePrompts");
            #region 透過ARC字串來手動判斷是否授權成功
            string ResultCode = ARC_F39;
            WriteLog("ARC = " + ResultCode);

            // Outside FirstData, only "00", "01" and "02" are kept; for example "05" becomes "51".
            // All three kept codes except "00" still lead to DECLINED below.
            if (PaymentType != "FirstData" && ResultCode != "00" && ResultCode != "01" && ResultCode != "02")
            {
                WriteLog("Change ARC from = " + ResultCode + " to 51");
                ResultCode = "51";
            } 

          
            // A FirstData three-character code maps to "00" only when it is "000"; for example
            // "123" becomes "51". Codes of other lengths are left as they are.
            if (PaymentType=="FirstData" && ResultCode.Length==3)
            {
                if (ResultCode == "000")
                { ResultCode = "00"; }
                else
                {
                    ResultCode = "51";
                }

                WriteLog("Hearland ARC = " + ResultCode);

            }

            // This step tests the original `ARC_F39`, not `ResultCode`, so it overrides both
            // earlier steps. For example, "A1234" becomes "00" even under a non-FirstData type
            // that had already set "51", and "D2001" becomes "01", which still shows DECLINED.
            if (ARC_F39.Length == 5)
            {
                if (ARC_F39.Substring(0, 1) == "A")
                {
                    ResultCode = "00";
                }
                else if (ARC_F39 == "D2001")
                {
                    ResultCode = "01";
                }
                else
                {
                    ResultCode = "51";
                }
            }

            #endregion
            WriteLog("ARC = " + ResultCode);
            byte[] resp = new byte[] { };
            int RC = 0;
            // Only an exact "00" approves, and the device return code is passed back unchanged.
            if (ResultCode == "00")
            {
                RC = dev.DisplayLinePrompts("                            APPROVED", out resp);
            }
            else
            {
                RC = dev.DisplayLinePrompts("                            DECLINED", out resp);
            }
            WriteLog("Display string done...");
            return RC;
        }

        public int DisplayLine(string data)
        {
            byte[] resp = new byte[] { };
            return dev.DisplayLine(data);
        }

        public int DisplayLinePrompts_MAC(string data, int count)
        {
            byte[] resp = new byte[] { };
            return dev.DisplayLinePrompts_MAC(data, count, out resp);
        }

        /// <summary>
        /// Forwards the echo, timeout and max-entry strings unchanged, and returns the device's
        /// code together with whatever it writes to `input`.
        /// </summary>
        public int EntryRequest(string echo, string timeout, string maxEntry, out string input)
        {

            int RC = dev.EntryRequest(echo, timeout, maxEntry, out input);

            return RC;
        }
    }
}
