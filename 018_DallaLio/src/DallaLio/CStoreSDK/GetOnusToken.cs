using System;
using System.Xml.Serialization;

namespace DallaLio.CStoreSDK
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class GetOnusToken
    {

        private string deviceIDField;

        private string itemField;

        private ItemChoiceType112 itemElementNameField;

        private cardDataSourceType cardDataSourceField;

        private bool cardDataSourceFieldSpecified;

        private string[] itemsField;

        private ItemsChoiceType37[] itemsElementNameField;

        private string cardHolderNameField;

        private string[] emvTagsField;

        private encryptionTypeType encryptionTypeField;

        private bool encryptionTypeFieldSpecified;

        private string ksnField;

        private GetOnusTokenCardVerification cardVerificationField;

        private bool cardVerificationFieldSpecified;

        private string developerIDField;

        public string deviceID
        {
            get
            {
                return this.deviceIDField;
            }
            set
            {
                this.deviceIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("manifest", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("transactionKey", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType112 ItemElementName
        {
            get
            {
                return this.itemElementNameField;
            }
            set
            {
                this.itemElementNameField = value;
            }
        }

        public cardDataSourceType cardDataSource
        {
            get
            {
                return this.cardDataSourceField;
            }
            set
            {
                this.cardDataSourceField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cardDataSourceSpecified
        {
            get
            {
                return this.cardDataSourceFieldSpecified;
            }
            set
            {
                this.cardDataSourceFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("cardNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("emulatedTrackData", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("expirationDate", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("track1Data", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("track2Data", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("track3Data", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("transactionID", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType37[] ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
            }
        }

        public string cardHolderName
        {
            get
            {
                return this.cardHolderNameField;
            }
            set
            {
                this.cardHolderNameField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("tag", IsNullable = false)]
        public string[] emvTags
        {
            get
            {
                return this.emvTagsField;
            }
            set
            {
                this.emvTagsField = value;
            }
        }

        public encryptionTypeType encryptionType
        {
            get
            {
                return this.encryptionTypeField;
            }
            set
            {
                this.encryptionTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryptionTypeSpecified
        {
            get
            {
                return this.encryptionTypeFieldSpecified;
            }
            set
            {
                this.encryptionTypeFieldSpecified = value;
            }
        }

        public string ksn
        {
            get
            {
                return this.ksnField;
            }
            set
            {
                this.ksnField = value;
            }
        }

        public GetOnusTokenCardVerification cardVerification
        {
            get
            {
                return this.cardVerificationField;
            }
            set
            {
                this.cardVerificationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cardVerificationSpecified
        {
            get
            {
                return this.cardVerificationFieldSpecified;
            }
            set
            {
                this.cardVerificationFieldSpecified = value;
            }
        }

        public string developerID
        {
            get
            {
                return this.developerIDField;
            }
            set
            {
                this.developerIDField = value;
            }
        }
    }
}
