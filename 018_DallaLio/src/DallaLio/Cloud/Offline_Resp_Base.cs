/*
 * Holds the fields of an offline transaction response as plain string properties, including
 * Amount, which is text here rather than the request's int. Unset fields stay null.
 */
namespace DallaLio.Cloud
{
    public class Offline_Resp_Base
    {
        public string ResponseCode { get; set; }
        public string ResponseMsg { get; set; }
        public string ShopID { get; set; }
        public string ShopOrderNo { get; set; }
        /// <summary>
        /// Text amount; Offline_SignLib's response methods hash an empty or null value as "0".
        /// </summary>
        public string Amount { get; set; }
        public string TradeNo { get; set; }
        public string PaymentType { get; set; }
        public string TxnType { get; set; }
        public string PayTime { get; set; }
        public string BatchNo { get; set; }
        public string REF { get; set; }
        public string AuthNo { get; set; }
        public string NoSignature { get; set; }
        public string AppVersion { get; set; }
        public string AutoReportTime { get; set; }
        public string AutoReboot { get; set; }
        public string ParameterDownload { get; set; }
        public string ResetCoupon { get; set; }
        public string CouponActivityTime { get; set; }
        public string RequestTimeStamp { get; set; }
        /// <summary>
        /// Offline_SignLib's *_Resp methods hash ResponseCode, ShopID, ShopOrderNo, Amount and
        /// TradeNo only.
        /// </summary>
        public string Sign { get; set; }
    }
}
