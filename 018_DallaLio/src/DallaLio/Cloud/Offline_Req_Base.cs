/*
 * Holds the fields of an offline transaction request as plain settable properties, with no
 * validation or defaults, so every unset string stays null. Amount is an int here, while
 * Offline_SignLib's request methods take Amount as a string, so a caller must convert it before
 * computing a signature.
 */
namespace DallaLio.Cloud
{
    public class Offline_Req_Base
    {
        public string Source { get; set; }
        public string TradeNo { get; set; }
        public string ShopID { get; set; }
        public string ShopOrderNo { get; set; }
        public string TimeStamp { get; set; }
        /// <summary>
        /// Whole-number amount; its integer form is what a caller passes as text when signing.
        /// </summary>
        public int Amount { get; set; }
        public string CommodityInfo { get; set; }  //商品明細
        public string ShopComment { get; set; }
        public string Bank { get; set; }
        public string PaymentType { get; set; }
        public string TxnType { get; set; }
        public string BatchNo { get; set; }
        public string Trk2Data { get; set; }
        public string Trk1Data { get; set; }
        public string EntryMode { get; set; }
        public string TID { get; set; }
        public string MID { get; set; }
        public string Device { get; set; }
        public string DeviceSN { get; set; }
        public string DeviceID { get; set; }
        public string EncryptedD { get; set; }
        public string EPB { get; set; }
        public string StoreID { get; set; }
        public string EMVChipData { get; set; }
        public string CVD { get; set; }
        public string InvoiceNumber { get; set; }
        public string AppVersion { get; set; }
        public string IPAddr { get; set; }
        public string SubnetMask { get; set; }
        public string GatewayIPAddr { get; set; }
        public string AuthNo { get; set; }
        /// <summary>
        /// Offline_SignLib's *_Req methods hash ShopID, ShopOrderNo, TimeStamp and Amount; no other
        /// field here goes into that hash.
        /// </summary>
        public string Sign { get; set; }
        public string VersionNo { get; set; }
    }
}
