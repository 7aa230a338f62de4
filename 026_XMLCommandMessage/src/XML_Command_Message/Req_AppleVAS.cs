namespace XML_Command_Message
{
    public class Req_AppleVAS
    {
        /// <summary>
        /// Optional
        /// Device function, denoting either the VAS slot ID
        /// Section 5.1.16.1 <slot_id>01</slot_id>: element denoting VAS slot ID for slot 1; constants = 01 or 03.
        /// </summary>
        public string SlotId { set; get; }

        /// <summary>
        /// Optional
        /// (Optional) Merchant identifier of Merchant's pass.
        /// Section 5.1.16.2 <pass_id>pass.com.firstdata.test</pass_id>: optional element denoting the merchant's pass ID. If this element is present, the device sets its APPLE VAS CONFIG_STATUS status BIT6 to 1 and shall wait for external call update VAS pass via DDI_APL_VAS_UpdatePass command.
        /// </summary>
        public string PassId { set; get; }

        /// <summary>
        /// Optional
        /// (Optional) Merchant URL that the Issuer wallet needs to communicate with the host to perform the VAS purchase. 
        /// Section 5.1.16.3 <merchant_url></merchant_url> optional element denoting the merchant's URL.
        /// </summary>
        public string MerchantURL { set; get; }

        public Req_AppleVAS() { }

        public Req_AppleVAS(string slotId, string passId, string merchantURL)
        {
            this.SlotId = slotId;
            this.PassId = passId;
            this.MerchantURL = merchantURL;
        }
    }
}
