using System;

namespace MessagePool
{
    /// <summary>
    /// The Cmd.CmdId and Param.Txn.TxnType strings of a Req (case sensitive), as Req_Cmd and
    /// Req_Txn describe them. A response's CmdId is the request's plus "Resp".
    /// </summary>
    public class CmdPool
    {
        #region CmdId
        /// <summary>Request to perform Transaction</summary>
        public const string Txn = "Txn";
        /// <summary>Close the batch for settlement</summary>
        public const string TxnSettlement = "TxnSettlement";
        /// <summary>Setting configuration parameters</summary>
        public const string Set = "Set";
        /// <summary>Requesting Data</summary>
        public const string Get = "Get";
        /// <summary>Update system software</summary>
        public const string Upd = "Upd";
        /// <summary>Processor info update (Param.Config); answered "ConfigMgmtResp"</summary>
        public const string ConfigMgmt = "ConfigMgmt";
        #endregion

        #region TxnType
        public const string TxnType_Void = "Void";
        public const string TxnType_Return = "Return";
        /// <summary>Close batch for settlement</summary>
        public const string TxnType_BatchClose = "BatchClose";
        /// <summary>Obtain a token for a given card for later transactions</summary>
        public const string TxnType_Token = "Token";
        /// <summary>Card sale; with CardNbr a keyed (manual) sale, with Token a token sale</summary>
        public const string TxnType_Sale = "Sale";
        public const string TxnType_AuthOnly = "AuthOnly";
        public const string TxnType_AdditionalAuth = "AdditionalAuth";
        /// <summary>Completion of an earlier AuthOnly</summary>
        public const string TxnType_AuthCapture = "AuthCapture";
        public const string TxnType_TipAdj = "TipAdj";
        public const string TxnType_Reversal = "Reversal";
        public const string TxnType_ForceSale = "ForceSale";
        #endregion

        #region Param.Info.Id (Get / Set)
        public const string Info_SysVer = "SysVer";
        public const string Info_PeriVer = "PeriVer";
        public const string Info_SysTime = "SysTime";
        public const string Info_PeriTime = "PeriTime";
        public const string Info_PaymentProcessorInfo = "PaymentProcessorInfo";
        public const string Info_DeviceConfig = "DeviceConfig";
        #endregion

        #region Param.Sys.Id (Set / Upd)
        public const string Sys_Reboot = "Reboot";
        public const string Sys_UpdateApp = "UpdateApp";
        public const string Sys_ForceUpdateApp = "ForceUpdateApp";
        #endregion
    }
}
