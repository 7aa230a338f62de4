namespace com.uPayment.DataCarrier {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SearchInvoiceResponseInvoiceDetailsProductDetails {
        
        private string productCodeField;
        
        private string productNameField;
        
        private decimal priceField;
        
        private bool priceFieldSpecified;
        
        private decimal quantityField;
        
        private bool quantityFieldSpecified;
        
        private string measurementUnitField;
        
        private decimal productTotalAmountField;
        
        private bool productTotalAmountFieldSpecified;
        
        private decimal productTotalDiscountAmountField;
        
        private bool productTotalDiscountAmountFieldSpecified;
        
        private SearchInvoiceResponseInvoiceDetailsProductDetailsProductDiscountDetails[] productDiscountDetailsField;
        
        private decimal productTotalTaxAmountField;
        
        private bool productTotalTaxAmountFieldSpecified;
        
        private SearchInvoiceResponseInvoiceDetailsProductDetailsProductTaxDetails[] productTaxDetailsField;
        
        private string productVariationField;
        
        private SearchInvoiceResponseInvoiceDetailsProductDetailsProductModifierDetails[] productModifierDetailsField;
        
        private string productNotesField;
        
        private SearchInvoiceResponseInvoiceDetailsProductDetailsProductDiscountIndicator productDiscountIndicatorField;
        
        private bool productDiscountIndicatorFieldSpecified;
        
        private string productCommodityCodeField;
        
        private string alternateTaxIDField;
        
        private SearchInvoiceResponseInvoiceDetailsProductDetailsCreditIndicator creditIndicatorField;
        
        private bool creditIndicatorFieldSpecified;
        
        /// <remarks/>
        public string productCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        /// <remarks/>
        public string productName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        /// <remarks/>
        public decimal price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceSpecified {
            get {
                return this.priceFieldSpecified;
            }
            set {
                this.priceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantitySpecified {
            get {
                return this.quantityFieldSpecified;
            }
            set {
                this.quantityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string measurementUnit {
            get {
                return this.measurementUnitField;
            }
            set {
                this.measurementUnitField = value;
            }
        }
        
        /// <remarks/>
        public decimal productTotalAmount {
            get {
                return this.productTotalAmountField;
            }
            set {
                this.productTotalAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool productTotalAmountSpecified {
            get {
                return this.productTotalAmountFieldSpecified;
            }
            set {
                this.productTotalAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal productTotalDiscountAmount {
            get {
                return this.productTotalDiscountAmountField;
            }
            set {
                this.productTotalDiscountAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool productTotalDiscountAmountSpecified {
            get {
                return this.productTotalDiscountAmountFieldSpecified;
            }
            set {
                this.productTotalDiscountAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("productDiscountDetails")]
        public SearchInvoiceResponseInvoiceDetailsProductDetailsProductDiscountDetails[] productDiscountDetails {
            get {
                return this.productDiscountDetailsField;
            }
            set {
                this.productDiscountDetailsField = value;
            }
        }
        
        /// <remarks/>
        public decimal productTotalTaxAmount {
            get {
                return this.productTotalTaxAmountField;
            }
            set {
                this.productTotalTaxAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool productTotalTaxAmountSpecified {
            get {
                return this.productTotalTaxAmountFieldSpecified;
            }
            set {
                this.productTotalTaxAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("productTaxDetails")]
        public SearchInvoiceResponseInvoiceDetailsProductDetailsProductTaxDetails[] productTaxDetails {
            get {
                return this.productTaxDetailsField;
            }
            set {
                this.productTaxDetailsField = value;
            }
        }
        
        /// <remarks/>
        public string productVariation {
            get {
                return this.productVariationField;
            }
            set {
                this.productVariationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("productModifierDetails")]
        public SearchInvoiceResponseInvoiceDetailsProductDetailsProductModifierDetails[] productModifierDetails {
            get {
                return this.productModifierDetailsField;
            }
            set {
                this.productModifierDetailsField = value;
            }
        }
        
        /// <remarks/>
        public string productNotes {
            get {
                return this.productNotesField;
            }
            set {
                this.productNotesField = value;
            }
        }
        
        /// <remarks/>
        public SearchInvoiceResponseInvoiceDetailsProductDetailsProductDiscountIndicator productDiscountIndicator {
            get {
                return this.productDiscountIndicatorField;
            }
            set {
                this.productDiscountIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool productDiscountIndicatorSpecified {
            get {
                return this.productDiscountIndicatorFieldSpecified;
            }
            set {
                this.productDiscountIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string productCommodityCode {
            get {
                return this.productCommodityCodeField;
            }
            set {
                this.productCommodityCodeField = value;
            }
        }
        
        /// <remarks/>
        public string alternateTaxID {
            get {
                return this.alternateTaxIDField;
            }
            set {
                this.alternateTaxIDField = value;
            }
        }
        
        /// <remarks/>
        public SearchInvoiceResponseInvoiceDetailsProductDetailsCreditIndicator creditIndicator {
            get {
                return this.creditIndicatorField;
            }
            set {
                this.creditIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool creditIndicatorSpecified {
            get {
                return this.creditIndicatorFieldSpecified;
            }
            set {
                this.creditIndicatorFieldSpecified = value;
            }
        }
    }
}
