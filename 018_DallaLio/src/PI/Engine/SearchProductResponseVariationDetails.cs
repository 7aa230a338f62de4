#pragma warning disable 1591

namespace PI.Engine {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SearchProductResponseVariationDetails {
        
        private string variationNameField;
        
        private string variationCodeField;
        
        private string variationDescriptionField;
        
        private string variationSKUField;
        
        private decimal variationPriceField;

        private bool variationPriceFieldSpecified;

        private string variationInventoryIDField;
        
        private decimal availableInventoryField;

        private bool availableInventoryFieldSpecified;

        private SearchProductResponseVariationDetailsInventoryTracking inventoryTrackingField;

        private bool inventoryTrackingFieldSpecified;

        private SearchProductResponseVariationDetailsVariationStatus variationStatusField;

        private bool variationStatusFieldSpecified;
        
        private SearchProductResponseVariationDetailsVariationOptionDetails[] variationOptionDetailsField;
        
        public string variationName {
            get {
                return this.variationNameField;
            }
            set {
                this.variationNameField = value;
            }
        }
        
        public string variationCode {
            get {
                return this.variationCodeField;
            }
            set {
                this.variationCodeField = value;
            }
        }
        
        public string variationDescription {
            get {
                return this.variationDescriptionField;
            }
            set {
                this.variationDescriptionField = value;
            }
        }
        
        public string variationSKU {
            get {
                return this.variationSKUField;
            }
            set {
                this.variationSKUField = value;
            }
        }
        
        public decimal variationPrice {
            get {
                return this.variationPriceField;
            }
            set {
                this.variationPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool variationPriceSpecified {
            get {
                return this.variationPriceFieldSpecified;
            }
            set {
                this.variationPriceFieldSpecified = value;
            }
        }
        
        public string variationInventoryID {
            get {
                return this.variationInventoryIDField;
            }
            set {
                this.variationInventoryIDField = value;
            }
        }
        
        public decimal availableInventory {
            get {
                return this.availableInventoryField;
            }
            set {
                this.availableInventoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool availableInventorySpecified {
            get {
                return this.availableInventoryFieldSpecified;
            }
            set {
                this.availableInventoryFieldSpecified = value;
            }
        }
        
        public SearchProductResponseVariationDetailsInventoryTracking inventoryTracking {
            get {
                return this.inventoryTrackingField;
            }
            set {
                this.inventoryTrackingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inventoryTrackingSpecified {
            get {
                return this.inventoryTrackingFieldSpecified;
            }
            set {
                this.inventoryTrackingFieldSpecified = value;
            }
        }
        
        public SearchProductResponseVariationDetailsVariationStatus variationStatus {
            get {
                return this.variationStatusField;
            }
            set {
                this.variationStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool variationStatusSpecified {
            get {
                return this.variationStatusFieldSpecified;
            }
            set {
                this.variationStatusFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("variationOptionDetails")]
        public SearchProductResponseVariationDetailsVariationOptionDetails[] variationOptionDetails {
            get {
                return this.variationOptionDetailsField;
            }
            set {
                this.variationOptionDetailsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SearchProductResponseVariationDetailsVariationOptionDetails {
        
        private string variationOptionNameField;
        
        private string variationOptionValueField;
        
        private string variationOptionDescriptionField;
        
        private SearchProductResponseVariationDetailsVariationOptionDetailsVariationOptionStatus variationOptionStatusField;

        private bool variationOptionStatusFieldSpecified;
        
        public string variationOptionName {
            get {
                return this.variationOptionNameField;
            }
            set {
                this.variationOptionNameField = value;
            }
        }
        
        public string variationOptionValue {
            get {
                return this.variationOptionValueField;
            }
            set {
                this.variationOptionValueField = value;
            }
        }
        
        public string variationOptionDescription {
            get {
                return this.variationOptionDescriptionField;
            }
            set {
                this.variationOptionDescriptionField = value;
            }
        }
        
        public SearchProductResponseVariationDetailsVariationOptionDetailsVariationOptionStatus variationOptionStatus {
            get {
                return this.variationOptionStatusField;
            }
            set {
                this.variationOptionStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool variationOptionStatusSpecified {
            get {
                return this.variationOptionStatusFieldSpecified;
            }
            set {
                this.variationOptionStatusFieldSpecified = value;
            }
        }
    }
}
#pragma warning restore 1591
