/*
 * Turns the program's XML command requests into SOAP calls on a POS gateway client. Each public
 * operation checks the amount and transaction id, builds a PosRequest around the one header read
 * from Payment.ini at construction, and sends it through DoTransaction. DoTransaction logs the
 * request with sensitive elements masked, forces TLS 1.2, calls the service, and returns null
 * after any exception, marking Txn_Resp with a communication error. Sale and auth replies are
 * mapped by GetResp_Sale_Auth and most other replies by GetResp_Normal, both writing into the
 * caller's Txn_Resp and the shared CardInfo. Sale and AuthOnly follow that communication error
 * with a Reversal.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using Hps.Exchange.PosGateway.Client;
using BrataLio;

namespace Payment
{
    public class Payment_Heartland : Payment_Base, IPayment
    {
        /// <summary>
        /// String-only holder for the batch fields (id, count, total, sequence number) that
        /// GetResp_Normal copies out of a batch-close reply.
        /// </summary>
        public class settlementresitemclass
        {
            public string BatchId { get; set; }
            public string TxnCnt { get; set; }
            public string TotalAmt { get; set; }
            public string BatchSeqNbr { get; set; }
        }

        /// <summary>
        /// One header instance is built in Init and attached to every request, so the credentials
        /// read at construction go out unchanged with each call.
        /// </summary>
        private PosRequestVer10Header Header { get; set; }
        /// <summary>
        /// Passed to the SOAP client's Timeout, which is in milliseconds, so the default of 999999
        /// allows about 1000 seconds.
        /// </summary>
        private int PaymentTimeout;
        private string PaymentURL;

        /// <summary>
        /// Concatenates the two ids as text with no separator, so LicenseId 123 and SiteId 45 give
        /// "12345"; it reads the live header on every access.
        /// </summary>
        public string ApiKey { get { return LicenseID + SiteId; } }
        public string DevID { get; set; }
        public string MerchantID { get; set; }
        public string RespCode { get; set; }

        /// <summary>
        /// These header-backed properties return "" only while Header is null, which is no longer
        /// the case once the constructor has run Init.
        /// </summary>
        public string LicenseID { get { if (Header == null) { return ""; } else { return Header.LicenseId.ToString(); } } }
        public string SiteId { get { if (Header == null) { return ""; } else { return Header.SiteId.ToString(); } } }
        public string DeviceId { get { if (Header == null) { return ""; } else { return Header.DeviceId.ToString(); } } }
        public string DeveloperId { get { if (Header == null) { return ""; } else { return Header.DeveloperID; } } }
        public string VersionNo { get { if (Header == null) { return ""; } else { return Header.VersionNbr; } } }
        public string ClerkId { get { if (Header == null) { return ""; } else { return Header.ClerkID; } } }
        /// <summary>
        /// GroupId and TerminalId have no header field behind them and always return an empty
        /// string.
        /// </summary>
        public string GroupId { get { return ""; } }
        public string MerchantId { get { if (Header == null) { return ""; } else { return Header.UserName; } } }
        public string TerminalId { get { return ""; } }

        public Payment_Heartland()
        {
            Init();
        }

        /// <summary>
        /// Reads Payment.ini from the application base directory. IndustryType is read first
        /// because it chooses which section supplies the credentials.
        /// </summary>
        private void Init()
        {
            FileIO.clsIniFile file = new FileIO.clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "Payment.ini", true);
            string Section;

            // The industry type is stored on the shared SysInfo object, so this read also sets the
            // merchant mode seen by the rest of the program.
            SysInfo.Info.MerchantMode = (SysInfo.eMerchantMode)file.ReadInt("Main", "IndustryType", 1);
            PaymentTimeout = file.ReadInt("Main", "InterfaceTimeout", 999999);
            PaymentURL = file.ReadString("Main", "URL", "https://cert.api2.heartlandportico.com/Hps.Exchange.PosGateway/PosGatewayService.asmx");


            // Any mode other than Retail, including an unknown value, reads the Restaurant
            // section.
            if (SysInfo.Info.MerchantMode == SysInfo.eMerchantMode.Retail)
                Section = "Retail";
            else
                Section = "Restaurant";

            Header = new PosRequestVer10Header();

            Header.Password = file.ReadString(Section, "Password", "");
            Header.DeveloperID = file.ReadString(Section, "DeveloperID", "");
            Header.VersionNbr = file.ReadString(Section, "VersionNbr", "");
            Header.ClerkID = file.ReadString(Section, "ClerkID", "");
            Header.UserName = file.ReadString(Section, "UserName", "");
            // The numeric ids default to 0 when the key is missing or not an integer.
            Header.LicenseId = file.ReadInt(Section, "LicenseId", 0);
            Header.SiteId = file.ReadInt(Section, "SiteId", 0);
            Header.DeviceId = file.ReadInt(Section, "DeviceId", 0);


            WriteLog("===== Print Read Data for Heartland Start=====");
            WriteLog("      Section : " + Section);
            // Only whether a password is present is logged, never its value; an empty password
            // logs as blank.
            WriteLog("      Password : " + (string.IsNullOrEmpty(Header.Password) ? "" : "********"));
            WriteLog("      DeveloperID : " + Header.DeveloperID);
            WriteLog("      VersionNbr : " + Header.VersionNbr);
            WriteLog("      UserName : " + Header.UserName);
            WriteLog("      LicenseId : " + Header.LicenseId);
            WriteLog("      SiteId : " + Header.SiteId);
            WriteLog("      DeviceId : " + Header.DeviceId);
            WriteLog("===== Print Read Data for Heartland End=====");

            // DevID and MerchantID are copies taken once here, unlike the header-backed properties
            // above, so later changes to Header do not reach them.
            DevID = Header.DeviceId.ToString();
            MerchantID = Header.LicenseId.ToString() + Header.SiteId.ToString();
        }

        /// <summary>
        /// Resolves the gateway transaction id for follow-up operations. If the request carries
        /// none, it takes the id from a previous reply already in Txn_Resp and writes it back into
        /// the request, so later steps reading Txn_Req see the same id. It returns false with an
        /// error text when neither source has an id, or when the id is not a whole number: "12345"
        /// yields 12345, while "abc" gives "Invalid TxnId".
        /// </summary>
        private bool GetTxnID(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, out long TxnID)
        {
            TxnID = 0;

            if (string.IsNullOrEmpty(Txn_Req.Param.Txn.TxnId))
            {
                if (Txn_Resp.Data != null && Txn_Resp.Data.Txn != null && Txn_Resp.Data.Txn.TxnId != null)
                {
                    Txn_Req.Param.Txn.TxnId = Txn_Resp.Data.Txn.TxnId;
                }
                else
                {
                    Txn_Resp.SetErrorText(
                        "No TxnId");
                    return false;
                }

            }

            // TryParse also rejects values with a decimal point or values beyond the long range;
            // TxnID stays 0 in that case.
            if (!long.TryParse(Txn_Req.Param.Txn.TxnId, out TxnID))
            {
                Txn_Resp.SetErrorText(
                    "Invalid TxnId");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the card section of a request from the shared CardInfo. A manual entry sends
        /// number, expiry and CVV2, and any other track type is sent as swiped track 2 data with a
        /// token request.
        /// </summary>
        private CardDataType GetCardDataType()
        {
            CardDataType data = new CardDataType();

            if (CardInfo.TrackDataType == eTrackDataType.ManualEntry)
            {
                int expmonth = 0;
                int expyear = 0;

                // ExpDate is taken as YYMM: "2712" gives year 27 + 2000 = 2027 and month 12. Any
                // other length leaves both values at 0.
                if (CardInfo.ExpDate.Length == 4)
                {
                    int.TryParse(CardInfo.ExpDate.Substring(2, 2), out expmonth);//card expiration month
                    int.TryParse(CardInfo.ExpDate.Substring(0, 2), out expyear);//card expiration year              
                    expyear = expyear + 2000;
                    
                }

                data = new CardDataType()
                {
                    

                    Item = new CardDataTypeManualEntry()
                    {
                        CardNbr = CardInfo.CardID, //card number
                        ExpMonth = expmonth,
                        ExpYear = expyear,
                        CVV2 = CardInfo.CVV2,
                    }
                };
        }
            else
            {

                // Adds ';' at the start and '?' at the end only when the data has no ';', so "abc"
                // becomes ";abc?". The change is written back to CardInfo, so a second call does
                // not wrap it again.
                if (!CardInfo.Track2.Contains(";")) { CardInfo.Track2 = ";" + CardInfo.Track2 + "?"; }

                data = new CardDataType()
                {
                    TokenRequest = booleanType.Item1,
                    Item = new CardDataTypeTrackData()
                    {
                        method = CardDataTypeTrackDataMethod.Swipe,
                        Value = CardInfo.Track2
                    }
                };
            }


            return data;
        }

        /// <summary>
        /// Sends one request and returns the gateway reply, or null if anything throws: building
        /// the client, serializing, the call itself, or logging the reply. On a failure Txn_Resp
        /// gets Comm_Error_1003, which Sale and AuthOnly test to decide on a reversal.
        /// </summary>
        private PosResponse DoTransaction(PosRequest Request, ref XML_Command_Message.Resp Txn_Resp)
        {
            PosResponse Response = null;

            try
            {
                PosGatewayInterface WS = new PosGatewayInterface();
                WS.Timeout = PaymentTimeout;
                WS.Url = PaymentURL;

                StringWriter sw1 = new StringWriter();
                XmlSerializer xs1 = new XmlSerializer(Request.GetType());
                xs1.Serialize(sw1, Request);
                // The regex blanks the content of the listed elements, keeping their attributes,
                // so <CVV2>123</CVV2> is logged as <CVV2>********</CVV2>. The backreference \1
                // makes the closing tag match the opening one.
                WriteLog(Regex.Replace(sw1.ToString(), "<(Password|CVV2|CardNbr|TrackData|EMVTagData)(\\s[^>]*)?>[^<]*</\\1>", "<$1$2>********</$1>"));

                // ServicePointManager is process-wide, so this also sets TLS 1.2 for any other
                // connection the program opens through it.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                Response = WS.DoTransaction(Request);

                WriteLog("\r\n\r\n<======= Heartland\r\n");
                StringWriter sw2 = new StringWriter();
                XmlSerializer xs2 = new XmlSerializer(Response.GetType());
                xs2.Serialize(sw2, Response);
                WriteLog(sw2.ToString());
                WriteLog("\r\n");
            }
            catch (System.Exception ex)
            {
                WriteLog_Error(
                    "DoTransaction() Error : " + ex.Message);
                Txn_Resp.SetStatusCodeText(MessagePool.StatusCodePool.Comm_Error_1003);
            }

            return Response;
        }



        /// <summary>
        /// Maps a credit sale or auth reply into Txn_Resp and does nothing when DoTransaction
        /// returned null. The inner try falls back to the header codes when the transaction body is
        /// missing or is not an AuthRspStatusType, since the cast then throws. The outer try
        /// discards any other exception, leaving whatever fields were already set.
        /// </summary>
        private void GetResp_Sale_Auth(PosResponse Response, XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            if (Response == null)
                return;
            try
            {
                if (Txn_Resp.Data == null)
                    Txn_Resp.Data = new XML_Command_Message.Resp_Data();

                if (Txn_Resp.Data.Txn == null)
                    Txn_Resp.Data.Txn = new XML_Command_Message.Resp_Txn();

                try
                {
                    Txn_Resp.Data.Txn.TxnId = Response.Item.Header.GatewayTxnId.ToString();

                    if (Response.Item.Transaction == null
                        || Response.Item.Transaction.Item == null)
                    {
                        // Without a transaction body the gateway-level code and message become the
                        // response code and error text.
                        Txn_Resp.Data.Txn.RspCode = Response.Item.Header.GatewayRspCode.ToString();
                        Txn_Resp.Data.Txn.RspText = Response.Item.Header.GatewayRspMsg;
                        Txn_Resp.SetErrorText(Response.Item.Header.GatewayRspMsg);
                    }
                    else
                    {

                        AuthRspStatusType r = (AuthRspStatusType)Response.Item.Transaction.Item;
                        Txn_Resp.Data.Txn.RspCode = r.RspCode;
                        Txn_Resp.Data.Txn.RspText = r.RspText;
                        Txn_Resp.Data.Txn.AuthCode = r.AuthCode;
                        Txn_Resp.Data.Txn.RefNbr = r.RefNbr;
                        Txn_Resp.Data.Txn.CardType = r.CardType;

                        // AuthAmt is copied only when the gateway marked it present, and that is
                        // what decides below whether the requested amounts are used instead.
                        if (r.AuthAmtSpecified)
                            Txn_Resp.Data.Txn.TxnAmt = r.AuthAmt.ToString();

                        // The issuer response is kept for the card flow, with its tag "91" value
                        // stored as IAD. IAD is cleared otherwise so no value from an earlier
                        // transaction stays on the shared CardInfo.
                        if (!string.IsNullOrEmpty(r.EMVIssuerResp))
                        {
                            CardInfo.RetTagData = r.EMVIssuerResp;
                            CardInfo.IAD = base.GetTagData(r.EMVIssuerResp, "91");
                        }
                        else
                            CardInfo.IAD = null;

                        if (CardInfo.CardholderName != null)
                        {
                            Txn_Resp.Data.Txn.CardhdrName = CardInfo.CardholderName;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Txn_Resp.Data.Txn.RspCode = Response.Item.Header.GatewayRspCode.ToString();
                    Txn_Resp.Data.Txn.RspText = Response.Item.Header.GatewayRspMsg;
                    CardInfo.IAD = null;
                }

                // "00" and "10" both give TxnResult "02", and "10" adds a partial-approval note
                // with the requested amount. Any other code, including one taken from the header
                // fallback, gives "03".
                if (Txn_Resp.Data.Txn.RspCode == "00")
                {
                    Txn_Resp.Data.Txn.TxnResult = "02";
                }
                else if (Txn_Resp.Data.Txn.RspCode == "10")
                {
                    Txn_Resp.Data.Txn.TxnResult = "02";
                    string partialdesc = "Partial Approve";
                    if (!string.IsNullOrEmpty(Txn_Req.Param.Txn.TxnAmt))
                    {
                        partialdesc += " ( Original Amount = " + Txn_Req.Param.Txn.TxnAmt + " )";
                    }
                    Txn_Resp.SetErrorText(partialdesc);

                }
                else
                {
                    Txn_Resp.Data.Txn.TxnResult = "03";
                }

                Txn_Resp.Data.Txn.TxnResultMsg = MessagePool.TxnResultTextPool.GetText(Txn_Resp.Data.Txn.TxnResult);

                // This fallback runs only when the gateway reported no authorized amount, and the
                // tip is copied only in that case.
                if (string.IsNullOrEmpty(Txn_Resp.Data.Txn.TxnAmt))
                {
                    if (!string.IsNullOrEmpty(Txn_Req.Param.Txn.TxnAmt))
                        Txn_Resp.Data.Txn.TxnAmt = Txn_Req.Param.Txn.TxnAmt;

                    if (!string.IsNullOrEmpty(Txn_Req.Param.Txn.TipAmt))
                        Txn_Resp.Data.Txn.TipAmt = Txn_Req.Param.Txn.TipAmt;
                }

                //ObfuscatedPAN
                if (!string.IsNullOrEmpty(CardInfo.MaskCardID) && CardInfo.MaskCardID.Length > 10)
                {
                    // Keeps the last four characters and fills the rest with '*', so the output
                    // has the same length as MaskCardID. For 16 characters it is 6 + 6 stars and
                    // then 4 characters; the Length > 10 check keeps the PadLeft count from going
                    // negative.
                    Txn_Resp.Data.Txn.ObfuscatedPAN = "******" + "".PadLeft(CardInfo.MaskCardID.Length - 10, '*') + CardInfo.MaskCardID.Substring(CardInfo.MaskCardID.Length - 4);
                    Txn_Resp.Data.Txn.PAN = "******" + "".PadLeft(CardInfo.MaskCardID.Length - 10, '*') + CardInfo.MaskCardID.Substring(CardInfo.MaskCardID.Length - 4);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Maps the reply of a non-sale operation using only the gateway header: code 0 gives "02"
        /// and anything else "03". Nothing changes for a null reply, and exceptions are discarded
        /// after whatever fields were already set.
        /// </summary>
        private void GetResp_Normal(PosResponse Response, XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {

            if (Response == null)
                return;

            try
            {
                if (Txn_Resp.Data == null)
                    Txn_Resp.Data = new XML_Command_Message.Resp_Data();

                if (Txn_Resp.Data.Txn == null)
                    Txn_Resp.Data.Txn = new XML_Command_Message.Resp_Txn();

                if (Response.Item.Header.GatewayRspCode == 0)
                {
                    Txn_Resp.Data.Txn.TxnResult = "02";
                }
                else
                {
                    Txn_Resp.Data.Txn.TxnResult = "03";
                }

                Txn_Resp.Data.Txn.TxnResultMsg = MessagePool.TxnResultTextPool.GetText(Txn_Resp.Data.Txn.TxnResult);

                Txn_Resp.Data.Txn.TxnId = Response.Item.Header.GatewayTxnId.ToString();
                Txn_Resp.Data.Txn.RspCode = Response.Item.Header.GatewayRspCode.ToString();
                Txn_Resp.Data.Txn.RspText = Response.Item.Header.GatewayRspMsg;

                // Only a settlement reply is read as a batch-close body, which carries the batch
                // totals copied below.
                if (Txn_Req.Cmd.CmdId == MessagePool.CmdPool.TxnSettlement)
                {
                    PosBatchCloseRspType block = (PosBatchCloseRspType)Response.Item.Transaction.Item;

                    if (block != null)
                    {
                        Txn_Resp.Data.Txn.TotalAmt = block.TotalAmt.ToString();
                    }

                    Txn_Resp.Data.Txn.TxnCnt = block.TxnCnt.ToString();
                    Txn_Resp.Data.Txn.BatchId = block.BatchId.ToString();
                    Txn_Resp.Data.Txn.BatchSeqNbr = block.BatchSeqNbr.ToString();

                }
            }
            catch (Exception ex)
            {

            }
        }


        /// <summary>
        /// Sends a credit authorization for the requested amount and tip. It rejects duplicates and
        /// partial approval by using Item0 where Sale uses Item1. It stops early only when the
        /// amount is invalid; the tip result is not checked.
        /// </summary>
        public void AuthOnly(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, bool IsFallback, bool IsNoMatchAID)
        {
            double TxnAmt;
            if (!GetTxnAmt(Txn_Req, ref Txn_Resp, out TxnAmt))
                return;

            double TipAmt;
            GetTipAmt(Txn_Req, ref Txn_Resp, out TipAmt);

            CardDataType CardDataRequest = GetCardDataType();

            CreditAuthReqBlock1Type block1 = new CreditAuthReqBlock1Type()
            {
                CardData = CardDataRequest,
                Amt = (decimal)TxnAmt,
                GratuityAmtInfo = (decimal)TipAmt,
                AllowDupSpecified = true,
                AllowDup = booleanType.Item0,
                AllowPartialAuthSpecified = true,
                AllowPartialAuth = booleanType.Item0,
            };

            // The gratuity is always assigned but only serialized when flagged as specified, so a
            // zero tip leaves it out of the request.
            if (TipAmt > 0)
            {
                block1.GratuityAmtInfoSpecified = true;
            }


            if (!string.IsNullOrEmpty(Txn_Req.Param.Txn.InvoiceId))
            {
                block1.AdditionalTxnFields = new AdditionalTxnFieldsType()
                {
                    InvoiceNbr = Txn_Req.Param.Txn.InvoiceId
                };
            }


            // Unlike Sale, EMV data is attached here only for a chip insertion, not for fallback.
            if (CardInfo.CardInsertMode == eCardInsertMode.ChipCard)
            {
                block1.EMVData = new EMVDataType()
                {
                    EMVTagData = CardInfo.EmvData,
                };
            }

            PosRequest Request = new PosRequest()
            {
                Item = new PosRequestVer10()
                {
                    Header = Header,
                    Transaction = new PosRequestVer10Transaction()
                    {
                        Item = new PosCreditAuthReqType()
                        {
                            Block1 = block1
                        },
                        ItemElementName = ItemChoiceTypePosRequestVer10Transaction.CreditAuth
                    }
                }
            };

            WriteLog("\r\n=======> Heartland (AuthOnly)\r\n");
            PosResponse Response = DoTransaction(Request, ref Txn_Resp);
            GetResp_Sale_Auth(Response, Txn_Req, ref Txn_Resp);
            // A communication failure triggers a reversal for the same request. Its result goes
            // into a separate response object, so the caller still sees the original communication
            // error.
            if (Txn_Resp.Cmd.StatusCode == MessagePool.StatusCodePool.Comm_Error_1003)
            {
                //send reversal 
                XML_Command_Message.Resp Txn_Resp2 = new XML_Command_Message.Resp(Txn_Req);
                Reversal(Txn_Req, ref Txn_Resp2);
            }
        }

        /// <summary>
        /// Adds an authorization amount against an earlier transaction and needs both a valid
        /// amount and a resolvable transaction id before anything is sent. Duplicates are
        /// disallowed, and the reply is mapped from the header only.
        /// </summary>
        public void AdditionalAuth(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            double TxnAmt;
            if (!GetTxnAmt(Txn_Req, ref Txn_Resp, out TxnAmt))
                return;

            long TxnID;
            if (!GetTxnID(Txn_Req, ref Txn_Resp, out TxnID))
                return;

            CreditAdditionalAuthReqBlock1Type block1 = new CreditAdditionalAuthReqBlock1Type();

            block1.Amt = (decimal)TxnAmt;
            block1.GatewayTxnIdSpecified = true;
            block1.GatewayTxnId = TxnID;
            block1.AllowDupSpecified = true;
            block1.AllowDup = booleanType.Item0;

            if (!string.IsNullOrEmpty(Txn_Req.Param.Txn.InvoiceId))
            {
                block1.AdditionalTxnFields = new AdditionalTxnFieldsType()
                {
                    InvoiceNbr = Txn_Req.Param.Txn.InvoiceId
                };
            }

            PosRequest Request = new PosRequest()
            {
                Item = new PosRequestVer10()
                {
                    Header = Header,
                    Transaction = new PosRequestVer10Transaction()
                    {
                        Item = new PosCreditAdditionalAuthReqType()
                        {
                            Block1 = block1
                        },
                        ItemElementName = ItemChoiceTypePosRequestVer10Transaction.CreditAdditionalAuth
                    }
                }
            };

            WriteLog("\r\n=======> Heartland (AdditionalAuth)\r\n");
            PosResponse Response = DoTransaction(Request, ref Txn_Resp);
            GetResp_Normal(Response, Txn_Req, ref Txn_Resp);
        }

        /// <summary>
        /// Same request shape as AuthOnly but allows duplicates and partial approval, and also
        /// sends EMV data for fallback insertions. The elapsed time, including any reversal, is
        /// stored in CardInfo.transactiontime.
        /// </summary>
        public void Sale(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, bool IsFallback, bool IsNoMatchAID)
        {
            // Reset first so an early return on a bad amount leaves 0 rather than the previous
            // transaction's time.
            CardInfo.transactiontime = 0;

            System.Diagnostics.Stopwatch stopwatch1 = new System.Diagnostics.Stopwatch();
            stopwatch1.Start();

            double TxnAmt;
            if (!GetTxnAmt(Txn_Req, ref Txn_Resp, out TxnAmt))
                return;

            double TipAmt;
            GetTipAmt(Txn_Req, ref Txn_Resp, out TipAmt);

            CardDataType CardDataRequest = GetCardDataType();

            CreditSaleReqBlock1Type block1 = new CreditSaleReqBlock1Type()
            {
                CardData = CardDataRequest,
                Amt = (decimal)TxnAmt,
                GratuityAmtInfo = (decimal)TipAmt,
                AllowDupSpecified = true,
                AllowDup = booleanType.Item1,
                AllowPartialAuthSpecified = true,
                AllowPartialAuth = booleanType.Item1,
            };

            if (TipAmt > 0)
            {
                block1.GratuityAmtInfoSpecified = true;
            }

            if (!string.IsNullOrEmpty(Txn_Req.Param.Txn.InvoiceId))
            {
                block1.AdditionalTxnFields = new AdditionalTxnFieldsType()
                {
                    InvoiceNbr = Txn_Req.Param.Txn.InvoiceId
                };
            }

            if (CardInfo.CardInsertMode == eCardInsertMode.ChipCard || CardInfo.CardInsertMode == eCardInsertMode.Fallback)
            {
                block1.EMVData = new EMVDataType()
                {
                    EMVTagData = CardInfo.EmvData,
                };
            }

            PosRequest Request = new PosRequest()
            {
                Item = new PosRequestVer10()
                {
                    Header = Header,
                    Transaction = new PosRequestVer10Transaction()
                    {
                        Item = new PosCreditSaleReqType()
                        {
                            Block1 = block1
                        },
                        ItemElementName = ItemChoiceTypePosRequestVer10Transaction.CreditSale
                    }
                }
            };

            WriteLog("\r\n=======> Heartland (Sale)\r\n");
            PosResponse Response = DoTransaction(Request, ref Txn_Resp);
            GetResp_Sale_Auth(Response, Txn_Req, ref Txn_Resp);
            if (Txn_Resp.Cmd.StatusCode == MessagePool.StatusCodePool.Comm_Error_1003)
            {
                //send reversal 
                XML_Command_Message.Resp Txn_Resp2 = new XML_Command_Message.Resp(Txn_Req);
                Reversal(Txn_Req, ref Txn_Resp2);
            }

            stopwatch1.Stop();
            CardInfo.transactiontime = stopwatch1.ElapsedMilliseconds;
        }

        public void ForceSale(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            SetTxnResp_NoSupport(Txn_Req, ref Txn_Resp);
        }

        /// <summary>
        /// Edits an existing transaction's amount and tip through a CreditTxnEdit. Both gratuity
        /// fields are always sent as specified, so a missing tip goes out as 0 instead of being
        /// omitted.
        /// </summary>
        public void TipAdj(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            CardInfo.transactiontime = 0;

            System.Diagnostics.Stopwatch stopwatch1 = new System.Diagnostics.Stopwatch();
            stopwatch1.Start();

            double TxnAmt;
            if (!GetTxnAmt(Txn_Req, ref Txn_Resp, out TxnAmt))
                return;

            double TipAmt;
            GetTipAmt(Txn_Req, ref Txn_Resp, out TipAmt);

            long TxnID;
            if (!GetTxnID(Txn_Req, ref Txn_Resp, out TxnID))
                return;

            PosRequest Request = new PosRequest()
            {
                Item = new PosRequestVer10()
                {
                    Header = Header,
                    Transaction = new PosRequestVer10Transaction()
                    {
                        Item = new PosCreditTxnEditReqType()
                        {
                            AmtSpecified = true,
                            Amt = (decimal)TxnAmt,
                            GratuityAmtInfoSpecified = true,
                            GratuityAmtInfo = (decimal)TipAmt,
                            GatewayTxnId = TxnID,
                        },
                        ItemElementName = ItemChoiceTypePosRequestVer10Transaction.CreditTxnEdit
                    }
                }
            };

            WriteLog("\r\n=======> Heartland (TipAdj)\r\n");
            PosResponse Response = DoTransaction(Request, ref Txn_Resp);
            GetResp_Normal(Response, Txn_Req, ref Txn_Resp);


            stopwatch1.Stop();
            CardInfo.transactiontime = stopwatch1.ElapsedMilliseconds;
        }

        /// <summary>
        /// Adds an earlier authorization to the batch with the final amount and tip, identified by
        /// the resolved gateway transaction id; the gratuity is always sent, even when zero.
        /// </summary>
        public void AuthCapture(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, bool IsFallback, bool IsNoMatchAID)
        {
            CardInfo.transactiontime = 0;

            System.Diagnostics.Stopwatch stopwatch1 = new System.Diagnostics.Stopwatch();
            stopwatch1.Start();

            double TxnAmt;
            if (!GetTxnAmt(Txn_Req, ref Txn_Resp, out TxnAmt))
                return;

            double TipAmt;
            GetTipAmt(Txn_Req, ref Txn_Resp, out TipAmt);

            long TxnID;
            if (!GetTxnID(Txn_Req, ref Txn_Resp, out TxnID))
                return;


            PosRequest Request = new PosRequest()
            {
                Item = new PosRequestVer10()
                {
                    Header = Header,
                    Transaction = new PosRequestVer10Transaction()
                    {
                        Item = new PosCreditAddToBatchReqType()
                        {
                            AmtSpecified = true,
                            Amt = (decimal)TxnAmt,
                            GratuityAmtInfoSpecified = true,
                            GratuityAmtInfo = (decimal)TipAmt,
                            GatewayTxnId = TxnID,
                        },
                        ItemElementName = ItemChoiceTypePosRequestVer10Transaction.CreditAddToBatch
                    }
                }
            };

            WriteLog("\r\n=======> Heartland (AuthCapture)\r\n");
            PosResponse Response = DoTransaction(Request, ref Txn_Resp);
            GetResp_Normal(Response, Txn_Req, ref Txn_Resp);


            stopwatch1.Stop();
            CardInfo.transactiontime = stopwatch1.ElapsedMilliseconds;
        }

        /// <summary>
        /// Voids a transaction by gateway id alone; no amount is checked or sent.
        /// </summary>
        public void Void(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            CardInfo.transactiontime = 0;

            System.Diagnostics.Stopwatch stopwatch1 = new System.Diagnostics.Stopwatch();
            stopwatch1.Start();

            long TxnID;
            if (!GetTxnID(Txn_Req, ref Txn_Resp, out TxnID))
                return;


            PosRequest Request = new PosRequest()
            {
                Item = new PosRequestVer10()
                {
                    Header = Header,
                    Transaction = new PosRequestVer10Transaction()
                    {
                        Item = new PosCreditVoidReqType()
                        {
                            GatewayTxnId = TxnID
                        },
                        ItemElementName = ItemChoiceTypePosRequestVer10Transaction.CreditVoid
                    }
                }
            };

            WriteLog("\r\n=======> Heartland (Void)\r\n");
            PosResponse Response = DoTransaction(Request, ref Txn_Resp);
            GetResp_Normal(Response, Txn_Req, ref Txn_Resp);


            stopwatch1.Stop();
            CardInfo.transactiontime = stopwatch1.ElapsedMilliseconds;
        }

        /// <summary>
        /// Refunds against the original transaction when the request's TxnId parses as a long, and
        /// otherwise sends card data for an unlinked return. Unlike GetTxnID, an unparseable id
        /// does not fail the refund but switches it to the card path. It does not fall back to an
        /// id from a previous reply.
        /// </summary>
        public void Refund(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, bool IsFallback, bool IsNoMatchAID)
        {
            CardInfo.transactiontime = 0;

            System.Diagnostics.Stopwatch stopwatch1 = new System.Diagnostics.Stopwatch();
            stopwatch1.Start();

            double TxnAmt;
            if (!GetTxnAmt(Txn_Req, ref Txn_Resp, out TxnAmt))
                return;

            bool OriginalTxnExist = false;
            long TxnID = 0;

            if (!String.IsNullOrEmpty(Txn_Req.Param.Txn.TxnId))
                if (long.TryParse(Txn_Req.Param.Txn.TxnId, out TxnID))
                    OriginalTxnExist = true;

            CreditReturnReqBlock1Type block1 = new CreditReturnReqBlock1Type();

            if (OriginalTxnExist == false)
            {
                CardDataType CardDataRequest = GetCardDataType();
                block1.CardData = CardDataRequest;
                block1.GatewayTxnIdSpecified = false;

            }
            else
            {
                block1.GatewayTxnIdSpecified = true;
            }

            block1.Amt = (decimal)TxnAmt;
            // In the card path TxnID is 0, and GatewayTxnIdSpecified set to false keeps it out of
            // the serialized request.
            block1.GatewayTxnId = TxnID;
            block1.AllowDupSpecified = true;
            block1.AllowDup = booleanType.Item1;

            if (!string.IsNullOrEmpty(Txn_Req.Param.Txn.InvoiceId))
            {
                block1.AdditionalTxnFields = new AdditionalTxnFieldsType()
                {
                    InvoiceNbr = Txn_Req.Param.Txn.InvoiceId
                };
            }

            // EMV data goes only with the card path, and only for a chip insertion.
            if (OriginalTxnExist == false)
            {

                if (CardInfo.CardInsertMode == eCardInsertMode.ChipCard)
                {
                    block1.EMVData = new EMVDataType()
                    {
                        EMVTagData = CardInfo.EmvData,
                    };
                }

            }

            PosRequest Request = new PosRequest()
            {
                Item = new PosRequestVer10()
                {
                    Header = Header,
                    Transaction = new PosRequestVer10Transaction()
                    {
                        Item = new PosCreditReturnReqType()
                        {
                            Block1 = block1
                        },
                        ItemElementName = ItemChoiceTypePosRequestVer10Transaction.CreditReturn
                    }
                }
            };

            WriteLog("\r\n=======> Heartland (Refund)\r\n");
            PosResponse Response = DoTransaction(Request, ref Txn_Resp);
            GetResp_Normal(Response, Txn_Req, ref Txn_Resp);


            stopwatch1.Stop();
            CardInfo.transactiontime = stopwatch1.ElapsedMilliseconds;
        }

        /// <summary>
        /// Reverses a transaction for the given amount by gateway id; it sends nothing when either
        /// value is missing or invalid. Called directly, or by Sale and AuthOnly with a fresh
        /// response object after a communication error.
        /// </summary>
        public void Reversal(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            CardInfo.transactiontime = 0;

            System.Diagnostics.Stopwatch stopwatch1 = new System.Diagnostics.Stopwatch();
            stopwatch1.Start();

            double TxnAmt;
            if (!GetTxnAmt(Txn_Req, ref Txn_Resp, out TxnAmt))
                return;

            long TxnID;
            if (!GetTxnID(Txn_Req, ref Txn_Resp, out TxnID))
                return;

            CreditReversalReqBlock1Type block1 = new CreditReversalReqBlock1Type();

            block1.Amt = (decimal)TxnAmt;
            block1.GatewayTxnIdSpecified = true;
            block1.GatewayTxnId = TxnID;

            if (!string.IsNullOrEmpty(Txn_Req.Param.Txn.InvoiceId))
            {
                block1.AdditionalTxnFields = new AdditionalTxnFieldsType()
                {
                    InvoiceNbr = Txn_Req.Param.Txn.InvoiceId
                };
            }

            PosRequest Request = new PosRequest()
            {
                Item = new PosRequestVer10()
                {
                    Header = Header,
                    Transaction = new PosRequestVer10Transaction()
                    {
                        Item = new PosCreditReversalReqType()
                        {
                            Block1 = block1
                        },
                        ItemElementName = ItemChoiceTypePosRequestVer10Transaction.CreditReversal
                    }
                }
            };

            WriteLog("\r\n=======> Heartland (Reversal)\r\n");
            PosResponse Response = DoTransaction(Request, ref Txn_Resp);
            GetResp_Normal(Response, Txn_Req, ref Txn_Resp);

            stopwatch1.Stop();
            CardInfo.transactiontime = stopwatch1.ElapsedMilliseconds;
        }

        /// <summary>
        /// Reports a chip-card decline with the card data, amount and tip. Here the EMV tags go
        /// straight on the block rather than in an EMVDataType.
        /// </summary>
        public void ChipCardDecline(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            double TxnAmt;
            if (!GetTxnAmt(Txn_Req, ref Txn_Resp, out TxnAmt))
                return;

            double TipAmt;
            GetTipAmt(Txn_Req, ref Txn_Resp, out TipAmt);

            CardDataType CardDataRequest = GetCardDataType();

            ChipCardDeclineReqBlock1Type block1 = new ChipCardDeclineReqBlock1Type()
            {
                CardData = CardDataRequest,
                Amt = (decimal)TxnAmt,
                GratuityAmtInfo = (decimal)TipAmt,
                AllowDupSpecified = true,
                AllowDup = booleanType.Item0,
            };

            if (TipAmt > 0)
            {
                block1.GratuityAmtInfoSpecified = true;
            }

            if (CardInfo.CardInsertMode == eCardInsertMode.ChipCard)
            {
                block1.EMVTagData = CardInfo.EmvData;
            }

            PosRequest Request = new PosRequest()
            {
                Item = new PosRequestVer10()
                {
                    Header = Header,
                    Transaction = new PosRequestVer10Transaction()
                    {
                        Item = new PosChipCardDeclineReqType()
                        {
                            Block1 = block1
                        },
                        ItemElementName = ItemChoiceTypePosRequestVer10Transaction.ChipCardDecline
                    }
                }
            };

            WriteLog("\r\n=======> Heartland (ChipCardDecline)\r\n");
            PosResponse Response = DoTransaction(Request, ref Txn_Resp);
            GetResp_Normal(Response, Txn_Req, ref Txn_Resp);
        }

        /// <summary>
        /// Closes the current batch. The empty string fills the transaction item while
        /// ItemElementName selects BatchClose, and GetResp_Normal reads the batch totals from the
        /// reply.
        /// </summary>
        public void Settlement(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            PosRequest Request = new PosRequest()
            {
                Item = new PosRequestVer10()
                {
                    Header = Header,
                    Transaction = new PosRequestVer10Transaction()
                    {
                        Item = "",
                        ItemElementName = ItemChoiceTypePosRequestVer10Transaction.BatchClose
                    }
                }
            };

            WriteLog("\r\n=======> Heartland (Settlement)\r\n");
            PosResponse rsp = DoTransaction(Request, ref Txn_Resp);
            GetResp_Normal(rsp, Txn_Req, ref Txn_Resp);
        }

        /// <summary>
        /// Sends the terminal's stored EMV tag data as an edit of an existing transaction. The
        /// reply is not mapped, so Txn_Resp changes only if the call fails with the communication
        /// error.
        /// </summary>
        public void TcUpload(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            long TxnID;
            if (!GetTxnID(Txn_Req, ref Txn_Resp, out TxnID))
                return;

            TagDataType emvdata = new TagDataType();
            emvdata.TagValues = new TagDataTypeTagValues();
            emvdata.TagValues.source = TagDataTypeTagValuesSource.Terminal;
            emvdata.TagValues.Value = CardInfo.TcUploadTagData;

            PosRequest Request = new PosRequest()
            {
                Item = new PosRequestVer10()
                {
                    Header = Header,
                    Transaction = new PosRequestVer10Transaction()
                    {
                        Item = new PosCreditTxnEditReqType()
                        {
                            GatewayTxnId = TxnID,
                            TagData = emvdata,
                        },
                        ItemElementName = ItemChoiceTypePosRequestVer10Transaction.CreditTxnEdit
                    }
                }
            };
            WriteLog("\r\n=======> Heartland (Update EMV Tag Data)\r\n");
            DoTransaction(Request, ref Txn_Resp);
        }

        /// <summary>
        /// Both reversal hooks report success without contacting the gateway.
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
        /// This request type and the two other unsupported ones (ForceSale, UpdateConfigSetting)
        /// answer through SetTxnResp_NoSupport without contacting the gateway.
        /// </summary>
        public void TokenRequest(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            SetTxnResp_NoSupport(Txn_Req, ref Txn_Resp);
        }

        public void UpdateConfigSetting(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp)
        {
            SetTxnResp_NoSupport(Txn_Req, ref Txn_Resp);
        }
    }
}
