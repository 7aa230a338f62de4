using System;
using System.Data;
using System.Globalization;

using BrataLio;
using MessagePool;
using SysInfo;
using XML_Command_Message;

namespace UPE100Service
{
    /// <summary>
    /// Pending mode (UPE100.ini EnablePendingMode, DA_AmtLimit, DA_TxnCntLimit), for the hosts
    /// with a transaction store (Heartland, First Data): a card transaction the host can't be
    /// reached for is stored (Info.db AddTxn_Pending) and answered as approved and deferred; the
    /// stored ones are sent before the next transaction that goes to the host.
    /// </summary>
    public partial class HostControl
    {
        /// <summary>
        /// TxnResult of a deferred transaction: "Unable to go online, offline approved."
        /// </summary>
        private const string TxnResult_Deferred = "04";

        private static bool PendingMode
        {
            get { return Info.EnablePendingMode && (Info.PaymentType == ePaymentType.Heartland || Info.PaymentType == ePaymentType.FirstData); }
        }

        /// <summary>
        /// The host call failed for want of the host (1002/1003).
        /// </summary>
        private static bool HostUnreached(Resp Txn_Resp)
        {
            return Txn_Resp.Cmd.StatusCode == StatusCodePool.Comm_Timeout_1002 || Txn_Resp.Cmd.StatusCode == StatusCodePool.Comm_Error_1003;
        }

        /// <summary>
        /// After the host call, while CardInfo still holds the card: a transaction that did not
        /// reach the host (1002/1003), within the amount limit and with fewer than the count
        /// limit pending, is stored under a TxnId of the service and answered deferred.
        /// </summary>
        private void DeferTxn(Req Txn_Req, ref Resp Txn_Resp, bool IsFallback)
        {
            double Amt;
            if (!PendingMode || !HostUnreached(Txn_Resp)
                || !double.TryParse(Txn_Req.Param.Txn.TxnAmt, NumberStyles.Number, CultureInfo.InvariantCulture, out Amt)
                || Amt > Info.DA_AmtLimit || Info.db.QueryTxn_PendingCnt() >= Info.DA_TxnCntLimit)
            {
                return;
            }
            string TxnId = "P" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
            Info.db.AddTxn_Pending(Txn_Req, XmlConvert.ToXML(Txn_Req), TxnId, IsFallback);
            WriteLog("Pending : " + Txn_Req.Param.Txn.TxnType + " " + Txn_Req.Param.Txn.TxnAmt + " stored as " + TxnId);

            Txn_Resp.SetStatusCodeText(StatusCodePool.Successful_0000);
            Txn_Resp.SetTxnID(TxnId);
            Txn_Resp.SetTxnResult(TxnResult_Deferred);
            Txn_Resp.Data.Txn.RspText = PromptMsgPool.GetMessage("38");
            Txn_Resp.Data.Txn.TxnAmt = Txn_Req.Param.Txn.TxnAmt;
        }

        /// <summary>
        /// Sends the stored transactions, each from its stored request and card state. A sent one
        /// is marked with the time sent; one the host declines or fails is also written to the
        /// error table. While the host still can't be reached, they stay stored.
        /// </summary>
        private void SendPending()
        {
            if (!PendingMode)
            {
                return;
            }
            foreach (DataRow Row in Info.db.QueryTxn_Pending().Rows)
            {
                Req Txn_Req = XmlConvert.ToObject<Req>(Row["ReqXML"].ToString());
                Resp Txn_Resp = new Resp(Txn_Req);
                HostCall(Txn_Req, ref Txn_Resp, RestoreCard(Row, Txn_Req.Param.Txn));

                string Status = Txn_Resp.Cmd.StatusCode;
                if (HostUnreached(Txn_Resp))
                {
                    WriteLog("Pending : " + Row["TxnId_UPE"] + " not sent, " + Status);
                    return;
                }
                string OnlineTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                Info.db.DelTxn_Pending(Row, OnlineTime);
                bool Approved = Status == StatusCodePool.Successful_0000 && Txn_Resp.Data != null && Txn_Resp.Data.Txn != null && Txn_Resp.Data.Txn.TxnResult == "02";
                if (!Approved)
                {
                    Info.db.AddTxn_Error(Row, Txn_Resp, OnlineTime);
                }
                WriteLog("Pending : " + Row["TxnId_UPE"] + " sent, " + Status + (Approved ? " approved" : " not approved"));
            }
        }

        /// <summary>
        /// The card of a stored transaction: keyed or token from its request, as it was taken;
        /// else the card state the row holds. Returns the fallback flag.
        /// </summary>
        private static bool RestoreCard(DataRow Row, Req_Txn Txn)
        {
            if (!string.IsNullOrEmpty(Txn.CardNbr) || !string.IsNullOrEmpty(Txn.Token))
            {
                KeyedCardData(Txn);
                return false;
            }
            CardInfo.ManualKeyIn = false;
            CardInfo.ismanaual = false;
            CardInfo.TrackDataType = eTrackDataType.Unknown;
            CardInfo.CardInsertMode = (eCardInsertMode)int.Parse(Row["CardInsertMode"].ToString());
            CardInfo.EmvData = Row["EmvData"].ToString();
            if (Info.PaymentType == ePaymentType.Heartland)
            {
                // Payment_Heartland sends a swiped card's CardInfo.Track2.
                CardInfo.Track2_2_Encrypted_Track = CardInfo.Track2 = Row["Track2"].ToString();
                CardInfo.ETB = Row["ETB"].ToString();
                return false;
            }
            CardInfo.CardType = Row["CardType"].ToString();
            CardInfo.Track1_2_Encrypted_Track = Row["Track1Data"].ToString();
            CardInfo.Track2_2_Encrypted_Track = Row["Track2Data"].ToString();
            return Row["IsFallback"].ToString() == "1";
        }
    }
}
