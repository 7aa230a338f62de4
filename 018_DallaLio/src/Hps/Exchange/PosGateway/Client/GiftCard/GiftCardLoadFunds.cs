using System;
using System.Xml.Serialization;
using Hps.Exchange.PosGateway.Client;
using Hps.Exchange.PosGateway.Client.GiftCard;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Web.Services;
namespace Hps.Exchange.PosGateway.Client.GiftCard {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System;
    using Hps.Exchange.PosGateway.Client;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class GiftCardLoadFunds {
        
        private string deviceIDField;
        
        private string itemField;
        
        private ItemChoiceType16 itemElementNameField;
        
        private cardDataSourceType cardDataSourceField;
        
        private decimal transactionAmountField;
        
        private currencyCodeType currencyCodeField;
        
        private bool currencyCodeFieldSpecified;
        
        private string[] itemsField;
        
        private ItemsChoiceType1[] itemsElementNameField;
        
        private string cardHolderNameField;
        
        private encryptionTypeType encryptionTypeField;
        
        private bool encryptionTypeFieldSpecified;
        
        private string ksnField;
        
        private tokenRequiredType tokenRequiredField;
        
        private bool tokenRequiredFieldSpecified;
        
        private string transactionMIDField;
        
        private string externalReferenceIDField;
        
        private string operatorIDField;
        
        private string orderNumberField;
        
        private CouponValidationCardOnFile cardOnFileField;
        
        private bool cardOnFileFieldSpecified;
        
        private CouponValidationPartialAuthSupport partialAuthSupportField;
        
        private bool partialAuthSupportFieldSpecified;
        
        private string merchantReportIDField;
        
        private GiftCardActivateStatus statusField;
        
        private string errorReasonField;
        
        private string hostTransactionIDField;
        
        private string developerIDField;
        
        public string deviceID {
            get {
                return this.deviceIDField;
            }
            set {
                this.deviceIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("manifest", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("transactionKey", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType16 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        public cardDataSourceType cardDataSource {
            get {
                return this.cardDataSourceField;
            }
            set {
                this.cardDataSourceField = value;
            }
        }
        
        public decimal transactionAmount {
            get {
                return this.transactionAmountField;
            }
            set {
                this.transactionAmountField = value;
            }
        }
        
        public currencyCodeType currencyCode {
            get {
                return this.currencyCodeField;
            }
            set {
                this.currencyCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currencyCodeSpecified {
            get {
                return this.currencyCodeFieldSpecified;
            }
            set {
                this.currencyCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cardNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("emulatedTrackData", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("expirationDate", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("track1Data", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("track2Data", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("track3Data", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType1[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        public string cardHolderName {
            get {
                return this.cardHolderNameField;
            }
            set {
                this.cardHolderNameField = value;
            }
        }
        
        public encryptionTypeType encryptionType {
            get {
                return this.encryptionTypeField;
            }
            set {
                this.encryptionTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryptionTypeSpecified {
            get {
                return this.encryptionTypeFieldSpecified;
            }
            set {
                this.encryptionTypeFieldSpecified = value;
            }
        }
        
        public string ksn {
            get {
                return this.ksnField;
            }
            set {
                this.ksnField = value;
            }
        }
        
        public tokenRequiredType tokenRequired {
            get {
                return this.tokenRequiredField;
            }
            set {
                this.tokenRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tokenRequiredSpecified {
            get {
                return this.tokenRequiredFieldSpecified;
            }
            set {
                this.tokenRequiredFieldSpecified = value;
            }
        }
        
        public string transactionMID {
            get {
                return this.transactionMIDField;
            }
            set {
                this.transactionMIDField = value;
            }
        }
        
        public string externalReferenceID {
            get {
                return this.externalReferenceIDField;
            }
            set {
                this.externalReferenceIDField = value;
            }
        }
        
        public string operatorID {
            get {
                return this.operatorIDField;
            }
            set {
                this.operatorIDField = value;
            }
        }
        
        public string orderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        public CouponValidationCardOnFile cardOnFile {
            get {
                return this.cardOnFileField;
            }
            set {
                this.cardOnFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cardOnFileSpecified {
            get {
                return this.cardOnFileFieldSpecified;
            }
            set {
                this.cardOnFileFieldSpecified = value;
            }
        }
        
        public CouponValidationPartialAuthSupport partialAuthSupport {
            get {
                return this.partialAuthSupportField;
            }
            set {
                this.partialAuthSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partialAuthSupportSpecified {
            get {
                return this.partialAuthSupportFieldSpecified;
            }
            set {
                this.partialAuthSupportFieldSpecified = value;
            }
        }
        
        public string merchantReportID {
            get {
                return this.merchantReportIDField;
            }
            set {
                this.merchantReportIDField = value;
            }
        }
        
        public GiftCardActivateStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string errorReason {
            get {
                return this.errorReasonField;
            }
            set {
                this.errorReasonField = value;
            }
        }
        
        public string hostTransactionID {
            get {
                return this.hostTransactionIDField;
            }
            set {
                this.hostTransactionIDField = value;
            }
        }
        
        public string developerID {
            get {
                return this.developerIDField;
            }
            set {
                this.developerIDField = value;
            }
        }
    }
}
