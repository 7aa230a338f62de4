namespace com.fiserv.Merchant.gmfV1002 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class CardInfoRespGrp {
        
        private string issBankField;
        
        private string issCtryCodeField;
        
        private string cardBrndField;
        
        private string cardIndField;
        
        private string detProdIDField;
        
        /// <remarks/>
        public string IssBank {
            get {
                return this.issBankField;
            }
            set {
                this.issBankField = value;
            }
        }
        
        /// <remarks/>
        public string IssCtryCode {
            get {
                return this.issCtryCodeField;
            }
            set {
                this.issCtryCodeField = value;
            }
        }
        
        /// <remarks/>
        public string CardBrnd {
            get {
                return this.cardBrndField;
            }
            set {
                this.cardBrndField = value;
            }
        }
        
        /// <remarks/>
        public string CardInd {
            get {
                return this.cardIndField;
            }
            set {
                this.cardIndField = value;
            }
        }
        
        /// <remarks/>
        public string DetProdID {
            get {
                return this.detProdIDField;
            }
            set {
                this.detProdIDField = value;
            }
        }
    }
}
