// Stands in for the Heartland Portico gateway (PosGatewayService.asmx, SOAP DoTransaction) that
// Payment_Heartland (018) calls through PosGatewayInterface. Point Payment.ini [Main] URL at
// http://127.0.0.1:PORT/Hps.Exchange.PosGateway/PosGatewayService.asmx (any path is answered).
//
// Each answer is computed from the request and from what this stand-in approved before:
// - Every request gets a new numeric GatewayTxnId (header), counting up from a start taken from the
//   clock, so ids differ between runs. Header GatewayRspCode 0 "Success" when the request was taken.
// - CreditSale / CreditAuth: issuer answer in the CreditSale / CreditAuth block by the amount's cents:
//     cents .13 -> RspCode "05" DECLINE;
//     cents .22 -> RspCode "10" PARTIAL APPROVAL for half the amount (rounded down to a cent) when
//                  AllowPartialAuth is Y, else RspCode "51" INSUFFICIENT FUNDS;
//     any other -> RspCode "00" APPROVAL.
//   Approved ones get a 6-digit AuthCode computed from the GatewayTxnId and the amount, a RefNbr,
//   the card brand from the card number (4 Visa, 34/37 Amex, 51-55/22-27 MC, 6 Disc), and for a chip
//   card (EMVData sent) EMVIssuerResp with tags 91 and 8A. A sale goes into the open batch, an auth
//   waits for CreditAddToBatch.
// - CreditAddToBatch, CreditTxnEdit (tip adjust, TC upload), CreditAdditionalAuth, CreditVoid,
//   CreditReversal and a linked CreditReturn name an earlier GatewayTxnId: if it is not an approved,
//   not voided/reversed transaction of the open batch (or a pending auth), the header answers
//   GatewayRspCode 3 with the reason. Void and reversal take it out of the batch; a return enters
//   the batch with its amount subtracted; a standalone return (card data) is approved as a new one.
// - ChipCardDecline is recorded and answered with Success (nothing enters the batch).
// - BatchClose: BatchId, BatchSeqNbr, TxnCnt and TotalAmt (sales + tips - returns) of the approved,
//   not voided transactions of the open batch; then a new batch opens. With nothing in the batch
//   the header answers GatewayRspCode 5 "No current batch".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Hps.Exchange.PosGateway.Client;

namespace HostStandIns
{
    public class HeartlandStandIn : SoapStandIn
    {
        class Txn
        {
            public long Id;
            public string Kind;
            public decimal Amt;
            public decimal Gratuity;
            public bool InBatch;
            public bool Voided;
            public string CardType;
        }

        readonly object Lock = new object();
        readonly Dictionary<long, Txn> Txns = new Dictionary<long, Txn>();
        long NextId = (long)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds * 10;
        int BatchId = 1000 + (int)(DateTime.UtcNow.Ticks % 1000);
        int BatchSeqNbr = 1;

        protected override object Answer(XmlElement Body, out XmlRootAttribute Root)
        {
            Root = null;
            PosRequest req = Read<PosRequest>(Body);
            PosRequestVer10Transaction t = req.Item.Transaction;
            lock (Lock)
            {
                PosResponseVer10Header h = new PosResponseVer10Header { GatewayTxnId = ++NextId, GatewayRspCode = 0, GatewayRspMsg = "Success" };
                PosResponseVer10 r = new PosResponseVer10 { Header = h };
                switch (t.ItemElementName)
                {
                    case ItemChoiceTypePosRequestVer10Transaction.CreditSale:
                        {
                            CreditSaleReqBlock1Type b = ((PosCreditSaleReqType)t.Item).Block1;
                            r.Transaction = Authorize(h.GatewayTxnId, "Sale", b.Amt, b.GratuityAmtInfoSpecified ? b.GratuityAmtInfo : 0, b.AllowPartialAuthSpecified && b.AllowPartialAuth == booleanType.Item1, b.CardData, b.EMVData);
                            r.Transaction.ItemElementName = ItemChoiceTypePosResponseVer10Transaction.CreditSale;
                            break;
                        }
                    case ItemChoiceTypePosRequestVer10Transaction.CreditAuth:
                        {
                            CreditAuthReqBlock1Type b = ((PosCreditAuthReqType)t.Item).Block1;
                            r.Transaction = Authorize(h.GatewayTxnId, "Auth", b.Amt, b.GratuityAmtInfoSpecified ? b.GratuityAmtInfo : 0, b.AllowPartialAuthSpecified && b.AllowPartialAuth == booleanType.Item1, b.CardData, b.EMVData);
                            r.Transaction.ItemElementName = ItemChoiceTypePosResponseVer10Transaction.CreditAuth;
                            break;
                        }
                    case ItemChoiceTypePosRequestVer10Transaction.CreditAddToBatch:
                        {
                            PosCreditAddToBatchReqType b = (PosCreditAddToBatchReqType)t.Item;
                            Txn o = Original(h, b.GatewayTxnId, false);
                            if (o == null) break;
                            if (o.Kind != "Auth") { Fail(h, 3, "Transaction is already in the batch"); break; }
                            if (b.AmtSpecified) o.Amt = b.Amt;
                            if (b.GratuityAmtInfoSpecified) o.Gratuity = b.GratuityAmtInfo;
                            o.Kind = "Sale";
                            o.InBatch = true;
                            break;
                        }
                    case ItemChoiceTypePosRequestVer10Transaction.CreditTxnEdit:
                        {
                            PosCreditTxnEditReqType b = (PosCreditTxnEditReqType)t.Item;
                            Txn o = Original(h, b.GatewayTxnId, false);
                            if (o == null) break;
                            if (b.AmtSpecified) o.Amt = b.Amt;
                            if (b.GratuityAmtInfoSpecified) o.Gratuity = b.GratuityAmtInfo;
                            break;
                        }
                    case ItemChoiceTypePosRequestVer10Transaction.CreditAdditionalAuth:
                        {
                            CreditAdditionalAuthReqBlock1Type b = ((PosCreditAdditionalAuthReqType)t.Item).Block1;
                            Txn o = Original(h, b.GatewayTxnId, false);
                            if (o == null) break;
                            o.Amt += b.Amt;
                            break;
                        }
                    case ItemChoiceTypePosRequestVer10Transaction.CreditVoid:
                        {
                            Txn o = Original(h, ((PosCreditVoidReqType)t.Item).GatewayTxnId, true);
                            if (o != null) o.Voided = true;
                            break;
                        }
                    case ItemChoiceTypePosRequestVer10Transaction.CreditReversal:
                        {
                            CreditReversalReqBlock1Type b = ((PosCreditReversalReqType)t.Item).Block1;
                            Txn o = Original(h, b.GatewayTxnId, false);
                            if (o != null) o.Voided = true;
                            break;
                        }
                    case ItemChoiceTypePosRequestVer10Transaction.CreditReturn:
                        {
                            CreditReturnReqBlock1Type b = ((PosCreditReturnReqType)t.Item).Block1;
                            string cardType;
                            if (b.GatewayTxnIdSpecified)
                            {
                                Txn o = Original(h, b.GatewayTxnId, false);
                                if (o == null) break;
                                cardType = o.CardType;
                            }
                            else
                                cardType = CardBrand(b.CardData);
                            Txns[h.GatewayTxnId] = new Txn { Id = h.GatewayTxnId, Kind = "Return", Amt = b.Amt, InBatch = true, CardType = cardType };
                            break;
                        }
                    case ItemChoiceTypePosRequestVer10Transaction.ChipCardDecline:
                        Txns[h.GatewayTxnId] = new Txn { Id = h.GatewayTxnId, Kind = "ChipDecline", Amt = ((PosChipCardDeclineReqType)t.Item).Block1.Amt, Voided = true };
                        break;
                    case ItemChoiceTypePosRequestVer10Transaction.BatchClose:
                        {
                            List<Txn> batch = Txns.Values.Where(x => x.InBatch && !x.Voided).ToList();
                            if (batch.Count == 0) { Fail(h, 5, "No current batch"); break; }
                            r.Transaction = new PosResponseVer10Transaction
                            {
                                ItemElementName = ItemChoiceTypePosResponseVer10Transaction.BatchClose,
                                Item = new PosBatchCloseRspType
                                {
                                    BatchId = BatchId,
                                    BatchSeqNbr = BatchSeqNbr,
                                    TxnCnt = batch.Count,
                                    TotalAmt = batch.Sum(x => x.Kind == "Return" ? -x.Amt : x.Amt + x.Gratuity),
                                }
                            };
                            // The closed batch's transactions can no longer be changed.
                            foreach (Txn x in Txns.Values.Where(x => x.InBatch))
                                x.Voided = true;
                            BatchId++;
                            BatchSeqNbr++;
                            break;
                        }
                    default:
                        Fail(h, 1, "Unsupported transaction " + t.ItemElementName);
                        break;
                }
                AuthRspStatusType a = r.Transaction == null ? null : r.Transaction.Item as AuthRspStatusType;
                Console.WriteLine("Heartland: " + t.ItemElementName + " -> GatewayTxnId=" + h.GatewayTxnId + " GatewayRspCode=" + h.GatewayRspCode + " " + h.GatewayRspMsg
                    + (a == null ? "" : " RspCode=" + a.RspCode + " " + a.RspText + " AuthCode=" + a.AuthCode));
                return new PosResponse { Item = r };
            }
        }

        PosResponseVer10Transaction Authorize(long id, string kind, decimal amt, decimal gratuity, bool allowPartial, CardDataType card, EMVDataType emv)
        {
            AuthRspStatusType a = new AuthRspStatusType { CardType = CardBrand(card) };
            long cents = Cents(amt) % 100;
            decimal approved = amt;
            if (cents == 13)
            {
                a.RspCode = "05";
                a.RspText = "DECLINE";
            }
            else if (cents == 22 && !allowPartial)
            {
                a.RspCode = "51";
                a.RspText = "INSUFFICIENT FUNDS";
            }
            else
            {
                if (cents == 22)
                {
                    approved = Math.Floor(amt * 50) / 100;
                    a.RspCode = "10";
                    a.RspText = "PARTIAL APPROVAL";
                    a.AuthAmt = approved;
                    a.AuthAmtSpecified = true;
                }
                else
                {
                    a.RspCode = "00";
                    a.RspText = "APPROVAL";
                }
                a.AuthCode = ((id * 7919 + Cents(amt)) % 1000000).ToString("D6");
                a.RefNbr = (id % 1000000000000).ToString("D12");
                Txns[id] = new Txn { Id = id, Kind = kind, Amt = approved, Gratuity = gratuity, InBatch = kind == "Sale", CardType = a.CardType };
            }
            if (emv != null && !string.IsNullOrEmpty(emv.EMVTagData))
            {
                // Tag 91 (issuer authentication data, 10 bytes) and tag 8A (the response code in ASCII).
                string arc = Hex(a.RspCode);
                a.EMVIssuerResp = "910A" + Hex((a.AuthCode ?? "000000")) + arc + "0000" + "8A02" + arc;
            }
            return new PosResponseVer10Transaction { Item = a };
        }

        /// <summary>The earlier transaction a follow-up names, or null with GatewayRspCode 3 set.</summary>
        Txn Original(PosResponseVer10Header h, long id, bool voiding)
        {
            Txn o;
            if (!Txns.TryGetValue(id, out o))
                Fail(h, 3, "Transaction " + id + " not found");
            else if (o.Voided)
                Fail(h, 3, "Transaction " + id + " is voided, reversed or in a closed batch");
            else
                return o;
            return null;
        }

        static void Fail(PosResponseVer10Header h, int code, string msg)
        {
            h.GatewayRspCode = code;
            h.GatewayRspMsg = msg;
        }

        static string CardBrand(CardDataType card)
        {
            string pan = "";
            if (card != null && card.Item is CardDataTypeManualEntry)
                pan = ((CardDataTypeManualEntry)card.Item).CardNbr ?? "";
            else if (card != null && card.Item is CardDataTypeTrackData)
                pan = new string((((CardDataTypeTrackData)card.Item).Value ?? "").TrimStart(';', '%', 'B').TakeWhile(char.IsDigit).ToArray());
            if (pan.StartsWith("4")) return "Visa";
            if (pan.StartsWith("34") || pan.StartsWith("37")) return "Amex";
            if (pan.Length >= 2 && (pan[0] == '5' && pan[1] >= '1' && pan[1] <= '5' || pan[0] == '2' && pan[1] >= '2' && pan[1] <= '7')) return "MC";
            if (pan.StartsWith("6")) return "Disc";
            return "Unknown";
        }

        static string Hex(string ascii)
        {
            return string.Concat(ascii.Select(c => ((int)c).ToString("X2")));
        }
    }
}
