using DallaLio;
using Hps.Exchange.PosGateway.Client.GiftCard;
[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class Return {
    
    private string deviceIDField;
    
    private string itemField;
    
    private ItemChoiceType26 itemElementNameField;
    
    private cardDataSourceType cardDataSourceField;
    
    private bool cardDataSourceFieldSpecified;
    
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
    
    private ReturnAdditionalAmountDetails[] additionalAmountDetailsField;
    
    private currencyCodeType currencyCodeField;
    
    private bool currencyCodeFieldSpecified;
    
    private object[] itemsField;
    
    private ItemsChoiceType9[] itemsElementNameField;
    
    private string[] nfcTagsField;
    
    private string operatorIDField;
    
    private string ksnField;
    
    private encryptionTypeType encryptionTypeField;
    
    private bool encryptionTypeFieldSpecified;
    
    private tokenRequiredType tokenRequiredField;
    
    private bool tokenRequiredFieldSpecified;
    
    private string customerCodeField;
    
    private string firstNameField;
    
    private string lastNameField;
    
    private string customerPhoneField;
    
    private GiftCardVoidProductDetails[] productDetailsField;
    
    private string softDescriptorField;
    
    private string merchantReportIDField;
    
    private string developerIDField;
    
    private string laneIDField;
    
    private SaleCustomerDetails customerDetailsField;
    
    /// <remarks/>
    public string deviceID {
        get {
            return this.deviceIDField;
        }
        set {
            this.deviceIDField = value;
        }
    }
    
    /// <remarks/>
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemChoiceType26 ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }
    
    /// <remarks/>
    public cardDataSourceType cardDataSource {
        get {
            return this.cardDataSourceField;
        }
        set {
            this.cardDataSourceField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool cardDataSourceSpecified {
        get {
            return this.cardDataSourceFieldSpecified;
        }
        set {
            this.cardDataSourceFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public decimal transactionAmount {
        get {
            return this.transactionAmountField;
        }
        set {
            this.transactionAmountField = value;
        }
    }
    
    /// <remarks/>
    public decimal tip {
        get {
            return this.tipField;
        }
        set {
            this.tipField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool tipSpecified {
        get {
            return this.tipFieldSpecified;
        }
        set {
            this.tipFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public decimal salesTax {
        get {
            return this.salesTaxField;
        }
        set {
            this.salesTaxField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool salesTaxSpecified {
        get {
            return this.salesTaxFieldSpecified;
        }
        set {
            this.salesTaxFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("additionalTaxDetails")]
    public GiftCardSaleAdditionalTaxDetails[] additionalTaxDetails {
        get {
            return this.additionalTaxDetailsField;
        }
        set {
            this.additionalTaxDetailsField = value;
        }
    }
    
    /// <remarks/>
    public decimal shippingCharges {
        get {
            return this.shippingChargesField;
        }
        set {
            this.shippingChargesField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool shippingChargesSpecified {
        get {
            return this.shippingChargesFieldSpecified;
        }
        set {
            this.shippingChargesFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public decimal dutyCharges {
        get {
            return this.dutyChargesField;
        }
        set {
            this.dutyChargesField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dutyChargesSpecified {
        get {
            return this.dutyChargesFieldSpecified;
        }
        set {
            this.dutyChargesFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public decimal surcharge {
        get {
            return this.surchargeField;
        }
        set {
            this.surchargeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool surchargeSpecified {
        get {
            return this.surchargeFieldSpecified;
        }
        set {
            this.surchargeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("additionalAmountDetails")]
    public ReturnAdditionalAmountDetails[] additionalAmountDetails {
        get {
            return this.additionalAmountDetailsField;
        }
        set {
            this.additionalAmountDetailsField = value;
        }
    }
    
    /// <remarks/>
    public currencyCodeType currencyCode {
        get {
            return this.currencyCodeField;
        }
        set {
            this.currencyCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool currencyCodeSpecified {
        get {
            return this.currencyCodeFieldSpecified;
        }
        set {
            this.currencyCodeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("cardDataInputMode", typeof(SaleCardDataInputMode))]
    [System.Xml.Serialization.XmlElementAttribute("cardDataOutputCapability", typeof(SaleCardDataOutputCapability))]
    [System.Xml.Serialization.XmlElementAttribute("cardHolderName", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("cardNumber", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("cardOnFileTransactionIdentifier", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("cardPresentDetail", typeof(SaleCardPresentDetail))]
    [System.Xml.Serialization.XmlElementAttribute("cardholderAuthenticationEntity", typeof(SaleCardholderAuthenticationEntity))]
    [System.Xml.Serialization.XmlElementAttribute("cardholderAuthenticationMethod", typeof(SaleCardholderAuthenticationMethod))]
    [System.Xml.Serialization.XmlElementAttribute("cardholderPresentDetail", typeof(SaleCardholderPresentDetail))]
    [System.Xml.Serialization.XmlElementAttribute("cvv2", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("digitalPaymentCryptogram", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("directoryServerTransactionID", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("eciIndicator", typeof(SaleEciIndicator))]
    [System.Xml.Serialization.XmlElementAttribute("emulatedTrackData", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("emvContactlessToContactChip", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("emvFallbackCondition", typeof(SaleEmvFallbackCondition))]
    [System.Xml.Serialization.XmlElementAttribute("emvTags", typeof(SaleEmvTags))]
    [System.Xml.Serialization.XmlElementAttribute("expirationDate", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("externalReferenceID", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("lastChipRead", typeof(SaleLastChipRead))]
    [System.Xml.Serialization.XmlElementAttribute("mPosAcceptanceDeviceType", typeof(ReturnMPosAcceptanceDeviceType))]
    [System.Xml.Serialization.XmlElementAttribute("maxPinLength", typeof(SaleMaxPinLength))]
    [System.Xml.Serialization.XmlElementAttribute("panReferenceIdentifier", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("paymentAccountReference", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("paymentAppVersion", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("paymentFacilitatorIdentifier", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("paymentFacilitatorName", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("pin", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("pinKsn", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("programProtocol", typeof(SaleProgramProtocol))]
    [System.Xml.Serialization.XmlElementAttribute("secureCode", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("securityProtocol", typeof(SaleSecurityProtocol))]
    [System.Xml.Serialization.XmlElementAttribute("subMerchantCity", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("subMerchantCountryCode", typeof(countryCode))]
    [System.Xml.Serialization.XmlElementAttribute("subMerchantEmailID", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("subMerchantIdentifier", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("subMerchantName", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("subMerchantPhone", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("subMerchantPostalCode", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("subMerchantStateCode", typeof(stateCode))]
    [System.Xml.Serialization.XmlElementAttribute("terminalAuthenticationCapability", typeof(SaleTerminalAuthenticationCapability))]
    [System.Xml.Serialization.XmlElementAttribute("terminalCapability", typeof(SaleTerminalCapability))]
    [System.Xml.Serialization.XmlElementAttribute("terminalCardCaptureCapability", typeof(SaleTerminalCardCaptureCapability))]
    [System.Xml.Serialization.XmlElementAttribute("terminalOperatingEnvironment", typeof(SaleTerminalOperatingEnvironment))]
    [System.Xml.Serialization.XmlElementAttribute("terminalOutputCapability", typeof(SaleTerminalOutputCapability))]
    [System.Xml.Serialization.XmlElementAttribute("track1Data", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("track2Data", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("track3Data", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("transactionID", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("ucafCollectionIndicator", typeof(SaleUcafCollectionIndicator))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemsChoiceType9[] ItemsElementName {
        get {
            return this.itemsElementNameField;
        }
        set {
            this.itemsElementNameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("tag", IsNullable=false)]
    public string[] nfcTags {
        get {
            return this.nfcTagsField;
        }
        set {
            this.nfcTagsField = value;
        }
    }
    
    /// <remarks/>
    public string operatorID {
        get {
            return this.operatorIDField;
        }
        set {
            this.operatorIDField = value;
        }
    }
    
    /// <remarks/>
    public string ksn {
        get {
            return this.ksnField;
        }
        set {
            this.ksnField = value;
        }
    }
    
    /// <remarks/>
    public encryptionTypeType encryptionType {
        get {
            return this.encryptionTypeField;
        }
        set {
            this.encryptionTypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool encryptionTypeSpecified {
        get {
            return this.encryptionTypeFieldSpecified;
        }
        set {
            this.encryptionTypeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public tokenRequiredType tokenRequired {
        get {
            return this.tokenRequiredField;
        }
        set {
            this.tokenRequiredField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool tokenRequiredSpecified {
        get {
            return this.tokenRequiredFieldSpecified;
        }
        set {
            this.tokenRequiredFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string customerCode {
        get {
            return this.customerCodeField;
        }
        set {
            this.customerCodeField = value;
        }
    }
    
    /// <remarks/>
    public string firstName {
        get {
            return this.firstNameField;
        }
        set {
            this.firstNameField = value;
        }
    }
    
    /// <remarks/>
    public string lastName {
        get {
            return this.lastNameField;
        }
        set {
            this.lastNameField = value;
        }
    }
    
    /// <remarks/>
    public string customerPhone {
        get {
            return this.customerPhoneField;
        }
        set {
            this.customerPhoneField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("productDetails")]
    public GiftCardVoidProductDetails[] productDetails {
        get {
            return this.productDetailsField;
        }
        set {
            this.productDetailsField = value;
        }
    }
    
    /// <remarks/>
    public string softDescriptor {
        get {
            return this.softDescriptorField;
        }
        set {
            this.softDescriptorField = value;
        }
    }
    
    /// <remarks/>
    public string merchantReportID {
        get {
            return this.merchantReportIDField;
        }
        set {
            this.merchantReportIDField = value;
        }
    }
    
    /// <remarks/>
    public string developerID {
        get {
            return this.developerIDField;
        }
        set {
            this.developerIDField = value;
        }
    }
    
    /// <remarks/>
    public string laneID {
        get {
            return this.laneIDField;
        }
        set {
            this.laneIDField = value;
        }
    }
    
    /// <remarks/>
    public SaleCustomerDetails customerDetails {
        get {
            return this.customerDetailsField;
        }
        set {
            this.customerDetailsField = value;
        }
    }
}
