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
    public class CardAuthentication
    {
        private string deviceIDField;

        private string itemField;

        private ItemChoiceType42 itemElementNameField;

        private cardDataSourceType cardDataSourceField;

        private currencyCodeType currencyCodeField;

        private bool currencyCodeFieldSpecified;

        private string[] itemsField;

        private ItemsChoiceType19[] itemsElementNameField;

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

        private string[] nfcTagsField;

        private SaleWalletSource walletSourceField;

        private object checkOutIDField;

        private string dtvvField;

        private string addressLine1Field;

        private string zipField;

        private string transactionMIDField;

        private string externalReferenceIDField;

        private string operatorIDField;

        private string orderNumberField;

        private CouponValidationCardOnFile cardOnFileField;

        private bool cardOnFileFieldSpecified;

        private CouponValidationPartialAuthSupport partialAuthSupportField;

        private bool partialAuthSupportFieldSpecified;

        private string merchantReportIDField;

        private encryptionTypeType encryptionTypeField;

        private bool encryptionTypeFieldSpecified;

        private string ksnField;

        private tokenRequiredType tokenRequiredField;

        private bool tokenRequiredFieldSpecified;

        private string customerCodeField;

        private string firstNameField;

        private string lastNameField;

        private string customerPhoneField;

        private string tokenRequesterIDField;

        private string softDescriptorField;

        private string developerIDField;

        private string laneIDField;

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

        private CardAuthenticationMPosAcceptanceDeviceType mPosAcceptanceDeviceTypeField;

        private bool mPosAcceptanceDeviceTypeFieldSpecified;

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
        public ItemChoiceType42 ItemElementName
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

        public currencyCodeType currencyCode
        {
            get
            {
                return this.currencyCodeField;
            }
            set
            {
                this.currencyCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currencyCodeSpecified
        {
            get
            {
                return this.currencyCodeFieldSpecified;
            }
            set
            {
                this.currencyCodeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("cardNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("cvv2", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("emulatedTrackData", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("expirationDate", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("track1Data", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("track2Data", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("track3Data", typeof(string))]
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
        public ItemsChoiceType19[] ItemsElementName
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlArrayItemAttribute("tag", IsNullable = false)]
        public string[] nfcTags
        {
            get
            {
                return this.nfcTagsField;
            }
            set
            {
                this.nfcTagsField = value;
            }
        }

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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        public string customerCode
        {
            get
            {
                return this.customerCodeField;
            }
            set
            {
                this.customerCodeField = value;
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

        public string customerPhone
        {
            get
            {
                return this.customerPhoneField;
            }
            set
            {
                this.customerPhoneField = value;
            }
        }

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

        public string softDescriptor
        {
            get
            {
                return this.softDescriptorField;
            }
            set
            {
                this.softDescriptorField = value;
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

        public string laneID
        {
            get
            {
                return this.laneIDField;
            }
            set
            {
                this.laneIDField = value;
            }
        }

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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        public CardAuthenticationMPosAcceptanceDeviceType mPosAcceptanceDeviceType
        {
            get
            {
                return this.mPosAcceptanceDeviceTypeField;
            }
            set
            {
                this.mPosAcceptanceDeviceTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mPosAcceptanceDeviceTypeSpecified
        {
            get
            {
                return this.mPosAcceptanceDeviceTypeFieldSpecified;
            }
            set
            {
                this.mPosAcceptanceDeviceTypeFieldSpecified = value;
            }
        }
    }
}
