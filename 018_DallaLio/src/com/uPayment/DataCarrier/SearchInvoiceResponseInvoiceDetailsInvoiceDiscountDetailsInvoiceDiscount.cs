namespace com.uPayment.DataCarrier {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SearchInvoiceResponseInvoiceDetailsInvoiceDiscountDetailsInvoiceDiscount {
        
        private string invoiceDiscountNameField;
        
        private decimal invoiceDiscountAmountField;
        
        private decimal invoiceDiscountPercentageField;
        
        private bool invoiceDiscountPercentageFieldSpecified;
        
        private string priorityField;
        
        private SearchInvoiceResponseInvoiceDetailsInvoiceDiscountDetailsInvoiceDiscountStackable stackableField;
        
        private bool stackableFieldSpecified;
        
        /// <remarks/>
        public string invoiceDiscountName {
            get {
                return this.invoiceDiscountNameField;
            }
            set {
                this.invoiceDiscountNameField = value;
            }
        }
        
        /// <remarks/>
        public decimal invoiceDiscountAmount {
            get {
                return this.invoiceDiscountAmountField;
            }
            set {
                this.invoiceDiscountAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal invoiceDiscountPercentage {
            get {
                return this.invoiceDiscountPercentageField;
            }
            set {
                this.invoiceDiscountPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoiceDiscountPercentageSpecified {
            get {
                return this.invoiceDiscountPercentageFieldSpecified;
            }
            set {
                this.invoiceDiscountPercentageFieldSpecified = value;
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
        public SearchInvoiceResponseInvoiceDetailsInvoiceDiscountDetailsInvoiceDiscountStackable stackable {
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
