// Stands in for the First Data Datawire transaction service (rc, SOAP rcTransaction) that
// Payment_FirstData and clsTxn (018) call through rcService. Point Payment.ini [FirstData_Main]
// PaymentURL at http://127.0.0.1:PORT/rc (any path is answered), with GetDID=0 and
// EmvKeyDownload=0 (DID registration and EMV key sessions are not stood in for).
//
// The Datawire envelope answers Status "OK", ReturnCode "000", RespClientID with the request's DID
// and ClientRef (the client takes its TxnId, the STAN, from ClientRef). The GMF message in the
// Payload is read and the GMF answer computed from it and from what this stand-in approved:
// - CreditRequest with no card (no CardGrp AcctNum, Track1Data or Track2Data, no TAGrp
//   EncrptBlock): RespCode "111" INVALID CARD NUMBER.
// - CreditRequest Sale / Preauth: by the cents of CommonGrp.TxnAmt:
//     cents 13 -> RespCode "500" DECLINE;
//     cents 22 -> RespCode "002" PARTIAL APPROVAL, CommonGrp.TxnAmt half the amount (rounded down);
//     any other -> RespCode "000" APPROVAL.
//   Approved ones get a 6-digit AuthID computed from the STAN and the amount, and, when EMVGrp was
//   sent, EMVGrp.EMVData with tags 91 and 8A.
// - CreditRequest Ret (refund): approved, AuthID as above.
// - CreditRequest Preauth_Completion_Response and ReversalRequest (void / timeout reversal) name
//   the original by OrigAuthGrp.OrigSTAN (and OrigAuthID when sent): not an approved, not voided,
//   not settled transaction of this stand-in -> RespCode "914" (original not found). A void marks
//   the original voided and echoes its amount.
// - BatchRequest BeginBatch opens a batch; each BeginSession record (one stored STAN) must name a
//   transaction this stand-in answered (approved, or declined: the terminal uploads every answered
//   one), not voided nor settled ("914" else), and adds its CommonGrp.TxnAmt (a refund subtracts);
//   EndBatchCapture answers BatchGrp with the count and net amount of the records taken, "000"
//   when the request's BatchCt equals that count, else "500" OUT OF BALANCE. (The terminal uploads
//   its batch only with [FirstData_Main] SettlementMethod=0; 1, host capture, is answered locally.)
// - TransArmorRequest: TAResponse "000" with a token computed from CardGrp.AcctNum (last 4 kept).
// - Any other GMF message: RejectResponse "902".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using com.fiserv.ipg.ElementTypes_r13_0;
using com.fiserv.Merchant.gmfV1002;
using com.fiserv.Merchant.gmfV10_02;
using Data_Interface.UPE_Support.MerchantInterface;
using PaymentServices.FiservAPI.LPS;
using dw = UPE_SysInfo.biz.fdcnet.us.dw.prod;

namespace HostStandIns
{
    public class FirstDataStandIn : SoapStandIn
    {
        const string DwNs = "http://securetransport.dw/rcservice/xml";

        class Txn
        {
            public TxnTypeType Type;
            public long Cents;
            public string AuthID;
            public bool Voided;
            public bool Settled;
            public bool Declined;
        }

        readonly object Lock = new object();
        readonly Dictionary<string, Txn> Txns = new Dictionary<string, Txn>();
        bool BatchOpen;
        int BatchCt;
        long BatchCents;
        int BatchId = 1 + (int)(DateTime.UtcNow.Ticks % 900);

        protected override object Answer(XmlElement Body, out XmlRootAttribute Root)
        {
            Root = new XmlRootAttribute("Response") { Namespace = DwNs };
            dw.RequestType req = Read<dw.RequestType>(Body, new XmlRootAttribute("Request") { Namespace = DwNs });
            dw.TransactionType t = req.Item as dw.TransactionType;
            if (t == null)
                throw new NotSupportedException("Only Transaction requests are stood in for (no sessions)");

            GMFMessageVariants gmf = (GMFMessageVariants)Serializer(typeof(GMFMessageVariants), null).Deserialize(new StringReader(t.Payload.Value));
            GMFMessageVariants answer;
            lock (Lock)
                answer = new GMFMessageVariants { Item = Gmf(gmf.Item) };
            Console.WriteLine("FirstData: " + Describe(gmf.Item) + " -> " + Describe(answer.Item));

            StringWriter sw = new StringWriter();
            using (XmlWriter w = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = true }))
                Serializer(typeof(GMFMessageVariants), null).Serialize(w, answer);

            return new dw.ResponseType
            {
                Version = req.Version,
                RespClientID = new dw.RespClientIDType { DID = req.ReqClientID.DID, ClientRef = req.ReqClientID.ClientRef },
                Status = new dw.StatusType { StatusCode = "OK" },
                Item = new dw.TransactionResponseType
                {
                    ReturnCode = "000",
                    Payload = new dw.PayloadType { Encoding = dw.PayloadTypeEncoding.Text, EncodingSpecified = true, Value = sw.ToString() }
                }
            };
        }

        object Gmf(object item)
        {
            if (item is CreditRequestDetails)
            {
                CreditRequestDetails c = (CreditRequestDetails)item;
                CommonGrp g = c.CommonGrp;
                long cents = Amount(g.TxnAmt);
                RespGrp r;
                Txn o = null;
                CardGrp card = c.CardGrp ?? new CardGrp();
                bool noCard = string.IsNullOrEmpty(card.AcctNum + card.Track1Data + card.Track2Data + (c.TAGrp == null ? null : c.TAGrp.EncrptBlock));
                if (g.TxnType == TxnTypeType.Preauth_Completion_Response && !Original(c.OrigAuthGrp, false, out o))
                    r = Resp("914", "ORIGINAL NOT FOUND");
                else if (noCard || (g.TxnType == TxnTypeType.Sale || g.TxnType == TxnTypeType.Preauth) && cents % 100 == 13)
                {
                    r = noCard ? Resp("111", "INVALID CARD NUMBER") : Resp("500", "DECLINE");
                    Txns[g.STAN] = new Txn { Type = g.TxnType, Cents = cents, Declined = true };
                }
                else
                {
                    bool partial = (g.TxnType == TxnTypeType.Sale || g.TxnType == TxnTypeType.Preauth) && cents % 100 == 22;
                    if (partial)
                        cents /= 2;
                    r = Resp(partial ? "002" : "000", partial ? "PARTIAL APPROVAL" : "APPROVAL");
                    r.AuthID = ((long.Parse(g.STAN) * 7919 + cents) % 1000000).ToString("D6");
                    if (o != null)
                        o.Voided = true;    // the completion takes the preauth's place
                    Txns[g.STAN] = new Txn { Type = g.TxnType, Cents = cents, AuthID = r.AuthID };
                    g.TxnAmt = cents.ToString().PadLeft(12, '0');
                }
                CreditResponseDetails resp = new CreditResponseDetails { CommonGrp = g, RespGrp = r };
                if (c.EMVGrp != null)
                {
                    // Tag 91 (issuer authentication data, 10 bytes) and tag 8A ("00" approved, "05" declined, in ASCII).
                    string arc = r.AuthID != null ? "3030" : "3035";
                    resp.EMVGrp = new EMVGrp { EMVData = "910A" + (r.AuthID ?? "000000").PadLeft(12, '0') + arc + "0000" + "8A02" + arc };
                }
                return resp;
            }
            if (item is VoidTOReversalRequestDetails)
            {
                VoidTOReversalRequestDetails v = (VoidTOReversalRequestDetails)item;
                Txn o;
                RespGrp r;
                if (!Original(v.OrigAuthGrp, false, out o))
                    r = Resp("914", "ORIGINAL NOT FOUND");
                else
                {
                    o.Voided = true;
                    r = Resp("000", "APPROVAL");
                    r.AuthID = o.AuthID;
                    v.CommonGrp.TxnAmt = o.Cents.ToString().PadLeft(12, '0');
                }
                return new VoidTOReversalResponseDetails { CommonGrp = v.CommonGrp, RespGrp = r };
            }
            if (item is BatchRequestDetails)
            {
                BatchRequestDetails b = (BatchRequestDetails)item;
                BatchResponseDetails resp = new BatchResponseDetails { CommonGrp = b.CommonGrp };
                Txn o;
                if (b.CommonGrp.TxnType == TxnTypeType.BeginBatch)
                {
                    BatchOpen = true;
                    BatchCt = 0;
                    BatchCents = 0;
                    resp.RespGrp = Resp("000", "BATCH OPEN");
                }
                else if (!BatchOpen)
                    resp.RespGrp = Resp("902", "NO BATCH OPEN");
                else if (b.CommonGrp.TxnType == TxnTypeType.EndBatchCapture)
                {
                    BatchOpen = false;
                    int sent;
                    bool balanced = b.BatchGrp != null && int.TryParse(b.BatchGrp.BatchCt, out sent) && sent == BatchCt;
                    resp.RespGrp = balanced ? Resp("000", "BATCH ACCEPTED") : Resp("500", "OUT OF BALANCE");
                    resp.BatchGrp = new BatchGrp { BatchID = (BatchId++).ToString(), BatchCt = BatchCt.ToString(), BatchAmt = BatchCents.ToString() };
                }
                else if (!Original(b.OrigAuthGrp, true, out o))
                    resp.RespGrp = Resp("914", "ORIGINAL NOT FOUND");
                else
                {
                    o.Settled = true;
                    BatchCt++;
                    BatchCents += o.Type == TxnTypeType.Ret ? -Amount(b.CommonGrp.TxnAmt) : Amount(b.CommonGrp.TxnAmt);
                    resp.RespGrp = Resp("000", "APPROVAL");
                }
                return resp;
            }
            if (item is TARequestDetails)
            {
                TARequestDetails ta = (TARequestDetails)item;
                TAGrp grp = new TAGrp();
                if (ta.TAGrp != null)
                {
                    grp.KeyID = ta.TAGrp.KeyID;
                    grp.TknType = ta.TAGrp.TknType;
                    grp.CAKeyID = ta.TAGrp.CAKeyID;
                }
                string pan = ta.CardGrp == null ? null : ta.CardGrp.AcctNum;
                if (!string.IsNullOrEmpty(pan) && pan.Length > 4)
                    grp.Tkn = string.Concat(pan.Substring(0, pan.Length - 4).Select((ch, i) => (char)('0' + (ch * 7 + i * 3) % 10))) + pan.Substring(pan.Length - 4);
                return new TAResponseDetails { CommonGrp = ta.CommonGrp, TAGrp = grp, RespGrp = Resp("000", "APPROVAL") };
            }
            return new RejectResponseDetails { RespGrp = Resp("902", "UNSUPPORTED MESSAGE " + (item == null ? "" : item.GetType().Name)) };
        }

        static string Describe(object item)
        {
            System.Reflection.PropertyInfo p;
            CommonGrp g = (p = item.GetType().GetProperty("CommonGrp")) == null ? null : (CommonGrp)p.GetValue(item, null);
            RespGrp r = (p = item.GetType().GetProperty("RespGrp")) == null ? null : (RespGrp)p.GetValue(item, null);
            OrigAuthGrp o = (p = item.GetType().GetProperty("OrigAuthGrp")) == null ? null : (OrigAuthGrp)p.GetValue(item, null);
            return item.GetType().Name + (g == null ? "" : " " + g.TxnType + " STAN=" + g.STAN + " TxnAmt=" + g.TxnAmt)
                + (o == null ? "" : " OrigSTAN=" + o.OrigSTAN) + (r == null ? "" : " RespCode=" + r.RespCode + " " + r.AddtlRespData + " AuthID=" + r.AuthID);
        }

        /// <summary>
        /// The not voided, not settled original that OrigAuthGrp names; a declined one only for a
        /// settlement record (the terminal uploads every answered transaction).
        /// </summary>
        bool Original(OrigAuthGrp a, bool declinedToo, out Txn o)
        {
            o = null;
            if (a == null || a.OrigSTAN == null || !Txns.TryGetValue(a.OrigSTAN, out o) || o.Voided || o.Settled || o.Declined && !declinedToo)
                return false;
            return string.IsNullOrEmpty(a.OrigAuthID) || a.OrigAuthID == o.AuthID;
        }

        static RespGrp Resp(string code, string text)
        {
            return new RespGrp { RespCode = code, AddtlRespData = text, ResponseDate = DateTime.UtcNow.ToString("yyMMdd") };
        }

        static long Amount(string cents)
        {
            long v;
            long.TryParse(cents, out v);
            return v;
        }
    }
}
