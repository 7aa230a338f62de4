using System;
using System.Linq;

namespace XML_Command_Message
{
    public class Resp_Info
    {
        /// <summary>
        /// "SystemInfo" - 
        /// </summary>
        public string Id { set; get; }

        /// <summary>
        /// Mandatory, Payment Engine DLL Version
        /// This is a fixed template
        /// </summary>
        public string SysVer { set; get; }

        /// <summary>
        /// Mandatory, Payment Engine Core.dll Version
        /// </summary>
        public string PaymentEngineVer { set; get; }

        public string DeviceVer { set; get; }

        /// <summary>        
        /// (Optional) yet to be determined format, must be agreed one
        /// </summary> 
        public string DateTime { set; get; }

        /// <summary>
        /// Mandatory, PAX Serial Number
        /// </summary>
        public string SerialNo { set; get; }

        /// <summary>
        /// Mandatory, For MPOS e.g. Datawire ID
        /// </summary>
        public string LicenseId { set; get; }
    	
    	/// <summary>
        /// Mandatory, For MPOS e.g. Datawire ID
        /// </summary>
        public string SiteId { set; get; }

        /// <summary>
        /// Mandatory, For MPOS e.g. Datawire ID
        /// </summary>
        public string DeviceId { set; get; }

        /// <summary>
        /// Mandatory, For MPOS e.g. Datawire ID
        /// </summary>
        public string DeveloperId { set; get; }

        /// <summary>
        /// Mandatory, For MPOS e.g. Datawire ID
        /// </summary>
        public string VersionNo { set; get; }

        public string ClerkId { set; get; }

        /// <summary>
        /// Mandatory, FDRapidConnect
        /// </summary>
        public string GroupId { set; get; }

        /// <summary>
        /// Mandatory, For FDRapidConnect e.g. value from ReqConfig.ProcessorInfo.MerchantId that has accepted
        /// </summary>
        public string MerchantId { set; get; }

        /// <summary>
        /// Mandatory, For FDRapidConnect e.g. value from ReqConfig.ProcessorInfo.TerminalId that has accepted
        /// </summary>
        public string TerminalId { set; get; }

        /// <summary>
        /// implement for any merchant processor e.g. FDRapidConnect
        /// </summary>
        public string PaymentProcessorId { set; get; }

        /// <summary>
        /// Mandatory, Device Type  "1500" - MX915
        /// </summary>
        public string DeviceType { set; get; }

        /// <summary>
        /// Mandatory, e.g. "PAX_A79S"
        /// </summary>
        public string DeviceName { set; get; }

        /// <summary>
        /// Optional, Not yet implemented. e.g. "MSR_SRED_APPLEVAS_APPLEVASCONFIG_GENERICSTCHID_NEMACARDINSTANCEID"
        /// </summary>
        public string DeviceFeatureList { set; get; }

        public Resp_Info() { }

        public Resp_Info(string mId, string mSysVer, string mDeviceVer, string mDateTime)
        {
            this.Id = mId;
            this.SysVer = mSysVer;
            this.DeviceVer = mDeviceVer;
            this.DateTime = mDateTime;
        }
    }
}
