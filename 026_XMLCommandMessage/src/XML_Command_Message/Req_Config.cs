using System;

namespace XML_Command_Message
{
    public class Req_Config
    {
        /// <summary>
        /// CapKey Case Sensitive
        /// AID - 
        /// CAPK - 
        /// CardRange -
        /// TermData - String length is fixed, number of Capital English Characters [0-9] and [A-Z] and [SPACE] in Hexadecimal Format
        /// ProcessorInfo - 
        /// ContactlessSetup - 
        /// TransactionTimer - 
        /// Language - String length is fixed, combination of 2 Capital English Characters 
        /// MerchantCategoryCode - String length is fixed, number of Digits [0-9]
        /// TxnFlowType - 
        /// TxnMerchDispMesg - 
        /// Reader - Code indicating the component to configure, which can either be a PINPad for PIN entry, a MSR-enabled device for MSR swipes, or a DipSwitch setting for debit/credit selection (readonly) 
        /// Device - 
        /// Setup - Set of configuration setup data
        /// </summary>
        public string Id { set; get; }

        public Req_FDRapidConnect ProcessorInfo { set; get; }

        public Req_AppleVAS AppleVAS { set; get; }

        public Req_NEMACard NEMACard { set; get; }

        public Req_Config() { }

        /// <summary>
        /// Only Id and ProcessorInfo are set. AppleVAS and NEMACard remain null.
        /// </summary>
        public Req_Config(string id, Req_FDRapidConnect reqfdrapidconnect)
        {
            this.Id = id;
            this.ProcessorInfo = reqfdrapidconnect;
        }
    }
}
