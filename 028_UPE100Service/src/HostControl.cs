/*
 * Turns text that arrives on the socket into Req objects, runs each under one lock through
 * Dispatch, and serialises each Resp back into the reply. Init builds the card reader from
 * Info.CardReaderType and the payment object from Info.PaymentType and passes the reader to it;
 * HasPayment rebuilds the payment object whenever Info.PaymentType has changed since. Card
 * transactions go through ReadCard, the reader's EMV steps, HostCall and DeferTxn, and stored
 * pending transactions are sent first by SendPending. Card data reaches the payment object through
 * the static CardInfo, which KeyedCardData and ReadCard set before the host call, so only one
 * transaction may use it at a time. After each Txn command a cloud report is started when
 * Info.CloudTrReport is on.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

using AsyncSocket;
using BrataLio;
using FileIO;
using LogLib;
using MessagePool;
using Payment;
using SysInfo;
using XML_Command_Message;

namespace UPE100Service
{
    /// <summary>
    /// The payment engine behind the socket server: each Req that arrives is answered with a Resp.
    /// Transactions run one at a time through the card reader that UPE100.ini CardReaderType names
    /// and the payment host that PaymentType names.
    /// </summary>
    public partial class HostControl
    {
        /// <summary>
        /// Assigned by the caller; while it is null, UpdateApp and ForceUpdateApp answer 0012.
        /// </summary>
        public TMS.TMS_Control TMS { get; set; }

        /// <summary>
        /// Null when CreateCardReader has no class for the type; the methods here reach it only
        /// after ReaderReady is checked.
        /// </summary>
        public ICardReader CardReader { get; set; }

        /// <summary>
        /// Null when the payment type has no class or its construction threw; HasPayment turns that
        /// into 0012 answers.
        /// </summary>
        private IPayment Payment { get; set; }

        /// <summary>
        /// The Info.PaymentType that Payment was built for.
        /// </summary>
        private ePaymentType PaymentBuiltFor;

        /// <summary>
        /// False when the reader could not be created or opened: card requests then answer FF00.
        /// </summary>
        private bool ReaderReady { get; set; }

        /// <summary>
        /// Empty until readreaderinfo succeeds, so readreaderinfo must run before
        /// CheckAndUpdateFirmware: an empty version contains no non-empty VER, and the update would
        /// be started.
        /// </summary>
        private string ReaderVersion = "";

        /// <summary>
        /// One converter serves socket parsing, response serialisation and the stored request XML
        /// of pending mode.
        /// </summary>
        private readonly UPE_XML.Convert XmlConvert = new UPE_XML.Convert();

        /// <summary>
        /// Held by Handle around Dispatch and by ReadIni_Default around the rebuild, so the payment
        /// object isn't replaced while a dispatched request uses it, and the static CardInfo serves
        /// one transaction at a time.
        /// </summary>
        private readonly object TxnLock = new object();

        /// <summary>
        /// Text of a request that arrived in pieces, by remote end point, until its closing tag.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> Pending = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Opened by Init only when Info.PL2303IO_Type is non-zero.
        /// </summary>
        private PL2303IO PL2303 = new PL2303IO();

        /// <summary>
        /// Nothing is built here: Init creates the reader and the payment object, and the caller
        /// assigns TMS.
        /// </summary>
        public HostControl()
        {
        }

        #region Init

        /// <summary>
        /// Creates and opens the reader, then the payment host, and hands the reader to it.
        /// </summary>
        public void Init()
        {
            // Only the description strings are set; the SystemBusy flag that Handle tests is left
            // to the caller.
            Info.SystemBusy_FuncName = "System Initilizing";
            Info.SystemBusy_Desc = "Card Reader Init";

            // A PL2303IO failure is only logged, and reader init goes on.
            if (Info.PL2303IO_Type != 0)
            {
                try
                {
                    PL2303.open(Info.PL2303IO_Type);
                }
                catch (Exception ex)
                {
                    WriteLog("[Error] PL2303IO open : " + ex.Message);
                }
            }

            try
            {
                CardReader = CreateCardReader(Info.CardReaderType);
                // ReaderReady is true only when a reader object exists and Open returns true; an
                // exception from the constructor or from Open leaves it false.
                ReaderReady = CardReader != null && CardReader.Open(false, true);
            }
            catch (Exception ex)
            {
                WriteLog("[Error] Card reader init : " + ex.Message);
                ReaderReady = false;
            }
            WriteLog("Card reader " + Info.CardReaderType + (ReaderReady ? " is open" : " failed to open"));

            Info.SystemBusy_Desc = "Payment Init";
            // The payment object is built even when the reader failed, so commands that need no
            // card, such as Void or settlement, still work.
            CreatePayment();
        }

        private ICardReader CreateCardReader(eCardReaderType ReaderType)
        {
            // The processor name, such as the enum's text, is handed to most reader constructors.
            string PaymentTypeStr = Info.PaymentType.ToString();

            switch (ReaderType)
            {
                case eCardReaderType.None:
                    return new UPE_SCR215E_MITANIX2.CardReader_NoDevice();
                case eCardReaderType.MITANIX2:
                    return new UPE_SCR215E_MITANIX2.CardReader_SCR215E_MITANIX2(PaymentTypeStr);
                case eCardReaderType.TA:
                    return new UPE_SCR215E_TA.CardReader_SCR215E_TA(PaymentTypeStr);
                case eCardReaderType.PT:
                    return new UPE_SCR215E_PT.CardReader_SCR215E_PT(PaymentTypeStr);
                case eCardReaderType.SPAD001:
                    return new UPE_SPAD001.CardReader_SPAD001(PaymentTypeStr, "ACM");
                case eCardReaderType.SPAD001_TA:
                    return new UPE_SPAD001_TA.CardReader_SPAD001_TA(PaymentTypeStr, "ACM");
                case eCardReaderType.TORLERIX:
                    return new BRALELIN.CardReader_TORLERIX(PaymentTypeStr, Info.SYLEDOR680ComPortName, Info.SYLEDOR680Baudrate);
                case eCardReaderType.BEZEL8:
                    return new UPE_BEZEL8.CardReader_BEZEL8(PaymentTypeStr);
                default:
                    // DRAVENO/MCH200 and A10P readers have no CardReader class.
                    WriteLog("[Error] No card reader class for " + ReaderType);
                    // Null here makes Init set ReaderReady false, so card requests answer FF00.
                    return null;
            }
        }

        private void CreatePayment()
        {
            // Recorded before construction, so a build that fails is not retried by HasPayment
            // until Info.PaymentType changes again.
            PaymentBuiltFor = Info.PaymentType;
            try
            {
                switch (Info.PaymentType)
                {
                    case ePaymentType.SYLEDOR:
                        Payment = new Payment_Demo();
                        break;
                    case ePaymentType.Heartland:
                        Payment = new Payment_Heartland();
                        break;
                    case ePaymentType.FirstData:
                        Payment = new Payment_FirstData();
                        break;
                    default:
                        Payment = null;
                        WriteLog("[Error] Payment type not supported : " + Info.PaymentType);
                        break;
                }
                if (Payment != null)
                {
                    // The payment object gets the same reader instance, which may be null.
                    Payment.CardReader = CardReader;
                }
            }
            catch (Exception ex)
            {
                // After a construction exception Payment stays null, and payment commands answer
                // 0012.
                Payment = null;
                WriteLog("[Error] Payment init : " + ex.ToString());
            }
        }

        /// <summary>
        /// Reads the reader's version once it is open.
        /// </summary>
        public void readreaderinfo()
        {
            // While the reader is not open nothing is read and ReaderVersion keeps its value.
            if (!ReaderReady)
            {
                return;
            }
            try
            {
                ReaderVersion = CardReader.GetVersion();
                WriteLog("Card reader version : " + ReaderVersion);
            }
            catch (Exception ex)
            {
                WriteLog("[Error] readreaderinfo : " + ex.Message);
            }
        }

        /// <summary>
        /// Payment.ini changed (TMS parameter download): its settings are read again by building
        /// the payment host anew.
        /// </summary>
        public void ReadIni_Default(ref clsIniFile PaymentIni)
        {
            // A missing IndustryType keeps the current merchant mode.
            Info.MerchantMode = (eMerchantMode)PaymentIni.ReadInt("Main", "IndustryType", (int)Info.MerchantMode);
            // The lock waits for a running transaction to finish before the payment object is
            // rebuilt with the new Payment.ini values.
            lock (TxnLock)
            {
                CreatePayment();
            }
        }

        /// <summary>
        /// VER.ini [SCH001FIRMWARE] VER names the reader firmware shipped beside the service (file
        /// VER + ".bin", as the tool and the update app use it); a reader reporting another
        /// version is updated.
        /// </summary>
        public void CheckAndUpdateFirmware()
        {
            if (!ReaderReady)
            {
                return;
            }
            try
            {
                clsIniFile ini = new clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "VER.ini", true);
                // With no VER key the default "NULL" names "NULL.bin"; when that file is absent,
                // nothing is updated.
                string Version = ini.ReadString("SCH001FIRMWARE", "VER", "NULL");
                string FwFile = AppDomain.CurrentDomain.BaseDirectory + Version + ".bin";
                // Example: a reader reporting "V1.2.3 build 7" against VER "V1.2.3" is left alone;
                // the update also needs the .bin file to exist.
                if (ReaderVersion.Contains(Version) || !System.IO.File.Exists(FwFile))
                {
                    return;
                }
                WriteLog("Reader firmware " + ReaderVersion + " -> " + Version);
                // The UpdateFw result is only logged; readreaderinfo then refreshes ReaderVersion
                // from the reader.
                WriteLog("UpdateFw : " + CardReader.UpdateFw(FwFile));
                readreaderinfo();
            }
            catch (Exception ex)
            {
                WriteLog("[Error] CheckAndUpdateFirmware : " + ex.Message);
            }
        }

        #endregion

        #region Socket

        /// <summary>
        /// For each socket read: any held text of this remote end point is prepended, every
        /// complete request is answered, an unfinished tail is held for the next read, and all
        /// responses go back in one reply.
        /// </summary>
        public SocketCallBackResult ServerReadCallBack(string Data, string RemoteIP, bool EnableSSL, clsStateObject State)
        {
            SocketCallBackResult Result = new SocketCallBackResult();

            string Text;
            // TryRemove takes the held text out, so it is either consumed here or stored again
            // below, never left stale.
            Pending.TryRemove(RemoteIP, out Text);
            Text = (Text ?? "") + Data;

            // Rest below is Text after the summed lengths, which presumes SplitXML's pieces are
            // the leading, back-to-back parts of Text.
            List<string> ReqList = XmlConvert.SplitXML(Text);
            int Used = 0;
            foreach (string ReqXml in ReqList)
            {
                Used += ReqXml.Length;
                Result.Data += XmlConvert.ToXML(Handle(ReqXml));
            }

            string Rest = Text.Substring(Used);
            string RestTrim = Rest.Trim();
            // Example: "<Req>...</Req><Re" gives one response and holds "<Re", because it is a
            // prefix of "<Req>"; the tail is held untrimmed.
            if (RestTrim.Length > 0 && (RestTrim.StartsWith("<Req>") || "<Req>".StartsWith(RestTrim)))
            {
                // The start of a request whose end comes with the next read.
                Pending[RemoteIP] = Rest;
            }
            else if (RestTrim.Length > 0)
            {
                // Any other leftover, such as stray text after a request, is answered with one
                // 0017 under an empty request's header.
                Resp Error = new Resp(new Req());
                Error.SetStatusCodeText(StatusCodePool.Cmd_Format_Incorrect_0017);
                Result.Data += XmlConvert.ToXML(Error);
            }

            // With nothing to send, for example when only part of a request has arrived, no reply
            // is written.
            if (Result.Data.Length == 0)
            {
                Result.NoReply = true;
            }
            return Result;
        }

        /// <summary>
        /// Answers one request. Parsing and dispatch errors become their status codes.
        /// </summary>
        public Resp Handle(string ReqXml)
        {
            // Text that doesn't parse into a Req is answered 0017 under an empty request's header.
            Req Txn_Req = XmlConvert.ToObject<Req>(ReqXml);
            if (Txn_Req == null)
            {
                Resp Bad = new Resp(new Req());
                Bad.SetStatusCodeText(StatusCodePool.Cmd_Format_Incorrect_0017);
                return Bad;
            }

            Resp Txn_Resp = new Resp(Txn_Req);
            // The busy check comes before the lock, so requests during init are answered 0001 at
            // once instead of waiting.
            if (Info.SystemBusy)
            {
                Txn_Resp.SetStatusCodeText(StatusCodePool.Not_Ready_0001);
                return Txn_Resp;
            }

            // One request at a time across all connections: a second client's transaction waits
            // for the card and the host of the first.
            lock (TxnLock)
            {
                try
                {
                    Dispatch(Txn_Req, ref Txn_Resp);
                }
                catch (Exception ex)
                {
                    WriteLog("[Error] " + ex.ToString());
                    // An exception sets FFFF, while the fields Dispatch already filled stay in the
                    // response.
                    Txn_Resp.SetStatusCodeText(StatusCodePool.Fatal_Error_FFFF);
                }
            }

            // The report is started after the lock is released; SendCloud_ReportTxn skips
            // responses without Data.Txn, and its post runs on a worker task.
            if (Info.CloudTrReport && Txn_Req.Cmd != null && Txn_Req.Cmd.CmdId == CmdPool.Txn)
            {
                SendCloud_ReportTxn(Txn_Req, Txn_Resp);
            }
            return Txn_Resp;
        }

        private void Dispatch(Req Txn_Req, ref Resp Txn_Resp)
        {
            // A missing Cmd gives a null CmdId, which falls to 001A; a missing Param is replaced
            // by an empty one so the branches only test its parts.
            string CmdId = Txn_Req.Cmd == null ? null : Txn_Req.Cmd.CmdId;
            Req_Param Param = Txn_Req.Param ?? new Req_Param();

            switch (CmdId)
            {
                case CmdPool.Txn:
                    Transaction(Txn_Req, ref Txn_Resp);
                    return;
                case CmdPool.TxnSettlement:
                    if (HasPayment(ref Txn_Resp))
                    {
                        // Stored transactions are sent before settlement, so they are in the batch
                        // that closes.
                        SendPending();
                        Payment.Settlement(Txn_Req, ref Txn_Resp);
                    }
                    return;
                case CmdPool.ConfigMgmt:
                    if (Param.Config == null)
                    {
                        Txn_Resp.SetStatusCodeText(StatusCodePool.Parameter_Error_0019);
                    }
                    else if (HasPayment(ref Txn_Resp))
                    {
                        Payment.UpdateConfigSetting(Txn_Req, ref Txn_Resp);
                    }
                    return;
                case CmdPool.Get:
                    GetInfo(Param, ref Txn_Resp);
                    return;
                case CmdPool.Set:
                    // Set with Param.Sys runs a system operation; without it, Set sets a clock.
                    if (Param.Sys != null)
                    {
                        SystemMgmt(Param.Sys, ref Txn_Resp);
                    }
                    else
                    {
                        SetInfo(Param, ref Txn_Resp);
                    }
                    return;
                case CmdPool.Upd:
                    // Upd without Param.Sys gets SystemMgmt's 0019.
                    SystemMgmt(Param.Sys, ref Txn_Resp);
                    return;
                default:
                    Txn_Resp.SetStatusCodeText(StatusCodePool.Unrecognized_Cmd_001A);
                    return;
            }
        }

        #endregion

        #region Transaction

        private bool HasPayment(ref Resp Txn_Resp)
        {
            // The rebuild happens inside Dispatch, so the transaction lock is already held.
            if (PaymentBuiltFor != Info.PaymentType)
            {
                // UPE100.ini named another processor after the host was built (TMS download).
                CreatePayment();
            }
            if (Payment == null)
            {
                // 0012 also covers a processor type without a class and a build that threw.
                Txn_Resp.SetStatusCodeText(StatusCodePool.Txn_Type_Not_Support_0012);
                return false;
            }
            return true;
        }

        private static bool AmountOK(Req_Txn Txn)
        {
            double Amt;
            // TxnAmt is required and must parse as 0 or more; TipAmt may be empty, but if given
            // must also parse as 0 or more. Example: "1,000.50" with tip "" passes, since
            // NumberStyles.Number allows the group separator; "-1" fails.
            return !string.IsNullOrEmpty(Txn.TxnAmt) && double.TryParse(Txn.TxnAmt, NumberStyles.Number, CultureInfo.InvariantCulture, out Amt) && Amt >= 0
                && (string.IsNullOrEmpty(Txn.TipAmt) || double.TryParse(Txn.TipAmt, NumberStyles.Number, CultureInfo.InvariantCulture, out Amt) && Amt >= 0);
        }

        private void Transaction(Req Txn_Req, ref Resp Txn_Resp)
        {
            Req_Txn Txn = Txn_Req.Param == null ? null : Txn_Req.Param.Txn;
            // A Txn command without Param.Txn or without TxnType answers 0017 before the payment
            // object is checked.
            if (Txn == null || string.IsNullOrEmpty(Txn.TxnType))
            {
                Txn_Resp.SetStatusCodeText(StatusCodePool.Cmd_Format_Incorrect_0017);
                return;
            }
            if (!HasPayment(ref Txn_Resp))
            {
                return;
            }

            // Only the types that carry an amount are checked; Void, Reversal, Token and
            // BatchClose skip it.
            switch (Txn.TxnType)
            {
                case CmdPool.TxnType_Sale:
                case CmdPool.TxnType_AuthOnly:
                case CmdPool.TxnType_Return:
                case CmdPool.TxnType_ForceSale:
                case CmdPool.TxnType_AdditionalAuth:
                case CmdPool.TxnType_AuthCapture:
                case CmdPool.TxnType_TipAdj:
                    if (!AmountOK(Txn))
                    {
                        Txn_Resp.SetStatusCodeText(StatusCodePool.Amount_Incorrect_0015);
                        return;
                    }
                    break;
            }

            // Stored transactions are sent before every type, including an unknown type that then
            // answers 0012.
            SendPending();
            switch (Txn.TxnType)
            {
                case CmdPool.TxnType_Sale:
                case CmdPool.TxnType_AuthOnly:
                case CmdPool.TxnType_Return:
                    CardTransaction(Txn_Req, ref Txn_Resp);
                    break;
                case CmdPool.TxnType_ForceSale:
                    // A force sale always takes the card from the request; the reader is not used.
                    KeyedCardData(Txn);
                    Payment.ForceSale(Txn_Req, ref Txn_Resp);
                    break;
                case CmdPool.TxnType_Void:
                    Payment.Void(Txn_Req, ref Txn_Resp);
                    break;
                case CmdPool.TxnType_TipAdj:
                    Payment.TipAdj(Txn_Req, ref Txn_Resp);
                    break;
                case CmdPool.TxnType_AdditionalAuth:
                    Payment.AdditionalAuth(Txn_Req, ref Txn_Resp);
                    break;
                case CmdPool.TxnType_AuthCapture:
                    Payment.AuthCapture(Txn_Req, ref Txn_Resp, false, false);
                    break;
                case CmdPool.TxnType_Reversal:
                    Payment.Reversal(Txn_Req, ref Txn_Resp);
                    break;
                case CmdPool.TxnType_Token:
                    // A token request with a card number is keyed; otherwise the card is read, and
                    // the code waits for its removal after the host call.
                    if (!string.IsNullOrEmpty(Txn.CardNbr))
                    {
                        KeyedCardData(Txn);
                        Payment.TokenRequest(Txn_Req, ref Txn_Resp);
                    }
                    else if (ReadCard(ref Txn_Resp))
                    {
                        Payment.TokenRequest(Txn_Req, ref Txn_Resp);
                        CardReader.WaitRemoveCard();
                    }
                    break;
                case CmdPool.TxnType_BatchClose:
                    // Pending transactions were already sent above, so the batch closes with them.
                    Payment.Settlement(Txn_Req, ref Txn_Resp);
                    break;
                default:
                    // Types with no case here answer 0012 after the pending transactions have been
                    // sent.
                    Txn_Resp.SetStatusCodeText(StatusCodePool.Txn_Type_Not_Support_0012);
                    break;
            }
        }

        /// <summary>
        /// Card data keyed in (manual sale) or a token (token sale), taken from the request.
        /// </summary>
        private static void KeyedCardData(Req_Txn Txn)
        {
            // CardNbr wins over Token; with both empty the card ID is "".
            string Pan = !string.IsNullOrEmpty(Txn.CardNbr) ? Txn.CardNbr : (Txn.Token ?? "");
            CardInfo.CardInsertMode = eCardInsertMode.Manual;
            CardInfo.TrackDataType = eTrackDataType.ManualEntry;
            CardInfo.AID = "";
            CardInfo.AID_Full = "";
            CardInfo.ManualKeyIn = true;
            CardInfo.ismanaual = true;
            CardInfo.CardID = Pan;
            CardInfo.MaskCardID = Pan;
            CardInfo.CVV2 = Txn.CVV;
            // Year first, then month, each left-padded to two characters: year "5" and month "3"
            // give "0503"; a four-digit year is kept whole.
            CardInfo.ExpDate = (Txn.ExpireYear ?? "").PadLeft(2, '0') + (Txn.ExpireMonth ?? "").PadLeft(2, '0');
            CardInfo.ZipCode = Txn.AVS == null ? null : Txn.AVS.PostalCode;
            CardInfo.StreetNo = Txn.AVS == null ? null : Txn.AVS.Addr;
            // AIDs and EMV data are cleared so that a previous chip card's values don't reach a
            // keyed host call.
            CardInfo.EmvData = "";
        }

        /// <summary>
        /// Waits for a card; false (with the status set) when there is none.
        /// </summary>
        private bool ReadCard(ref Resp Txn_Resp)
        {
            // With no open reader, FF00 is answered before any wait.
            if (!ReaderReady)
            {
                Txn_Resp.SetStatusCodeText(StatusCodePool.Peripheral_Comm_Problem_FF00);
                return false;
            }
            // The manual flags and the card ID of an earlier keyed transaction are cleared before
            // the reader takes a card.
            CardInfo.ManualKeyIn = false;
            CardInfo.ismanaual = false;
            CardInfo.CardID = "";
            // When the reader's wait returns false, FF04 is answered and no card-removal wait
            // follows.
            if (!CardReader.WaitInsertCard(true, true, 60))
            {
                Txn_Resp.SetStatusCodeText(StatusCodePool.Timeout_Error_FF04);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sale, auth only and refund. Keyed and token sales take the card from the request; a
        /// card present sale waits for the card and, for a chip, runs the EMV steps around the
        /// host call, then waits for the card to be removed.
        /// </summary>
        private void CardTransaction(Req Txn_Req, ref Resp Txn_Resp)
        {
            Req_Txn Txn = Txn_Req.Param.Txn;
            // Card present only when both CardNbr and Token are empty.
            bool CardPresent = string.IsNullOrEmpty(Txn.CardNbr) && string.IsNullOrEmpty(Txn.Token);

            if (!CardPresent)
            {
                KeyedCardData(Txn);
                HostCall(Txn_Req, ref Txn_Resp, false);
                // DeferTxn runs after the host call and may replace a 1002/1003 answer with a
                // deferred approval.
                DeferTxn(Txn_Req, ref Txn_Resp, false);
                return;
            }

            if (!ReadCard(ref Txn_Resp))
            {
                return;
            }

            // Three insert modes count as chip and take the EMV steps; a fallback card skips them
            // and is passed to the host as a flag.
            bool IsChip = CardInfo.CardInsertMode == eCardInsertMode.EMV || CardInfo.CardInsertMode == eCardInsertMode.ICC || CardInfo.CardInsertMode == eCardInsertMode.ChipCard;
            bool IsFallback = CardInfo.CardInsertMode == eCardInsertMode.Fallback;
            // The try starts after the card was read, so the removal wait in finally runs on every
            // path from here, including the decline return and exceptions.
            try
            {
                if (IsChip)
                {
                    string ErrMsg = "";
                    // The steps short-circuit: a failure skips the later ones. The currency
                    // defaults to "840" and the tip to "0".
                    if (!CardReader.T11_SelectAP()
                        || !CardReader.T15_StartTxn(Txn.TxnAmt, Txn.CurrCode ?? "840", Txn.TipAmt ?? "0", Txn.TxnType)
                        || !CardReader.T2H1_GetOnlineAuthData(ref ErrMsg))
                    {
                        // The card declined offline (or the EMV steps failed).
                        WriteLog("EMV declined : " + CardInfo.Emv_Result + " " + ErrMsg);
                        // The host is told of the decline; the answer stays the card's decline.
                        Payment.ChipCardDecline(Txn_Req, ref Txn_Resp);
                        // These are set after ChipCardDecline, so they override whatever TxnResult
                        // and status it wrote.
                        Txn_Resp.SetTxnResult("01");
                        Txn_Resp.SetStatusCodeText(StatusCodePool.Txn_Terminate_0007);
                        return;
                    }
                }

                HostCall(Txn_Req, ref Txn_Resp, IsFallback);
                // The fallback flag is stored with a deferred transaction, so a later replay is
                // sent the same way.
                DeferTxn(Txn_Req, ref Txn_Resp, IsFallback);

                if (IsChip)
                {
                    // Only TxnResult "02" counts as approved; a deferred answer carries "04", so
                    // the card is sent "05" for it.
                    bool Approved = Txn_Resp.Data != null && Txn_Resp.Data.Txn != null && Txn_Resp.Data.Txn.TxnResult == "02";
                    string Arc = Approved ? "00" : "05";
                    // The order matters: the host's result goes to the card first, then the
                    // outcome data is read, and the TC upload runs only for an approved
                    // transaction.
                    CardReader.T71_SendOnlineAuthCodeToReader(Approved, Arc);
                    CardReader.T21_GetOutcomeData();
                    if (Approved)
                    {
                        Payment.TcUpload(Txn_Req, ref Txn_Resp);
                    }
                }
            }
            finally
            {
                CardReader.WaitRemoveCard();
            }
        }

        private void HostCall(Req Txn_Req, ref Resp Txn_Resp, bool IsFallback)
        {
            // Only Sale, AuthOnly and Return reach the host here; any other type leaves the
            // response unchanged.
            switch (Txn_Req.Param.Txn.TxnType)
            {
                case CmdPool.TxnType_Sale:
                    Payment.Sale(Txn_Req, ref Txn_Resp, IsFallback, false);
                    break;
                case CmdPool.TxnType_AuthOnly:
                    Payment.AuthOnly(Txn_Req, ref Txn_Resp, IsFallback, false);
                    break;
                case CmdPool.TxnType_Return:
                    Payment.Refund(Txn_Req, ref Txn_Resp, IsFallback, false);
                    break;
            }
        }

        #endregion

        #region Get / Set / System

        private void GetInfo(Req_Param Param, ref Resp Txn_Resp)
        {
            // A Get without Param.Info answers 0019.
            if (Param.Info == null)
            {
                Txn_Resp.SetStatusCodeText(StatusCodePool.Parameter_Error_0019);
                return;
            }
            Resp_Info RespInfo = new Resp_Info();
            RespInfo.Id = Param.Info.Id;
            switch (Param.Info.Id)
            {
                case CmdPool.Info_SysVer:
                    RespInfo.SysVer = Info.SysVer;
                    RespInfo.PaymentEngineVer = Info.PaymentEngineVer;
                    break;
                case CmdPool.Info_PeriVer:
                    // Ids that need the reader answer FF00 while it is not open.
                    if (!ReaderReady)
                    {
                        Txn_Resp.SetStatusCodeText(StatusCodePool.Peripheral_Comm_Problem_FF00);
                        return;
                    }
                    RespInfo.DeviceVer = CardReader.GetVersion();
                    break;
                case CmdPool.Info_SysTime:
                    RespInfo.DateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    break;
                case CmdPool.Info_PeriTime:
                    if (!ReaderReady)
                    {
                        Txn_Resp.SetStatusCodeText(StatusCodePool.Peripheral_Comm_Problem_FF00);
                        return;
                    }
                    RespInfo.DateTime = CardReader.GetReaderTime().ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    break;
                case CmdPool.Info_PaymentProcessorInfo:
                    // HasPayment sets 0012 itself when there is no payment object.
                    if (!HasPayment(ref Txn_Resp))
                    {
                        return;
                    }
                    RespInfo.PaymentProcessorId = Info.PaymentType.ToString();
                    RespInfo.LicenseId = Payment.LicenseID;
                    RespInfo.SiteId = Payment.SiteId;
                    RespInfo.DeviceId = Payment.DeviceId;
                    RespInfo.DeveloperId = Payment.DeveloperId;
                    RespInfo.VersionNo = Payment.VersionNo;
                    RespInfo.ClerkId = Payment.ClerkId;
                    RespInfo.GroupId = Payment.GroupId;
                    RespInfo.MerchantId = Payment.MerchantId;
                    RespInfo.TerminalId = Payment.TerminalId;
                    break;
                case CmdPool.Info_DeviceConfig:
                    // The configured reader type, followed by the reader's device type and
                    // features, or " (not open)".
                    RespInfo.DeviceVer = Info.CardReaderType.ToString() + (ReaderReady ? " " + CardReader.DeviceType + " " + CardReader.FeatureList : " (not open)");
                    RespInfo.PaymentProcessorId = Info.PaymentType.ToString();
                    break;
                default:
                    Txn_Resp.SetStatusCodeText(StatusCodePool.Parameter_Error_0019);
                    return;
            }
            // Data is created only when missing; the error returns above leave the response
            // without Info.
            if (Txn_Resp.Data == null)
            {
                Txn_Resp.Data = new Resp_Data();
            }
            Txn_Resp.Data.Info = RespInfo;
        }

        /// <summary>
        /// Sequential layout keeps the eight 16-bit fields in the order SetLocalTime reads them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SYSTEMTIME
        {
            public ushort wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
        }

        /// <summary>
        /// The time is written through the Windows API, so the service needs the right to change
        /// the clock.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetLocalTime(ref SYSTEMTIME lpSystemTime);

        /// <summary>
        /// Set time: the reader's clock (PeriTime) or the computer's clock (SysTime).
        /// </summary>
        private void SetInfo(Req_Param Param, ref Resp Txn_Resp)
        {
            DateTime NewTime;
            // Text the invariant culture can't parse answers 0019 before the Id is looked at.
            if (Param.Info == null || !DateTime.TryParse(Param.Info.DateTime, CultureInfo.InvariantCulture, DateTimeStyles.None, out NewTime))
            {
                Txn_Resp.SetStatusCodeText(StatusCodePool.Parameter_Error_0019);
                return;
            }
            switch (Param.Info.Id)
            {
                case CmdPool.Info_PeriTime:
                    if (!ReaderReady || CardReader.SetReaderTime(NewTime) < 0)
                    {
                        Txn_Resp.SetStatusCodeText(StatusCodePool.Peripheral_Comm_Problem_FF00);
                    }
                    break;
                case CmdPool.Info_SysTime:
                    try
                    {
                        // wMilliseconds stays 0, so the new clock starts on a whole second.
                        SYSTEMTIME Time = new SYSTEMTIME
                        {
                            wYear = (ushort)NewTime.Year, wMonth = (ushort)NewTime.Month, wDay = (ushort)NewTime.Day,
                            wHour = (ushort)NewTime.Hour, wMinute = (ushort)NewTime.Minute, wSecond = (ushort)NewTime.Second
                        };
                        // A false return from SetLocalTime answers FFFF.
                        if (!SetLocalTime(ref Time))
                        {
                            Txn_Resp.SetStatusCodeText(StatusCodePool.Fatal_Error_FFFF);
                        }
                    }
                    catch (Exception ex)
                    {
                        // No kernel32 (not Windows).
                        WriteLog("[Error] SetLocalTime : " + ex.Message);
                        Txn_Resp.SetStatusCodeText(StatusCodePool.Fatal_Error_FFFF);
                    }
                    break;
                default:
                    // Only PeriTime and SysTime can be set; other Ids answer 0012.
                    Txn_Resp.SetStatusCodeText(StatusCodePool.Txn_Type_Not_Support_0012);
                    break;
            }
        }

        private void SystemMgmt(Req_Sys Sys, ref Resp Txn_Resp)
        {
            if (Sys == null)
            {
                Txn_Resp.SetStatusCodeText(StatusCodePool.Parameter_Error_0019);
                return;
            }
            if (Txn_Resp.Data == null)
            {
                Txn_Resp.Data = new Resp_Data();
            }
            // Resp_Sys with the request's Id is attached before the switch, so even the 0019 of an
            // unknown Id carries it.
            Txn_Resp.Data.Sys = new Resp_Sys { Id = Sys.Id };
            switch (Sys.Id)
            {
                case CmdPool.Sys_Reboot:
                    // A negative Reboot result, like a reader that is not open, answers FF00.
                    if (!ReaderReady || CardReader.Reboot() < 0)
                    {
                        Txn_Resp.SetStatusCodeText(StatusCodePool.Peripheral_Comm_Problem_FF00);
                    }
                    break;
                case CmdPool.Sys_UpdateApp:
                case CmdPool.Sys_ForceUpdateApp:
                    if (TMS == null)
                    {
                        Txn_Resp.SetStatusCodeText(StatusCodePool.Txn_Type_Not_Support_0012);
                        return;
                    }
                    // DownloadProgram is true only for ForceUpdateApp.
                    TMS.DownloadProgram = Sys.Id == CmdPool.Sys_ForceUpdateApp;
                    // The program download ends by starting the update app, which stops this
                    // service: it runs after the response is sent.
                    Task.Run(() => TMS.ProgramDownload_http());
                    break;
                default:
                    Txn_Resp.SetStatusCodeText(StatusCodePool.Parameter_Error_0019);
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Logging errors are swallowed so that logging can't fail a request.
        /// </summary>
        private void WriteLog(string mData)
        {
            try
            {
                Console.WriteLine(mData);
                Log.Info(mData);
            }
            catch (Exception)
            {
            }
        }
    }
}
