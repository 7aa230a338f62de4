/*
 * Drives card payments, voids, reversals, terminal-capture settlement, security key updates and
 * EMV key downloads against the payment host through a SOAP rcService client. Each operation
 * builds a request from the Terminal settings object, sends it with a 40000 ms timeout and logs
 * both directions. It then passes the reply to SetTxnResp_Basic, which maps host codes into the
 * shared XML response and returns a security-key update flag. A per-call ConcurrentDictionary
 * named DataPool carries values such as KeyID, tokens, session context and file offsets between
 * the request builders and the response parsers. When a card transaction ends with status 1003,
 * the record is stored, the code waits out the rest of 40 seconds and then sends up to three
 * timeout reversals. The constructor must run first, because it loads Payment.ini, the client
 * certificate list and the device ID that every later call relies on.
 */
using FileIO;
using LogLib;
using System;
using com.fiserv.Merchant.gmfV10_02;
using com.fiserv.Merchant.gmfV1002;
using com.fiserv.ipg.ElementTypes_r13_0;
using Data_Interface.UPE_Support.MerchantInterface;
using PaymentServices.FiservAPI.LPS;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using BrataLio;
using DallaLio.FirstData;
using UPE_SysInfo;
using UPE_XML;
using static System.DateTime;
using static System.String;
using biz = UPE_SysInfo.biz;

namespace Payment
{
    /// <summary>
    /// Implements IPayment over the host's SOAP service. State kept between calls is the Terminal
    /// settings object, the last raw host response code and the response-text table. CardInfo and
    /// CertificateList come from Payment_Base and are read and written here as shared
    /// per-transaction state. The key-update threads started by SecurityKeyUpdate run alongside
    /// later calls and share Terminal with them.
    /// </summary>
    public class Payment_FirstData : Payment_Base, IPayment
    {
        /// <summary>
        /// Seconds, counted from the moment a request is sent, that must pass before a timeout
        /// reversal goes out. It equals the 40000 ms service timeout. A request that failed after
        /// 12 s is therefore followed by about 28 one-second sleeps, while a request that hit the
        /// full timeout gets no extra wait.
        /// </summary>
        private int TimeoutReversal_Sec = 40;
        /// <summary>
        /// Sent as the HTTP User-Agent on every rcService instance this class creates, including
        /// the ones rebuilt after a dropped keep-alive connection during the EMV key download.
        /// </summary>
        private string UserAgent = "SYLEDOR EMV Payment Engine v L31A1001";
        /// <summary>
        /// Raw response code from the last parsed credit, void, batch or reject reply. It is stored
        /// before SetTxnResp_Basic rewrites Txn_Resp codes to 00 or 05, and it stays null until
        /// such a reply has been parsed.
        /// </summary>
        private string fd_RespCode;
        /// <summary>
        /// Settings loaded from Payment.ini in the constructor. It builds every request and
        /// persists DID, KeyID and terminal data, and it is not reassigned after construction.
        /// </summary>
        private clsTxn Terminal { get; set; }

        /// <summary>
        /// Returns the stored DID. GetDID and UpdateConfigSetting overwrite that DID at run time
        /// when registration yields a new one.
        /// </summary>
        public string ApiKey
        {
            get
            {
                return Terminal.DID;
            }
        }

        /// <summary>
        /// Returns the terminal ID rather than the DID. Unlike TerminalId below, it has no null
        /// check on Terminal.
        /// </summary>
        public string DevID
        {
            get
            {
                return Terminal.TermID;
            }
        }

        /// <summary>
        /// Returns the same value as MerchantId below, but without the null check.
        /// </summary>
        public string MerchantID
        {
            get
            {
                return Terminal.MerchID;
            }
        }

        /// <summary>
        /// Exposes the unnormalized code, so a host 002 reads as 002 here even though Txn_Resp
        /// shows 00 for it.
        /// </summary>
        public string RespCode
        {
            get
            {
                return fd_RespCode;
            }
        }

        public string LicenseID
        {
            get
            {
                return ""; //不能置換此設定
            }
        }

        /// <summary>
        /// These identifiers always read as empty strings for this processor.
        /// </summary>
        public string SiteId { get { return ""; } }
        public string DeviceId { get { return ""; } }
        public string DeveloperId { get { return ""; } }
        public string VersionNo { get { return ""; } }
        public string ClerkId { get { return ""; } }

        /// <summary>
        /// The null-safe accessors return an empty string when Terminal was never created, instead
        /// of throwing.
        /// </summary>
        public string GroupId
        {
            get
            {
                if (Terminal == null)
                {
                    return "";
                }

                return Terminal.GroupID;
            }
        }

        public string MerchantId
        {
            get
            {
                if (Terminal == null)
                {
                    return "";
                }

                return Terminal.MerchID;
            }
        }

        public string TerminalId
        {
            get
            {
                if (Terminal == null)
                {
                    return "";
                }

                return Terminal.TermID;
            }
        }

        /// <summary>
        /// Maps three-digit host response codes to readable texts. It is filled once by
        /// InitRspTextHash and read only through GetRspText, which returns an empty string for any
        /// code that is not in the table.
        /// </summary>
        private Hashtable RspTextHash = new Hashtable();

        /// <summary>
        /// The setup order matters. TLS 1.2 is set before any HTTPS call, and Terminal must exist
        /// before certificates and the DID are read. GetCertificateList runs before GetDID because
        /// device registration passes CertificateList. When the EMV key download is enabled in
        /// SysInfo it runs synchronously here, so construction can last as long as a full download
        /// session.
        /// </summary>
        public Payment_FirstData()
        {
            // This is a process-wide setting: it affects every ServicePointManager-based request
            // in the AppDomain, not only the ones made by this class.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // Reading Configuration File 

            Terminal = new clsTxn(AppDomain.CurrentDomain.BaseDirectory + "Payment.ini");

            GetCertificateList();

            GetDID();

            // The first argument forces a download and the second selects test mode;
            // EmvKeyDownload turns the pair into one of three paths.
            if (SysInfo.Info.FirstDataEmvKeyDownload)
            {
                EmvKeyDownload(Terminal.EmvKeyDownload, Terminal.EmvKeyDownload_TestMode);
            }

            InitRspTextHash();
        }

        /// <summary>
        /// Fills the fallback text table used when a reply carries no response text. Codes not
        /// listed, such as 00 or 05, produce an empty RspText.
        /// </summary>
        private void InitRspTextHash()
        {
            RspTextHash["833"] = "Exceeds zip code count and amount for period - pay inside";

            RspTextHash["834"] = "Exceeds state count for period - pay inside";

            RspTextHash["835"] = "Exceeds state amount for period - pay inside";

            RspTextHash["836"] = "Exceeds state count and amount for period - pay inside";

            RspTextHash["837"] = "Exceeds global count for period - pay inside";

            RspTextHash["838"] = "Exceeds global amount for period - pay inside";

            RspTextHash["839"] = "Exceeds global count and amount for period - pay inside";

            RspTextHash["840"] = "Unknown velocity error - pay inside";

            RspTextHash["902"] = "Invalid transaction. This merchant, card or terminal is not permitted to perform this transaction, or the transaction type is invalid, or First Data is unable to route a refund request to the network, or there is an issue with the xml message";

            RspTextHash["904"] = "Format error.";

            RspTextHash["905"] = "Unsupported message. Transaction was rejected. Call your helpdesk or operations support.";

            RspTextHash["906"] = "System Error. There is a problem with the host processing system. Call your helpdesk or operations support.";

            RspTextHash["907"] = "Card issuer or switch inoperative or processor not available";

            RspTextHash["908"] = "Transaction destination not found for routing.";

            RspTextHash["909"] = "System malfunction or timeout";

            RspTextHash["911"] = "Card issuer timed out.";

            RspTextHash["913"] = "Duplicate transaction";

            RspTextHash["914"] = "Void/Full Reversal or Refund request in which the Original Authorization was not found.";

            RspTextHash["915"] = "Timeout Reversal not supported. Resend the original transaction with the same Reference Number that timed out. Do not retry the timeout reversal";

            RspTextHash["920"] = "Security H/W or S/W error - try again";

            RspTextHash["921"] = "Security H/W or S/W error - no action";

            RspTextHash["923"] = "Request in progress";

            RspTextHash["924"] = "Limit check failed";

            RspTextHash["940"] = "Error";

            RspTextHash["941"] = "Invalid issuer.";

            RspTextHash["942"] = "Customer cancellation";

            RspTextHash["944"] = "Invalid response";

            RspTextHash["950"] = "Violation of business arrangement";

            RspTextHash["954"] = "CCV failed";

            RspTextHash["958"] = "CCV2 failed";

            RspTextHash["959"] = "CAV failed";

            RspTextHash["963"] = "Acquirer channel unavailable";
        }

        /// <summary>
        /// Registers the device only when Terminal.GetDID is set. Both the in-memory DID and the
        /// stored DID are replaced only when the service returns a non-empty ID; an empty result
        /// keeps the previous DID. rstData is filled by the call but not read here.
        /// </summary>
        private void GetDID()
        {
            if (Terminal.GetDID == false)
            {
                return;
            }

            List<string> rstData = new List<string>();

            DallaLio.FirstData.clsSRS oFirstData = new DallaLio.FirstData.clsSRS(Terminal.Env, Terminal.SrsURL);

            string DeviceID = oFirstData.GetDID(Terminal, CertificateList, ref rstData);

            if (!IsNullOrEmpty(DeviceID))
            {
                Terminal.DID = DeviceID;
                Terminal.WriteNewDID(DeviceID);
            }
        }

        /// <summary>
        /// Persists the processor IDs sent in a configuration command, then answers with
        /// ConfigMgmtResp. When no Datawire ID came with the request, a new one is requested from
        /// the registration service. Any exception while writing or registering sets the status to
        /// FFFE, but the response is still built in full.
        /// </summary>
        public void UpdateConfigSetting(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            string RspCode = "0000";

            string RspText = "Successful";

            List<string> rstData = new List<string>();

            try
            {
                Terminal.WriteNewTerminaldata(Txn_Req.Param.Config.ProcessorInfo.GroupId, Txn_Req.Param.Config.ProcessorInfo.MerchantId,
                    Txn_Req.Param.Config.ProcessorInfo.TerminalId, Txn_Req.Param.Config.ProcessorInfo.TokenType, Txn_Req.Param.Config.ProcessorInfo.DatawireId);

                // An empty DatawireId triggers a registration. A supplied DatawireId is only
                // written to the settings, and rstData stays empty.
                if (string.IsNullOrEmpty(Txn_Req.Param.Config.ProcessorInfo.DatawireId))
                {
                    DallaLio.FirstData.clsSRS oFirstData = new DallaLio.FirstData.clsSRS(Terminal.Env, Terminal.SrsURL);

                    string DeviceID = oFirstData.GetDID(Terminal, CertificateList, ref rstData);

                    if (!string.IsNullOrEmpty(DeviceID))
                    {
                        Terminal.DID = DeviceID;
                        Terminal.WriteNewDID(DeviceID);
                    }
                }
            }
            catch (Exception)
            {
                RspCode = "FFFE";
                RspText = "System Error – Unknown Error";
            }

            // Response parts are created on demand because the caller may pass a response with any
            // of them null.
            if (Txn_Resp.Data == null)
            {
                Txn_Resp.Data = new XML_Command_Message.Resp_Data();
            }

            if (Txn_Resp.Cmd == null)
            {
                Txn_Resp.Cmd = new XML_Command_Message.Resp_Cmd();
            }
            Txn_Resp.Cmd.CmdId = "ConfigMgmtResp";
            Txn_Resp.Cmd.StatusCode = RspCode;
            Txn_Resp.Cmd.StatusText = RspText;
            if (Txn_Resp.Data == null)
            {
                Txn_Resp.Data = new XML_Command_Message.Resp_Data();
            }
            if (Txn_Resp.Data.Config == null)
            {
                Txn_Resp.Data.Config = new XML_Command_Message.Resp_Config();
            }
            // The registration result list is read only when it holds 2 or 4 items, and its last
            // two items are taken as code and text. For example, with 4 items the code is
            // rstData[2] and the text is rstData[3]. Any other count, including 0 when no
            // registration ran, reports N/A for both.
            if (rstData.Count == 2 || rstData.Count == 4)
            {
                Txn_Resp.Data.Config.RspCode = rstData[rstData.Count - 2];
                Txn_Resp.Data.Config.RspText = rstData[rstData.Count - 1];
            }
            else
            {
                Txn_Resp.Data.Config.RspCode = "N/A";
                Txn_Resp.Data.Config.RspText = "N/A";
            }
        }

        /// <summary>
        /// Loads the client certificates once; a list that already exists is kept as it is. If one
        /// file fails to load, the later files are skipped, the ones already added stay, and the
        /// error is only logged. The list can therefore end up partial or empty.
        /// </summary>
        private void GetCertificateList()
        {
            if (CertificateList != null)
            {
                return;
            }

            CertificateList = new List<X509Certificate2>();

            try
            {
                CertificateList.Add(GetCertificate(AppDomain.CurrentDomain.BaseDirectory + "Cert_Class3_G5_CA.pem"));

                CertificateList.Add(GetCertificate(AppDomain.CurrentDomain.BaseDirectory + "Cert_Root10_CA.pem"));

                // This root is read through X509Certificate.CreateFromCertFile and wrapped in
                // X509Certificate2, instead of going through the GetCertificate helper used for
                // the two .pem files.
                X509Certificate2 certRoot = new X509Certificate2(X509Certificate.CreateFromCertFile(AppDomain.CurrentDomain.BaseDirectory + "DigiCertGlobalRootCA.crt"));

                CertificateList.Add(certRoot);
            }
            catch (Exception ex)
            {
                WriteLog("GetCertificateList Error: " + ex);
            }
        }

        /// <summary>
        /// Builds a three-item list, hands it to GetCertificateFromPC and returns whatever that
        /// lookup yields.
        /// </summary>
        private X509Certificate2 GetCertificate_Class3_G5()
        {
            List<string> rstData = new List<string>();

            rstData.Add("G5");

            rstData.Add("VeriSign");

            rstData.Add("Class 3");

            return GetCertificateFromPC(rstData);
        }

        /// <summary>
        /// Sends one request and stores the reply in Response. HTTP failures are mapped into
        /// Txn_Resp: 4xx gives 1001 (for example 404), and 5xx or any other status gives 1003 (for
        /// example 503 or 302). A WebException without an HTTP response, such as a connect failure
        /// or timeout, also gives 1003, with the WebExceptionStatus as error text. Response stays
        /// null on every error path, and exceptions other than WebException propagate to the
        /// caller.
        /// </summary>
        private void SendTxn(biz.fdcnet.us.dw.prod.rcService service, ref biz.fdcnet.us.dw.prod.RequestType Request, ref biz.fdcnet.us.dw.prod.ResponseType Response, ref XML_Command_Message.Resp Txn_Resp,
            string OrigSTAN = "")
        {
            try
            {
                // Because this equals TimeoutReversal_Sec, a request that used up this whole
                // timeout leaves no further wait in the callers' reversal loops.
                service.Timeout = 40000;

                Response = service.rcTransaction(Request);
            }
            catch (WebException e) // catch bad response codes and return real error rather than the generic can't deserialize text
            {
                if (e.Response != null)
                {
                    HttpWebResponse HttpRes = (HttpWebResponse)e.Response;

                    int statusCode = (int)HttpRes.StatusCode;

                    if (statusCode > 399 && statusCode < 500)
                    {
                        Txn_Resp.SetStatusCodeText("1001"); //客戶端請求有錯誤(檢查授權,參數)
                    }
                    else if (statusCode > 499 && statusCode < 600)
                    {
                        Txn_Resp.SetStatusCodeText("1003"); //伺服器端錯誤,當作Server Timeout Case
                    }
                    else
                    {
                        Txn_Resp.SetStatusCodeText("1003"); //Unkwon Reason,當作Server Timeout Case
                    }
                    Txn_Resp.SetErrorText("Http " + statusCode + " - " + HttpRes.StatusCode);
                }
                else
                {
                    Txn_Resp.SetStatusCodeText("1003");
                    Txn_Resp.SetErrorText(e.Status.ToString());
                }
                WriteLog_Error("SendTxn() Error : " + e.Message);

                // Echoes the original reference, so the response still names the transaction even
                // though no reply arrived.
                Txn_Resp.SetTxnID(OrigSTAN);
            }
        }

        /// <summary>
        /// Runs a sale, refund, pre-auth or completion. It reads the amounts, builds and sends the
        /// request, parses the reply and stores the record. On status 1003 it also waits and sends
        /// timeout reversals. Any security key update the host asked for is triggered last.
        /// OrigReferenceNumber is filled by CreateReqTxn and is the ID that gets reversed, while
        /// OrigRefNum comes from the incoming TxnId and is echoed on failure.
        /// </summary>
        private void DoTransaction(TxnTypeType TxnType, XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, bool DoCertificates, bool IsFallback)
        {
            string OrigReferenceNumber = "";

            // This value is reset just before sending. The early value only counts when building
            // the request throws, in which case the timeout wait is measured from method entry.
            DateTime startDt = Now;

            ConcurrentDictionary<string, string> DataPool = new ConcurrentDictionary<string, string>();

            if (!IsNullOrEmpty(Terminal.KeyID))
            {
                // Seeds the current key ID so the request builder can include it. The update
                // lambda returns the same value, so a repeated add changes nothing.
                DataPool.AddOrUpdate("KeyID", Terminal.KeyID, (N, S) => { return Terminal.KeyID; });
            }

            double Amt, TipAmt;
            // GetAmount fills Amt and TipAmt. When it fails, nothing is sent or stored.
            if (!GetAmount(Txn_Req, ref Txn_Resp, out Amt, out TipAmt))
            {
                return;
            }

            string OrigRefNum = "";

            biz.fdcnet.us.dw.prod.ResponseType Response = null;

            biz.fdcnet.us.dw.prod.RequestType Request = null;

            try
            {
                if (Txn_Req.Param != null && Txn_Req.Param.Txn != null && !IsNullOrEmpty(Txn_Req.Param.Txn.TxnId))
                {
                    OrigRefNum = Txn_Req.Param.Txn.TxnId;
                }

                // CreateReqTxn can change both reference strings through ref. OrigReferenceNumber
                // later becomes the target of AutoTimeoutReversal_3.
                Request = Terminal.CreateReqTxn(ref OrigReferenceNumber, ref OrigRefNum, TxnType, Amt, TipAmt, ref DataPool, IsFallback);

                WriteLog("\r\n=======> Send To FirstData (" + TxnType.ToString() + ")\r\n"); WriteLog_Object(Request);

                // A new service object is created for each transaction; its URL and User-Agent
                // come from the settings and the constant above.
                biz.fdcnet.us.dw.prod.rcService service = new biz.fdcnet.us.dw.prod.rcService();
                service.Url = Terminal.PaymentURL;
                service.UserAgent = UserAgent;

                // Of the public methods here, only AuthCapture passes true, so only completions
                // attach client certificates.
                if (DoCertificates)
                {
                    for (int i = 0; i < CertificateList.Count; i++)
                    {
                        service.ClientCertificates.Add(CertificateList[i]);
                    }
                }

                // The reversal wait counts from this point, just before sending, and not from
                // method entry.
                startDt = Now;

                WriteLog("[Txn Timer] Start");

                SendTxn(service, ref Request, ref Response, ref Txn_Resp, OrigRefNum);

                WriteLog("\r\n\r\n<======= Receive From FirstData (" + TxnType.ToString() + ")\r\n"); WriteLog_Object(Response); WriteLog("\r\n");
            }
            catch (Exception ex)
            {
                // Failures other than a WebException, such as an error while building the request,
                // become 1003. That status sends this transaction down the store, wait and reverse
                // path below.
                WriteLog_Error("DoTransaction() Error : " + ex.Message);

                Txn_Resp.SetStatusCodeText("1003");

                Txn_Resp.SetTxnID(OrigRefNum);
            }

            // Parses whatever arrived. With a null Response it only fills amounts, masked PAN and
            // texts, and leaves the status set above unchanged.
            string SctyKeyUpdInd = SetTxnResp_Basic(Response, Txn_Req, ref Txn_Resp, ref DataPool);

            // Status 1003 means the host outcome is unknown. This covers a timeout, a 5xx reply, a
            // lost connection, a 911 reply or a parse failure. The transaction is stored with the
            // last argument true, the code waits until 40 s after the send, and then reverses
            // OrigReferenceNumber.
            if (Txn_Resp.Cmd.StatusCode == "1003")
            {
                // The reader type decides which track fields are stored: the listed readers store
                // Track1 and Track2, and all others store the encrypted-track fields. Augard_TSW
                // is listed only on the path below, so on this timeout path it stores the
                // encrypted-track fields.
                if (SysInfo.Info.CardReaderType != SysInfo.eCardReaderType.ESM &&
                    SysInfo.Info.CardReaderType != SysInfo.eCardReaderType.IDTECH_UniPOS &&
                    SysInfo.Info.CardReaderType != SysInfo.eCardReaderType.IDTECH_USBHID_Internal_BuildIn &&
                    SysInfo.Info.CardReaderType != SysInfo.eCardReaderType.IDTECH_USBHID_External_Induction &&
                    SysInfo.Info.CardReaderType != SysInfo.eCardReaderType.IDTECH_USBHID_Internal_BuildIn_AR3P &&
                    SysInfo.Info.CardReaderType != SysInfo.eCardReaderType.IDTECH_USBHID_External_Induction_AJ110)
                {
                    SysInfo.Info.db.AddTxn_FirstData(Txn_Req, Request, Response, CardInfo.Track1_2_Encrypted_Track, CardInfo.Track2_2_Encrypted_Track, CardInfo.EmvData, true);
                }
                else
                {
                    SysInfo.Info.db.AddTxn_FirstData(Txn_Req, Request, Response, CardInfo.Track1, CardInfo.Track2, CardInfo.EmvData, true);
                }

                // Waits in one-second steps. With TimeoutReversal_Sec at 40 and a failure after 12
                // s, this sleeps about 28 times.
                while ((Now - startDt).TotalSeconds < TimeoutReversal_Sec)
                {
                    Thread.Sleep(1000);
                }
                WriteLog("[Txn Timer] End (Timeout)");

                // Blocks for up to three reversal attempts, and each attempt can itself wait out
                // another 40 s.
                AutoTimeoutReversal_3(OrigReferenceNumber);
            }
            else
            {
                Console.WriteLine("CardInfo.Track1 = " + (IsNullOrEmpty(CardInfo.Track1) ? "" : "****"));
                Console.WriteLine("CardInfo.Track2 = " + (IsNullOrEmpty(CardInfo.Track2) ? "" : "****"));
                Console.WriteLine("CardInfo.Track1_2_Encrypted_Track = " + CardInfo.Track1_2_Encrypted_Track);
                Console.WriteLine("CardInfo.Track2_2_Encrypted_Track = " + CardInfo.Track2_2_Encrypted_Track);

                // Same reader split as above, with Augard_TSW added. The last argument is false
                // here and true on the timeout path.
                if (SysInfo.Info.CardReaderType != SysInfo.eCardReaderType.ESM &&
                    SysInfo.Info.CardReaderType != SysInfo.eCardReaderType.IDTECH_UniPOS &&
                    SysInfo.Info.CardReaderType != SysInfo.eCardReaderType.IDTECH_USBHID_Internal_BuildIn &&
                    SysInfo.Info.CardReaderType != SysInfo.eCardReaderType.IDTECH_USBHID_External_Induction &&
                    SysInfo.Info.CardReaderType != SysInfo.eCardReaderType.IDTECH_USBHID_Internal_BuildIn_AR3P &&
                    SysInfo.Info.CardReaderType != SysInfo.eCardReaderType.IDTECH_USBHID_External_Induction_AJ110 &&
                    SysInfo.Info.CardReaderType != SysInfo.eCardReaderType.Augard_TSW)
                {
                    SysInfo.Info.db.AddTxn_FirstData(Txn_Req, Request, Response, CardInfo.Track1_2_Encrypted_Track, CardInfo.Track2_2_Encrypted_Track, CardInfo.EmvData, false);
                }
                else
                {
                    SysInfo.Info.db.AddTxn_FirstData(Txn_Req, Request, Response, CardInfo.Track1, CardInfo.Track2, CardInfo.EmvData, false);
                }
                WriteLog("[Txn Timer] End");
            }

            // Runs after the record is stored, so a key update (U or S) starts on a background
            // thread only once the transaction itself has finished.
            SecurityKeyUpdate(SctyKeyUpdInd);
        }

        /// <summary>
        /// Sends a void or a timeout reversal for Txn_Req.Param.Txn.TxnId. Unlike DoTransaction, it
        /// stores no record and sends no reversals of its own. An approved result (TxnResult 02)
        /// removes the transaction through DelTxn_settlement, the same call settlement uses to
        /// clear uploaded STANs. A timeout reversal that ended in 1003 waits out the 40 s before
        /// returning to AutoTimeoutReversal_3.
        /// </summary>
        private void DoTransaction_VoidReversal(ReversalIndType ReversalType, XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, bool DoCertificates)
        {
            DateTime startDt = Now;

            ConcurrentDictionary<string, string> DataPool = new ConcurrentDictionary<string, string>();

            if (!IsNullOrEmpty(Terminal.KeyID))
            {
                DataPool.AddOrUpdate("KeyID", Terminal.KeyID, (N, S) => { return Terminal.KeyID; });
            }

            double TxnAmt = 0.0;
            // A missing or unparsable amount leaves 0.0, and TryParse failures are not reported.
            if (Txn_Req.Param != null && Txn_Req.Param.Txn != null && Txn_Req.Param.Txn.TxnAmt != null)
            {
                double.TryParse(Txn_Req.Param.Txn.TxnAmt, out TxnAmt);
            }

            biz.fdcnet.us.dw.prod.ResponseType Response = null;

            biz.fdcnet.us.dw.prod.RequestType Request = null;

            try
            {
                // Txn_Req.Param.Txn must be present. A null here throws, and the catch turns it
                // into status 1003.
                Request = Terminal.CreateReqTxn_VoidReversal(Txn_Req.Param.Txn.TxnId, TxnAmt, ReversalType, ref DataPool);

                WriteLog("\r\n=======> Send To FirstData (" + ReversalType.ToString() + ")\r\n"); WriteLog_Object(Request);

                biz.fdcnet.us.dw.prod.rcService service = new biz.fdcnet.us.dw.prod.rcService();
                service.Url = Terminal.PaymentURL;
                service.UserAgent = UserAgent;

                if (DoCertificates)
                {
                    for (int i = 0; i < CertificateList.Count; i++)
                    {
                        service.ClientCertificates.Add(CertificateList[i]);
                    }
                }

                startDt = Now;

                WriteLog("[Txn Timer] Start");

                SendTxn(service, ref Request, ref Response, ref Txn_Resp, Txn_Req.Param.Txn.TxnId);

                WriteLog("\r\n\r\n<======= Receive From FirstData (" + ReversalType.ToString() + ")\r\n"); WriteLog_Object(Response); WriteLog("\r\n");
            }
            catch (Exception ex)
            {
                WriteLog_Error("DoTransaction() Error : " + ex.Message);

                Txn_Resp.SetStatusCodeText("1003");
            }

            string SctyKeyUpdInd = SetTxnResp_Basic(Response, Txn_Req, ref Txn_Resp, ref DataPool);
            // SetTxnResp_Basic creates Txn_Resp.Data.Txn only when a reply was parsed or the
            // request carried an amount, so it may be null here.
            Console.WriteLine("!!!!!!!!!!!!!!!!Txn_Resp.Data.Txn.TxnResult = " + Txn_Resp.Data?.Txn?.TxnResult);
            // The STAN lists read before and after the delete are only printed to the console.
            List<string> List_STAN = SysInfo.Info.db.QueryList_STAN();
            Console.WriteLine("!!!!!!!!!List_STAN.Count = " + List_STAN.Count);

            for (int i = 0; i < List_STAN.Count; i++)
            {
                Console.WriteLine("List_STAN = " + List_STAN[i]);
            }

            // Only an approved void or reversal removes the record; declined or unknown results
            // leave it in place for settlement or a later reversal.
            if (Txn_Resp.Data != null && Txn_Resp.Data.Txn != null && Txn_Resp.Data.Txn.TxnResult == "02")
            {
                SysInfo.Info.db.DelTxn_settlement(Txn_Req.Param.Txn.TxnId);
            }
            List<string> List_STAN2 = SysInfo.Info.db.QueryList_STAN();
            Console.WriteLine("!!!!!!!!!List_STAN.Count = " + List_STAN2.Count);

            for (int i = 0; i < List_STAN2.Count; i++)
            {
                Console.WriteLine("List_STAN2= " + List_STAN2[i]);
            }

            // Plain voids never wait. Only a timeout reversal with an unknown outcome holds the
            // caller until 40 s after sending, which paces the retries in AutoTimeoutReversal_3.
            if (Txn_Resp.Cmd.StatusCode == "1003" && ReversalType == ReversalIndType.Timeout)
            {
                while ((Now - startDt).TotalSeconds < TimeoutReversal_Sec)
                {
                    Thread.Sleep(1000);
                }
                WriteLog("[Txn Timer] End (Timeout)");
            }
            else
            {
                WriteLog("[Txn Timer] End");
            }

            SecurityKeyUpdate(SctyKeyUpdInd);
        }

        /// <summary>
        /// Acts on the host's security-key update flag: U refreshes the data encryption key and S
        /// refreshes the intermediate CA. Any other value, including an empty one, does nothing.
        /// Each update runs on a new thread and can chain to the other when its own reply carries a
        /// flag again.
        /// </summary>
        private void SecurityKeyUpdate(string SctyKeyUpdInd)
        {
            if (SctyKeyUpdInd == "U")
            {
                WriteLog("SctyKeyUpdInd = U, Update [Data Encryption Key]");

                Thread th = new Thread(UpdateEncryptionKey);
                th.Start();
            }
            else if (SctyKeyUpdInd == "S")
            {
                WriteLog("SctyKeyUpdInd = S, Update [Intermediate Key]");

                Thread th = new Thread(UpdateIntermediateCA);
                th.Start();
            }
        }

        /// <summary>
        /// Requests a new data encryption key (TAKeyRequest) and writes it into card-reader
        /// certificate slot 3. The CA key ID depends on the environment, the current KeyID is sent
        /// along, and the reply may replace KeyID in DataPool. The new ID is saved to the settings
        /// only when the reader accepted the certificate and the ID differs from the stored one.
        /// </summary>
        private void UpdateEncryptionKey()
        {
            XML_Command_Message.Req Txn_Req = new XML_Command_Message.Req();

            XML_Command_Message.Resp Txn_Resp = new XML_Command_Message.Resp();

            ConcurrentDictionary<string, string> DataPool = new ConcurrentDictionary<string, string>();

            if (Terminal.Env == eEnvironment.Production)
            {
                DataPool.AddOrUpdate("CAKeyID", "P1", (N, S) => { return "P1"; });
            }
            else
            {
                DataPool.AddOrUpdate("CAKeyID", "T1", (N, S) => { return "T1"; });
            }

            DataPool.AddOrUpdate("KeyID", Terminal.KeyID, (N, S) => { return Terminal.KeyID; });

            // Returns false when no reply came or the TA response code was not 00 or 000; nothing
            // is written to the reader in that case.
            if (!DoTransaction_TA(TxnTypeType.TAKeyRequest, Txn_Req, ref Txn_Resp, ref DataPool, true))
            {
                return;
            }

            if (DataPool.ContainsKey("KeyID") && DataPool.ContainsKey("TASctyKey"))
            {
                // The returned key text is wrapped in PEM certificate markers with CRLF line ends,
                // then handed to the reader as ASCII bytes.
                string TASctyKey = "-----BEGIN CERTIFICATE-----\r\n";

                TASctyKey += DataPool["TASctyKey"] + "\r\n";

                TASctyKey += "-----END CERTIFICATE-----";

                byte[] Certs = Encoding.ASCII.GetBytes(TASctyKey);

                int CertsIndex = 3;

                // A return value of 0 counts as success, as the Pass and Fail logging below shows.
                int setCert = CardReader.SetCerts(CertsIndex, Certs);

                if (setCert == 0)
                {
                    WriteLog("SCR215E Update [Data Encryption Key] Pass");

                    if (!string.IsNullOrEmpty(DataPool["KeyID"]) && Terminal.KeyID != DataPool["KeyID"])
                    {
                        WriteLog("[KeyID Change] From " + Terminal.KeyID + " to " + DataPool["KeyID"]);

                        Terminal.SaveToFile_KeyID(DataPool["KeyID"]);
                    }
                }
                else
                {
                    WriteLog("SCR215E Update [Data Encryption Key] Fail");
                }
            }

            // SetTxnResp_TA always stores this key, so the check holds after any successful
            // request. An empty flag ends the chain inside SecurityKeyUpdate.
            if (DataPool.ContainsKey("SctyKeyUpdInd"))
            {
                SecurityKeyUpdate(DataPool["SctyKeyUpdInd"]);
            }
        }

        /// <summary>
        /// Same flow as UpdateEncryptionKey, but sends TAIntermediateCARequest. The certificate
        /// goes to reader slot 1 in production and slot 2 in any other environment.
        /// </summary>
        private void UpdateIntermediateCA()
        {
            XML_Command_Message.Req Txn_Req = new XML_Command_Message.Req();

            XML_Command_Message.Resp Txn_Resp = new XML_Command_Message.Resp();

            ConcurrentDictionary<string, string> DataPool = new ConcurrentDictionary<string, string>();

            if (Terminal.Env == eEnvironment.Production)
            {
                DataPool.AddOrUpdate("CAKeyID", "P1", (N, S) => { return "P1"; });
            }
            else
            {
                DataPool.AddOrUpdate("CAKeyID", "T1", (N, S) => { return "T1"; });
            }

            DataPool.AddOrUpdate("KeyID", Terminal.KeyID, (N, S) => { return Terminal.KeyID; });

            if (!DoTransaction_TA(TxnTypeType.TAIntermediateCARequest, Txn_Req, ref Txn_Resp, ref DataPool, true))
            {
                return;
            }

            if (DataPool.ContainsKey("KeyID") && DataPool.ContainsKey("TASctyKey"))
            {
                string TASctyKey = "-----BEGIN CERTIFICATE-----\r\n";

                TASctyKey += DataPool["TASctyKey"] + "\r\n";

                TASctyKey += "-----END CERTIFICATE-----";

                byte[] Certs = Encoding.ASCII.GetBytes(TASctyKey);

                int CertsIndex;
                if (Terminal.Env == eEnvironment.Production)
                {
                    CertsIndex = 1;
                }
                else
                {
                    CertsIndex = 2;
                }

                int setCert = CardReader.SetCerts(CertsIndex, Certs);

                if (setCert == 0)
                {
                    WriteLog("SCR215E Update [Intermediate Key] Pass");

                    if (!string.IsNullOrEmpty(DataPool["KeyID"]) && Terminal.KeyID != DataPool["KeyID"])
                    {
                        WriteLog("[KeyID Change] From " + Terminal.KeyID + " to " + DataPool["KeyID"]);

                        Terminal.SaveToFile_KeyID(DataPool["KeyID"]);
                    }
                }
                else
                {
                    WriteLog("SCR215E Update [Intermediate Key] Fail");
                }
            }

            if (DataPool.ContainsKey("SctyKeyUpdInd"))
            {
                SecurityKeyUpdate(DataPool["SctyKeyUpdInd"]);
            }
        }

        /// <summary>
        /// Sends one batch message (start, per-STAN upload or complete) and parses the reply into
        /// Txn_Resp. Callers read Txn_Resp.Data.Txn.TxnResult to decide whether to continue.
        /// Settle_TerminalCapture uses the default false, so no client certificates are attached.
        /// </summary>
        private void DoTransaction_Settlement(TxnTypeType TxnType, string OrigSTAN, XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, ref ConcurrentDictionary<string, string> DataPool, bool DoCertificates = false)
        {
            biz.fdcnet.us.dw.prod.ResponseType Response = null;

            biz.fdcnet.us.dw.prod.RequestType Request = null;

            try
            {
                Request = Terminal.CreateReqTxn_Settlement(TxnType, OrigSTAN, ref DataPool);

                WriteLog("\r\n=======> Send To FirstData (" + TxnType.ToString() + ")\r\n"); WriteLog_Object(Request);

                biz.fdcnet.us.dw.prod.rcService service = new biz.fdcnet.us.dw.prod.rcService();
                service.Url = Terminal.PaymentURL;
                service.UserAgent = UserAgent;

                if (DoCertificates)
                {
                    for (int i = 0; i < CertificateList.Count; i++)
                    {
                        service.ClientCertificates.Add(CertificateList[i]);
                    }
                }

                SendTxn(service, ref Request, ref Response, ref Txn_Resp, OrigSTAN);

                WriteLog("\r\n\r\n<======= Receive From FirstData (" + TxnType.ToString() + ")\r\n"); WriteLog_Object(Response); WriteLog("\r\n");
            }
            catch (Exception ex)
            {
                WriteLog_Error("DoTransaction() Error : " + ex.Message);

                Txn_Resp.SetStatusCodeText("1003");
            }

            string SctyKeyUpdInd = SetTxnResp_Basic(Response, Txn_Req, ref Txn_Resp, ref DataPool);
        }

        /// <summary>
        /// Adjusts the tip locally: the stored settle amount is overwritten with the request's
        /// TxnAmt, and an approval (00, result 02) is reported without contacting the host.
        /// </summary>
        private void DoTransaction_TipAdjust(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, ref ConcurrentDictionary<string, string> DataPool)
        {
            SysInfo.Info.db.UpdateSettleTxn_Amt_FirstData(Txn_Req.Param.Txn.TxnId, Txn_Req.Param.Txn.TxnAmt);

            Txn_Resp.SetStatusCodeText("0000");
            if (Txn_Resp.Data == null)
            {
                Txn_Resp.Data = new XML_Command_Message.Resp_Data();
            }
            if (Txn_Resp.Data.Txn == null)
            {
                Txn_Resp.Data.Txn = new XML_Command_Message.Resp_Txn();
            }
            Txn_Resp.Data.Txn.TxnAmt = Txn_Req.Param.Txn.TxnAmt;
            Txn_Resp.Data.Txn.RspCode = "00";
            Txn_Resp.Data.Txn.RspText = "APPROVAL";
            Txn_Resp.Data.Txn.TxnResult = "02";
            Txn_Resp.Data.Txn.TxnResultMsg = MessagePool.TxnResultTextPool.GetText(Txn_Resp.Data.Txn.TxnResult);
        }

        /// <summary>
        /// Sends one terminal-authentication request (key, intermediate CA or token) with a 40000
        /// ms timeout. It calls rcTransaction directly rather than SendTxn, so any exception, HTTP
        /// or not, becomes status 1003 with a null Response. The result is SetTxnResp_TA's verdict,
        /// which is true only when a TA reply was parsed with code 00 or 000.
        /// </summary>
        private bool DoTransaction_TA(TxnTypeType TxnType, XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, ref ConcurrentDictionary<string, string> DataPool, bool DoCertificates)
        {
            biz.fdcnet.us.dw.prod.ResponseType Response = null;

            try
            {
                biz.fdcnet.us.dw.prod.RequestType Request = Terminal.CreateReqTxn_TA(TxnType, ref DataPool);

                WriteLog("\r\n=======> Send To FirstData (" + TxnType.ToString() + ")\r\n"); WriteLog_Object(Request);

                biz.fdcnet.us.dw.prod.rcService service = new biz.fdcnet.us.dw.prod.rcService();
                service.Url = Terminal.PaymentURL;
                service.UserAgent = UserAgent;

                if (DoCertificates)
                {
                    for (int i = 0; i < CertificateList.Count; i++)
                    {
                        service.ClientCertificates.Add(CertificateList[i]);
                    }
                }

                service.Timeout = 40000;

                Response = service.rcTransaction(Request);

                WriteLog("\r\n\r\n<======= Receive From FirstData (" + TxnType.ToString() + ")\r\n"); WriteLog_Object(Response); WriteLog("\r\n");
            }
            catch (Exception ex)
            {
                WriteLog_Error("DoTransaction_TA() Error : " + ex.Message);

                Txn_Resp.SetStatusCodeText("1003");
            }

            return SetTxnResp_TA(Response, Txn_Req, ref Txn_Resp, ref DataPool);
        }

        /// <summary>
        /// Gives texts for the envelope return codes. Codes 008 and 505 share one text, and any
        /// code not listed gives Unknown Error.
        /// </summary>
        private string GetReturnCodeMessage(string ReturnCode)
        {
            if (ReturnCode == "000")
            {
                return "Successful";
            }

            if (ReturnCode == "006")
            {
                return "Invalid Session";
            }

            if (ReturnCode == "200")
            {
                return "Host Busy";
            }

            if (ReturnCode == "201")
            {
                return "Host Unavailable";
            }

            if (ReturnCode == "202")
            {
                return "Host Connect Error";
            }

            if (ReturnCode == "203")
            {
                return "Host Drop";
            }

            if (ReturnCode == "204")
            {
                return "Host Comm Error";
            }

            if (ReturnCode == "205")
            {
                return "No Response";
            }

            if (ReturnCode == "206")
            {
                return "Host Send Error";
            }

            if (ReturnCode == "405")
            {
                return "Timeout";
            }

            if (ReturnCode == "505")
            {
                return "Network Error";
            }

            if (ReturnCode == "008")
            {
                return "Network Error";
            }

            return "Unknown Error";
        }

        /// <summary>
        /// Turns a host reply into Txn_Resp and returns the security-key update flag, which is
        /// empty when none came. The envelope is checked first, then the payload is deserialized
        /// and parsed by its type. TA replies fill TxnPreprocess and DataPool, while credit, void,
        /// batch and reject replies fill Txn. The finally block runs on every path, including the
        /// early returns, to fill amounts, tip, masked PAN and fallback text.
        /// </summary>
        private string SetTxnResp_Basic(biz.fdcnet.us.dw.prod.ResponseType Response, XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, ref ConcurrentDictionary<string, string> DataPool)
        {
            string SctyKeyUpdInd = "";

            string errMsg = "";

            try
            {
                // A null reply leaves the status set by SendTxn or the caller unchanged. A non-OK
                // status gives 1003 for Timeout and 1001 for anything else.
                if (Response == null || Response.Status == null || Response.Status.StatusCode == null)
                {
                    return SctyKeyUpdInd;
                }
                else if (!Response.Status.StatusCode.Equals("OK", StringComparison.CurrentCultureIgnoreCase))
                {
                    if (Response.Status.StatusCode.Equals("Timeout", StringComparison.CurrentCultureIgnoreCase))
                    {
                        Txn_Resp.SetStatusCodeText("1003");
                    }
                    else
                    {
                        Txn_Resp.SetStatusCodeText("1001");
                    }

                    Txn_Resp.SetErrorText("StatusCode = " + Response.Status.StatusCode);

                    return SctyKeyUpdInd;
                }
                else if (Response.Item == null)
                {
                    Txn_Resp.SetStatusCodeText("1001");

                    Txn_Resp.SetErrorText("No Data in Response Transaction.");

                    return SctyKeyUpdInd;
                }

                // The cast expects a TransactionResponseType item. Any other type throws, and the
                // catch sets 1003.
                biz.fdcnet.us.dw.prod.TransactionResponseType txnResponse = (biz.fdcnet.us.dw.prod.TransactionResponseType)Response.Item;

                if (txnResponse.Payload == null)
                {
                    Txn_Resp.SetStatusCodeText("1001");

                    Txn_Resp.SetErrorText("No Payload Data in Response Transaction.");

                    return SctyKeyUpdInd;
                }

                if (txnResponse.Payload.Encoding == biz.fdcnet.us.dw.prod.PayloadTypeEncoding.CDATA && !string.IsNullOrEmpty(txnResponse.Payload.Value))
                {
                    // &amp; is decoded last so that "&amp;lt;" becomes "&lt;" and not "<".
                    txnResponse.Payload.Value = txnResponse.Payload.Value.Replace("&gt;", ">").Replace("&lt;", "<").Replace("&amp;", "&");
                }

                if (Txn_Resp.Data == null)
                {
                    Txn_Resp.Data = new XML_Command_Message.Resp_Data();
                }

                if (Txn_Resp.Data.Txn == null)
                {
                    Txn_Resp.Data.Txn = new XML_Command_Message.Resp_Txn();
                }

                // CardInfo holds state from the card read, and its cardholder name is copied into
                // every parsed reply.
                if (CardInfo.CardholderName != null)
                {
                    Txn_Resp.Data.Txn.CardhdrName = CardInfo.CardholderName;
                }

                // The transaction ID is the first V-separated part of the client reference, minus
                // its first character. For example, a reference X000123V45 yields 000123. A reply
                // without RespClientID throws here and ends in status 1003 through the catch.
                var clientRefList = Response.RespClientID.ClientRef.Split('V');

                if (clientRefList.Length > 0 && clientRefList[0].Length > 0)
                {
                    Txn_Resp.Data.Txn.TxnId = clientRefList[0].Substring(1);
                }

                // Envelope return codes 203 to 206, 405, 505 and 008 give 1003, which makes
                // DoTransaction store and reverse the transaction. Every other non-000 code, such
                // as 200 or 006, gives 1001 with its text from GetReturnCodeMessage.
                if (txnResponse.ReturnCode != "000")
                {
                    if (txnResponse.ReturnCode == "203" || txnResponse.ReturnCode == "204" || txnResponse.ReturnCode == "205" || txnResponse.ReturnCode == "206" || txnResponse.ReturnCode == "405" || txnResponse.ReturnCode == "505" || txnResponse.ReturnCode == "008")
                    {
                        Txn_Resp.SetStatusCodeText("1003");
                    }
                    else
                    {
                        Txn_Resp.SetStatusCodeText("1001");
                    }
                    Txn_Resp.SetErrorText("ReturnCode = " + txnResponse.ReturnCode + " - " + GetReturnCodeMessage(txnResponse.ReturnCode));

                    return SctyKeyUpdInd;
                }

                // The payload is a GMF message, and the runtime type of its Item, compared by type
                // name, selects the branch below.
                GMFMessageVariants gmfMessage = new UPE_XML.Convert().ToObject<GMFMessageVariants>(txnResponse.Payload.Value);

                // TA replies carry no transaction result. Only TxnPreprocess and DataPool are
                // filled, and SetTxnResp_TA then checks TxnPreprocess.RspCode.
                if (gmfMessage.Item.GetType().Name == typeof(TAResponseDetails).Name)
                {
                    TAResponseDetails TARespTxn = (TAResponseDetails)gmfMessage.Item;

                    if (Txn_Resp.Data.TxnPreprocess == null)
                    {
                        Txn_Resp.Data.TxnPreprocess = new XML_Command_Message.Resp_TxnPreprocess();
                    }

                    Txn_Resp.Data.TxnPreprocess.RspCode = TARespTxn.RespGrp.RespCode;

                    Txn_Resp.Data.TxnPreprocess.RspText = TARespTxn.RespGrp.AddtlRespData;

                    if (TARespTxn.TAGrp != null)
                    {
                        if (TARespTxn.TAGrp.SctyKeyUpdInd != null)
                        {
                            SctyKeyUpdInd = TARespTxn.TAGrp.SctyKeyUpdInd;
                        }

                        // These values overwrite the ones the caller seeded, so
                        // UpdateEncryptionKey and UpdateIntermediateCA see the KeyID and TASctyKey
                        // the host returned.
                        if (TARespTxn.TAGrp.CAKeyID != null)
                        {
                            DataPool.AddOrUpdate("CAKeyID", TARespTxn.TAGrp.CAKeyID, (N, S) => { return TARespTxn.TAGrp.CAKeyID; });
                        }

                        if (TARespTxn.TAGrp.KeyID != null)
                        {
                            DataPool.AddOrUpdate("KeyID", TARespTxn.TAGrp.KeyID, (N, S) => { return TARespTxn.TAGrp.KeyID; });
                        }

                        if (TARespTxn.TAGrp.Tkn != null)
                        {
                            Txn_Resp.Data.TxnPreprocess.Token = TARespTxn.TAGrp.Tkn;

                            DataPool.AddOrUpdate("Tkn", TARespTxn.TAGrp.Tkn, (N, S) => { return TARespTxn.TAGrp.Tkn; });
                        }

                        if (TARespTxn.TAGrp.TAExpDate != null)
                        {
                            Txn_Resp.Data.TxnPreprocess.TAExpDate = TARespTxn.TAGrp.TAExpDate;

                            DataPool.AddOrUpdate("TAExpDate", TARespTxn.TAGrp.TAExpDate, (N, S) => { return TARespTxn.TAGrp.TAExpDate; });
                        }

                        if (TARespTxn.TAGrp.TASctyKey != null)
                        {
                            DataPool.AddOrUpdate("TASctyKey", TARespTxn.TAGrp.TASctyKey, (N, S) => { return TARespTxn.TAGrp.TASctyKey; });
                        }

                        if (TARespTxn.TAGrp.SctyKeyUpdInd != null)
                        {
                            DataPool.AddOrUpdate("SctyKeyUpdInd", TARespTxn.TAGrp.SctyKeyUpdInd, (N, S) => { return TARespTxn.TAGrp.SctyKeyUpdInd; });
                        }
                    }
                }
                else
                {
                    // Set when any reply carries response code 911. After the codes are mapped it
                    // forces status 1003, so DoTransaction stores the transaction and sends
                    // timeout reversals even though a reply arrived.
                    bool ReqVoidRvslReturn = false;

                    if (gmfMessage.Item.GetType().Name == typeof(CreditResponseDetails).Name)
                    {
                        CreditResponseDetails CreditResp = (CreditResponseDetails)gmfMessage.Item;

                        if (CreditResp.RespGrp != null && CreditResp.RespGrp.RespCode == "911")
                        {
                            ReqVoidRvslReturn = true;
                        }

                        // A reply without RespGrp throws here and ends in status 1003 through the
                        // catch.
                        Txn_Resp.Data.Txn.RspCode = CreditResp.RespGrp.RespCode;

                        // Texts are preferred in this order: AddtlRespData, then ErrorData, then
                        // empty. An empty text is later replaced from RspTextHash in the finally
                        // block.
                        if (!string.IsNullOrEmpty(CreditResp.RespGrp.AddtlRespData))
                        {
                            Txn_Resp.Data.Txn.RspText = CreditResp.RespGrp.AddtlRespData;
                        }
                        else if (!string.IsNullOrEmpty(CreditResp.RespGrp.ErrorData))
                        {
                            Txn_Resp.Data.Txn.RspText = CreditResp.RespGrp.ErrorData;
                        }
                        else
                        {
                            Txn_Resp.Data.Txn.RspText = "";
                        }

                        // The AuthID, ResponseDate and raw RespCode go into DataPool as well as
                        // Txn_Resp, where later requests built from the same pool can read them.
                        if (CreditResp.RespGrp.AuthID != null)
                        {
                            Txn_Resp.Data.Txn.AuthCode = CreditResp.RespGrp.AuthID;

                            DataPool.AddOrUpdate("AuthID", CreditResp.RespGrp.AuthID, (N, S) => { return CreditResp.RespGrp.AuthID; });
                        }

                        if (CreditResp.RespGrp.ResponseDate != null)
                        {
                            DataPool.AddOrUpdate("ResponseDate", CreditResp.RespGrp.ResponseDate, (N, S) => { return CreditResp.RespGrp.ResponseDate; });
                        }

                        if (CreditResp.RespGrp.RespCode != null)
                        {
                            DataPool.AddOrUpdate("RespCode", CreditResp.RespGrp.RespCode, (N, S) => { return CreditResp.RespGrp.RespCode; });
                        }

                        if (CreditResp.CommonGrp != null)
                        {
                            // Host amounts are in minor units, so 1234 becomes 12.34. A value that
                            // fails to parse becomes 0.
                            if (!string.IsNullOrEmpty(CreditResp.CommonGrp.TxnAmt))
                            {
                                double TxnAmt;

                                double.TryParse(CreditResp.CommonGrp.TxnAmt, out TxnAmt);

                                TxnAmt /= 100;

                                Txn_Resp.Data.Txn.TxnAmt = TxnAmt.ToString();
                            }
                        }

                        // The returned EMV data is kept in CardInfo. The tag 91 value goes to IAD,
                        // and the tag 8A value, after GetData_ans, goes to Tag8A_ARC.
                        if (CreditResp.EMVGrp != null)
                        {
                            if (!string.IsNullOrEmpty(CreditResp.EMVGrp.EMVData))
                            {
                                CardInfo.RetTagData = CreditResp.EMVGrp.EMVData;

                                CardInfo.IAD = GetTagData(CreditResp.EMVGrp.EMVData, "91");

                                string Tag8A_ARC = GetTagData(CreditResp.EMVGrp.EMVData, "8A");

                                if (!string.IsNullOrEmpty(Tag8A_ARC))
                                {
                                    Tag8A_ARC = GetData_ans(Tag8A_ARC);

                                    CardInfo.Tag8A_ARC = Tag8A_ARC;
                                }
                            }
                        }

                        // A credit reply may also carry a key-update flag. The flag is returned to
                        // DoTransaction, which acts on it after storing the transaction.
                        if (CreditResp.TAGrp != null)
                        {
                            if (CreditResp.TAGrp.SctyKeyUpdInd != null)
                            {
                                SctyKeyUpdInd = CreditResp.TAGrp.SctyKeyUpdInd;
                            }
                        }

                        if (CreditResp.CardGrp != null)
                        {
                            // CCV and AVS results are mapped only when the reply marks them as
                            // specified; enum values with no branch leave the fields unset.
                            if (CreditResp.CardGrp.CCVResultCodeSpecified)
                            {
                                if (CreditResp.CardGrp.CCVResultCode == CCVResultCodeType.Match)
                                {
                                    Txn_Resp.SetCVVRsp("00", "CVV match");
                                }
                                else if (CreditResp.CardGrp.CCVResultCode == CCVResultCodeType.NoMatch)
                                {
                                    Txn_Resp.SetCVVRsp("01", "CVV no match");
                                }
                                else if (CreditResp.CardGrp.CCVResultCode == CCVResultCodeType.NotProcessed)
                                {
                                    Txn_Resp.SetCVVRsp("02", "Not processed");
                                }
                                else if (CreditResp.CardGrp.CCVResultCode == CCVResultCodeType.DataExists)
                                {
                                    Txn_Resp.SetCVVRsp("03", "Should have been present");
                                }
                                else if (CreditResp.CardGrp.CCVResultCode == CCVResultCodeType.NotCheck)
                                {
                                    Txn_Resp.SetCVVRsp("04", "Issuer is not certified and/or Issuer has not provided Visa with the CVV2 encryption keys");
                                }
                            }
                        }

                        if (CreditResp.CardGrp != null)
                        {
                            // Maps the host AVS enum to the two-digit code and text of the
                            // response. For example, Zip yields 00 with the text that the address
                            // matches and the zip code does not.
                            if (CreditResp.CardGrp.AVSResultCodeSpecified)
                            {
                                if (CreditResp.CardGrp.AVSResultCode == AVSResultCodeType.Zip)
                                {
                                    Txn_Resp.SetAVSRsp("00", "Address matches, zip code does not");
                                }
                                else if (CreditResp.CardGrp.AVSResultCode == AVSResultCodeType.None)
                                {
                                    Txn_Resp.SetAVSRsp("01", "Neither address or zip code match");
                                }
                                else if (CreditResp.CardGrp.AVSResultCode == AVSResultCodeType.Untried)
                                {
                                    Txn_Resp.SetAVSRsp("02", "Retry - system unable to respond");
                                }
                                else if (CreditResp.CardGrp.AVSResultCode == AVSResultCodeType.NoService)
                                {
                                    Txn_Resp.SetAVSRsp("03", "AVS not supported");
                                }
                                else if (CreditResp.CardGrp.AVSResultCode == AVSResultCodeType.DataUnav)
                                {
                                    Txn_Resp.SetAVSRsp("04", "No data from Issuer/auth system");
                                }
                                else if (CreditResp.CardGrp.AVSResultCode == AVSResultCodeType.Zip9Addr)
                                {
                                    Txn_Resp.SetAVSRsp("05", "9 digit zip code match, address does not match");
                                }
                                else if (CreditResp.CardGrp.AVSResultCode == AVSResultCodeType.Zip9Addr9)
                                {
                                    Txn_Resp.SetAVSRsp("06", "9 digit zip and address match");
                                }
                                else if (CreditResp.CardGrp.AVSResultCode == AVSResultCodeType.Zip5Addr5)
                                {
                                    Txn_Resp.SetAVSRsp("07", "5 digit zip and address match");
                                }
                                else if (CreditResp.CardGrp.AVSResultCode == AVSResultCodeType.Zip5Addr)
                                {
                                    Txn_Resp.SetAVSRsp("08", "5 digit zip code match, address does not match");
                                }
                                else if (CreditResp.CardGrp.AVSResultCode == AVSResultCodeType.Untried0)
                                {
                                    Txn_Resp.SetAVSRsp("09", "Address information not verified for International transaction");
                                }
                                else if (CreditResp.CardGrp.AVSResultCode == AVSResultCodeType.Untried3)
                                {
                                    Txn_Resp.SetAVSRsp("13", "Street address and postal code match (international address)");
                                }
                                else if (CreditResp.CardGrp.AVSResultCode == AVSResultCodeType.Untried0)
                                {
                                    Txn_Resp.SetAVSRsp("14", "Address information not verified for International transaction");
                                }
                                else if (CreditResp.CardGrp.AVSResultCode == AVSResultCodeType.Zip5Addr5)
                                {
                                    Txn_Resp.SetAVSRsp("15", "Street address and postal code matches");
                                }
                                else if (CreditResp.CardGrp.AVSResultCode == AVSResultCodeType.Zip5Addr)
                                {
                                    Txn_Resp.SetAVSRsp("16", "Postal code match");
                                }
                            }
                        }
                    }
                    else if (gmfMessage.Item.GetType().Name == typeof(VoidTOReversalResponseDetails).Name)
                    {
                        // Void and timeout-reversal replies use the same text rules as credit
                        // replies. They can also carry a key-update flag, but they set no amount
                        // here; the finally block fills the amount.
                        VoidTOReversalResponseDetails VoidTORvslResp = (VoidTOReversalResponseDetails)gmfMessage.Item;

                        if (VoidTORvslResp.RespGrp != null && VoidTORvslResp.RespGrp.RespCode == "911")
                        {
                            ReqVoidRvslReturn = true;
                        }

                        Txn_Resp.Data.Txn.RspCode = VoidTORvslResp.RespGrp.RespCode;

                        if (!string.IsNullOrEmpty(VoidTORvslResp.RespGrp.AddtlRespData))
                        {
                            Txn_Resp.Data.Txn.RspText = VoidTORvslResp.RespGrp.AddtlRespData;
                        }
                        else if (!string.IsNullOrEmpty(VoidTORvslResp.RespGrp.ErrorData))
                        {
                            Txn_Resp.Data.Txn.RspText = VoidTORvslResp.RespGrp.ErrorData;
                        }
                        else
                        {
                            Txn_Resp.Data.Txn.RspText = "";
                        }

                        if (VoidTORvslResp.TAGrp != null)
                        {
                            if (VoidTORvslResp.TAGrp.SctyKeyUpdInd != null)
                            {
                                SctyKeyUpdInd = VoidTORvslResp.TAGrp.SctyKeyUpdInd;
                            }
                        }
                    }
                    else if (gmfMessage.Item.GetType().Name == typeof(BatchResponseDetails).Name)
                    {
                        // Batch replies from settlement messages carry only a code and a text.
                        BatchResponseDetails BatchResp = (BatchResponseDetails)gmfMessage.Item;

                        if (BatchResp.RespGrp != null && BatchResp.RespGrp.RespCode == "911")
                        {
                            ReqVoidRvslReturn = true;
                        }

                        Txn_Resp.Data.Txn.RspCode = BatchResp.RespGrp.RespCode;

                        if (!string.IsNullOrEmpty(BatchResp.RespGrp.AddtlRespData))
                        {
                            Txn_Resp.Data.Txn.RspText = BatchResp.RespGrp.AddtlRespData;
                        }
                        else if (!string.IsNullOrEmpty(BatchResp.RespGrp.ErrorData))
                        {
                            Txn_Resp.Data.Txn.RspText = BatchResp.RespGrp.ErrorData;
                        }
                        else
                        {
                            Txn_Resp.Data.Txn.RspText = "";
                        }
                    }
                    else
                    {
                        // Any other item type is treated as a reject reply. A type that fails this
                        // cast throws and ends in 1003.
                        RejectResponseDetails RejectTxn = (RejectResponseDetails)gmfMessage.Item;

                        Txn_Resp.Data.Txn.RspCode = RejectTxn.RespGrp.RespCode;

                        if (RejectTxn.RespGrp != null && RejectTxn.RespGrp.RespCode == "911")
                        {
                            ReqVoidRvslReturn = true;
                        }

                        if (!string.IsNullOrEmpty(RejectTxn.RespGrp.AddtlRespData))
                        {
                            Txn_Resp.Data.Txn.RspText = RejectTxn.RespGrp.AddtlRespData;
                        }
                        else if (!string.IsNullOrEmpty(RejectTxn.RespGrp.ErrorData))
                        {
                            Txn_Resp.Data.Txn.RspText = RejectTxn.RespGrp.ErrorData;
                        }
                        else
                        {
                            Txn_Resp.Data.Txn.RspText = "";
                        }
                    }

                    // Keeps the raw code before it is rewritten below.
                    this.fd_RespCode = Txn_Resp.Data.Txn.RspCode;
                    // Normalizes to the caller's codes. 00 or 000 give 00 with result 02, 002
                    // gives 00 with result 06, and anything else, for example 911, gives 05 with
                    // result 03.
                    if (Txn_Resp.Data.Txn.RspCode == "00" || Txn_Resp.Data.Txn.RspCode == "000")
                    {
                        Txn_Resp.Data.Txn.RspCode = "00";

                        Txn_Resp.Data.Txn.TxnResult = "02";
                    }
                    else if (Txn_Resp.Data.Txn.RspCode == "002")
                    {
                        Txn_Resp.Data.Txn.RspCode = "00";

                        Txn_Resp.Data.Txn.TxnResult = "06";
                    }
                    else
                    {
                        Txn_Resp.Data.Txn.RspCode = "05";

                        Txn_Resp.Data.Txn.TxnResult = "03";
                    }

                    if (ReqVoidRvslReturn)
                    {
                        Txn_Resp.SetStatusCodeText("1003");
                    }
                }

                // The result message is looked up from the TxnResult code. TA replies set no
                // TxnResult, so they get no message.
                if (Txn_Resp.Data != null && Txn_Resp.Data.Txn != null && !string.IsNullOrEmpty(Txn_Resp.Data.Txn.TxnResult))
                {
                    Txn_Resp.Data.Txn.TxnResultMsg = MessagePool.TxnResultTextPool.GetText(Txn_Resp.Data.Txn.TxnResult);
                }
            }
            catch (Exception ex)
            {
                // Any parse error, null member or failed cast ends as 1003, the status for an
                // unknown outcome.
                WriteLog_Error("SetTxnResp_Basic() Error : " + ex.Message);

                Txn_Resp.SetStatusCodeText("1003");
            }
            finally
            {
                // Runs after every exit above. Amounts are filled only when the request carried a
                // TxnAmt, and an amount already taken from a credit reply is kept.
                if (Txn_Req.Param != null && Txn_Req.Param.Txn != null)
                {
                    if (!IsNullOrEmpty(Txn_Req.Param.Txn.TxnAmt))
                    {
                        if (Txn_Resp.Data == null)
                        {
                            Txn_Resp.Data = new XML_Command_Message.Resp_Data();
                        }

                        if (Txn_Resp.Data.Txn == null)
                        {
                            Txn_Resp.Data.Txn = new XML_Command_Message.Resp_Txn();
                        }

                        // When no amount came from a credit reply, a void or timeout-reversal
                        // reply supplies it in minor units, so 500 becomes 5. For other replies
                        // the request amount is echoed back. The payload is decoded and
                        // deserialized here as well, because this block also runs after the early
                        // returns above.
                        if (IsNullOrEmpty(Txn_Resp.Data.Txn.TxnAmt) && Response != null && Response.Item != null)
                        {
                            biz.fdcnet.us.dw.prod.TransactionResponseType txnResponse = (biz.fdcnet.us.dw.prod.TransactionResponseType)Response.Item;

                            if (txnResponse.Payload == null)
                            {
                                Txn_Resp.SetStatusCodeText("1001");

                                Txn_Resp.SetErrorText("No Payload Data in Response Transaction.");
                            }

                            if (txnResponse.Payload != null && txnResponse.Payload.Encoding == biz.fdcnet.us.dw.prod.PayloadTypeEncoding.CDATA && !string.IsNullOrEmpty(txnResponse.Payload.Value))
                            {
                                txnResponse.Payload.Value = txnResponse.Payload.Value.Replace("&gt;", ">").Replace("&lt;", "<").Replace("&amp;", "&");
                            }

                            UPE_XML.Convert convert = new UPE_XML.Convert();

                            GMFMessageVariants gmfMessage = new GMFMessageVariants();

                            if (txnResponse.Payload != null && !IsNullOrEmpty(txnResponse.Payload.Value))
                            {
                                gmfMessage = convert.ToObject<GMFMessageVariants>(txnResponse.Payload.Value);

                                if (gmfMessage.Item.GetType().Name == typeof(VoidTOReversalResponseDetails).Name)
                                {
                                    VoidTOReversalResponseDetails VoidTORvslResp = (VoidTOReversalResponseDetails)gmfMessage.Item;

                                    double TxnAmt = 0.0;
                                    double.TryParse(VoidTORvslResp.CommonGrp.TxnAmt, out TxnAmt);

                                    TxnAmt /= 100;

                                    Txn_Resp.Data.Txn.TxnAmt = TxnAmt.ToString();
                                }
                                else
                                {
                                    Txn_Resp.Data.Txn.TxnAmt = Txn_Req.Param.Txn.TxnAmt;
                                }
                            }
                        }
                    }

                    // The tip is echoed from the request unchanged.
                    if (!IsNullOrEmpty(Txn_Req.Param.Txn.TipAmt))
                    {
                        if (Txn_Resp.Data == null)
                        {
                            Txn_Resp.Data = new XML_Command_Message.Resp_Data();
                        }

                        if (Txn_Resp.Data.Txn == null)
                        {
                            Txn_Resp.Data.Txn = new XML_Command_Message.Resp_Txn();
                        }

                        Txn_Resp.Data.Txn.TipAmt = Txn_Req.Param.Txn.TipAmt;
                    }
                }

                // Masks MaskCardID, keeping only its last four characters. For example, a
                // 16-character value gives six stars, six more stars (16 minus 10) and the last
                // four, 16 characters in all. Values of 10 characters or fewer leave both PAN
                // fields unset.
                if (!IsNullOrEmpty(CardInfo.MaskCardID) && CardInfo.MaskCardID.Length > 10)
                {
                    if (Txn_Resp.Data == null)
                    {
                        Txn_Resp.Data = new XML_Command_Message.Resp_Data();
                    }

                    if (Txn_Resp.Data.Txn == null)
                    {
                        Txn_Resp.Data.Txn = new XML_Command_Message.Resp_Txn();
                    }

                    Txn_Resp.Data.Txn.ObfuscatedPAN = "******" + "".PadLeft(CardInfo.MaskCardID.Length - 10, '*') + CardInfo.MaskCardID.Substring(CardInfo.MaskCardID.Length - 4);

                    Txn_Resp.Data.Txn.PAN = "******" + "".PadLeft(CardInfo.MaskCardID.Length - 10, '*') + CardInfo.MaskCardID.Substring(CardInfo.MaskCardID.Length - 4);
                }

                // Fills an empty RspText from RspTextHash using the RspCode as it stands now;
                // codes not in the table leave the text empty.
                if (Txn_Resp.Data != null && Txn_Resp.Data.Txn != null && IsNullOrEmpty(Txn_Resp.Data.Txn.RspText))
                {
                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        Txn_Resp.Data.Txn.RspText = GetRspText(errMsg);
                    }
                    else
                    {
                        Txn_Resp.Data.Txn.RspText = GetRspText(Txn_Resp.Data.Txn.RspCode);
                    }
                }
            }

            return SctyKeyUpdInd;
        }

        /// <summary>
        /// Null, empty or unknown codes return an empty string rather than null.
        /// </summary>
        private string GetRspText(string RspCode)
        {
            if (string.IsNullOrEmpty(RspCode) || !RspTextHash.ContainsKey(RspCode))
            {
                return "";
            }

            return RspTextHash[RspCode].ToString();
        }

        /// <summary>
        /// Parses a TA reply with SetTxnResp_Basic and records its security-key flag in DataPool,
        /// even when the flag is empty, so UpdateEncryptionKey and UpdateIntermediateCA can chain
        /// on it. Success means TxnPreprocess.RspCode is 00 or 000.
        /// </summary>
        private bool SetTxnResp_TA(biz.fdcnet.us.dw.prod.ResponseType Response, XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, ref ConcurrentDictionary<string, string> DataPool)
        {
            string SctyKeyUpdInd = SetTxnResp_Basic(Response, Txn_Req, ref Txn_Resp, ref DataPool);

            DataPool.AddOrUpdate("SctyKeyUpdInd", SctyKeyUpdInd, (N, S) => { return SctyKeyUpdInd; });

            bool rtnResult = false;

            if (Txn_Resp.Data != null && Txn_Resp.Data.TxnPreprocess != null && (Txn_Resp.Data.TxnPreprocess.RspCode == "00" || Txn_Resp.Data.TxnPreprocess.RspCode == "000"))
            {
                rtnResult = true;
            }

            return rtnResult;
        }

        /// <summary>
        /// Runs the TA steps in order (CA, then key, then token) and stops at the first failure.
        /// All three share one DataPool, so a KeyID returned by an earlier step is sent by the
        /// next.
        /// </summary>
        private bool Do_TARequest(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, ref ConcurrentDictionary<string, string> DataPool)
        {
            // With Forced false, the CA step is skipped whenever a KeyID is already stored.
            bool Forced = false;

            if (!Do_TACertAuthority(Txn_Req, ref Txn_Resp, ref DataPool, Forced))
            {
                return false;
            }

            if (!Do_TAKeyRequest(Txn_Req, ref Txn_Resp, ref DataPool, Forced))
            {
                return false;
            }

            if (!Do_TATokenRequest(Txn_Req, ref Txn_Resp, ref DataPool))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true without contacting the host when a KeyID exists and the call is not forced.
        /// </summary>
        private bool Do_TACertAuthority(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, ref ConcurrentDictionary<string, string> DataPool, bool Forced)
        {
            if (!IsNullOrEmpty(Terminal.KeyID) && Forced == false)
            {
                return true;
            }

            return DoTransaction_TA(TxnTypeType.TAIntermediateCARequest, Txn_Req, ref Txn_Resp, ref DataPool, true);
        }

        /// <summary>
        /// Always sends, unlike the CA step. The stored KeyID is added to DataPool only when it is
        /// present and the call is not forced.
        /// </summary>
        private bool Do_TAKeyRequest(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, ref ConcurrentDictionary<string, string> DataPool, bool Forced)
        {
            if (!IsNullOrEmpty(Terminal.KeyID) && Forced == false)
            {
                DataPool.AddOrUpdate("KeyID", Terminal.KeyID, (N, S) => { return Terminal.KeyID; });
            }

            return DoTransaction_TA(TxnTypeType.TAKeyRequest, Txn_Req, ref Txn_Resp, ref DataPool, true);
        }

        private bool Do_TATokenRequest(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, ref ConcurrentDictionary<string, string> DataPool)
        {
            return DoTransaction_TA(TxnTypeType.TATokenRequest, Txn_Req, ref Txn_Resp, ref DataPool, true);
        }

        /// <summary>
        /// Each card operation resets CardInfo.transactiontime, times the whole call and stores the
        /// elapsed milliseconds there. The time includes any timeout wait and reversals.
        /// </summary>
        public void Sale(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, bool IsFallback, bool IsNoMatchAID)
        {
            CardInfo.transactiontime = 0;

            Stopwatch sw = new Stopwatch();

            sw.Start();

            DoTransaction(TxnTypeType.Sale, Txn_Req, ref Txn_Resp, false, IsFallback);

            sw.Stop();

            CardInfo.transactiontime = sw.ElapsedMilliseconds;
        }

        /// <summary>
        /// Force sale is answered as not supported, and no host message is sent.
        /// </summary>
        public void ForceSale(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            CardInfo.transactiontime = 0;

            Stopwatch sw = new Stopwatch();

            sw.Start();

            SetTxnResp_NoSupport(Txn_Req, ref Txn_Resp);

            sw.Stop();

            CardInfo.transactiontime = sw.ElapsedMilliseconds;
        }

        public void Refund(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, bool IsFallback, bool IsNoMatchAID)
        {
            CardInfo.transactiontime = 0;

            Stopwatch sw = new Stopwatch();

            sw.Start();

            DoTransaction(TxnTypeType.Refund, Txn_Req, ref Txn_Resp, false, IsFallback);

            sw.Stop();

            CardInfo.transactiontime = sw.ElapsedMilliseconds;
        }

        public void AuthOnly(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, bool IsFallback, bool IsNoMatchAID)
        {
            CardInfo.transactiontime = 0;

            Stopwatch sw = new Stopwatch();

            sw.Start();

            DoTransaction(TxnTypeType.PreAuth, Txn_Req, ref Txn_Resp, false, IsFallback);

            sw.Stop();

            CardInfo.transactiontime = sw.ElapsedMilliseconds;
        }

        public void AuthCapture(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, bool IsFallback, bool IsNoMatchAID)
        {
            CardInfo.transactiontime = 0;

            Stopwatch sw = new Stopwatch();

            sw.Start();

            // Completion attaches the client certificates (true), unlike sale, refund and
            // pre-auth.
            DoTransaction(TxnTypeType.PreAuthCompletion, Txn_Req, ref Txn_Resp, true, IsFallback);

            sw.Stop();

            CardInfo.transactiontime = sw.ElapsedMilliseconds;
        }

        /// <summary>
        /// Voids a transaction only when it is found in the local store and its stored amount
        /// matches the request, or when the request has no amount. Otherwise, and when no record
        /// exists, it answers not supported. On that early return the stopwatch is never read, so
        /// transactiontime stays 0.
        /// </summary>
        public void Void(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            CardInfo.transactiontime = 0;

            Stopwatch sw = new Stopwatch();

            sw.Start();

            DataTable Txn_Old = SysInfo.Info.db.QueryTxn(Txn_Req.Param.Txn.TxnId);

            if (Txn_Old == null || Txn_Old.Rows.Count == 0)
            {
                SetTxnResp_NoSupport(Txn_Req, ref Txn_Resp);

                return;
            }

            string str_TxnAmt = "";
            string str_AddAmt = "";
            double db_TxnAmt = 0.0;
            double db_AddAmt = 0.0;
            double db_TxnAmt2 = 0.0;
            double db_AddAmt2 = 0.0;

            // Stored amounts are minor-unit strings that may hold two values separated by a comma.
            // For example, TxnAmt 1000,250 gives 10.00 and 2.50. Only the first value is compared
            // below.
            if (Txn_Old.Rows[0]["TxnAmt"] != null && Txn_Old.Rows[0]["TxnAmt"].ToString() != "")
            {
                str_TxnAmt = Txn_Old.Rows[0]["TxnAmt"].ToString();
            }

            if (Txn_Old.Rows[0]["AddAmt"] != null && Txn_Old.Rows[0]["AddAmt"].ToString() != "")
            {
                str_AddAmt = Txn_Old.Rows[0]["AddAmt"].ToString();
            }

            string[] astr_TxnAmt = str_TxnAmt.Split(',');

            string[] astr_AddAmt = str_AddAmt.Split(',');

            double.TryParse(astr_TxnAmt[0], out db_TxnAmt);

            if (astr_TxnAmt.Length > 1)
            {
                double.TryParse(astr_TxnAmt[1], out db_TxnAmt2);
            }

            double.TryParse(astr_AddAmt[0], out db_AddAmt);

            if (astr_AddAmt.Length > 1)
            {
                double.TryParse(astr_AddAmt[1], out db_AddAmt2);
            }

            db_TxnAmt /= 100;

            db_AddAmt /= 100;

            db_TxnAmt2 /= 100;

            db_AddAmt2 /= 100;

            double TxnAmt = 0.0;

            double.TryParse(Txn_Req.Param.Txn.TxnAmt, out TxnAmt);

            // Exact double comparison: a request amount of 10 matches a stored 1000 (10.00), while
            // 10.01 does not and leads to not supported.
            if (db_TxnAmt == TxnAmt)
            {
                DoTransaction_VoidReversal(ReversalIndType.Void, Txn_Req, ref Txn_Resp, false);
            }
            else if (Txn_Req.Param.Txn.TxnAmt == null)
            {
                DoTransaction_VoidReversal(ReversalIndType.Void, Txn_Req, ref Txn_Resp, false);
            }
            else
            {
                SetTxnResp_NoSupport(Txn_Req, ref Txn_Resp);
            }

            sw.Stop();

            CardInfo.transactiontime = sw.ElapsedMilliseconds;
        }

        /// <summary>
        /// Same checks as Void, and it also sends a plain Void rather than a timeout reversal.
        /// There is no branch for a missing amount, so such a request is voided only when the
        /// stored amount is 0.
        /// </summary>
        public void Reversal(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            CardInfo.transactiontime = 0;

            Stopwatch sw = new Stopwatch();

            sw.Start();

            DataTable Txn_Old = SysInfo.Info.db.QueryTxn(Txn_Req.Param.Txn.TxnId);

            if (Txn_Old == null || Txn_Old.Rows.Count == 0)
            {
                SetTxnResp_NoSupport(Txn_Req, ref Txn_Resp);

                return;
            }

            string str_TxnAmt = "";
            string str_AddAmt = "";
            double db_TxnAmt = 0.0;
            double db_AddAmt = 0.0;
            double db_TxnAmt2 = 0.0;
            double db_AddAmt2 = 0.0;

            if (Txn_Old.Rows[0]["TxnAmt"] != null && Txn_Old.Rows[0]["TxnAmt"].ToString() != "")
            {
                str_TxnAmt = Txn_Old.Rows[0]["TxnAmt"].ToString();
            }

            if (Txn_Old.Rows[0]["AddAmt"] != null && Txn_Old.Rows[0]["AddAmt"].ToString() != "")
            {
                str_AddAmt = Txn_Old.Rows[0]["AddAmt"].ToString();
            }

            string[] astr_TxnAmt = str_TxnAmt.Split(',');

            string[] astr_AddAmt = str_AddAmt.Split(',');

            double.TryParse(astr_TxnAmt[0], out db_TxnAmt);

            if (astr_TxnAmt.Length > 1)
            {
                double.TryParse(astr_TxnAmt[1], out db_TxnAmt2);
            }

            double.TryParse(astr_AddAmt[0], out db_AddAmt);

            if (astr_AddAmt.Length > 1)
            {
                double.TryParse(astr_AddAmt[1], out db_AddAmt2);
            }

            db_TxnAmt /= 100;

            db_AddAmt /= 100;

            db_TxnAmt2 /= 100;

            db_AddAmt2 /= 100;

            double TxnAmt = 0.0;

            double.TryParse(Txn_Req.Param.Txn.TxnAmt, out TxnAmt);

            if (db_TxnAmt == TxnAmt)
            {
                DoTransaction_VoidReversal(ReversalIndType.Void, Txn_Req, ref Txn_Resp, false);
            }
            else
            {
                SetTxnResp_NoSupport(Txn_Req, ref Txn_Resp);
            }

            sw.Stop();

            CardInfo.transactiontime = sw.ElapsedMilliseconds;
        }

        /// <summary>
        /// Not supported here; answered without contacting the host.
        /// </summary>
        public void AdditionalAuth(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            SetTxnResp_NoSupport(Txn_Req, ref Txn_Resp);

            CardInfo.transactiontime = 0;
        }

        public void TipAdj(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            ConcurrentDictionary<string, string> DataPool = new ConcurrentDictionary<string, string>();

            // Nothing is sent to the host, so transactiontime is set to 0 afterwards.
            DoTransaction_TipAdjust(Txn_Req, ref Txn_Resp, ref DataPool);

            CardInfo.transactiontime = 0;
        }

        /// <summary>
        /// Chip declines and TC uploads send nothing and leave Txn_Resp as it was passed in.
        /// </summary>
        public void ChipCardDecline(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {

        }

        public void TcUpload(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {

        }

        public void Settlement(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            // Host-capture settlement is answered as not supported, while terminal capture uploads
            // the locally stored batch.
            if (SysInfo.Info.SettlementMethod == SysInfo.eSettlementMethod.HostCapture)
            {
                Settle_HostCapture(Txn_Req, ref Txn_Resp);
            }
            else
            {
                Settle_TerminalCapture(Txn_Req, ref Txn_Resp);
            }
        }

        private void Settle_HostCapture(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            SetTxnResp_NoSupport(Txn_Req, ref Txn_Resp);
        }

        /// <summary>
        /// Uploads the local batch: StartBatchUpload, one Settlement message per stored STAN, then
        /// CompleteBatchUpload. Every exit sends CompleteBatchUpload, even after a failed start or
        /// upload. Each step overwrites Txn_Resp, so the caller sees the result of the last
        /// message.
        /// </summary>
        private void Settle_TerminalCapture(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            ConcurrentDictionary<string, string> DataPool = new ConcurrentDictionary<string, string>();

            if (!IsNullOrEmpty(Terminal.KeyID))
            {
                DataPool.AddOrUpdate("KeyID", Terminal.KeyID, (N, S) => { return Terminal.KeyID; });
            }

            // The same DataPool, seeded with KeyID, is passed to every batch message, so values
            // returned by one reply are available to the next request.
            DoTransaction_Settlement(TxnTypeType.StartBatchUpload, "", Txn_Req, ref Txn_Resp, ref DataPool);

            // Data or Data.Txn may be null when the start got no reply. Once the start succeeded
            // Data.Txn exists, so the loop below reads it without checks.
            if (Txn_Resp.Data == null || Txn_Resp.Data.Txn == null || Txn_Resp.Data.Txn.TxnResult != "02")
            {
                DoTransaction_Settlement(TxnTypeType.CompleteBatchUpload, "", Txn_Req, ref Txn_Resp, ref DataPool);

                return;
            }

            List<string> List_STAN = SysInfo.Info.db.QueryList_STAN(); Console.WriteLine("!!!!!!!!!List_STAN.Count = " + List_STAN.Count);

            for (int i = 0; i < List_STAN.Count; i++)
            {
                // Each stored STAN is uploaded in list order. The first result other than 02
                // closes the batch and stops, leaving every record in place.
                DoTransaction_Settlement(TxnTypeType.Settlement, List_STAN[i], Txn_Req, ref Txn_Resp, ref DataPool);

                if (Txn_Resp.Data.Txn.TxnResult != "02")
                {
                    DoTransaction_Settlement(TxnTypeType.CompleteBatchUpload, "", Txn_Req, ref Txn_Resp, ref DataPool);

                    return;
                }
            }

            DoTransaction_Settlement(TxnTypeType.CompleteBatchUpload, "", Txn_Req, ref Txn_Resp, ref DataPool);

            // An accepted batch is settled: its STANs leave the batch table. (A close the host did
            // not answer leaves the last record's result 02, with status 1003.)
            if (Txn_Resp.Cmd.StatusCode == "0000" && Txn_Resp.Data.Txn.TxnResult == "02")
            {
                // Deletes only the STAN list read before the upload, so records stored in the
                // meantime remain.
                List_STAN.ForEach(SysInfo.Info.db.DelTxn_settlement);
            }
        }

        /// <summary>
        /// Builds its own Void request for TxnId and reports whether the host answered. It returns
        /// false on status 1003, on a missing Txn part or on an empty RspCode, and true otherwise,
        /// even for a declined void. Exceptions are logged and return false.
        /// </summary>
        public bool RejectReversal(string TxnId)
        {
            try
            {
                XML_Command_Message.Req Txn_Req = new XML_Command_Message.Req("Void", TxnId);

                XML_Command_Message.Resp Txn_Resp = new XML_Command_Message.Resp(Txn_Req);

                DoTransaction_VoidReversal(ReversalIndType.Void, Txn_Req, ref Txn_Resp, false);

                if (Txn_Resp.Cmd.StatusCode == "1003")
                {
                    return false;
                }

                if (Txn_Resp.Data == null || Txn_Resp.Data.Txn == null)
                {
                    return false;
                }

                if (string.IsNullOrEmpty(Txn_Resp.Data.Txn.RspCode))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex.ToString());

                return false;
            }
        }

        /// <summary>
        /// Sends one timeout reversal for TxnId. True means only that the status is not 1003,
        /// whatever the host's response code. An empty ID returns false without sending.
        /// </summary>
        public bool TimeoutReversal(string TxnId)
        {
            try
            {
                if (string.IsNullOrEmpty(TxnId))
                {
                    return false;
                }

                XML_Command_Message.Req Txn_Req = new XML_Command_Message.Req("Void", TxnId);

                XML_Command_Message.Resp Txn_Resp = new XML_Command_Message.Resp(Txn_Req);

                DoTransaction_VoidReversal(ReversalIndType.Timeout, Txn_Req, ref Txn_Resp, false);

                if (Txn_Resp.Cmd.StatusCode == "1003")
                {
                    return false; //Fail
                }

                return true; //Success
            }
            catch (Exception ex)
            {
                Log.Error(ex.ToString());

                return false;
            }
        }

        /// <summary>
        /// Tries the timeout reversal up to three times and stops at the first status other than
        /// 1003. Each failed attempt already waited out 40 s in DoTransaction_VoidReversal, so the
        /// worst case is about two minutes. NeedTimeoutReversal is then set to 9 whether or not any
        /// attempt succeeded, and a store error is only logged.
        /// </summary>
        public bool AutoTimeoutReversal_3(string TxnId)
        {
            bool TimeoutReversalResult = false;

            for (int i = 0; i < 3; i++)
            {
                WriteLog("");

                WriteLog("=================================");
                WriteLog("Do Timeout Reversal (" + (i + 1) + ")");
                WriteLog("=================================");
                WriteLog("");

                TimeoutReversalResult = TimeoutReversal(TxnId);

                if (TimeoutReversalResult)
                {
                    break;
                }
            }

            try
            {
                SysInfo.Info.db.UpdateTxn_NeedTimeoutReversal(TxnId, "9");
            }
            catch (Exception ex)
            {
                Log.Error(ex.ToString());
            }

            return TimeoutReversalResult;
        }

        /// <summary>
        /// Chooses the EMV key download path. Test mode downloads without querying and skips saving
        /// in that session, although a restart after code 006 runs without test mode. A forced call
        /// downloads without asking. Otherwise the host is queried first, and the download runs
        /// only when the query returns true.
        /// </summary>
        public void EmvKeyDownload(bool Forced, bool TestMode = false)
        {
            if (TestMode)
            {
                DoTransaction_EmvKeyDownload(TestMode);
            }
            else
            {
                if (Forced)
                {
                    DoTransaction_EmvKeyDownload();
                }
                else
                {
                    bool DoDownload = DoTransaction_EmvKeyDownloadQuery();

                    if (DoDownload)
                    {
                        DoTransaction_EmvKeyDownload();
                    }
                }
            }
        }

        /// <summary>
        /// Asks the host whether the stored EMV key file is current by sending its size, creation
        /// date and CRC16 from EmvKey.ini. A missing file or any missing value returns true, so a
        /// full download follows. It also returns false on a non-OK status, a non-000 return code,
        /// a non-admin reply, a response code other than 701 or 703, a FunCode other than Update,
        /// or any exception.
        /// </summary>
        private bool DoTransaction_EmvKeyDownloadQuery()
        {
            SysInfo.Info.SystemBusy_FuncName = "FirstData Emv Key Download";

            SysInfo.Info.SystemBusy_Desc = "Emv Key Status Query";

            try
            {
                string TMS_folderPath = AppDomain.CurrentDomain.BaseDirectory + "TMS";

                string EmvKey_folderPath = TMS_folderPath + "\\EmvKey";

                string EmvKey_filePath_Original = EmvKey_folderPath + "\\EmvKey.ini";

                if (!File.Exists(EmvKey_filePath_Original))
                {
                    return true;
                }

                clsIniFile EmvKeyIni = new clsIniFile(EmvKey_filePath_Original, true);

                string FileSize = EmvKeyIni.ReadString("EmvKeyPara", "FileSize", "");

                string CurrFileCreationDt = EmvKeyIni.ReadString("EmvKeyPara", "FileCreateDate", "");

                string FileCRC16 = EmvKeyIni.ReadString("EmvKeyPara", "CRC16", "");

                if (IsNullOrEmpty(FileSize) || IsNullOrEmpty(CurrFileCreationDt) || IsNullOrEmpty(FileCRC16))
                {
                    return true;
                }

                // The query values reach the request builder through DataPool.
                ConcurrentDictionary<string, string> DataPool = new ConcurrentDictionary<string, string>();

                DataPool["FileSize"] = FileSize;

                DataPool["CurrFileCreationDt"] = CurrFileCreationDt;

                DataPool["FileCRC16"] = FileCRC16;

                string TxnName = "EMV Key Download Query";

                biz.fdcnet.us.dw.prod.RequestType Request = Terminal.CreateReqTxn_EmvKeyQueryStatus(ref DataPool);

                WriteLog("\r\n=======> Send To FirstData (" + TxnName + ")\r\n"); WriteLog_Object(Request);

                biz.fdcnet.us.dw.prod.rcService service = new biz.fdcnet.us.dw.prod.rcService();
                service.Url = Terminal.PaymentURL;
                service.UserAgent = UserAgent;
                service.Timeout = 40000;

                biz.fdcnet.us.dw.prod.ResponseType Response = service.rcTransaction(Request);

                WriteLog("\r\n\r\n<======= Receive From FirstData (" + TxnName + ")\r\n"); WriteLog_Object(Response); WriteLog("\r\n");

                if (!Response.Status.StatusCode.Equals("OK", StringComparison.CurrentCultureIgnoreCase))
                {
                    return false;
                }

                biz.fdcnet.us.dw.prod.TransactionResponseType txnResponse = (biz.fdcnet.us.dw.prod.TransactionResponseType)Response.Item;

                if (txnResponse.ReturnCode != "000")
                {
                    return false;
                }

                if (txnResponse.Payload.Encoding == biz.fdcnet.us.dw.prod.PayloadTypeEncoding.CDATA && !string.IsNullOrEmpty(txnResponse.Payload.Value))
                {
                    txnResponse.Payload.Value = txnResponse.Payload.Value.Replace("&gt;", ">").Replace("&lt;", "<").Replace("&amp;", "&");
                }

                GMFMessageVariants gmfMessage = new UPE_XML.Convert().ToObject<GMFMessageVariants>(txnResponse.Payload.Value);

                if (gmfMessage.Item.GetType().Name != typeof(AdminResponseDetails).Name)
                {
                    return false;
                }

                AdminResponseDetails AdminResp = (AdminResponseDetails)gmfMessage.Item;

                // Only response codes 701 and 703 are accepted, and the FunCode then decides. Any
                // FunCode other than Update or NoUpdate falls through to false.
                if (AdminResp.RespGrp.RespCode != "701" && AdminResp.RespGrp.RespCode != "703")
                {
                    return false;
                }

                if (AdminResp.FileDLGrp.FunCode == FunCodeType.Update)
                {
                    WriteLog("FunCode = U, Update Available\r\n");

                    return true;
                }
                else if (AdminResp.FileDLGrp.FunCode == FunCodeType.NoUpdate)
                {
                    WriteLog("FunCode = N, No Update Available\r\n");

                    return false;
                }
            }
            catch (Exception ex)
            {
                WriteLog_Error("DoTransaction_EmvKeyDownloadQuery() Error : " + ex.Message);
            }

            return false;
        }

        private void DoTransaction_EmvKeyDownload(bool TestMode = false)
        {
            DoTransaction_EmvKeyDownload_BySession(TestMode);
        }

        /// <summary>
        /// Downloads the EMV key file in blocks over a host session. InitiateSession returns the
        /// first block and a session context. Then up to TestCnt SessionTransaction requests fetch
        /// further blocks from NextFileDLOffset, appending each FBData to FileBlockData until
        /// FunCode SaveFile, when UpdateEmvKeyFile writes the whole text. A non-OK status, a
        /// non-admin reply or a response code other than 701 or 703 stops without saving. The
        /// finally block always sends TerminateSession.
        /// </summary>
        private void DoTransaction_EmvKeyDownload_BySession(bool TestMode = false, int TestCnt = 120)
        {
            biz.fdcnet.us.dw.prod.rcService service = new biz.fdcnet.us.dw.prod.rcService();
            service.Url = Terminal.PaymentURL;
            service.UserAgent = UserAgent;
            service.Timeout = 40000;

            // Numbers the requests for the busy text and the logs: 1 is the initiate request,
            // session transactions count up from 2, and the terminate request takes the next
            // number.
            int EDLIndex = 1;

            ConcurrentDictionary<string, string> DataPool = new ConcurrentDictionary<string, string>();

            // Accumulates the file text across blocks, starting empty so that the first append has
            // a base.
            DataPool["FileBlockData"] = "";

            string TxnName = "EMV Key Download By Session";

            SysInfo.Info.SystemBusy_FuncName = "FirstData Emv Key Download By Session";

            try
            {
                biz.fdcnet.us.dw.prod.RequestType Request = Terminal.CreateReqTxn_EmvKeyDownload(ref DataPool, "InitiateSessionType");

                SysInfo.Info.SystemBusy_Desc = "Request (" + EDLIndex + ")";

                WriteLog("\r\n=======> Send To FirstData (" + TxnName + ") : Initiate Session " + EDLIndex + "\r\n"); WriteLog_Object(Request);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                for (int i = 0; i < CertificateList.Count; i++)
                {
                    service.ClientCertificates.Add(CertificateList[i]);
                }

                biz.fdcnet.us.dw.prod.ResponseType Response = service.rcTransaction(Request);

                WriteLog("\r\n\r\n<======= Receive From FirstData (" + TxnName + ") : Initiate Session " + EDLIndex + "\r\n"); WriteLog_Object(Response); WriteLog("\r\n");

                if (!Response.Status.StatusCode.Equals("OK", StringComparison.CurrentCultureIgnoreCase))
                {
                    return;
                }

                biz.fdcnet.us.dw.prod.InitiateSessionResponseType txnResponse = (biz.fdcnet.us.dw.prod.InitiateSessionResponseType)Response.Item;

                // Return code 006, which GetReturnCodeMessage names Invalid Session, starts a
                // complete new download through a nested call with the default non-test mode and
                // 120 requests. This call then returns, and its finally still sends a terminate
                // request built from a DataPool that has no SessionContext yet.
                if (txnResponse.ReturnCode != "000")
                {
                    if (txnResponse.ReturnCode == "006")
                    {
                        DoTransaction_EmvKeyDownload_BySession();
                    }

                    return;
                }

                // DataPool carries this context to every later session request and to the
                // terminate request.
                DataPool["SessionContext"] = txnResponse.SessionContext;

                if (txnResponse.Payload.Encoding == biz.fdcnet.us.dw.prod.PayloadTypeEncoding.CDATA && !string.IsNullOrEmpty(txnResponse.Payload.Value))
                {
                    txnResponse.Payload.Value = txnResponse.Payload.Value.Replace("&gt;", ">").Replace("&lt;", "<").Replace("&amp;", "&");
                }

                GMFMessageVariants gmfMessage = new UPE_XML.Convert().ToObject<GMFMessageVariants>(txnResponse.Payload.Value);
                if (gmfMessage.Item.GetType().Name != typeof(AdminResponseDetails).Name)
                {
                    return;
                }

                AdminResponseDetails AdminResp = (AdminResponseDetails)gmfMessage.Item;

                if (AdminResp.RespGrp.RespCode != "701" && AdminResp.RespGrp.RespCode != "703")
                {
                    return;
                }

                DataPool["FileBlockData"] += AdminResp.FileDLGrp.FBData;

                // A file that fits in one block is complete after the initiate reply. In test mode
                // the SaveFile step is ignored and the loop keeps requesting.
                if (TestMode == false && AdminResp.FileDLGrp.FunCode == FunCodeType.SaveFile)
                {
                    WriteLog("Update Emv Key File\r\n");

                    UpdateEmvKeyFile(AdminResp.FileDLGrp.FileSize, AdminResp.FileDLGrp.CurrFileCreationDt, AdminResp.FileDLGrp.FileCRC16, DataPool["FileBlockData"]);

                    return;
                }

                // Each request asks for the offset the host named in the previous reply, so the
                // blocks are appended in the host's order.
                DataPool["RequestedFileOffset"] = AdminResp.FileDLGrp.NextFileDLOffset;

                // With TestCnt 120 and EDLIndex starting at 1, at most 120 session requests are
                // sent, numbered 2 to 121. A retry after a dropped connection also uses up one
                // number.
                while (EDLIndex <= TestCnt)
                {
                    EDLIndex++;

                    Request = Terminal.CreateReqTxn_EmvKeyDownload(ref DataPool, "SessionTransactionType");

                    SysInfo.Info.SystemBusy_Desc = "Request (" + EDLIndex + ")";

                    WriteLog("\r\n=======> Send To FirstData (" + TxnName + ") : Session Transaction " + EDLIndex + "\r\n"); WriteLog_Object(Request);

                    try
                    {
                        Response = service.rcTransaction(Request);
                    }
                    catch (Exception ex)
                    {
                        // A keep-alive close is handled by building a fresh service and sending
                        // the same request again in the next pass. Any other exception leaves the
                        // loop and is logged by the outer catch.
                        if (ex.ToString().Contains("Connection_Close"))
                        {
                            WriteLog("[Keep-Alive] Connection : Close");

                            service = new biz.fdcnet.us.dw.prod.rcService();
                            service.Url = Terminal.PaymentURL;
                            service.UserAgent = UserAgent;
                            service.Timeout = 40000;

                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }

                    WriteLog("\r\n\r\n<======= Receive From FirstData (" + TxnName + ") : Session Transaction " + EDLIndex + "\r\n"); WriteLog_Object(Response); WriteLog("\r\n");

                    if (!Response.Status.StatusCode.Equals("OK", StringComparison.CurrentCultureIgnoreCase))
                    {
                        break;
                    }

                    biz.fdcnet.us.dw.prod.SessionTransactionResponseType SessionTxnResponse = (biz.fdcnet.us.dw.prod.SessionTransactionResponseType)Response.Item;

                    // Code 006 in the middle of a download restarts the whole download in a nested
                    // call and returns; blocks already gathered in this call are discarded.
                    if (SessionTxnResponse.ReturnCode != "000")
                    {
                        if (SessionTxnResponse.ReturnCode == "006")
                        {
                            DoTransaction_EmvKeyDownload_BySession();

                            return;
                        }
                        else
                        {
                            break;
                        }
                    }

                    if (SessionTxnResponse.Payload.Encoding == biz.fdcnet.us.dw.prod.PayloadTypeEncoding.CDATA && !string.IsNullOrEmpty(SessionTxnResponse.Payload.Value))
                    {
                        SessionTxnResponse.Payload.Value = SessionTxnResponse.Payload.Value.Replace("&gt;", ">").Replace("&lt;", "<").Replace("&amp;", "&");
                    }

                    gmfMessage = new UPE_XML.Convert().ToObject<GMFMessageVariants>(SessionTxnResponse.Payload.Value);

                    // A payload that deserializes to null is skipped, and the next pass sends a
                    // request for the same offset again.
                    if (gmfMessage is null)
                    {
                        continue;
                    }

                    if (gmfMessage.Item.GetType().Name != typeof(AdminResponseDetails).Name)
                    {
                        break;
                    }

                    AdminResp = (AdminResponseDetails)gmfMessage.Item;

                    if (AdminResp.RespGrp.RespCode != "701" && AdminResp.RespGrp.RespCode != "703")
                    {
                        break;
                    }

                    DataPool["FileBlockData"] += AdminResp.FileDLGrp.FBData;

                    // Reaching SaveFile writes the accumulated text and leaves the loop, and the
                    // terminate request follows in finally.
                    if (TestMode == false && AdminResp.FileDLGrp.FunCode == FunCodeType.SaveFile)
                    {
                        WriteLog("Update Emv Key File\r\n");

                        UpdateEmvKeyFile(AdminResp.FileDLGrp.FileSize, AdminResp.FileDLGrp.CurrFileCreationDt, AdminResp.FileDLGrp.FileCRC16, DataPool["FileBlockData"]);

                        break;
                    }

                    DataPool["RequestedFileOffset"] = AdminResp.FileDLGrp.NextFileDLOffset;
                }
            }
            catch (Exception ex)
            {
                WriteLog_Error("DoTransaction_EmvKeyDownload_BySession() A Error : " + ex.Message);
            }
            finally
            {
                // The terminate request is sent on every exit path, including the early returns
                // above, and its own failures are only logged. A 006 reply here starts yet another
                // full download.
                try
                {
                    EDLIndex++;

                    biz.fdcnet.us.dw.prod.RequestType Request = Terminal.CreateReqTxn_EmvKeyDownload(ref DataPool, "TerminateSessionType");

                    SysInfo.Info.SystemBusy_Desc = "Request (" + EDLIndex + ")";

                    WriteLog("\r\n=======> Send To FirstData (" + TxnName + ") : Terminate Session " + EDLIndex + "\r\n"); WriteLog_Object(Request);

                    biz.fdcnet.us.dw.prod.ResponseType Response = service.rcTransaction(Request);

                    WriteLog("\r\n\r\n<======= Receive From FirstData (" + TxnName + ") : Terminate Session " + EDLIndex + "\r\n"); WriteLog_Object(Response); WriteLog("\r\n");

                    if (Response.Status.StatusCode.Equals("OK", StringComparison.CurrentCultureIgnoreCase))
                    {
                        biz.fdcnet.us.dw.prod.TerminateSessionResponseType ret = (biz.fdcnet.us.dw.prod.TerminateSessionResponseType)Response.Item;

                        if (ret.ReturnCode == "000")
                        {
                            if (ret.Payload.Encoding == biz.fdcnet.us.dw.prod.PayloadTypeEncoding.CDATA && !string.IsNullOrEmpty(ret.Payload.Value))
                            {
                                ret.Payload.Value = ret.Payload.Value.Replace("&gt;", ">").Replace("&lt;", "<").Replace("&amp;", "&");
                            }

                            GMFMessageVariants gmfMessage = new UPE_XML.Convert().ToObject<GMFMessageVariants>(ret.Payload.Value);

                            if (gmfMessage.Item.GetType().Name == typeof(AdminResponseDetails).Name)
                            {
                                AdminResponseDetails EndxnResp = (AdminResponseDetails)gmfMessage.Item;

                                // Only 701 is logged as success for the terminate reply; any other
                                // code, including 703, is logged as Fail.
                                if (EndxnResp.RespGrp.RespCode == "701")
                                {
                                    WriteLog("EMV Key Download By Session ==> Success (" + EndxnResp.RespGrp.RespCode + ")");
                                }
                                else
                                {
                                    WriteLog("EMV Key Download By Session ==> Fail (" + EndxnResp.RespGrp.RespCode + ")");
                                }
                            }
                        }
                        else if (ret.ReturnCode == "006")
                        {
                            DoTransaction_EmvKeyDownload_BySession();
                        }
                    }
                }
                catch (Exception ex)
                {
                    WriteLog_Error("DoTransaction_EmvKeyDownload_BySession() B Error : " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Stores a downloaded EMV key file. It makes sure the TMS\EmvKey, CAPK and Bak folders
        /// exist and moves the current EmvKey.ini and EmvKey.txt into Bak. It writes the new size,
        /// creation date and CRC16 to a fresh EmvKey.ini, which DoTransaction_EmvKeyDownloadQuery
        /// reads back. It then writes the full text to EmvKey.txt and one file per key into CAPK.
        /// An error is logged and skips the remaining steps.
        /// </summary>
        private void UpdateEmvKeyFile(string FileSize, string FileCreateDate, string CRC16, string EmvKeyData)
        {
            try
            {
                SysInfo.Info.SystemBusy_FuncName = "FirstData Emv Key Download";

                SysInfo.Info.SystemBusy_Desc = "Save Emv Key to File";

                string TMS_folderPath = AppDomain.CurrentDomain.BaseDirectory + "TMS";

                CreateFolder(TMS_folderPath);

                string EmvKey_folderPath = TMS_folderPath + "\\EmvKey";

                CreateFolder(EmvKey_folderPath);

                string Capk_folderPath = EmvKey_folderPath + "\\CAPK";

                CreateFolder(Capk_folderPath);

                string EmvKey_Backup_folderPath = EmvKey_folderPath + "\\Bak";

                CreateFolder(EmvKey_Backup_folderPath);

                string EmvKey_fileName_Original = EmvKey_folderPath + "\\EmvKey.ini";

                BackupFile(EmvKey_fileName_Original, EmvKey_Backup_folderPath);

                string CAPK_fileName = EmvKey_folderPath + "\\EmvKey.txt";

                BackupFile(CAPK_fileName, EmvKey_Backup_folderPath);

                string CAPK_fileName_Original = EmvKey_fileName_Original;

                clsIniFile EmvKeyIni = new clsIniFile(CAPK_fileName_Original, true);

                EmvKeyIni.WriteString("EmvKeyPara", "FileSize", FileSize);

                EmvKeyIni.WriteString("EmvKeyPara", "FileCreateDate", FileCreateDate);

                EmvKeyIni.WriteString("EmvKeyPara", "CRC16", CRC16);

                // Text with only LF line ends is converted to CRLF; text that already contains any
                // CRLF is written as it is.
                if (!EmvKeyData.Contains("\r\n"))
                {
                    EmvKeyData = EmvKeyData.Replace("\n", "\r\n");
                }

                StreamWriter sw = new StreamWriter(CAPK_fileName, false);

                sw.Write(EmvKeyData);

                sw.Close();

                // Splits on CRLF, CR or LF, so mixed line ends still give one line per key record.
                string[] Lines = EmvKeyData.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);

                string ListIndex, KeyIndex, RID, PKI, Modulus, Exponent, HashValue;

                foreach (string Line in Lines)
                {
                    string[] Items = Line.Split(',');

                    // Only lines with exactly eight comma-separated fields become key files, and
                    // their first field is not used; any other line is skipped.
                    if (Items.Length == 8)
                    {
                        ListIndex = Items[1];

                        KeyIndex = Items[2];

                        RID = Items[3];

                        PKI = Items[4];

                        Modulus = Items[5];

                        Exponent = Items[6];

                        HashValue = Items[7];

                        // Key length as a byte count in two-digit upper-case hex, taken from the
                        // modulus hex length. For example, 256 hex characters give 128 bytes,
                        // written 80, and 8 characters give 04.
                        string len = System.Convert.ToString(Modulus.Length / 2, 16).ToUpper().PadLeft(2, '0');

                        // Each file is named by RID followed by PKI, so a later record with the
                        // same pair replaces the earlier file. Field 1 is written as HashAlgorithm
                        // and field 2 as PKAlgorithm.
                        StreamWriter sw2 = new StreamWriter(Capk_folderPath + "\\" + RID + PKI + ".txt", false);

                        sw2.WriteLine("RID " + RID);

                        sw2.WriteLine("PKI " + PKI);

                        sw2.WriteLine("HashAlgorithm " + ListIndex);

                        sw2.WriteLine("HashValue " + HashValue);

                        sw2.WriteLine("PKAlgorithm " + KeyIndex);

                        sw2.WriteLine("PKLen " + len);

                        sw2.WriteLine("PKExp " + Exponent);

                        sw2.WriteLine("PKModulus " + Modulus);

                        sw2.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Creates the folder when it is missing. Empty names are ignored and errors are only
        /// logged, so later writes into the folder may fail.
        /// </summary>
        private void CreateFolder(string FolderName)
        {
            try
            {
                if (string.IsNullOrEmpty(FolderName))
                {
                    return;
                }

                if (!Directory.Exists(FolderName))
                {
                    Directory.CreateDirectory(FolderName);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Moves an existing file into the backup folder under a timestamp prefix of the form
        /// yyyy_MMdd_HHmmss_, so repeated backups keep distinct names down to the second. A missing
        /// file is left alone. Errors, such as a name collision within the same second, are only
        /// logged.
        /// </summary>
        private void BackupFile(string FileName, string BackupFolder)
        {
            try
            {
                if (!File.Exists(FileName))
                {
                    return;
                }

                string CreateTime = Now.ToString("yyyy_MMdd_HHmmss_");

                string NewFileName = CreateTime + Path.GetFileName(FileName);

                string NewFullPathFileName = BackupFolder + "\\" + NewFileName;

                File.Move(FileName, NewFullPathFileName);

                File.Delete(FileName);
            }
            catch (Exception ex)
            {
                Log.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Requests a token only, without the CA and key steps of Do_TARequest, sending the stored
        /// KeyID when one is present. The outcome is left in Txn_Resp.Data.TxnPreprocess.
        /// </summary>
        public void TokenRequest(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            ConcurrentDictionary<string, string> DataPool = new ConcurrentDictionary<string, string>();

            if (!IsNullOrEmpty(Terminal.KeyID))
            {
                DataPool.AddOrUpdate("KeyID", Terminal.KeyID, (N, S) => { return Terminal.KeyID; });
            }

            Do_TATokenRequest(Txn_Req, ref Txn_Resp, ref DataPool);
        }
    }
}
