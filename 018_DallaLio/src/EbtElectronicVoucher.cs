using System.Xml.Serialization;
using DallaLio;
using Hps.Exchange.PosGateway.Client.GiftCard;

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class EbtElectronicVoucher {
    
    private string deviceIDField;
    
    private string itemField;
    
    private ItemChoiceType52 itemElementNameField;
    
    private cardDataSourceType cardDataSourceField;
    
    private decimal transactionAmountField;
    
    private currencyCodeType currencyCodeField;
    
    private bool currencyCodeFieldSpecified;
    
    private string cardNumberField;
    
    private string expirationDateField;
    
    private string fcsIDField;
    
    private string ebtVoucherNumberField;
    
    private string ebtVoucherApprovalCodeField;
    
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
    
    private EbtCashWithdrawalTerminalCapability terminalCapabilityField;
    
    private EbtCashWithdrawalTerminalOperatingEnvironment terminalOperatingEnvironmentField;
    
    private EbtCashWithdrawalCardholderAuthenticationMethod cardholderAuthenticationMethodField;
    
    private EbtCashWithdrawalTerminalAuthenticationCapability terminalAuthenticationCapabilityField;
    
    private EbtCashWithdrawalTerminalOutputCapability terminalOutputCapabilityField;
    
    private EbtCashWithdrawalMaxPinLength maxPinLengthField;
    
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
    public ItemChoiceType52 ItemElementName {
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
    
    public string cardNumber {
        get {
            return this.cardNumberField;
        }
        set {
            this.cardNumberField = value;
        }
    }
    
    public string expirationDate {
        get {
            return this.expirationDateField;
        }
        set {
            this.expirationDateField = value;
        }
    }
    
    public string fcsID {
        get {
            return this.fcsIDField;
        }
        set {
            this.fcsIDField = value;
        }
    }
    
    public string ebtVoucherNumber {
        get {
            return this.ebtVoucherNumberField;
        }
        set {
            this.ebtVoucherNumberField = value;
        }
    }
    
    public string ebtVoucherApprovalCode {
        get {
            return this.ebtVoucherApprovalCodeField;
        }
        set {
            this.ebtVoucherApprovalCodeField = value;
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
    
    public string notifyEmailID {
        get {
            return this.notifyEmailIDField;
        }
        set {
            this.notifyEmailIDField = value;
        }
    }
    
    public EbtCashWithdrawalTerminalCapability terminalCapability {
        get {
            return this.terminalCapabilityField;
        }
        set {
            this.terminalCapabilityField = value;
        }
    }
    
    public EbtCashWithdrawalTerminalOperatingEnvironment terminalOperatingEnvironment {
        get {
            return this.terminalOperatingEnvironmentField;
        }
        set {
            this.terminalOperatingEnvironmentField = value;
        }
    }
    
    public EbtCashWithdrawalCardholderAuthenticationMethod cardholderAuthenticationMethod {
        get {
            return this.cardholderAuthenticationMethodField;
        }
        set {
            this.cardholderAuthenticationMethodField = value;
        }
    }
    
    public EbtCashWithdrawalTerminalAuthenticationCapability terminalAuthenticationCapability {
        get {
            return this.terminalAuthenticationCapabilityField;
        }
        set {
            this.terminalAuthenticationCapabilityField = value;
        }
    }
    
    public EbtCashWithdrawalTerminalOutputCapability terminalOutputCapability {
        get {
            return this.terminalOutputCapabilityField;
        }
        set {
            this.terminalOutputCapabilityField = value;
        }
    }
    
    public EbtCashWithdrawalMaxPinLength maxPinLength {
        get {
            return this.maxPinLengthField;
        }
        set {
            this.maxPinLengthField = value;
        }
    }
    
    public string customerCode {
        get {
            return this.customerCodeField;
        }
        set {
            this.customerCodeField = value;
        }
    }
    
    public string firstName {
        get {
            return this.firstNameField;
        }
        set {
            this.firstNameField = value;
        }
    }
    
    public string lastName {
        get {
            return this.lastNameField;
        }
        set {
            this.lastNameField = value;
        }
    }
    
    public string customerPhone {
        get {
            return this.customerPhoneField;
        }
        set {
            this.customerPhoneField = value;
        }
    }
    
    public GiftCardSaleTransDiscountDetails transDiscountDetails {
        get {
            return this.transDiscountDetailsField;
        }
        set {
            this.transDiscountDetailsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("productDetails")]
    public GiftCardSaleProductDetails[] productDetails {
        get {
            return this.productDetailsField;
        }
        set {
            this.productDetailsField = value;
        }
    }
    
    public string orderNotes {
        get {
            return this.orderNotesField;
        }
        set {
            this.orderNotesField = value;
        }
    }
    
    public string orderServiceTimestamp {
        get {
            return this.orderServiceTimestampField;
        }
        set {
            this.orderServiceTimestampField = value;
        }
    }
    
    public GiftCardSaleCommercialCardLevel commercialCardLevel {
        get {
            return this.commercialCardLevelField;
        }
        set {
            this.commercialCardLevelField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool commercialCardLevelSpecified {
        get {
            return this.commercialCardLevelFieldSpecified;
        }
        set {
            this.commercialCardLevelFieldSpecified = value;
        }
    }
    
    public string purchaseOrder {
        get {
            return this.purchaseOrderField;
        }
        set {
            this.purchaseOrderField = value;
        }
    }
    
    public string chargeDescriptor {
        get {
            return this.chargeDescriptorField;
        }
        set {
            this.chargeDescriptorField = value;
        }
    }
    
    public string customerVATNumber {
        get {
            return this.customerVATNumberField;
        }
        set {
            this.customerVATNumberField = value;
        }
    }
    
    public string customerRefID {
        get {
            return this.customerRefIDField;
        }
        set {
            this.customerRefIDField = value;
        }
    }
    
    public string orderDate {
        get {
            return this.orderDateField;
        }
        set {
            this.orderDateField = value;
        }
    }
    
    public string summaryCommodityCode {
        get {
            return this.summaryCommodityCodeField;
        }
        set {
            this.summaryCommodityCodeField = value;
        }
    }
    
    public string vatInvoice {
        get {
            return this.vatInvoiceField;
        }
        set {
            this.vatInvoiceField = value;
        }
    }
    
    public string chargeDescriptor2 {
        get {
            return this.chargeDescriptor2Field;
        }
        set {
            this.chargeDescriptor2Field = value;
        }
    }
    
    public string chargeDescriptor3 {
        get {
            return this.chargeDescriptor3Field;
        }
        set {
            this.chargeDescriptor3Field = value;
        }
    }
    
    public string chargeDescriptor4 {
        get {
            return this.chargeDescriptor4Field;
        }
        set {
            this.chargeDescriptor4Field = value;
        }
    }
    
    public string supplierReferenceNumber {
        get {
            return this.supplierReferenceNumberField;
        }
        set {
            this.supplierReferenceNumberField = value;
        }
    }
    
    public string shipFromZip {
        get {
            return this.shipFromZipField;
        }
        set {
            this.shipFromZipField = value;
        }
    }
    
    public string shipToZip {
        get {
            return this.shipToZipField;
        }
        set {
            this.shipToZipField = value;
        }
    }
    
    public countryCode destinationCountryCode {
        get {
            return this.destinationCountryCodeField;
        }
        set {
            this.destinationCountryCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool destinationCountryCodeSpecified {
        get {
            return this.destinationCountryCodeFieldSpecified;
        }
        set {
            this.destinationCountryCodeFieldSpecified = value;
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
