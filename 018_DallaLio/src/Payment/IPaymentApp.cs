/*
 * Defines the contract a payment processor implementation exposes to the rest of the program,
 * together with an enum naming staging and production environments. Transaction operations share
 * one shape: they take a request message and write their outcome into a response passed by
 * reference, so the caller supplies the response object and reads it back afterwards. Identity and
 * configuration values are exposed as read-only strings, while the card reader can be replaced
 * through its setter.
 */
namespace Payment
{
    /// <summary>
    /// TPApp Interface Layer
    /// </summary>
    public interface IPayment
    {
        // Common
        #region Common
        BrataLio.ICardReader CardReader { get; set; }
        string ApiKey { get; }
        string DevID { get; }
        string MerchantID { get; }
        string RespCode { get; }
        string LicenseID { get; }
        string SiteId { get; }
        string DeviceId { get; }
        string DeveloperId { get; }
        string VersionNo { get; }
        string ClerkId { get; }
        string GroupId { get; }
        string MerchantId { get; }
        string TerminalId { get; }
        #endregion

        // Authorization
        #region Authorization
        void AuthOnly(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, bool IsFallback, bool IsNoMatchAID);
        void AdditionalAuth(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp);
        #endregion

        // Sale
        #region Sale
        void Sale(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, bool IsFallback, bool IsNoMatchAID);
        void TipAdj(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp);
        #endregion

        // Capture
        #region Capture
        void AuthCapture(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, bool IsFallback, bool IsNoMatchAID);
        void Void(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp);
        void Refund(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp, bool IsFallback, bool IsNoMatchAID);
        void Reversal(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp);
        void ChipCardDecline(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp);
        #endregion

        // Settel and Upload
        #region Settle and Upload
        void Settlement(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp);
        void TcUpload(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp);
        /// <summary>
        /// Unlike the message-based operations, these two take only a transaction identifier and
        /// report their outcome as a bool instead of filling a response.
        /// </summary>
        bool RejectReversal(string TxnId);
        bool TimeoutReversal(string TxnId);
        #endregion

        // Misc
        #region Misc
        void TokenRequest(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp);
        void ForceSale(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp);
        #endregion

        // Configuration
        #region 
        void UpdateConfigSetting(XML_Command_Message.Req Txn_Req, ref XML_Command_Message.Resp Txn_Resp);
        #endregion
    }

    #region Enum
    /// <summary>
    /// Explicit values 0 and 1 fix the integer stored for each environment.
    /// </summary>
    public enum eEnvironment
    {
        Staging = 0,
        Production = 1
    }
    #endregion
}
