using System;
using System.Xml;
using System.Xml.Serialization;
using UPE_FileIO;
using UPE_XML;

namespace DallaLio.Models.HPS
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class CardAuthenticationResponse
    {

        private SetTaxCategoryResponseStatus statusField;

        private string responseCodeField;

        private string responseMessageField;

        private string authCodeField;

        private string hostReferenceNumberField;

        private string systemTraceAuditNumberField;

        private string hostResponseCodeField;

        private string taskIDField;

        private string transactionIDField;

        private System.DateTime transactionTimestampField;

        private string orderNumberField;

        private string externalReferenceIDField;

        private SaleResponseAddressVerificationCode addressVerificationCodeField;

        private bool addressVerificationCodeFieldSpecified;

        private SaleResponseCvvVerificationCode cvvVerificationCodeField;

        private bool cvvVerificationCodeFieldSpecified;

        private SaleResponseCardHolderVerificationCode cardHolderVerificationCodeField;

        private bool cardHolderVerificationCodeFieldSpecified;

        private SaleResponseCardType cardTypeField;

        private string maskedCardNumberField;

        private string tokenField;

        private object expirationDateField;

        private string accountUpdaterResponseCodeField;

        private SaleResponseCommercialCard commercialCardField;

        private bool commercialCardFieldSpecified;

        private SaleResponseCavvResponseCode cavvResponseCodeField;

        private bool cavvResponseCodeFieldSpecified;

        private SaleResponseUcafCollectionIndicator ucafCollectionIndicatorField;

        private bool ucafCollectionIndicatorFieldSpecified;

        private string paymentAccountReferenceField;

        private string panReferenceIdentifierField;

        private SaleResponseBalanceAmount balanceAmountField;

        private string fcsIDField;

        private SaleResponseTransactionIntegrityClassification transactionIntegrityClassificationField;

        private bool transactionIntegrityClassificationFieldSpecified;

        private SaleResponseAci aciField;

        private bool aciFieldSpecified;

        private string cardTransactionIdentifierField;

        private string firstNameField;

        private string lastNameField;

        private string customerReceiptField;

        private string merchantReceiptField;

        private string consolidatedCustomerReceiptField;

        private string consolidatedMerchantReceiptField;

        private string tokenAssuranceLevelField;

        private string maskedPANField;

        private string tokenAccRangeStatusField;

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

        public string authCode
        {
            get
            {
                return this.authCodeField;
            }
            set
            {
                this.authCodeField = value;
            }
        }

        public string hostReferenceNumber
        {
            get
            {
                return this.hostReferenceNumberField;
            }
            set
            {
                this.hostReferenceNumberField = value;
            }
        }

        public string systemTraceAuditNumber
        {
            get
            {
                return this.systemTraceAuditNumberField;
            }
            set
            {
                this.systemTraceAuditNumberField = value;
            }
        }

        public string hostResponseCode
        {
            get
            {
                return this.hostResponseCodeField;
            }
            set
            {
                this.hostResponseCodeField = value;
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

        public SaleResponseAddressVerificationCode addressVerificationCode
        {
            get
            {
                return this.addressVerificationCodeField;
            }
            set
            {
                this.addressVerificationCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool addressVerificationCodeSpecified
        {
            get
            {
                return this.addressVerificationCodeFieldSpecified;
            }
            set
            {
                this.addressVerificationCodeFieldSpecified = value;
            }
        }

        public SaleResponseCvvVerificationCode cvvVerificationCode
        {
            get
            {
                return this.cvvVerificationCodeField;
            }
            set
            {
                this.cvvVerificationCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cvvVerificationCodeSpecified
        {
            get
            {
                return this.cvvVerificationCodeFieldSpecified;
            }
            set
            {
                this.cvvVerificationCodeFieldSpecified = value;
            }
        }

        public SaleResponseCardHolderVerificationCode cardHolderVerificationCode
        {
            get
            {
                return this.cardHolderVerificationCodeField;
            }
            set
            {
                this.cardHolderVerificationCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cardHolderVerificationCodeSpecified
        {
            get
            {
                return this.cardHolderVerificationCodeFieldSpecified;
            }
            set
            {
                this.cardHolderVerificationCodeFieldSpecified = value;
            }
        }

        public SaleResponseCardType cardType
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

        public object expirationDate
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

        public string accountUpdaterResponseCode
        {
            get
            {
                return this.accountUpdaterResponseCodeField;
            }
            set
            {
                this.accountUpdaterResponseCodeField = value;
            }
        }

        public SaleResponseCommercialCard commercialCard
        {
            get
            {
                return this.commercialCardField;
            }
            set
            {
                this.commercialCardField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool commercialCardSpecified
        {
            get
            {
                return this.commercialCardFieldSpecified;
            }
            set
            {
                this.commercialCardFieldSpecified = value;
            }
        }

        public SaleResponseCavvResponseCode cavvResponseCode
        {
            get
            {
                return this.cavvResponseCodeField;
            }
            set
            {
                this.cavvResponseCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cavvResponseCodeSpecified
        {
            get
            {
                return this.cavvResponseCodeFieldSpecified;
            }
            set
            {
                this.cavvResponseCodeFieldSpecified = value;
            }
        }

        public SaleResponseUcafCollectionIndicator ucafCollectionIndicator
        {
            get
            {
                return this.ucafCollectionIndicatorField;
            }
            set
            {
                this.ucafCollectionIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ucafCollectionIndicatorSpecified
        {
            get
            {
                return this.ucafCollectionIndicatorFieldSpecified;
            }
            set
            {
                this.ucafCollectionIndicatorFieldSpecified = value;
            }
        }

        public string paymentAccountReference
        {
            get
            {
                return this.paymentAccountReferenceField;
            }
            set
            {
                this.paymentAccountReferenceField = value;
            }
        }

        public string panReferenceIdentifier
        {
            get
            {
                return this.panReferenceIdentifierField;
            }
            set
            {
                this.panReferenceIdentifierField = value;
            }
        }

        public SaleResponseBalanceAmount balanceAmount
        {
            get
            {
                return this.balanceAmountField;
            }
            set
            {
                this.balanceAmountField = value;
            }
        }

        public string fcsID
        {
            get
            {
                return this.fcsIDField;
            }
            set
            {
                this.fcsIDField = value;
            }
        }

        public SaleResponseTransactionIntegrityClassification transactionIntegrityClassification
        {
            get
            {
                return this.transactionIntegrityClassificationField;
            }
            set
            {
                this.transactionIntegrityClassificationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transactionIntegrityClassificationSpecified
        {
            get
            {
                return this.transactionIntegrityClassificationFieldSpecified;
            }
            set
            {
                this.transactionIntegrityClassificationFieldSpecified = value;
            }
        }

        public SaleResponseAci aci
        {
            get
            {
                return this.aciField;
            }
            set
            {
                this.aciField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool aciSpecified
        {
            get
            {
                return this.aciFieldSpecified;
            }
            set
            {
                this.aciFieldSpecified = value;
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

        public string firstName
        {
            get
            {
                return this.firstNameField;
            }
            set
            {
                this.firstNameField = value;
            }
        }

        public string lastName
        {
            get
            {
                return this.lastNameField;
            }
            set
            {
                this.lastNameField = value;
            }
        }

        public string customerReceipt
        {
            get
            {
                return this.customerReceiptField;
            }
            set
            {
                this.customerReceiptField = value;
            }
        }

        public string merchantReceipt
        {
            get
            {
                return this.merchantReceiptField;
            }
            set
            {
                this.merchantReceiptField = value;
            }
        }

        public string consolidatedCustomerReceipt
        {
            get
            {
                return this.consolidatedCustomerReceiptField;
            }
            set
            {
                this.consolidatedCustomerReceiptField = value;
            }
        }

        public string consolidatedMerchantReceipt
        {
            get
            {
                return this.consolidatedMerchantReceiptField;
            }
            set
            {
                this.consolidatedMerchantReceiptField = value;
            }
        }

        public string tokenAssuranceLevel
        {
            get
            {
                return this.tokenAssuranceLevelField;
            }
            set
            {
                this.tokenAssuranceLevelField = value;
            }
        }

        public string maskedPAN
        {
            get
            {
                return this.maskedPANField;
            }
            set
            {
                this.maskedPANField = value;
            }
        }

        public string tokenAccRangeStatus
        {
            get
            {
                return this.tokenAccRangeStatusField;
            }
            set
            {
                this.tokenAccRangeStatusField = value;
            }
        }
    }
}
