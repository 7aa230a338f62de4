using System;
using System.Xml.Serialization;

namespace MINERO
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateProductCategoryResponseCategoryDetails
    {

        private string resultCodeField;

        private string resultMessageField;

        private string categoryCodeField;

        private string categoryNameField;

        private string taxCategoryField;

        /// <remarks/>
        public string resultCode
        {
            get
            {
                return this.resultCodeField;
            }
            set
            {
                this.resultCodeField = value;
            }
        }

        /// <remarks/>
        public string resultMessage
        {
            get
            {
                return this.resultMessageField;
            }
            set
            {
                this.resultMessageField = value;
            }
        }

        /// <remarks/>
        public string categoryCode
        {
            get
            {
                return this.categoryCodeField;
            }
            set
            {
                this.categoryCodeField = value;
            }
        }

        /// <remarks/>
        public string categoryName
        {
            get
            {
                return this.categoryNameField;
            }
            set
            {
                this.categoryNameField = value;
            }
        }

        /// <remarks/>
        public string taxCategory
        {
            get
            {
                return this.taxCategoryField;
            }
            set
            {
                this.taxCategoryField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddProductModifierModifierDetails
    {

        private string modifierNameField;

        private string modifierDescriptionField;

        private decimal modifierPriceField;

        private bool modifierPriceFieldSpecified;

        private AddProductModifierModifierDetailsModifierStatus modifierStatusField;

        private bool modifierStatusFieldSpecified;

        private AddProductModifierModifierDetailsModifierOptionDetails[] modifierOptionDetailsField;

        /// <remarks/>
        public string modifierName
        {
            get
            {
                return this.modifierNameField;
            }
            set
            {
                this.modifierNameField = value;
            }
        }

        /// <remarks/>
        public string modifierDescription
        {
            get
            {
                return this.modifierDescriptionField;
            }
            set
            {
                this.modifierDescriptionField = value;
            }
        }

        /// <remarks/>
        public decimal modifierPrice
        {
            get
            {
                return this.modifierPriceField;
            }
            set
            {
                this.modifierPriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modifierPriceSpecified
        {
            get
            {
                return this.modifierPriceFieldSpecified;
            }
            set
            {
                this.modifierPriceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public AddProductModifierModifierDetailsModifierStatus modifierStatus
        {
            get
            {
                return this.modifierStatusField;
            }
            set
            {
                this.modifierStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modifierStatusSpecified
        {
            get
            {
                return this.modifierStatusFieldSpecified;
            }
            set
            {
                this.modifierStatusFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("modifierOptionDetails")]
        public AddProductModifierModifierDetailsModifierOptionDetails[] modifierOptionDetails
        {
            get
            {
                return this.modifierOptionDetailsField;
            }
            set
            {
                this.modifierOptionDetailsField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddProductModifierModifierDetailsModifierOptionDetails
    {

        private string modifierOptionNameField;

        private string modifierOptionValueField;

        private string modifierOptionDescriptionField;

        private decimal modifierOptionPriceField;

        private bool modifierOptionPriceFieldSpecified;

        private AddProductModifierModifierDetailsModifierOptionDetailsModifierOptionStatus modifierOptionStatusField;

        private bool modifierOptionStatusFieldSpecified;

        /// <remarks/>
        public string modifierOptionName
        {
            get
            {
                return this.modifierOptionNameField;
            }
            set
            {
                this.modifierOptionNameField = value;
            }
        }

        /// <remarks/>
        public string modifierOptionValue
        {
            get
            {
                return this.modifierOptionValueField;
            }
            set
            {
                this.modifierOptionValueField = value;
            }
        }

        /// <remarks/>
        public string modifierOptionDescription
        {
            get
            {
                return this.modifierOptionDescriptionField;
            }
            set
            {
                this.modifierOptionDescriptionField = value;
            }
        }

        /// <remarks/>
        public decimal modifierOptionPrice
        {
            get
            {
                return this.modifierOptionPriceField;
            }
            set
            {
                this.modifierOptionPriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modifierOptionPriceSpecified
        {
            get
            {
                return this.modifierOptionPriceFieldSpecified;
            }
            set
            {
                this.modifierOptionPriceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public AddProductModifierModifierDetailsModifierOptionDetailsModifierOptionStatus modifierOptionStatus
        {
            get
            {
                return this.modifierOptionStatusField;
            }
            set
            {
                this.modifierOptionStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modifierOptionStatusSpecified
        {
            get
            {
                return this.modifierOptionStatusFieldSpecified;
            }
            set
            {
                this.modifierOptionStatusFieldSpecified = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateProductModifierModifierDetails
    {

        private string modifierCodeField;

        private string modifierNameField;

        private string modifierDescriptionField;

        private decimal modifierPriceField;

        private bool modifierPriceFieldSpecified;

        private UpdateProductModifierModifierDetailsModifierStatus modifierStatusField;

        private bool modifierStatusFieldSpecified;

        private UpdateProductModifierModifierDetailsModifierOptionDetails[] modifierOptionDetailsField;

        /// <remarks/>
        public string modifierCode
        {
            get
            {
                return this.modifierCodeField;
            }
            set
            {
                this.modifierCodeField = value;
            }
        }

        /// <remarks/>
        public string modifierName
        {
            get
            {
                return this.modifierNameField;
            }
            set
            {
                this.modifierNameField = value;
            }
        }

        /// <remarks/>
        public string modifierDescription
        {
            get
            {
                return this.modifierDescriptionField;
            }
            set
            {
                this.modifierDescriptionField = value;
            }
        }

        /// <remarks/>
        public decimal modifierPrice
        {
            get
            {
                return this.modifierPriceField;
            }
            set
            {
                this.modifierPriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modifierPriceSpecified
        {
            get
            {
                return this.modifierPriceFieldSpecified;
            }
            set
            {
                this.modifierPriceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public UpdateProductModifierModifierDetailsModifierStatus modifierStatus
        {
            get
            {
                return this.modifierStatusField;
            }
            set
            {
                this.modifierStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modifierStatusSpecified
        {
            get
            {
                return this.modifierStatusFieldSpecified;
            }
            set
            {
                this.modifierStatusFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("modifierOptionDetails")]
        public UpdateProductModifierModifierDetailsModifierOptionDetails[] modifierOptionDetails
        {
            get
            {
                return this.modifierOptionDetailsField;
            }
            set
            {
                this.modifierOptionDetailsField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateProductModifierModifierDetailsModifierOptionDetails
    {

        private string modifierOptionNameField;

        private string modifierOptionValueField;

        private string modifierOptionDescriptionField;

        private decimal modifierOptionPriceField;

        private bool modifierOptionPriceFieldSpecified;

        private UpdateProductModifierModifierDetailsModifierOptionDetailsModifierOptionStatus modifierOptionStatusField;

        private bool modifierOptionStatusFieldSpecified;

        /// <remarks/>
        public string modifierOptionName
        {
            get
            {
                return this.modifierOptionNameField;
            }
            set
            {
                this.modifierOptionNameField = value;
            }
        }

        /// <remarks/>
        public string modifierOptionValue
        {
            get
            {
                return this.modifierOptionValueField;
            }
            set
            {
                this.modifierOptionValueField = value;
            }
        }

        /// <remarks/>
        public string modifierOptionDescription
        {
            get
            {
                return this.modifierOptionDescriptionField;
            }
            set
            {
                this.modifierOptionDescriptionField = value;
            }
        }

        /// <remarks/>
        public decimal modifierOptionPrice
        {
            get
            {
                return this.modifierOptionPriceField;
            }
            set
            {
                this.modifierOptionPriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modifierOptionPriceSpecified
        {
            get
            {
                return this.modifierOptionPriceFieldSpecified;
            }
            set
            {
                this.modifierOptionPriceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public UpdateProductModifierModifierDetailsModifierOptionDetailsModifierOptionStatus modifierOptionStatus
        {
            get
            {
                return this.modifierOptionStatusField;
            }
            set
            {
                this.modifierOptionStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modifierOptionStatusSpecified
        {
            get
            {
                return this.modifierOptionStatusFieldSpecified;
            }
            set
            {
                this.modifierOptionStatusFieldSpecified = value;
            }
        }
    }

}
