using System.Xml.Serialization;
using DallaLio;
using Hps.Exchange.PosGateway.Client.GiftCard;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute("EbtFoodStampPurchase", Namespace="", IsNullable=false)]
public class EbtFoodStampPurchase {
    
    private string deviceIDField;
    
    private string itemField;
    
    private ItemChoiceType53 itemElementNameField;
    
    private cardDataSourceType cardDataSourceField;
    
    private decimal transactionAmountField;
    
    private currencyCodeType currencyCodeField;
    
    private bool currencyCodeFieldSpecified;
    
    private string[] itemsField;
    
    private ItemsChoiceType24[] itemsElementNameField;
    
    private string pinField;
    
    private string pinKsnField;
    
    private string fcsIDField;
    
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

    private EbtCashWithdrawalTerminalCapability terminalCapabilityField;
    
    private EbtCashWithdrawalTerminalOperatingEnvironment terminalOperatingEnvironmentField;
    
    private EbtCashWithdrawalCardholderAuthenticationMethod cardholderAuthenticationMethodField;
    
    private EbtCashWithdrawalTerminalAuthenticationCapability terminalAuthenticationCapabilityField;
    
    private EbtCashWithdrawalTerminalOutputCapability terminalOutputCapabilityField;
    
    private EbtCashWithdrawalMaxPinLength maxPinLengthField;
    
    private string developerIDField;
    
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
    public ItemChoiceType53 ItemElementName {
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
    public decimal transactionAmount {
        get {
            return this.transactionAmountField;
        }
        set {
            this.transactionAmountField = value;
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemsChoiceType24[] ItemsElementName {
        get {
            return this.itemsElementNameField;
        }
        set {
            this.itemsElementNameField = value;
        }
    }
    
    /// <remarks/>
    public string pin {
        get {
            return this.pinField;
        }
        set {
            this.pinField = value;
        }
    }
    
    /// <remarks/>
    public string pinKsn {
        get {
            return this.pinKsnField;
        }
        set {
            this.pinKsnField = value;
        }
    }
    
    /// <remarks/>
    public string fcsID {
        get {
            return this.fcsIDField;
        }
        set {
            this.fcsIDField = value;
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
    public string ksn {
        get {
            return this.ksnField;
        }
        set {
            this.ksnField = value;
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
    public string transactionMID {
        get {
            return this.transactionMIDField;
        }
        set {
            this.transactionMIDField = value;
        }
    }
    
    /// <remarks/>
    public string externalReferenceID {
        get {
            return this.externalReferenceIDField;
        }
        set {
            this.externalReferenceIDField = value;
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
    public string orderNumber {
        get {
            return this.orderNumberField;
        }
        set {
            this.orderNumberField = value;
        }
    }
    
    /// <remarks/>
    public CouponValidationCardOnFile cardOnFile {
        get {
            return this.cardOnFileField;
        }
        set {
            this.cardOnFileField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool cardOnFileSpecified {
        get {
            return this.cardOnFileFieldSpecified;
        }
        set {
            this.cardOnFileFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public CouponValidationPartialAuthSupport partialAuthSupport {
        get {
            return this.partialAuthSupportField;
        }
        set {
            this.partialAuthSupportField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool partialAuthSupportSpecified {
        get {
            return this.partialAuthSupportFieldSpecified;
        }
        set {
            this.partialAuthSupportFieldSpecified = value;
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
    public string notifyEmailID {
        get {
            return this.notifyEmailIDField;
        }
        set {
            this.notifyEmailIDField = value;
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
    public GiftCardSaleTransDiscountDetails transDiscountDetails {
        get {
            return this.transDiscountDetailsField;
        }
        set {
            this.transDiscountDetailsField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("productDetails")]
    public GiftCardSaleProductDetails[] productDetails {
        get {
            return this.productDetailsField;
        }
        set {
            this.productDetailsField = value;
        }
    }
    
    /// <remarks/>
    public string orderNotes {
        get {
            return this.orderNotesField;
        }
        set {
            this.orderNotesField = value;
        }
    }
    
    /// <remarks/>
    public string orderServiceTimestamp {
        get {
            return this.orderServiceTimestampField;
        }
        set {
            this.orderServiceTimestampField = value;
        }
    }
    
    /// <remarks/>
    public GiftCardSaleCommercialCardLevel commercialCardLevel {
        get {
            return this.commercialCardLevelField;
        }
        set {
            this.commercialCardLevelField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool commercialCardLevelSpecified {
        get {
            return this.commercialCardLevelFieldSpecified;
        }
        set {
            this.commercialCardLevelFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string purchaseOrder {
        get {
            return this.purchaseOrderField;
        }
        set {
            this.purchaseOrderField = value;
        }
    }
    
    /// <remarks/>
    public string chargeDescriptor {
        get {
            return this.chargeDescriptorField;
        }
        set {
            this.chargeDescriptorField = value;
        }
    }
    
    /// <remarks/>
    public string customerVATNumber {
        get {
            return this.customerVATNumberField;
        }
        set {
            this.customerVATNumberField = value;
        }
    }
    
    /// <remarks/>
    public string customerRefID {
        get {
            return this.customerRefIDField;
        }
        set {
            this.customerRefIDField = value;
        }
    }
    
    /// <remarks/>
    public string orderDate {
        get {
            return this.orderDateField;
        }
        set {
            this.orderDateField = value;
        }
    }
    
    /// <remarks/>
    public string summaryCommodityCode {
        get {
            return this.summaryCommodityCodeField;
        }
        set {
            this.summaryCommodityCodeField = value;
        }
    }
    
    /// <remarks/>
    public string vatInvoice {
        get {
            return this.vatInvoiceField;
        }
        set {
            this.vatInvoiceField = value;
        }
    }
    
    /// <remarks/>
    public string chargeDescriptor2 {
        get {
            return this.chargeDescriptor2Field;
        }
        set {
            this.chargeDescriptor2Field = value;
        }
    }
    
    /// <remarks/>
    public string chargeDescriptor3 {
        get {
            return this.chargeDescriptor3Field;
        }
        set {
            this.chargeDescriptor3Field = value;
        }
    }
    
    /// <remarks/>
    public string chargeDescriptor4 {
        get {
            return this.chargeDescriptor4Field;
        }
        set {
            this.chargeDescriptor4Field = value;
        }
    }
    
    /// <remarks/>
    public string supplierReferenceNumber {
        get {
            return this.supplierReferenceNumberField;
        }
        set {
            this.supplierReferenceNumberField = value;
        }
    }
    
    /// <remarks/>
    public string shipFromZip {
        get {
            return this.shipFromZipField;
        }
        set {
            this.shipFromZipField = value;
        }
    }
    
    /// <remarks/>
    public string shipToZip {
        get {
            return this.shipToZipField;
        }
        set {
            this.shipToZipField = value;
        }
    }
    
    /// <remarks/>
    public countryCode destinationCountryCode {
        get {
            return this.destinationCountryCodeField;
        }
        set {
            this.destinationCountryCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool destinationCountryCodeSpecified {
        get {
            return this.destinationCountryCodeFieldSpecified;
        }
        set {
            this.destinationCountryCodeFieldSpecified = value;
        }
    }

    /// <remarks/>
    public EbtCashWithdrawalTerminalCapability terminalCapability {
        get {
            return this.terminalCapabilityField;
        }
        set {
            this.terminalCapabilityField = value;
        }
    }
    
    /// <remarks/>
    public EbtCashWithdrawalTerminalOperatingEnvironment terminalOperatingEnvironment {
        get {
            return this.terminalOperatingEnvironmentField;
        }
        set {
            this.terminalOperatingEnvironmentField = value;
        }
    }
    
    /// <remarks/>
    public EbtCashWithdrawalCardholderAuthenticationMethod cardholderAuthenticationMethod {
        get {
            return this.cardholderAuthenticationMethodField;
        }
        set {
            this.cardholderAuthenticationMethodField = value;
        }
    }
    
    /// <remarks/>
    public EbtCashWithdrawalTerminalAuthenticationCapability terminalAuthenticationCapability {
        get {
            return this.terminalAuthenticationCapabilityField;
        }
        set {
            this.terminalAuthenticationCapabilityField = value;
        }
    }
    
    /// <remarks/>
    public EbtCashWithdrawalTerminalOutputCapability terminalOutputCapability {
        get {
            return this.terminalOutputCapabilityField;
        }
        set {
            this.terminalOutputCapabilityField = value;
        }
    }
    
    /// <remarks/>
    public EbtCashWithdrawalMaxPinLength maxPinLength {
        get {
            return this.maxPinLengthField;
        }
        set {
            this.maxPinLengthField = value;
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
}
