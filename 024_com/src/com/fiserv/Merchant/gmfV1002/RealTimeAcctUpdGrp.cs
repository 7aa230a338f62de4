namespace com.fiserv.Merchant.gmfV1002 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class RealTimeAcctUpdGrp {
        
        private AcctUpdReqIndType acctUpdReqIndField;
        
        private bool acctUpdReqIndFieldSpecified;
        
        private string acctUpdCardStatField;
        
        private string acctUpdCardNumField;
        
        private string acctUpdExpDateField;
        
        private string acctUpdResultCodeField;
        
        /// <remarks/>
        public AcctUpdReqIndType AcctUpdReqInd {
            get {
                return this.acctUpdReqIndField;
            }
            set {
                this.acctUpdReqIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AcctUpdReqIndSpecified {
            get {
                return this.acctUpdReqIndFieldSpecified;
            }
            set {
                this.acctUpdReqIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string AcctUpdCardStat {
            get {
                return this.acctUpdCardStatField;
            }
            set {
                this.acctUpdCardStatField = value;
            }
        }
        
        /// <remarks/>
        public string AcctUpdCardNum {
            get {
                return this.acctUpdCardNumField;
            }
            set {
                this.acctUpdCardNumField = value;
            }
        }
        
        /// <remarks/>
        public string AcctUpdExpDate {
            get {
                return this.acctUpdExpDateField;
            }
            set {
                this.acctUpdExpDateField = value;
            }
        }
        
        /// <remarks/>
        public string AcctUpdResultCode {
            get {
                return this.acctUpdResultCodeField;
            }
            set {
                this.acctUpdResultCodeField = value;
            }
        }
    }
}
