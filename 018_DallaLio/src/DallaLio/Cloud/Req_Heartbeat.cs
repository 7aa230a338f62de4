/*
 * Holds a heartbeat request as plain string properties plus a list of PeripheralInfo_ entries.
 */
using System.Collections.Generic;

namespace DallaLio.Cloud
{
    public class Req_Heartbeat
    {
        public string TimeStamp { get; set; }
        public string CustomerID { get; set; }
        public string StoreID { get; set; }
        public string MerchantID { get; set; }
        public string DeviceID { get; set; }
        public string DeviceSN { get; set; }
        public string DeviceType { get; set; }
        public string IPAddr { get; set; }
        public string PaymentAppVer { get; set; }
        public List<PeripheralInfo_> PeripheralInfo { get; set; }  
        public string FirmwareVer { get; set; }
        public string PeripheralVer { get; set; }
        public string HeartbeatType { get; set; }
        public string Sign { get; set; }
        public string CloudApiVer { get; set; }

        /// <summary>
        /// Creating the list here means callers can add peripherals without a null check; an empty
        /// list means no peripherals reported.
        /// </summary>
        public Req_Heartbeat()
        {
            PeripheralInfo = new List<PeripheralInfo_>();
        }
    }
}
