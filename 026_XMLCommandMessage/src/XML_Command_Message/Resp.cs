/*
 * Response message whose nodes mirror a Req. The constructor that takes a Req copies the header
 * and auth strings, derives the command id and sets the status to "0000". The Set methods then
 * fill in error and transaction data. Each setter creates any missing parent node when needed, so
 * the setters can be called in any order. Most of them ignore null or empty input, which keeps an
 * earlier value. Status and result texts come from StatusTextPool and TxnResultTextPool lookups on
 * the code just stored.
 */
using MessagePool;
using XML_Common;

namespace XML_Command_Message
{
    public class Resp
    {
        public Node_Header Header { set; get; }
        public Resp_Cmd Cmd { set; get; }
        public Resp_Data Data { set; get; }
        public Resp_Error Error { set; get; }
        public Node_Auth Auth { set; get; }

        public Resp() { }

        public Resp(Node_Header mHeader, Resp_Cmd mCmd, Resp_Data mData, Resp_Error mError, Node_Auth mAuth)
        {
            this.Header = mHeader;
            this.Cmd = mCmd;
            this.Data = mData;
            this.Error = mError;
            this.Auth = mAuth;
        }

        /// <summary>
        /// Construct a Template of Response with "Req." value
        /// </summary>
        /// <param name="Txn_Req"></param>
        public Resp(Req Txn_Req)
        {
            // A null request gives a response with every node null, including Cmd, and no status.
            if (Txn_Req == null)
            {
                return;
            }

            // Header is copied only when the request has one. Each null or empty address becomes
            // "N/A", so a copied header always carries a value.
            if (Txn_Req.Header != null)
            {
                this.Header = new Node_Header();
                if (!string.IsNullOrEmpty(Txn_Req.Header.SourceMAC))
                {
                    this.Header.SourceMAC = Txn_Req.Header.SourceMAC;
                }
                else
                {
                    this.Header.SourceMAC = "N/A";
                }

                if (!string.IsNullOrEmpty(Txn_Req.Header.DestMAC))
                {
                    this.Header.DestMAC = Txn_Req.Header.DestMAC;
                }
                else
                {
                    this.Header.DestMAC = "N/A";
                }
            }

            this.Cmd = new Resp_Cmd();
            if ((Txn_Req.Cmd != null) && !string.IsNullOrEmpty(Txn_Req.Cmd.CmdId))
            {
                // The command id is the request's id with "Resp" appended, so "Txn" gives
                // "TxnResp". A missing Cmd or an empty CmdId gives "UnknownResp".
                this.Cmd.CmdId = Txn_Req.Cmd.CmdId + "Resp";
            }
            else
            {
                this.Cmd.CmdId = "UnknownResp";
            }

            // Each response built from a request starts with status "0000", and callers overwrite
            // it later through SetStatusCodeText.
            SetStatusCodeText("0000");

            // Auth is handled like Header: it is created only if the request had one, with "N/A"
            // in place of empty fields.
            if (Txn_Req.Auth != null)
            {
                this.Auth = new Node_Auth();
                if (!string.IsNullOrEmpty(Txn_Req.Auth.HashType))
                {
                    this.Auth.HashType = Txn_Req.Auth.HashType;
                }
                else
                {
                    this.Auth.HashType = "N/A";
                }

                if (!string.IsNullOrEmpty(Txn_Req.Auth.MAC))
                {
                    this.Auth.MAC = Txn_Req.Auth.MAC;
                }
                else
                {
                    this.Auth.MAC = "N/A";
                }
            }
        }

        /// <param name="StatusCode">
        /// 0000	Success
        /// 4000	Transaction Failed
        /// 4101	Parsing Error
        /// 2500	Transaction Cancelled
        /// 2100	Transaction Confirmation Required
        /// 2020	Host Timeout
        /// </param>
        public void SetStatusCodeText(string StatusCode)
        {
            // An empty code leaves the current status and text untouched.
            if (string.IsNullOrEmpty(StatusCode))
            {
                return;
            }

            if (this.Cmd == null)
            {
                this.Cmd = new Resp_Cmd();
            }
            this.Cmd.StatusCode = StatusCode;
            // The text is derived from the code just stored, so code and text always change
            // together.
            this.Cmd.StatusText = StatusTextPool.GetText(this.Cmd.StatusCode);
        }

        public void SetNonTxnData(string trk1, string trk2, string trk3)
        {
            if (Data == null)
            {
                Data = new Resp_Data();
            }
            // Unlike the other setters, this one has no empty check and always replaces NonTxn, so
            // null tracks clear any earlier track data.
            Data.NonTxn = new Resp_NonTxn();
            Data.NonTxn.Track1 = trk1;
            Data.NonTxn.Track2 = trk2;
            Data.NonTxn.Track3 = trk3;
        }

        public void SetErrorCode(string ErrorCode)
        {
            if (string.IsNullOrEmpty(ErrorCode))
            {
                return;
            }

            if (this.Error == null)
            {
                this.Error = new Resp_Error();
            }
            this.Error.ErrCode = ErrorCode;
        }

        public void SetErrorText(string ErrText)
        {
            if (string.IsNullOrEmpty(ErrText))
            {
                return;
            }

            if (this.Error == null)
            {
                this.Error = new Resp_Error();
            }
            this.Error.ErrText = ErrText;
        }

        public void SetTxnID(string TxnID)
        {
            if (string.IsNullOrEmpty(TxnID))
            {
                return;
            }

            if (Data == null)
            {
                Data = new Resp_Data();
            }
            if (Data.Txn == null)
            {
                Data.Txn = new Resp_Txn();
            }
            // Data and Data.Txn are created if needed, and any Txn fields already set stay as they
            // are.
            Data.Txn.TxnId = TxnID;
        }

        public void SetTxnResult(string TxnResult)
        {
            if (string.IsNullOrEmpty(TxnResult))
            {
                return;
            }
            if (Data == null)
            {
                Data = new Resp_Data();
            }
            if (Data.Txn == null)
            {
                Data.Txn = new Resp_Txn();
            }
            Data.Txn.TxnResult = TxnResult;
            // TxnResultMsg is recomputed from TxnResult on every call, so the two stay in step.
            Data.Txn.TxnResultMsg = TxnResultTextPool.GetText(Data.Txn.TxnResult);
        }


        /// <summary>
        /// mandatory - May be NULL for incomplete transaction i.e. Side Card or MCR Failure
        /// </summary>
        /// <param name="RspCode"></param>
        /// <param name="RspText"></param>
        public void SetCVVRsp(string RspCode, string RspText)
        {
            // The call is skipped only when both values are empty. If one is given, the other is
            // still written, so SetCVVRsp("M", null) stores a null RspText over any earlier text.
            if (string.IsNullOrEmpty(RspCode) && string.IsNullOrEmpty(RspText))
            {
                return;
            }
            if (Data == null)
            {
                Data = new Resp_Data();
            }
            if (Data.Txn == null)
            {
                Data.Txn = new Resp_Txn();
            }
            if (Data.Txn.CVV == null)
            {
                Data.Txn.CVV = new Resp_CVV();
            }
            Data.Txn.CVV.RspCode = RspCode;
            Data.Txn.CVV.RspText = RspText;
        }

        /// <summary>
        /// mandatory - May be NULL for incomplete transaction i.e. Side Card or MCR Failure
        /// </summary>
        /// <param name="RspCode"></param>
        /// <param name="RspText"></param>
        public void SetAVSRsp(string RspCode, string RspText)
        {
            // Same rule as SetCVVRsp: one non-empty argument is enough to overwrite both AVS
            // fields.
            if (string.IsNullOrEmpty(RspCode) && string.IsNullOrEmpty(RspText))
            {
                return;
            }
            if (Data == null)
            {
                Data = new Resp_Data();
            }
            if (Data.Txn == null)
            {
                Data.Txn = new Resp_Txn();
            }
            if (Data.Txn.AVS == null)
            {
                Data.Txn.AVS = new Resp_AVS();
            }
            Data.Txn.AVS.RspCode = RspCode;
            Data.Txn.AVS.RspText = RspText;
        }
    }
}
