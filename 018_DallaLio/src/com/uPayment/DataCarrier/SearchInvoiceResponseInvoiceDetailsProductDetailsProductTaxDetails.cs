namespace com.uPayment.DataCarrier {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SearchInvoiceResponseInvoiceDetailsProductDetailsProductTaxDetails {
        
        private string productTaxNameField;
        
        private decimal productTaxAmountField;
        
        private decimal productTaxPercentageField;
        
        private bool productTaxPercentageFieldSpecified;
        
        private string productTaxTypeField;
        
        /// <remarks/>
        public string productTaxName {
            get {
                return this.productTaxNameField;
            }
            set {
                this.productTaxNameField = value;
            }
        }
        
        /// <remarks/>
        public decimal productTaxAmount {
            get {
                return this.productTaxAmountField;
            }
            set {
                this.productTaxAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal productTaxPercentage {
            get {
                return this.productTaxPercentageField;
            }
            set {
                this.productTaxPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool productTaxPercentageSpecified {
            get {
                return this.productTaxPercentageFieldSpecified;
            }
            set {
                this.productTaxPercentageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string productTaxType {
            get {
                return this.productTaxTypeField;
            }
            set {
                this.productTaxTypeField = value;
            }
        }
    }
}
