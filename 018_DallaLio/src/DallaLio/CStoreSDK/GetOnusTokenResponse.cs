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
    public partial class GetOnusTokenResponse
    {

        private SetTaxCategoryResponseStatus statusField;

        private string responseCodeField;

        private string responseMessageField;

        private string tokenField;

        private string expirationDateField;

        private GetOnusTokenResponseCardType cardTypeField;

        private bool cardTypeFieldSpecified;

        private string maskedCardNumberField;

        private string cardTransactionIdentifierField;

        private string taskIDField;

        private string transactionIDField;

        private System.DateTime transactionTimestampField;

        private string orderNumberField;

        private string externalReferenceIDField;

        public SetTaxCategoryResponseStatus status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        public string responseCode
        {
            get
            {
                return this.responseCodeField;
            }
            set
            {
                this.responseCodeField = value;
            }
        }

        public string responseMessage
        {
            get
            {
                return this.responseMessageField;
            }
            set
            {
                this.responseMessageField = value;
            }
        }

        public string token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
            }
        }

        public string expirationDate
        {
            get
            {
                return this.expirationDateField;
            }
            set
            {
                this.expirationDateField = value;
            }
        }

        public GetOnusTokenResponseCardType cardType
        {
            get
            {
                return this.cardTypeField;
            }
            set
            {
                this.cardTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cardTypeSpecified
        {
            get
            {
                return this.cardTypeFieldSpecified;
            }
            set
            {
                this.cardTypeFieldSpecified = value;
            }
        }

        public string maskedCardNumber
        {
            get
            {
                return this.maskedCardNumberField;
            }
            set
            {
                this.maskedCardNumberField = value;
            }
        }

        public string cardTransactionIdentifier
        {
            get
            {
                return this.cardTransactionIdentifierField;
            }
            set
            {
                this.cardTransactionIdentifierField = value;
            }
        }

        public string taskID
        {
            get
            {
                return this.taskIDField;
            }
            set
            {
                this.taskIDField = value;
            }
        }

        public string transactionID
        {
            get
            {
                return this.transactionIDField;
            }
            set
            {
                this.transactionIDField = value;
            }
        }

        public System.DateTime transactionTimestamp
        {
            get
            {
                return this.transactionTimestampField;
            }
            set
            {
                this.transactionTimestampField = value;
            }
        }

        public string orderNumber
        {
            get
            {
                return this.orderNumberField;
            }
            set
            {
                this.orderNumberField = value;
            }
        }

        public string externalReferenceID
        {
            get
            {
                return this.externalReferenceIDField;
            }
            set
            {
                this.externalReferenceIDField = value;
            }
        }
    }
}
