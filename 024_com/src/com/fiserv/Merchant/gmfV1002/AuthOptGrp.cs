namespace com.fiserv.Merchant.gmfV1002 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class AuthOptGrp {
        
        private string dfrdAuthTranIDField;
        
        private Max3ANYesNo overrideIndField;
        
        private bool overrideIndFieldSpecified;
        
        private string authOptReasonCodeField;
        
        /// <remarks/>
        public string DfrdAuthTranID {
            get {
                return this.dfrdAuthTranIDField;
            }
            set {
                this.dfrdAuthTranIDField = value;
            }
        }
        
        /// <remarks/>
        public Max3ANYesNo OverrideInd {
            get {
                return this.overrideIndField;
            }
            set {
                this.overrideIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverrideIndSpecified {
            get {
                return this.overrideIndFieldSpecified;
            }
            set {
                this.overrideIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string AuthOptReasonCode {
            get {
                return this.authOptReasonCodeField;
            }
            set {
                this.authOptReasonCodeField = value;
            }
        }
    }
}
