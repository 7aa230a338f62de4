namespace Data_Interface.UPE_Support.MerchantInterface {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class RestGrp {
        
        private string foodAmtField;
        
        private string bevgAmtField;
        
        private string tipAmtField;
        
        private string restTaxAmtField;
        
        private string serverIDField;
        
        /// <remarks/>
        public string FoodAmt {
            get {
                return this.foodAmtField;
            }
            set {
                this.foodAmtField = value;
            }
        }
        
        /// <remarks/>
        public string BevgAmt {
            get {
                return this.bevgAmtField;
            }
            set {
                this.bevgAmtField = value;
            }
        }
        
        /// <remarks/>
        public string TipAmt {
            get {
                return this.tipAmtField;
            }
            set {
                this.tipAmtField = value;
            }
        }
        
        /// <remarks/>
        public string RestTaxAmt {
            get {
                return this.restTaxAmtField;
            }
            set {
                this.restTaxAmtField = value;
            }
        }
        
        /// <remarks/>
        public string ServerID {
            get {
                return this.serverIDField;
            }
            set {
                this.serverIDField = value;
            }
        }
    }
}
