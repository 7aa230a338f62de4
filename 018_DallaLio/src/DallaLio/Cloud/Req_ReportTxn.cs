/*
 * Holds a transaction report as plain properties, mostly strings. Amount is a decimal here, unlike
 * the int in Offline_Req_Base and the string in Offline_Resp_Base, so values moved between these
 * types need converting. Nothing is set by default, so every string starts null and Amount starts
 * at zero.
 */
namespace DallaLio.Cloud
{
    public class Req_ReportTxn
    {
        public string TimeStamp { get; set; }
        public string CustomerID { get; set; }
        public string StoreID { get; set; }
        public string MerchantID { get; set; }
        public string DeviceID { get; set; }
        public string ApiKey { get; set; }
        public string DeviceSN { get; set; }
        public string DeviceType { get; set; }
        public string TxnType { get; set; }
        /// <summary>
        /// Decimal, so fractional amounts survive here, unlike the int request amount.
        /// </summary>
        public decimal Amount { get; set; }
        public string CurrencyCode { get; set; }
        public string MaskedPAN { get; set; }
        public string CardType { get; set; }
        public string VendItemNbr { get; set; }
        public string PaymentProcessor { get; set; }
        public string PaymentType { get; set; }
        public string DeferTxnIndicator { get; set; }
        public string BatchNo { get; set; }
        public string EntryMode { get; set; }
        public string TxnDateTime { get; set; }
        public string TransactionID { get; set; }
        /// <summary>
        /// Mirrors TransactionID for a related earlier transaction.
        /// </summary>
        public string OrigTxnID { get; set; }
        public string AuthCode { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseText { get; set; }
        public string EMVTags { get; set; }
        public string EncryptionType { get; set; }
        public string InvoiceNumber { get; set; }
        public string DebugMesg { get; set; }
        /// <summary>
        /// No code here computes this value; Offline_SignLib's methods take different fields.
        /// </summary>
        public string Sign { get; set; }
        public string CloudApiVer { get; set; }
        public string AuthPeriod { get; set; }
    }
}
