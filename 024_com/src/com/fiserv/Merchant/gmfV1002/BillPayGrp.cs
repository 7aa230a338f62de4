namespace com.fiserv.Merchant.gmfV1002 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class BillPayGrp {
        
        private BillPymtTxnIndType billPymtTxnIndField;
        
        private bool billPymtTxnIndFieldSpecified;
        
        private string merchAdviceCodeField;
        
        private string installInvNumField;
        
        private string installPymntDescField;
        
        /// <remarks/>
        public BillPymtTxnIndType BillPymtTxnInd {
            get {
                return this.billPymtTxnIndField;
            }
            set {
                this.billPymtTxnIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BillPymtTxnIndSpecified {
            get {
                return this.billPymtTxnIndFieldSpecified;
            }
            set {
                this.billPymtTxnIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string MerchAdviceCode {
            get {
                return this.merchAdviceCodeField;
            }
            set {
                this.merchAdviceCodeField = value;
            }
        }
        
        /// <remarks/>
        public string InstallInvNum {
            get {
                return this.installInvNumField;
            }
            set {
                this.installInvNumField = value;
            }
        }
        
        /// <remarks/>
        public string InstallPymntDesc {
            get {
                return this.installPymntDescField;
            }
            set {
                this.installPymntDescField = value;
            }
        }
    }
}
