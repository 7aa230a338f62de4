namespace com.uPayment.DataCarrier {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SearchInvoiceResponseInvoiceDetailsProductDetailsProductDiscountDetails {
        
        private string productDiscountNameField;
        
        private decimal productDiscountAmountField;
        
        private decimal productDiscountPercentageField;
        
        private bool productDiscountPercentageFieldSpecified;
        
        private string productDiscountTypeField;
        
        private string priorityField;
        
        private SearchInvoiceResponseInvoiceDetailsProductDetailsProductDiscountDetailsStackable stackableField;
        
        private bool stackableFieldSpecified;
        
        /// <remarks/>
        public string productDiscountName {
            get {
                return this.productDiscountNameField;
            }
            set {
                this.productDiscountNameField = value;
            }
        }
        
        /// <remarks/>
        public decimal productDiscountAmount {
            get {
                return this.productDiscountAmountField;
            }
            set {
                this.productDiscountAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal productDiscountPercentage {
            get {
                return this.productDiscountPercentageField;
            }
            set {
                this.productDiscountPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool productDiscountPercentageSpecified {
            get {
                return this.productDiscountPercentageFieldSpecified;
            }
            set {
                this.productDiscountPercentageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string productDiscountType {
            get {
                return this.productDiscountTypeField;
            }
            set {
                this.productDiscountTypeField = value;
            }
        }
        
        /// <remarks/>
        public string priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        /// <remarks/>
        public SearchInvoiceResponseInvoiceDetailsProductDetailsProductDiscountDetailsStackable stackable {
            get {
                return this.stackableField;
            }
            set {
                this.stackableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stackableSpecified {
            get {
                return this.stackableFieldSpecified;
            }
            set {
                this.stackableFieldSpecified = value;
            }
        }
    }
}
