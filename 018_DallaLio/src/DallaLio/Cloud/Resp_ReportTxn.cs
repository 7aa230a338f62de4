/*
 * Holds a transaction report response as plain string properties, echoing Req_ReportTxn's identity
 * fields plus cloud response codes and a report ID.
 */
namespace DallaLio.Cloud
{
    public class Resp_ReportTxn
    {
        public string TimeStamp { get; set; }
        public string CloudRspCode { get; set; }
        public string CloudRspMsg { get; set; }
        /// <summary>
        /// Text identifier; nothing here parses or checks it.
        /// </summary>
        public string TxnReportID { get; set; }
        public string CustomerID { get; set; }
        public string StoreID { get; set; }
        public string MerchantID { get; set; }
        public string DeviceID { get; set; }
        public string DeviceSN { get; set; }
        public string DeviceType { get; set; }
        public string VendRefillIndicator { get; set; }
        public string Sign { get; set; }
        public string CloudApiVer { get; set; }
    }
}
