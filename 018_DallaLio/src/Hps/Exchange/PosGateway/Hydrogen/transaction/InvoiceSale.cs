using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Hps.Exchange.PosGateway.Hydrogen.transaction
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class InvoiceSale
    {

        private string deviceIDField;

        private string itemField;

        private ItemChoiceType21 itemElementNameField;

        private cardDataSourceType cardDataSourceField;

        private string invoiceNumberField;

        private string[] itemsField;

        private ItemsChoiceType5[] itemsElementNameField;

        private string cardHolderNameField;

        private string secureCodeField;

        private SaleSecurityProtocol securityProtocolField;

        private bool securityProtocolFieldSpecified;

        private SaleUcafCollectionIndicator ucafCollectionIndicatorField;

        private bool ucafCollectionIndicatorFieldSpecified;

        private string digitalPaymentCryptogramField;

        private SaleProgramProtocol programProtocolField;

        private bool programProtocolFieldSpecified;

        private string directoryServerTransactionIDField;

        private string paymentAccountReferenceField;

        private string panReferenceIdentifierField;

        private SaleEciIndicator eciIndicatorField;

        private bool eciIndicatorFieldSpecified;

        private string cardOnFileTransactionIdentifierField;

        private object[] items1Field;

        private Items1ChoiceType1[] items1ElementNameField;

        private SaleWalletSource walletSourceField;

        private object checkOutIDField;

        private string dtvvField;

        private string transactionMIDField;

        private string externalReferenceIDField;

        private string operatorIDField;

        private string orderNumberField;

        private CouponValidationCardOnFile cardOnFileField;

        private bool cardOnFileFieldSpecified;

        private CouponValidationPartialAuthSupport partialAuthSupportField;

        private bool partialAuthSupportFieldSpecified;

        private string merchantReportIDField;

        private string addressLine1Field;

        private string zipField;

        private encryptionTypeType encryptionTypeField;

        private bool encryptionTypeFieldSpecified;

        private string ksnField;

        private tokenRequiredType tokenRequiredField;

        private bool tokenRequiredFieldSpecified;

        private string notifyEmailIDField;

        private string tokenRequesterIDField;

        private SaleTerminalCapability terminalCapabilityField;

        private SaleTerminalOperatingEnvironment terminalOperatingEnvironmentField;

        private SaleCardholderAuthenticationMethod cardholderAuthenticationMethodField;

        private SaleTerminalAuthenticationCapability terminalAuthenticationCapabilityField;

        private bool terminalAuthenticationCapabilityFieldSpecified;

        private SaleTerminalOutputCapability terminalOutputCapabilityField;

        private bool terminalOutputCapabilityFieldSpecified;

        private SaleMaxPinLength maxPinLengthField;

        private bool maxPinLengthFieldSpecified;

        private SaleTerminalCardCaptureCapability terminalCardCaptureCapabilityField;

        private bool terminalCardCaptureCapabilityFieldSpecified;

        private SaleCardholderPresentDetail cardholderPresentDetailField;

        private bool cardholderPresentDetailFieldSpecified;

        private SaleCardPresentDetail cardPresentDetailField;

        private bool cardPresentDetailFieldSpecified;

        private SaleCardDataInputMode cardDataInputModeField;

        private bool cardDataInputModeFieldSpecified;

        private SaleCardholderAuthenticationEntity cardholderAuthenticationEntityField;

        private bool cardholderAuthenticationEntityFieldSpecified;

        private SaleCardDataOutputCapability cardDataOutputCapabilityField;

        private bool cardDataOutputCapabilityFieldSpecified;

        private string developerIDField;

        /// <remarks/>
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

        /// <remarks/>
        [XmlElement("manifest", typeof(string))]
        [XmlElement("transactionKey", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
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

        /// <remarks/>
        [XmlIgnore()]
        public ItemChoiceType21 ItemElementName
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

        /// <remarks/>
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

        /// <remarks/>
        public string invoiceNumber
        {
            get
            {
                return this.invoiceNumberField;
            }
            set
            {
                this.invoiceNumberField = value;
            }
        }

        /// <remarks/>
        [XmlElement("cardNumber", typeof(string))]
        [XmlElement("cvv2", typeof(string))]
        [XmlElement("emulatedTrackData", typeof(string))]
        [XmlElement("expirationDate", typeof(string))]
        [XmlElement("track1Data", typeof(string))]
        [XmlElement("track2Data", typeof(string))]
        [XmlElement("track3Data", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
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

        /// <remarks/>
        [XmlElement("ItemsElementName")]
        [XmlIgnore()]
        public ItemsChoiceType5[] ItemsElementName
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

        /// <remarks/>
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

        /// <remarks/>
        public string secureCode
        {
            get
            {
                return this.secureCodeField;
            }
            set
            {
                this.secureCodeField = value;
            }
        }

        /// <remarks/>
        public SaleSecurityProtocol securityProtocol
        {
            get
            {
                return this.securityProtocolField;
            }
            set
            {
                this.securityProtocolField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool securityProtocolSpecified
        {
            get
            {
                return this.securityProtocolFieldSpecified;
            }
            set
            {
                this.securityProtocolFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SaleUcafCollectionIndicator ucafCollectionIndicator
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

        /// <remarks/>
        [XmlIgnore()]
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

        /// <remarks/>
        public string digitalPaymentCryptogram
        {
            get
            {
                return this.digitalPaymentCryptogramField;
            }
            set
            {
                this.digitalPaymentCryptogramField = value;
            }
        }

        /// <remarks/>
        public SaleProgramProtocol programProtocol
        {
            get
            {
                return this.programProtocolField;
            }
            set
            {
                this.programProtocolField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool programProtocolSpecified
        {
            get
            {
                return this.programProtocolFieldSpecified;
            }
            set
            {
                this.programProtocolFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string directoryServerTransactionID
        {
            get
            {
                return this.directoryServerTransactionIDField;
            }
            set
            {
                this.directoryServerTransactionIDField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public SaleEciIndicator eciIndicator
        {
            get
            {
                return this.eciIndicatorField;
            }
            set
            {
                this.eciIndicatorField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool eciIndicatorSpecified
        {
            get
            {
                return this.eciIndicatorFieldSpecified;
            }
            set
            {
                this.eciIndicatorFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string cardOnFileTransactionIdentifier
        {
            get
            {
                return this.cardOnFileTransactionIdentifierField;
            }
            set
            {
                this.cardOnFileTransactionIdentifierField = value;
            }
        }

        /// <remarks/>
        [XmlElement("emvContactlessToContactChip", typeof(string))]
        [XmlElement("emvFallbackCondition", typeof(SaleEmvFallbackCondition))]
        [XmlElement("emvTags", typeof(SaleEmvTags))]
        [XmlElement("lastChipRead", typeof(SaleLastChipRead))]
        [XmlElement("nfcTags", typeof(SaleNfcTags))]
        [XmlElement("paymentAppVersion", typeof(string))]
        [XmlElement("pin", typeof(string))]
        [XmlElement("pinKsn", typeof(string))]
        [XmlChoiceIdentifier("Items1ElementName")]
        public object[] Items1
        {
            get
            {
                return this.items1Field;
            }
            set
            {
                this.items1Field = value;
            }
        }

        /// <remarks/>
        [XmlElement("Items1ElementName")]
        [XmlIgnore()]
        public Items1ChoiceType1[] Items1ElementName
        {
            get
            {
                return this.items1ElementNameField;
            }
            set
            {
                this.items1ElementNameField = value;
            }
        }

        /// <remarks/>
        public SaleWalletSource walletSource
        {
            get
            {
                return this.walletSourceField;
            }
            set
            {
                this.walletSourceField = value;
            }
        }

        /// <remarks/>
        public object checkOutID
        {
            get
            {
                return this.checkOutIDField;
            }
            set
            {
                this.checkOutIDField = value;
            }
        }

        /// <remarks/>
        public string dtvv
        {
            get
            {
                return this.dtvvField;
            }
            set
            {
                this.dtvvField = value;
            }
        }

        /// <remarks/>
        public string transactionMID
        {
            get
            {
                return this.transactionMIDField;
            }
            set
            {
                this.transactionMIDField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public string operatorID
        {
            get
            {
                return this.operatorIDField;
            }
            set
            {
                this.operatorIDField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public CouponValidationCardOnFile cardOnFile
        {
            get
            {
                return this.cardOnFileField;
            }
            set
            {
                this.cardOnFileField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool cardOnFileSpecified
        {
            get
            {
                return this.cardOnFileFieldSpecified;
            }
            set
            {
                this.cardOnFileFieldSpecified = value;
            }
        }

        /// <remarks/>
        public CouponValidationPartialAuthSupport partialAuthSupport
        {
            get
            {
                return this.partialAuthSupportField;
            }
            set
            {
                this.partialAuthSupportField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool partialAuthSupportSpecified
        {
            get
            {
                return this.partialAuthSupportFieldSpecified;
            }
            set
            {
                this.partialAuthSupportFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string merchantReportID
        {
            get
            {
                return this.merchantReportIDField;
            }
            set
            {
                this.merchantReportIDField = value;
            }
        }

        /// <remarks/>
        public string addressLine1
        {
            get
            {
                return this.addressLine1Field;
            }
            set
            {
                this.addressLine1Field = value;
            }
        }

        /// <remarks/>
        public string zip
        {
            get
            {
                return this.zipField;
            }
            set
            {
                this.zipField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [XmlIgnore()]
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

        /// <remarks/>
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

        /// <remarks/>
        public tokenRequiredType tokenRequired
        {
            get
            {
                return this.tokenRequiredField;
            }
            set
            {
                this.tokenRequiredField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool tokenRequiredSpecified
        {
            get
            {
                return this.tokenRequiredFieldSpecified;
            }
            set
            {
                this.tokenRequiredFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string notifyEmailID
        {
            get
            {
                return this.notifyEmailIDField;
            }
            set
            {
                this.notifyEmailIDField = value;
            }
        }

        /// <remarks/>
        public string tokenRequesterID
        {
            get
            {
                return this.tokenRequesterIDField;
            }
            set
            {
                this.tokenRequesterIDField = value;
            }
        }

        /// <remarks/>
        public SaleTerminalCapability terminalCapability
        {
            get
            {
                return this.terminalCapabilityField;
            }
            set
            {
                this.terminalCapabilityField = value;
            }
        }

        /// <remarks/>
        public SaleTerminalOperatingEnvironment terminalOperatingEnvironment
        {
            get
            {
                return this.terminalOperatingEnvironmentField;
            }
            set
            {
                this.terminalOperatingEnvironmentField = value;
            }
        }

        /// <remarks/>
        public SaleCardholderAuthenticationMethod cardholderAuthenticationMethod
        {
            get
            {
                return this.cardholderAuthenticationMethodField;
            }
            set
            {
                this.cardholderAuthenticationMethodField = value;
            }
        }

        /// <remarks/>
        public SaleTerminalAuthenticationCapability terminalAuthenticationCapability
        {
            get
            {
                return this.terminalAuthenticationCapabilityField;
            }
            set
            {
                this.terminalAuthenticationCapabilityField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool terminalAuthenticationCapabilitySpecified
        {
            get
            {
                return this.terminalAuthenticationCapabilityFieldSpecified;
            }
            set
            {
                this.terminalAuthenticationCapabilityFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SaleTerminalOutputCapability terminalOutputCapability
        {
            get
            {
                return this.terminalOutputCapabilityField;
            }
            set
            {
                this.terminalOutputCapabilityField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool terminalOutputCapabilitySpecified
        {
            get
            {
                return this.terminalOutputCapabilityFieldSpecified;
            }
            set
            {
                this.terminalOutputCapabilityFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SaleMaxPinLength maxPinLength
        {
            get
            {
                return this.maxPinLengthField;
            }
            set
            {
                this.maxPinLengthField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool maxPinLengthSpecified
        {
            get
            {
                return this.maxPinLengthFieldSpecified;
            }
            set
            {
                this.maxPinLengthFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SaleTerminalCardCaptureCapability terminalCardCaptureCapability
        {
            get
            {
                return this.terminalCardCaptureCapabilityField;
            }
            set
            {
                this.terminalCardCaptureCapabilityField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool terminalCardCaptureCapabilitySpecified
        {
            get
            {
                return this.terminalCardCaptureCapabilityFieldSpecified;
            }
            set
            {
                this.terminalCardCaptureCapabilityFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SaleCardholderPresentDetail cardholderPresentDetail
        {
            get
            {
                return this.cardholderPresentDetailField;
            }
            set
            {
                this.cardholderPresentDetailField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool cardholderPresentDetailSpecified
        {
            get
            {
                return this.cardholderPresentDetailFieldSpecified;
            }
            set
            {
                this.cardholderPresentDetailFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SaleCardPresentDetail cardPresentDetail
        {
            get
            {
                return this.cardPresentDetailField;
            }
            set
            {
                this.cardPresentDetailField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool cardPresentDetailSpecified
        {
            get
            {
                return this.cardPresentDetailFieldSpecified;
            }
            set
            {
                this.cardPresentDetailFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SaleCardDataInputMode cardDataInputMode
        {
            get
            {
                return this.cardDataInputModeField;
            }
            set
            {
                this.cardDataInputModeField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool cardDataInputModeSpecified
        {
            get
            {
                return this.cardDataInputModeFieldSpecified;
            }
            set
            {
                this.cardDataInputModeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SaleCardholderAuthenticationEntity cardholderAuthenticationEntity
        {
            get
            {
                return this.cardholderAuthenticationEntityField;
            }
            set
            {
                this.cardholderAuthenticationEntityField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool cardholderAuthenticationEntitySpecified
        {
            get
            {
                return this.cardholderAuthenticationEntityFieldSpecified;
            }
            set
            {
                this.cardholderAuthenticationEntityFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SaleCardDataOutputCapability cardDataOutputCapability
        {
            get
            {
                return this.cardDataOutputCapabilityField;
            }
            set
            {
                this.cardDataOutputCapabilityField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool cardDataOutputCapabilitySpecified
        {
            get
            {
                return this.cardDataOutputCapabilityFieldSpecified;
            }
            set
            {
                this.cardDataOutputCapabilityFieldSpecified = value;
            }
        }

        /// <remarks/>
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
