/*
 * Demo payment host: every `IPayment` operation returns a canned approved response after about one
 * second and never contacts a processor. Sale, auth, refund, token and force-sale calls go through
 * `Demo_SaleAuthRefund`, which echoes the request amounts and a masked card number from
 * `CardInfo`. Most other operations go through `Demo_NoCardInfo`, which sets only the result,
 * response code and a generated `TxnId`. `TcUpload` does nothing, both reversal checks report
 * true, and config updates are answered as unsupported. The identity properties all return empty
 * strings.
 */
using Hps.Exchange.PosGateway.Client;
using System;
using System.Linq.Expressions;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using BrataLio;
using UPE_FileIO;
using UPE_SysInfo;
using XML_Command_Message;
using UPE_XML;
using System.Net.Sockets;
using System.Threading;
using LogLib;
namespace Payment
{
    /// <summary>
    /// Inherits the logging and response helpers of `Payment_Base` and supplies fixed demo behavior
    /// for each `IPayment` member.
    /// </summary>
    public class Payment_Demo : Payment_Base, IPayment
    {
        public string ApiKey { get { return ""; } }

        public string DevID { get { return ""; } }

        public string MerchantID { get { return ""; } }

        public string RespCode { get { return ""; } }

        public string LicenseID { get { return ""; } }

        public string SiteId { get { return ""; } }

        public string DeviceId { get { return ""; } }

        public string DeveloperId { get { return ""; } }

        public string VersionNo { get { return ""; } }

        public string ClerkId { get { return ""; } }

        public string GroupId { get { return ""; } }

        public string MerchantId { get { return ""; } }

        public string TerminalId { get { return ""; } }

        /// <summary>
        /// The ten 100 ms sleeps block the calling thread for about one second to mimic host
        /// latency. Every exception after that point is swallowed, so the response keeps whatever
        /// had been set when the error occurred.
        /// </summary>
        private void Demo_SaleAuthRefund(Req Txn_Req, ref Resp Txn_Resp)
        {
            for (int i = 0; i < 10; i++)
            {
                System.Threading.Thread.Sleep(100);
            }

            try
            {
                if (Txn_Resp.Data == null)
                {
                    Txn_Resp.Data = new Resp_Data();
                }

                if (Txn_Resp.Data.Txn == null)
                {
                    Txn_Resp.Data.Txn = new Resp_Txn();
                }

                Txn_Resp.Data.Txn.TxnResult = "02";
                Txn_Resp.Data.Txn.TxnResultMsg = MessagePool.TxnResultTextPool.GetText(Txn_Resp.Data.Txn.TxnResult);
                Txn_Resp.Data.Txn.TxnResultMsg += " (Demo Data)";

                Txn_Resp.Data.Txn.RspCode = "00";
                Txn_Resp.Data.Txn.RspText = "Success";

                Txn_Resp.Data.Txn.TxnAmt = Txn_Req.Param.Txn.TxnAmt;
                Txn_Resp.Data.Txn.TipAmt = Txn_Req.Param.Txn.TipAmt;
                // The `TxnId` comes from the clock, for example `T000314092653` for 09:26:53 on
                // March 14. Two calls within the same second therefore get the same ID.
                Txn_Resp.Data.Txn.TxnId = "T00" + System.DateTime.Now.ToString("MMddHHmmss");
                if (!string.IsNullOrEmpty(CardInfo.MaskCardID) && CardInfo.MaskCardID.Length > 10)
                {
                    Txn_Resp.Data.Txn.ObfuscatedPAN = "******" + "".PadLeft(CardInfo.MaskCardID.Length - 10, '*') + CardInfo.MaskCardID.Substring(CardInfo.MaskCardID.Length - 4);
                    Txn_Resp.Data.Txn.PAN = "******" + "".PadLeft(CardInfo.MaskCardID.Length - 10, '*') + CardInfo.MaskCardID.Substring(CardInfo.MaskCardID.Length - 4);
                }

                // When `CardID` is set and longer than 10, this block runs after the `MaskCardID`
                // one and overwrites both masked fields.
                if (!string.IsNullOrEmpty(CardInfo.CardID) && CardInfo.CardID.Length > 10)
                {
                    Txn_Resp.Data.Txn.ObfuscatedPAN = "******" + "".PadLeft(CardInfo.CardID.Length - 10, '*') + CardInfo.MaskCardID.Substring(CardInfo.MaskCardID.Length - 4);
                    Txn_Resp.Data.Txn.PAN = "******" + "".PadLeft(CardInfo.CardID.Length - 10, '*') + CardInfo.MaskCardID.Substring(CardInfo.MaskCardID.Length - 4);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same delay and approved result as `Demo_SaleAuthRefund`, but no amounts or card fields
        /// are written. The response only gets the result, the response code and text, and a
        /// `TxnId`.
        /// </summary>
        private void Demo_NoCardInfo(Req Txn_Req, ref Resp Txn_Resp)
        {
            for (int i = 0; i < 10; i++)
            {
                System.Threading.Thread.Sleep(100);
            }

            try
            {
                if (Txn_Resp.Data == null)
                {
                    Txn_Resp.Data = new Resp_Data();
                }

                if (Txn_Resp.Data.Txn == null)
                {
                    Txn_Resp.Data.Txn = new Resp_Txn();
                }

                Txn_Resp.Data.Txn.TxnResult = "02";
                Txn_Resp.Data.Txn.TxnResultMsg = MessagePool.TxnResultTextPool.GetText(Txn_Resp.Data.Txn.TxnResult);
                Txn_Resp.Data.Txn.TxnResultMsg += " (Demo Data)";
                Txn_Resp.Data.Txn.RspCode = "00";
                Txn_Resp.Data.Txn.RspText = "Success";

                Txn_Resp.Data.Txn.TxnId = "T00" + System.DateTime.Now.ToString("MMddHHmmss");
            }
            catch (Exception)
            {

            }
        }

        public void AuthOnly(Req Txn_Req, ref Resp Txn_Resp, bool IsFallback, bool IsNoMatchAID)
        {
            Demo_SaleAuthRefund(Txn_Req, ref Txn_Resp);
        }

        public void AdditionalAuth(Req Txn_Req, ref Resp Txn_Resp)
        {
            Demo_NoCardInfo(Txn_Req, ref Txn_Resp);
        }

        public void Sale(Req Txn_Req, ref Resp Txn_Resp, bool IsFallback, bool IsNoMatchAID)
        {
            Demo_SaleAuthRefund(Txn_Req, ref Txn_Resp);
        }

        public void TipAdj(Req Txn_Req, ref Resp Txn_Resp)
        {
            Demo_NoCardInfo(Txn_Req, ref Txn_Resp);
        }

        public void AuthCapture(Req Txn_Req, ref Resp Txn_Resp, bool IsFallback, bool IsNoMatchAID)
        {
            Demo_NoCardInfo(Txn_Req, ref Txn_Resp);
        }

        public void Void(Req Txn_Req, ref Resp Txn_Resp)
        {
            Demo_NoCardInfo(Txn_Req, ref Txn_Resp);
        }

        public void Refund(Req Txn_Req, ref Resp Txn_Resp, bool IsFallback, bool IsNoMatchAID)
        {
            Demo_SaleAuthRefund(Txn_Req, ref Txn_Resp);
        }

        public void Reversal(Req Txn_Req, ref Resp Txn_Resp)
        {
            Demo_NoCardInfo(Txn_Req, ref Txn_Resp);
        }

        public void ChipCardDecline(Req Txn_Req, ref Resp Txn_Resp)
        {
            Demo_NoCardInfo(Txn_Req, ref Txn_Resp);
        }

        public void Settlement(Req Txn_Req, ref Resp Txn_Resp)
        {
            Demo_NoCardInfo(Txn_Req, ref Txn_Resp);
        }

        /// <summary>
        /// Does nothing and leaves the response unchanged.
        /// </summary>
        public void TcUpload(Req Txn_Req, ref Resp Txn_Resp)
        {
        }

        /// <summary>
        /// Always reports success without doing anything. `TimeoutReversal` below behaves the same.
        /// </summary>
        public bool RejectReversal(string TxnId)
        {
            return true;
        }

        public bool TimeoutReversal(string TxnId)
        {
            return true;
        }

        /// <summary>
        /// Approved demo response with a demo token for the card (keyed or read): digits made
        /// from a hash of the card number, then its last four digits. A token sale takes it in
        /// place of the card number.
        /// </summary>
        public void TokenRequest(Req Txn_Req, ref Resp Txn_Resp)
        {
            Demo_SaleAuthRefund(Txn_Req, ref Txn_Resp);
            // A full `CardID` takes priority over `MaskCardID`. When both are missing, `Pan` is
            // empty and no token is produced.
            string Pan = !string.IsNullOrEmpty(CardInfo.CardID) ? CardInfo.CardID : (CardInfo.MaskCardID ?? "");
            if (Pan.Length > 4)
            {
                byte[] Hash = System.Security.Cryptography.SHA256.Create().ComputeHash(System.Text.Encoding.ASCII.GetBytes(Pan));
                string Token = "9";
                // Fills digits until the token is four shorter than the PAN, so a 16-digit PAN
                // yields `9` + 11 hash digits + its last 4, 16 in all. A 5-digit PAN yields `9` +
                // its last 4. The same PAN always gives the same token.
                for (int i = 0; Token.Length < Pan.Length - 4; i++)
                {
                    Token += (Hash[i] % 10).ToString();
                }
                Txn_Resp.Data.TxnPreprocess = new Resp_TxnPreprocess(Txn_Resp.Data.Txn.RspCode, Txn_Resp.Data.Txn.RspText, Token + Pan.Substring(Pan.Length - 4), null);
            }
        }

        /// <summary>
        /// This class's `CardReader` always returns null and discards any value assigned to it.
        /// </summary>
        public ICardReader CardReader { 
            get { return null; } 
            set { } }

        /// <summary>
        /// Answered as a sale of the request's amount, with the request's authorization code.
        /// </summary>
        public void ForceSale(Req Txn_Req, ref Resp Txn_Resp)
        {
            Demo_SaleAuthRefund(Txn_Req, ref Txn_Resp);
            // Unlike the helper above, this line has no catch, so a request without `Param.Txn`
            // throws to the caller.
            Txn_Resp.Data.Txn.AuthCode = Txn_Req.Param.Txn.AuthCode;
        }

        /// <summary>
        /// The demo host keeps no processor settings.
        /// </summary>
        public void UpdateConfigSetting(Req Txn_Req, ref Resp Txn_Resp)
        {
            // The result is `01` with status `0012`, built by the base class helper.
            SetTxnResp_NoSupport(Txn_Req, ref Txn_Resp);
        }
    }
}
