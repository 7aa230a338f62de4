#pragma warning disable 1591

namespace PI.Engine {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SearchProductResponseDiscountDetails {
        
        private string discountNameField;
        
        private string discountCodeField;
        
        private string discountDescriptionField;
        
        private string discountTypeField;
        
        private SearchProductResponseDiscountDetailsStackable stackableField;

        private bool stackableFieldSpecified;

        private SearchProductResponseDiscountDetailsApplicableToTransaction applicableToTransactionField;

        private bool applicableToTransactionFieldSpecified;

        private SearchProductResponseDiscountDetailsApplicableToProduct applicableToProductField;

        private bool applicableToProductFieldSpecified;

        private string startDateField;

        private string endDateField;

        private SearchProductResponseDiscountDetailsDiscountStatus discountStatusField;

        private bool discountStatusFieldSpecified;
        
        public string discountName {
            get {
                return this.discountNameField;
            }
            set {
                this.discountNameField = value;
            }
        }
        
        public string discountCode {
            get {
                return this.discountCodeField;
            }
            set {
                this.discountCodeField = value;
            }
        }
        
        public string discountDescription {
            get {
                return this.discountDescriptionField;
            }
            set {
                this.discountDescriptionField = value;
            }
        }
        
        public string discountType {
            get {
                return this.discountTypeField;
            }
            set {
                this.discountTypeField = value;
            }
        }
        
        public SearchProductResponseDiscountDetailsStackable stackable {
            get {
                return this.stackableField;
            }
            set {
                this.stackableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stackableSpecified {
            get {
                return this.stackableFieldSpecified;
            }
            set {
                this.stackableFieldSpecified = value;
            }
        }
        
        public SearchProductResponseDiscountDetailsApplicableToTransaction applicableToTransaction {
            get {
                return this.applicableToTransactionField;
            }
            set {
                this.applicableToTransactionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applicableToTransactionSpecified {
            get {
                return this.applicableToTransactionFieldSpecified;
            }
            set {
                this.applicableToTransactionFieldSpecified = value;
            }
        }
        
        public SearchProductResponseDiscountDetailsApplicableToProduct applicableToProduct {
            get {
                return this.applicableToProductField;
            }
            set {
                this.applicableToProductField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applicableToProductSpecified {
            get {
                return this.applicableToProductFieldSpecified;
            }
            set {
                this.applicableToProductFieldSpecified = value;
            }
        }
        
        public string startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        public string endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        public SearchProductResponseDiscountDetailsDiscountStatus discountStatus {
            get {
                return this.discountStatusField;
            }
            set {
                this.discountStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool discountStatusSpecified {
            get {
                return this.discountStatusFieldSpecified;
            }
            set {
                this.discountStatusFieldSpecified = value;
            }
        }
    }
}
#pragma warning restore 1591
