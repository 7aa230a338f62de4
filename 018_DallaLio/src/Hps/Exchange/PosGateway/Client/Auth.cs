using DallaLio;
using Hps.Exchange.PosGateway.Client.GiftCard;
namespace Hps.Exchange.PosGateway.Client
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Auth
    {
        private string deviceIDField;

        private string itemField;

        private ItemChoiceType45 itemElementNameField;

        private cardDataSourceType cardDataSourceField;

        private decimal transactionAmountField;

        private decimal tipField;

        private bool tipFieldSpecified;

        private decimal salesTaxField;

        private bool salesTaxFieldSpecified;

        private GiftCardSaleAdditionalTaxDetails[] additionalTaxDetailsField;

        private decimal shippingChargesField;

        private bool shippingChargesFieldSpecified;

        private decimal dutyChargesField;

        private bool dutyChargesFieldSpecified;

        private decimal surchargeField;

        private bool surchargeFieldSpecified;

        private SaleAdditionalAmountDetails[] additionalAmountDetailsField;

        private currencyCodeType currencyCodeField;

        private bool currencyCodeFieldSpecified;

        private string[] itemsField;

        private ItemsChoiceType21[] itemsElementNameField;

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
        
        private Items1ChoiceType3[] items1ElementNameField;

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

        private SaleHealthCareAccountType healthCareAccountTypeField;

        private decimal prescriptionAmountField;

        private bool prescriptionAmountFieldSpecified;

        private decimal visionAmountField;

        private bool visionAmountFieldSpecified;

        private decimal dentalAmountField;

        private bool dentalAmountFieldSpecified;

        private decimal clinicAmountField;

        private bool clinicAmountFieldSpecified;

        private SaleIsQualifiedIIAS isQualifiedIIASField;

        private bool isQualifiedIIASFieldSpecified;

        private string rxNumberField;

        private string[] couponIDField;

        private string providerIDField;

        private string providerTokenField;

        private string locationIDField;

        private string notifyEmailIDField;

        private string customerCodeField;

        private string firstNameField;

        private string lastNameField;

        private string customerPhoneField;

        private GiftCardSaleTransDiscountDetails transDiscountDetailsField;

        private GiftCardSaleProductDetails[] productDetailsField;

        private string orderNotesField;

        private string orderServiceTimestampField;
        
        private GiftCardSaleCommercialCardLevel commercialCardLevelField;

        private bool commercialCardLevelFieldSpecified;

        private string purchaseOrderField;

        private string chargeDescriptorField;

        private string customerVATNumberField;

        private string customerRefIDField;

        private string orderDateField;

        private string summaryCommodityCodeField;

        private string vatInvoiceField;

        private string chargeDescriptor2Field;

        private string chargeDescriptor3Field;

        private string chargeDescriptor4Field;

        private string supplierReferenceNumberField;

        private string shipFromZipField;

        private string shipToZipField;

        private countryCode destinationCountryCodeField;

        private bool destinationCountryCodeFieldSpecified;

        private string orderIDField;

        private string tokenRequesterIDField;

        private string softDescriptorField;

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

        private AuthMPosAcceptanceDeviceType mPosAcceptanceDeviceTypeField;

        private bool mPosAcceptanceDeviceTypeFieldSpecified;

        private string developerIDField;

        private string paymentFacilitatorIdentifierField;

        private string paymentFacilitatorNameField;

        private string subMerchantIdentifierField;

        private string subMerchantNameField;

        private countryCode subMerchantCountryCodeField;

        private bool subMerchantCountryCodeFieldSpecified;

        private stateCode subMerchantStateCodeField;

        private bool subMerchantStateCodeFieldSpecified;

        private string subMerchantCityField;

        private string subMerchantPostalCodeField;

        private string subMerchantEmailIDField;

        private string subMerchantPhoneField;

        private string isoIdentifierField;

        private string lastRegisteredChangeDateField;

        private string laneIDField;

        private AuthAuthorizationIndicator authorizationIndicatorField;

        private bool authorizationIndicatorFieldSpecified;

        private object item1Field;

        private SaleSplitTenderConsolidatedReceipt splitTenderConsolidatedReceiptField;

        private bool splitTenderConsolidatedReceiptFieldSpecified;

        private SaleNoIndividualTransactionReceipt noIndividualTransactionReceiptField;

        private bool noIndividualTransactionReceiptFieldSpecified;

        private SaleCustomerDetails customerDetailsField;

        private AuthIndustryType industryTypeField;

        private bool industryTypeFieldSpecified;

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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType45 ItemElementName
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
        public decimal transactionAmount
        {
            get
            {
                return this.transactionAmountField;
            }
            set
            {
                this.transactionAmountField = value;
            }
        }

        /// <remarks/>
        public decimal tip
        {
            get
            {
                return this.tipField;
            }
            set
            {
                this.tipField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tipSpecified
        {
            get
            {
                return this.tipFieldSpecified;
            }
            set
            {
                this.tipFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal salesTax
        {
            get
            {
                return this.salesTaxField;
            }
            set
            {
                this.salesTaxField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool salesTaxSpecified
        {
            get
            {
                return this.salesTaxFieldSpecified;
            }
            set
            {
                this.salesTaxFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("additionalTaxDetails")]
        public GiftCardSaleAdditionalTaxDetails[] additionalTaxDetails
        {
            get
            {
                return this.additionalTaxDetailsField;
            }
            set
            {
                this.additionalTaxDetailsField = value;
            }
        }

        /// <remarks/>
        public decimal shippingCharges
        {
            get
            {
                return this.shippingChargesField;
            }
            set
            {
                this.shippingChargesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shippingChargesSpecified
        {
            get
            {
                return this.shippingChargesFieldSpecified;
            }
            set
            {
                this.shippingChargesFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal dutyCharges
        {
            get
            {
                return this.dutyChargesField;
            }
            set
            {
                this.dutyChargesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dutyChargesSpecified
        {
            get
            {
                return this.dutyChargesFieldSpecified;
            }
            set
            {
                this.dutyChargesFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal surcharge
        {
            get
            {
                return this.surchargeField;
            }
            set
            {
                this.surchargeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool surchargeSpecified
        {
            get
            {
                return this.surchargeFieldSpecified;
            }
            set
            {
                this.surchargeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("additionalAmountDetails")]
        public SaleAdditionalAmountDetails[] additionalAmountDetails
        {
            get
            {
                return this.additionalAmountDetailsField;
            }
            set
            {
                this.additionalAmountDetailsField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType21[] ItemsElementName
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
        [System.Xml.Serialization.XmlElementAttribute("emvContactlessToContactChip", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("emvFallbackCondition", typeof(SaleEmvFallbackCondition))]
        [System.Xml.Serialization.XmlElementAttribute("emvTags", typeof(SaleEmvTags))]
        [System.Xml.Serialization.XmlElementAttribute("lastChipRead", typeof(SaleLastChipRead))]
        [System.Xml.Serialization.XmlElementAttribute("nfcTags", typeof(SaleNfcTags))]
        [System.Xml.Serialization.XmlElementAttribute("paymentAppVersion", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("pin", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("pinKsn", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Items1ElementName")]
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
        [System.Xml.Serialization.XmlElementAttribute("Items1ElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Items1ChoiceType3[] Items1ElementName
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

        /// <remarks/>
        public SaleHealthCareAccountType healthCareAccountType
        {
            get
            {
                return this.healthCareAccountTypeField;
            }
            set
            {
                this.healthCareAccountTypeField = value;
            }
        }

        /// <remarks/>
        public decimal prescriptionAmount
        {
            get
            {
                return this.prescriptionAmountField;
            }
            set
            {
                this.prescriptionAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prescriptionAmountSpecified
        {
            get
            {
                return this.prescriptionAmountFieldSpecified;
            }
            set
            {
                this.prescriptionAmountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal visionAmount
        {
            get
            {
                return this.visionAmountField;
            }
            set
            {
                this.visionAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool visionAmountSpecified
        {
            get
            {
                return this.visionAmountFieldSpecified;
            }
            set
            {
                this.visionAmountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal dentalAmount
        {
            get
            {
                return this.dentalAmountField;
            }
            set
            {
                this.dentalAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dentalAmountSpecified
        {
            get
            {
                return this.dentalAmountFieldSpecified;
            }
            set
            {
                this.dentalAmountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal clinicAmount
        {
            get
            {
                return this.clinicAmountField;
            }
            set
            {
                this.clinicAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clinicAmountSpecified
        {
            get
            {
                return this.clinicAmountFieldSpecified;
            }
            set
            {
                this.clinicAmountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SaleIsQualifiedIIAS isQualifiedIIAS
        {
            get
            {
                return this.isQualifiedIIASField;
            }
            set
            {
                this.isQualifiedIIASField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isQualifiedIIASSpecified
        {
            get
            {
                return this.isQualifiedIIASFieldSpecified;
            }
            set
            {
                this.isQualifiedIIASFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string rxNumber
        {
            get
            {
                return this.rxNumberField;
            }
            set
            {
                this.rxNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("couponID")]
        public string[] couponID
        {
            get
            {
                return this.couponIDField;
            }
            set
            {
                this.couponIDField = value;
            }
        }

        /// <remarks/>
        public string providerID
        {
            get
            {
                return this.providerIDField;
            }
            set
            {
                this.providerIDField = value;
            }
        }

        /// <remarks/>
        public string providerToken
        {
            get
            {
                return this.providerTokenField;
            }
            set
            {
                this.providerTokenField = value;
            }
        }

        /// <remarks/>
        public string locationID
        {
            get
            {
                return this.locationIDField;
            }
            set
            {
                this.locationIDField = value;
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public GiftCardSaleTransDiscountDetails transDiscountDetails
        {
            get
            {
                return this.transDiscountDetailsField;
            }
            set
            {
                this.transDiscountDetailsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("productDetails")]
        public GiftCardSaleProductDetails[] productDetails
        {
            get
            {
                return this.productDetailsField;
            }
            set
            {
                this.productDetailsField = value;
            }
        }

        /// <remarks/>
        public string orderNotes
        {
            get
            {
                return this.orderNotesField;
            }
            set
            {
                this.orderNotesField = value;
            }
        }

        /// <remarks/>
        public string orderServiceTimestamp
        {
            get
            {
                return this.orderServiceTimestampField;
            }
            set
            {
                this.orderServiceTimestampField = value;
            }
        }
        
        /// <remarks/>
        public GiftCardSaleCommercialCardLevel commercialCardLevel
        {
            get
            {
                return this.commercialCardLevelField;
            }
            set
            {
                this.commercialCardLevelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool commercialCardLevelSpecified
        {
            get
            {
                return this.commercialCardLevelFieldSpecified;
            }
            set
            {
                this.commercialCardLevelFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string purchaseOrder
        {
            get
            {
                return this.purchaseOrderField;
            }
            set
            {
                this.purchaseOrderField = value;
            }
        }

        /// <remarks/>
        public string chargeDescriptor
        {
            get
            {
                return this.chargeDescriptorField;
            }
            set
            {
                this.chargeDescriptorField = value;
            }
        }

        /// <remarks/>
        public string customerVATNumber
        {
            get
            {
                return this.customerVATNumberField;
            }
            set
            {
                this.customerVATNumberField = value;
            }
        }

        /// <remarks/>
        public string customerRefID
        {
            get
            {
                return this.customerRefIDField;
            }
            set
            {
                this.customerRefIDField = value;
            }
        }

        /// <remarks/>
        public string orderDate
        {
            get
            {
                return this.orderDateField;
            }
            set
            {
                this.orderDateField = value;
            }
        }

        /// <remarks/>
        public string summaryCommodityCode
        {
            get
            {
                return this.summaryCommodityCodeField;
            }
            set
            {
                this.summaryCommodityCodeField = value;
            }
        }

        /// <remarks/>
        public string vatInvoice
        {
            get
            {
                return this.vatInvoiceField;
            }
            set
            {
                this.vatInvoiceField = value;
            }
        }

        /// <remarks/>
        public string chargeDescriptor2
        {
            get
            {
                return this.chargeDescriptor2Field;
            }
            set
            {
                this.chargeDescriptor2Field = value;
            }
        }

        /// <remarks/>
        public string chargeDescriptor3
        {
            get
            {
                return this.chargeDescriptor3Field;
            }
            set
            {
                this.chargeDescriptor3Field = value;
            }
        }

        /// <remarks/>
        public string chargeDescriptor4
        {
            get
            {
                return this.chargeDescriptor4Field;
            }
            set
            {
                this.chargeDescriptor4Field = value;
            }
        }

        /// <remarks/>
        public string supplierReferenceNumber
        {
            get
            {
                return this.supplierReferenceNumberField;
            }
            set
            {
                this.supplierReferenceNumberField = value;
            }
        }

        /// <remarks/>
        public string shipFromZip
        {
            get
            {
                return this.shipFromZipField;
            }
            set
            {
                this.shipFromZipField = value;
            }
        }

        /// <remarks/>
        public string shipToZip
        {
            get
            {
                return this.shipToZipField;
            }
            set
            {
                this.shipToZipField = value;
            }
        }

        /// <remarks/>
        public countryCode destinationCountryCode
        {
            get
            {
                return this.destinationCountryCodeField;
            }
            set
            {
                this.destinationCountryCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destinationCountryCodeSpecified
        {
            get
            {
                return this.destinationCountryCodeFieldSpecified;
            }
            set
            {
                this.destinationCountryCodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string orderID
        {
            get
            {
                return this.orderIDField;
            }
            set
            {
                this.orderIDField = value;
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

        /// <remarks/>
        public AuthMPosAcceptanceDeviceType mPosAcceptanceDeviceType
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

        /// <remarks/>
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

        /// <remarks/>
        public string paymentFacilitatorIdentifier
        {
            get
            {
                return this.paymentFacilitatorIdentifierField;
            }
            set
            {
                this.paymentFacilitatorIdentifierField = value;
            }
        }

        /// <remarks/>
        public string paymentFacilitatorName
        {
            get
            {
                return this.paymentFacilitatorNameField;
            }
            set
            {
                this.paymentFacilitatorNameField = value;
            }
        }

        /// <remarks/>
        public string subMerchantIdentifier
        {
            get
            {
                return this.subMerchantIdentifierField;
            }
            set
            {
                this.subMerchantIdentifierField = value;
            }
        }

        /// <remarks/>
        public string subMerchantName
        {
            get
            {
                return this.subMerchantNameField;
            }
            set
            {
                this.subMerchantNameField = value;
            }
        }

        /// <remarks/>
        public countryCode subMerchantCountryCode
        {
            get
            {
                return this.subMerchantCountryCodeField;
            }
            set
            {
                this.subMerchantCountryCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subMerchantCountryCodeSpecified
        {
            get
            {
                return this.subMerchantCountryCodeFieldSpecified;
            }
            set
            {
                this.subMerchantCountryCodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public stateCode subMerchantStateCode
        {
            get
            {
                return this.subMerchantStateCodeField;
            }
            set
            {
                this.subMerchantStateCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subMerchantStateCodeSpecified
        {
            get
            {
                return this.subMerchantStateCodeFieldSpecified;
            }
            set
            {
                this.subMerchantStateCodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string subMerchantCity
        {
            get
            {
                return this.subMerchantCityField;
            }
            set
            {
                this.subMerchantCityField = value;
            }
        }

        /// <remarks/>
        public string subMerchantPostalCode
        {
            get
            {
                return this.subMerchantPostalCodeField;
            }
            set
            {
                this.subMerchantPostalCodeField = value;
            }
        }

        /// <remarks/>
        public string subMerchantEmailID
        {
            get
            {
                return this.subMerchantEmailIDField;
            }
            set
            {
                this.subMerchantEmailIDField = value;
            }
        }

        /// <remarks/>
        public string subMerchantPhone
        {
            get
            {
                return this.subMerchantPhoneField;
            }
            set
            {
                this.subMerchantPhoneField = value;
            }
        }

        /// <remarks/>
        public string isoIdentifier
        {
            get
            {
                return this.isoIdentifierField;
            }
            set
            {
                this.isoIdentifierField = value;
            }
        }

        /// <remarks/>
        public string lastRegisteredChangeDate
        {
            get
            {
                return this.lastRegisteredChangeDateField;
            }
            set
            {
                this.lastRegisteredChangeDateField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public AuthAuthorizationIndicator authorizationIndicator
        {
            get
            {
                return this.authorizationIndicatorField;
            }
            set
            {
                this.authorizationIndicatorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authorizationIndicatorSpecified
        {
            get
            {
                return this.authorizationIndicatorFieldSpecified;
            }
            set
            {
                this.authorizationIndicatorFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("splitTenderID", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("splitTenderPayment", typeof(SaleSplitTenderPayment))]
        public object Item1
        {
            get
            {
                return this.item1Field;
            }
            set
            {
                this.item1Field = value;
            }
        }

        /// <remarks/>
        public SaleSplitTenderConsolidatedReceipt splitTenderConsolidatedReceipt
        {
            get
            {
                return this.splitTenderConsolidatedReceiptField;
            }
            set
            {
                this.splitTenderConsolidatedReceiptField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool splitTenderConsolidatedReceiptSpecified
        {
            get
            {
                return this.splitTenderConsolidatedReceiptFieldSpecified;
            }
            set
            {
                this.splitTenderConsolidatedReceiptFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SaleNoIndividualTransactionReceipt noIndividualTransactionReceipt
        {
            get
            {
                return this.noIndividualTransactionReceiptField;
            }
            set
            {
                this.noIndividualTransactionReceiptField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noIndividualTransactionReceiptSpecified
        {
            get
            {
                return this.noIndividualTransactionReceiptFieldSpecified;
            }
            set
            {
                this.noIndividualTransactionReceiptFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SaleCustomerDetails customerDetails
        {
            get
            {
                return this.customerDetailsField;
            }
            set
            {
                this.customerDetailsField = value;
            }
        }

        /// <remarks/>
        public AuthIndustryType industryType
        {
            get
            {
                return this.industryTypeField;
            }
            set
            {
                this.industryTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool industryTypeSpecified
        {
            get
            {
                return this.industryTypeFieldSpecified;
            }
            set
            {
                this.industryTypeFieldSpecified = value;
            }
        }
    }
}
