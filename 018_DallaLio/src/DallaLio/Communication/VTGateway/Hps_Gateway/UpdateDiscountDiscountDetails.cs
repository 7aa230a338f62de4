using System;
using System.Xml.Serialization;

namespace DallaLio.Communication.VTGateway.Hps_Gateway
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class UpdateDiscountDiscountDetails
    {
        private string discountCodeField;

        private string discountNameField;

        private string discountDescriptionField;

        private string discountTypeField;

        private decimal discountPercentageField;

        private bool discountPercentageFieldSpecified;

        private decimal discountAmountField;

        private bool discountAmountFieldSpecified;

        private decimal discountQualifyingAmountField;

        private bool discountQualifyingAmountFieldSpecified;

        private decimal maxDiscountAmountField;

        private bool maxDiscountAmountFieldSpecified;

        private UpdateDiscountDiscountDetailsStackable stackableField;

        private bool stackableFieldSpecified;

        private UpdateDiscountDiscountDetailsApplicableToTransaction applicableToTransactionField;

        private bool applicableToTransactionFieldSpecified;

        private UpdateDiscountDiscountDetailsApplicableToProduct applicableToProductField;

        private bool applicableToProductFieldSpecified;

        private string startDateField;

        private string endDateField;

        private UpdateDiscountDiscountDetailsDiscountStatus discountStatusField;

        private bool discountStatusFieldSpecified;

        public string discountCode
        {
            get
            {
                return this.discountCodeField;
            }
            set
            {
                this.discountCodeField = value;
            }
        }

        public string discountName
        {
            get
            {
                return this.discountNameField;
            }
            set
            {
                this.discountNameField = value;
            }
        }

        public string discountDescription
        {
            get
            {
                return this.discountDescriptionField;
            }
            set
            {
                this.discountDescriptionField = value;
            }
        }

        public string discountType
        {
            get
            {
                return this.discountTypeField;
            }
            set
            {
                this.discountTypeField = value;
            }
        }

        public decimal discountPercentage
        {
            get
            {
                return this.discountPercentageField;
            }
            set
            {
                this.discountPercentageField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool discountPercentageSpecified
        {
            get
            {
                return this.discountPercentageFieldSpecified;
            }
            set
            {
                this.discountPercentageFieldSpecified = value;
            }
        }

        public decimal discountAmount
        {
            get
            {
                return this.discountAmountField;
            }
            set
            {
                this.discountAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool discountAmountSpecified
        {
            get
            {
                return this.discountAmountFieldSpecified;
            }
            set
            {
                this.discountAmountFieldSpecified = value;
            }
        }

        public decimal discountQualifyingAmount
        {
            get
            {
                return this.discountQualifyingAmountField;
            }
            set
            {
                this.discountQualifyingAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool discountQualifyingAmountSpecified
        {
            get
            {
                return this.discountQualifyingAmountFieldSpecified;
            }
            set
            {
                this.discountQualifyingAmountFieldSpecified = value;
            }
        }

        public decimal maxDiscountAmount
        {
            get
            {
                return this.maxDiscountAmountField;
            }
            set
            {
                this.maxDiscountAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxDiscountAmountSpecified
        {
            get
            {
                return this.maxDiscountAmountFieldSpecified;
            }
            set
            {
                this.maxDiscountAmountFieldSpecified = value;
            }
        }

        public UpdateDiscountDiscountDetailsStackable stackable
        {
            get
            {
                return this.stackableField;
            }
            set
            {
                this.stackableField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stackableSpecified
        {
            get
            {
                return this.stackableFieldSpecified;
            }
            set
            {
                this.stackableFieldSpecified = value;
            }
        }

        public UpdateDiscountDiscountDetailsApplicableToTransaction applicableToTransaction
        {
            get
            {
                return this.applicableToTransactionField;
            }
            set
            {
                this.applicableToTransactionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applicableToTransactionSpecified
        {
            get
            {
                return this.applicableToTransactionFieldSpecified;
            }
            set
            {
                this.applicableToTransactionFieldSpecified = value;
            }
        }

        public UpdateDiscountDiscountDetailsApplicableToProduct applicableToProduct
        {
            get
            {
                return this.applicableToProductField;
            }
            set
            {
                this.applicableToProductField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applicableToProductSpecified
        {
            get
            {
                return this.applicableToProductFieldSpecified;
            }
            set
            {
                this.applicableToProductFieldSpecified = value;
            }
        }

        public string startDate
        {
            get
            {
                return this.startDateField;
            }
            set
            {
                this.startDateField = value;
            }
        }

        public string endDate
        {
            get
            {
                return this.endDateField;
            }
            set
            {
                this.endDateField = value;
            }
        }

        public UpdateDiscountDiscountDetailsDiscountStatus discountStatus
        {
            get
            {
                return this.discountStatusField;
            }
            set
            {
                this.discountStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool discountStatusSpecified
        {
            get
            {
                return this.discountStatusFieldSpecified;
            }
            set
            {
                this.discountStatusFieldSpecified = value;
            }
        }
    }
}
