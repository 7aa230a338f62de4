/*
 * Holds a heartbeat response as plain string properties, echoing identity fields from
 * Req_Heartbeat alongside cloud response codes and assigned version values. All fields start null.
 */
namespace DallaLio.Cloud
{
    public class Resp_Heartbeat
    {
        public string TimeStamp { get; set; }
        public string CloudRspCode { get; set; }
        public string CloudRspMsg { get; set; }
        public string CustomerID { get; set; }
        public string StoreID { get; set; }
        public string MerchantID { get; set; }
        public string DeviceID { get; set; }
        public string DeviceSN { get; set; }
        public string DeviceType { get; set; }
        public string IPAddr { get; set; }
        /// <summary>
        /// Text indicator; its allowed values are not checked here.
        /// </summary>
        public string SysUpdateIndicator { get; set; }
        public string AssignedPaymentAppVer { get; set; }
        public string AssignedFirmwareVer { get; set; }
        public string AssignedPeripheralVer { get; set; }
        public string Sign { get; set; }
        public string CloudApiVer { get; set; }
    }
}
