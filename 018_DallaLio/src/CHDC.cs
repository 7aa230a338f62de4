    using System;
    using System.ComponentModel;
    using System.Xml;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel.Design;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class AddProductVariationVariationDetails
    {

        private string variationNameField;

        private string variationDescriptionField;

        private string variationSKUField;

        private decimal variationPriceField;

        private bool variationPriceFieldSpecified;

        private string variationInventoryIDField;

        private decimal availableInventoryField;

        private bool availableInventoryFieldSpecified;

        private AddProductVariationVariationDetailsInventoryTracking inventoryTrackingField;

        private bool inventoryTrackingFieldSpecified;

        private AddProductVariationVariationDetailsVariationStatus variationStatusField;

        private bool variationStatusFieldSpecified;

        private string productCodeField;

        private AddProductVariationVariationDetailsVariationOptionDetails[] variationOptionDetailsField;

        /// <remarks/>
        public string variationName
        {
            get
            {
                return this.variationNameField;
            }
            set
            {
                this.variationNameField = value;
            }
        }

        /// <remarks/>
        public string variationDescription
        {
            get
            {
                return this.variationDescriptionField;
            }
            set
            {
                this.variationDescriptionField = value;
            }
        }

        /// <remarks/>
        public string variationSKU
        {
            get
            {
                return this.variationSKUField;
            }
            set
            {
                this.variationSKUField = value;
            }
        }

        /// <remarks/>
        public decimal variationPrice
        {
            get
            {
                return this.variationPriceField;
            }
            set
            {
                this.variationPriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool variationPriceSpecified
        {
            get
            {
                return this.variationPriceFieldSpecified;
            }
            set
            {
                this.variationPriceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string variationInventoryID
        {
            get
            {
                return this.variationInventoryIDField;
            }
            set
            {
                this.variationInventoryIDField = value;
            }
        }

        /// <remarks/>
        public decimal availableInventory
        {
            get
            {
                return this.availableInventoryField;
            }
            set
            {
                this.availableInventoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool availableInventorySpecified
        {
            get
            {
                return this.availableInventoryFieldSpecified;
            }
            set
            {
                this.availableInventoryFieldSpecified = value;
            }
        }

        /// <remarks/>
        public AddProductVariationVariationDetailsInventoryTracking inventoryTracking
        {
            get
            {
                return this.inventoryTrackingField;
            }
            set
            {
                this.inventoryTrackingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inventoryTrackingSpecified
        {
            get
            {
                return this.inventoryTrackingFieldSpecified;
            }
            set
            {
                this.inventoryTrackingFieldSpecified = value;
            }
        }

        /// <remarks/>
        public AddProductVariationVariationDetailsVariationStatus variationStatus
        {
            get
            {
                return this.variationStatusField;
            }
            set
            {
                this.variationStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool variationStatusSpecified
        {
            get
            {
                return this.variationStatusFieldSpecified;
            }
            set
            {
                this.variationStatusFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string productCode
        {
            get
            {
                return this.productCodeField;
            }
            set
            {
                this.productCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("variationOptionDetails")]
        public AddProductVariationVariationDetailsVariationOptionDetails[] variationOptionDetails
        {
            get
            {
                return this.variationOptionDetailsField;
            }
            set
            {
                this.variationOptionDetailsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class AddProductVariationVariationDetailsVariationOptionDetails
    {

        private string variationOptionNameField;

        private string variationOptionValueField;

        private string variationOptionDescriptionField;

        private AddProductVariationVariationDetailsVariationOptionDetailsVariationOptionStatus variationOptionStatusField;

        private bool variationOptionStatusFieldSpecified;

        /// <remarks/>
        public string variationOptionName
        {
            get
            {
                return this.variationOptionNameField;
            }
            set
            {
                this.variationOptionNameField = value;
            }
        }

        /// <remarks/>
        public string variationOptionValue
        {
            get
            {
                return this.variationOptionValueField;
            }
            set
            {
                this.variationOptionValueField = value;
            }
        }

        /// <remarks/>
        public string variationOptionDescription
        {
            get
            {
                return this.variationOptionDescriptionField;
            }
            set
            {
                this.variationOptionDescriptionField = value;
            }
        }

        /// <remarks/>
        public AddProductVariationVariationDetailsVariationOptionDetailsVariationOptionStatus variationOptionStatus
        {
            get
            {
                return this.variationOptionStatusField;
            }
            set
            {
                this.variationOptionStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool variationOptionStatusSpecified
        {
            get
            {
                return this.variationOptionStatusFieldSpecified;
            }
            set
            {
                this.variationOptionStatusFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class UpdateProductVariationVariationDetails
    {

        private string variationCodeField;

        private string variationNameField;

        private string variationDescriptionField;

        private string variationSKUField;

        private decimal variationPriceField;

        private bool variationPriceFieldSpecified;

        private string variationInventoryIDField;

        private decimal availableInventoryField;

        private bool availableInventoryFieldSpecified;

        private UpdateProductVariationVariationDetailsAvailableInventoryOperation availableInventoryOperationField;

        private bool availableInventoryOperationFieldSpecified;

        private UpdateProductVariationVariationDetailsInventoryTracking inventoryTrackingField;

        private bool inventoryTrackingFieldSpecified;

        private UpdateProductVariationVariationDetailsVariationStatus variationStatusField;

        private bool variationStatusFieldSpecified;

        private UpdateProductVariationVariationDetailsVariationOptionDetails[] variationOptionDetailsField;
        
        /// <remarks/>
        public string variationCode
        {
            get
            {
                return this.variationCodeField;
            }
            set
            {
                this.variationCodeField = value;
            }
        }

        /// <remarks/>
        public string variationName
        {
            get
            {
                return this.variationNameField;
            }
            set
            {
                this.variationNameField = value;
            }
        }

        /// <remarks/>
        public string variationDescription
        {
            get
            {
                return this.variationDescriptionField;
            }
            set
            {
                this.variationDescriptionField = value;
            }
        }

        /// <remarks/>
        public string variationSKU
        {
            get
            {
                return this.variationSKUField;
            }
            set
            {
                this.variationSKUField = value;
            }
        }

        /// <remarks/>
        public decimal variationPrice
        {
            get
            {
                return this.variationPriceField;
            }
            set
            {
                this.variationPriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool variationPriceSpecified
        {
            get
            {
                return this.variationPriceFieldSpecified;
            }
            set
            {
                this.variationPriceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string variationInventoryID
        {
            get
            {
                return this.variationInventoryIDField;
            }
            set
            {
                this.variationInventoryIDField = value;
            }
        }

        /// <remarks/>
        public decimal availableInventory
        {
            get
            {
                return this.availableInventoryField;
            }
            set
            {
                this.availableInventoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool availableInventorySpecified
        {
            get
            {
                return this.availableInventoryFieldSpecified;
            }
            set
            {
                this.availableInventoryFieldSpecified = value;
            }
        }

        /// <remarks/>
        public UpdateProductVariationVariationDetailsAvailableInventoryOperation availableInventoryOperation
        {
            get
            {
                return this.availableInventoryOperationField;
            }
            set
            {
                this.availableInventoryOperationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool availableInventoryOperationSpecified
        {
            get
            {
                return this.availableInventoryOperationFieldSpecified;
            }
            set
            {
                this.availableInventoryOperationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public UpdateProductVariationVariationDetailsInventoryTracking inventoryTracking
        {
            get
            {
                return this.inventoryTrackingField;
            }
            set
            {
                this.inventoryTrackingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inventoryTrackingSpecified
        {
            get
            {
                return this.inventoryTrackingFieldSpecified;
            }
            set
            {
                this.inventoryTrackingFieldSpecified = value;
            }
        }

        /// <remarks/>
        public UpdateProductVariationVariationDetailsVariationStatus variationStatus
        {
            get
            {
                return this.variationStatusField;
            }
            set
            {
                this.variationStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool variationStatusSpecified
        {
            get
            {
                return this.variationStatusFieldSpecified;
            }
            set
            {
                this.variationStatusFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("variationOptionDetails")]
        public UpdateProductVariationVariationDetailsVariationOptionDetails[] variationOptionDetails
        {
            get
            {
                return this.variationOptionDetailsField;
            }
            set
            {
                this.variationOptionDetailsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class UpdateProductVariationVariationDetailsVariationOptionDetails
    {

        private string variationOptionNameField;

        private string variationOptionValueField;

        private string variationOptionDescriptionField;

        private UpdateProductVariationVariationDetailsVariationOptionDetailsVariationOptionStatus variationOptionStatusField;

        private bool variationOptionStatusFieldSpecified;

        /// <remarks/>
        public string variationOptionName
        {
            get
            {
                return this.variationOptionNameField;
            }
            set
            {
                this.variationOptionNameField = value;
            }
        }

        /// <remarks/>
        public string variationOptionValue
        {
            get
            {
                return this.variationOptionValueField;
            }
            set
            {
                this.variationOptionValueField = value;
            }
        }

        /// <remarks/>
        public string variationOptionDescription
        {
            get
            {
                return this.variationOptionDescriptionField;
            }
            set
            {
                this.variationOptionDescriptionField = value;
            }
        }

        /// <remarks/>
        public UpdateProductVariationVariationDetailsVariationOptionDetailsVariationOptionStatus variationOptionStatus
        {
            get
            {
                return this.variationOptionStatusField;
            }
            set
            {
                this.variationOptionStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool variationOptionStatusSpecified
        {
            get
            {
                return this.variationOptionStatusFieldSpecified;
            }
            set
            {
                this.variationOptionStatusFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class UpdateCustomerGroupGroupDetails
    {

        private string groupCodeField;

        private string groupNameField;

        private string groupDescriptionField;

        private UpdateCustomerGroupGroupDetailsGroupStatus groupStatusField;

        private bool groupStatusFieldSpecified;

        /// <remarks/>
        public string groupCode
        {
            get
            {
                return this.groupCodeField;
            }
            set
            {
                this.groupCodeField = value;
            }
        }

        /// <remarks/>
        public string groupName
        {
            get
            {
                return this.groupNameField;
            }
            set
            {
                this.groupNameField = value;
            }
        }

        /// <remarks/>
        public string groupDescription
        {
            get
            {
                return this.groupDescriptionField;
            }
            set
            {
                this.groupDescriptionField = value;
            }
        }

        /// <remarks/>
        public UpdateCustomerGroupGroupDetailsGroupStatus groupStatus
        {
            get
            {
                return this.groupStatusField;
            }
            set
            {
                this.groupStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupStatusSpecified
        {
            get
            {
                return this.groupStatusFieldSpecified;
            }
            set
            {
                this.groupStatusFieldSpecified = value;
            }
        }
    }
