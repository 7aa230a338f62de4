using System;
using System.Xml.Serialization;
using DallaLio;
using Hps.Exchange.PosGateway.Client.GiftCard;
using UPP_HeartLand;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
public class DebitSale
{

	    private string deviceIDField;

	    private string itemField;

	    private ItemChoiceType55 itemElementNameField;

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

	    private GiftCardSaleAdditionalAmountDetails[] additionalAmountDetailsField;

	    private currencyCodeType currencyCodeField;

	    private bool currencyCodeFieldSpecified;

	    private string track1DataField;

	    private string track2DataField;

	    private string track3DataField;

	    private string emulatedTrackDataField;

	    private object[] itemsField;

	    private ItemsChoiceType26[] itemsElementNameField;

	    private string pinField;

	    private string pinKsnField;

	    private string ksnField;

	    private string secureCodeField;

	    private string paymentAccountReferenceField;

	    private string panReferenceIdentifierField;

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

	    private string softDescriptorField;

	    private string developerIDField;

	    private string lastRegisteredChangeDateField;

	    private string laneIDField;

	    private DebitSaleAuthorizationIndicator authorizationIndicatorField;

	    private bool authorizationIndicatorFieldSpecified;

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

	    private object item1Field;

	    private SaleSplitTenderConsolidatedReceipt splitTenderConsolidatedReceiptField;

	    private bool splitTenderConsolidatedReceiptFieldSpecified;

	    private SaleNoIndividualTransactionReceipt noIndividualTransactionReceiptField;

	    private bool noIndividualTransactionReceiptFieldSpecified;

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
	    public ItemChoiceType55 ItemElementName {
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

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool cardDataSourceSpecified {
	        get {
	            return this.cardDataSourceFieldSpecified;
	        }
	        set {
	            this.cardDataSourceFieldSpecified = value;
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

	    public decimal tip {
	        get {
	            return this.tipField;
	        }
	        set {
	            this.tipField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool tipSpecified {
	        get {
	            return this.tipFieldSpecified;
	        }
	        set {
	            this.tipFieldSpecified = value;
	        }
	    }

	    public decimal salesTax {
	        get {
	            return this.salesTaxField;
	        }
	        set {
	            this.salesTaxField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool salesTaxSpecified {
	        get {
	            return this.salesTaxFieldSpecified;
	        }
	        set {
	            this.salesTaxFieldSpecified = value;
	        }
	    }

	    [System.Xml.Serialization.XmlElementAttribute("additionalTaxDetails")]
	    public GiftCardSaleAdditionalTaxDetails[] additionalTaxDetails {
	        get {
	            return this.additionalTaxDetailsField;
	        }
	        set {
	            this.additionalTaxDetailsField = value;
	        }
	    }

	    public decimal shippingCharges {
	        get {
	            return this.shippingChargesField;
	        }
	        set {
	            this.shippingChargesField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool shippingChargesSpecified {
	        get {
	            return this.shippingChargesFieldSpecified;
	        }
	        set {
	            this.shippingChargesFieldSpecified = value;
	        }
	    }

	    public decimal dutyCharges {
	        get {
	            return this.dutyChargesField;
	        }
	        set {
	            this.dutyChargesField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool dutyChargesSpecified {
	        get {
	            return this.dutyChargesFieldSpecified;
	        }
	        set {
	            this.dutyChargesFieldSpecified = value;
	        }
	    }

	    [System.Xml.Serialization.XmlElementAttribute("additionalAmountDetails")]
	    public GiftCardSaleAdditionalAmountDetails[] additionalAmountDetails {
	        get {
	            return this.additionalAmountDetailsField;
	        }
	        set {
	            this.additionalAmountDetailsField = value;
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

	    public string track1Data {
	        get {
	            return this.track1DataField;
	        }
	        set {
	            this.track1DataField = value;
	        }
	    }

	    public string track2Data {
	        get {
	            return this.track2DataField;
	        }
	        set {
	            this.track2DataField = value;
	        }
	    }

	    public string track3Data {
	        get {
	            return this.track3DataField;
	        }
	        set {
	            this.track3DataField = value;
	        }
	    }

	    public string emulatedTrackData {
	        get {
	            return this.emulatedTrackDataField;
	        }
	        set {
	            this.emulatedTrackDataField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlElementAttribute("emvContactlessToContactChip", typeof(string))]
	    [System.Xml.Serialization.XmlElementAttribute("emvFallbackCondition", typeof(SaleEmvFallbackCondition))]
	    [System.Xml.Serialization.XmlElementAttribute("emvTags", typeof(DebitReturnEmvTags))]
	    [System.Xml.Serialization.XmlElementAttribute("lastChipRead", typeof(SaleLastChipRead))]
	    [System.Xml.Serialization.XmlElementAttribute("nfcTags", typeof(SaleNfcTags))]
	    [System.Xml.Serialization.XmlElementAttribute("paymentAppVersion", typeof(string))]
	    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
	    public object[] Items {
	        get {
	            return this.itemsField;
	        }
	        set {
	            this.itemsField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public ItemsChoiceType26[] ItemsElementName {
	        get {
	            return this.itemsElementNameField;
	        }
	        set {
	            this.itemsElementNameField = value;
	        }
	    }

	    public string pin {
	        get {
	            return this.pinField;
	        }
	        set {
	            this.pinField = value;
	        }
	    }

	    public string pinKsn {
	        get {
	            return this.pinKsnField;
	        }
	        set {
	            this.pinKsnField = value;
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

	    public string secureCode {
	        get {
	            return this.secureCodeField;
	        }
	        set {
	            this.secureCodeField = value;
	        }
	    }

	    public string paymentAccountReference {
	        get {
	            return this.paymentAccountReferenceField;
	        }
	        set {
	            this.paymentAccountReferenceField = value;
	        }
	    }

	    public string panReferenceIdentifier {
	        get {
	            return this.panReferenceIdentifierField;
	        }
	        set {
	            this.panReferenceIdentifierField = value;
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

	    public SaleHealthCareAccountType healthCareAccountType {
	        get {
	            return this.healthCareAccountTypeField;
	        }
	        set {
	            this.healthCareAccountTypeField = value;
	        }
	    }

	    public decimal prescriptionAmount {
	        get {
	            return this.prescriptionAmountField;
	        }
	        set {
	            this.prescriptionAmountField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool prescriptionAmountSpecified {
	        get {
	            return this.prescriptionAmountFieldSpecified;
	        }
	        set {
	            this.prescriptionAmountFieldSpecified = value;
	        }
	    }

	    public decimal visionAmount {
	        get {
	            return this.visionAmountField;
	        }
	        set {
	            this.visionAmountField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool visionAmountSpecified {
	        get {
	            return this.visionAmountFieldSpecified;
	        }
	        set {
	            this.visionAmountFieldSpecified = value;
	        }
	    }

	    public decimal dentalAmount {
	        get {
	            return this.dentalAmountField;
	        }
	        set {
	            this.dentalAmountField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool dentalAmountSpecified {
	        get {
	            return this.dentalAmountFieldSpecified;
	        }
	        set {
	            this.dentalAmountFieldSpecified = value;
	        }
	    }

	    public decimal clinicAmount {
	        get {
	            return this.clinicAmountField;
	        }
	        set {
	            this.clinicAmountField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool clinicAmountSpecified {
	        get {
	            return this.clinicAmountFieldSpecified;
	        }
	        set {
	            this.clinicAmountFieldSpecified = value;
	        }
	    }

	    public SaleIsQualifiedIIAS isQualifiedIIAS {
	        get {
	            return this.isQualifiedIIASField;
	        }
	        set {
	            this.isQualifiedIIASField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool isQualifiedIIASSpecified {
	        get {
	            return this.isQualifiedIIASFieldSpecified;
	        }
	        set {
	            this.isQualifiedIIASFieldSpecified = value;
	        }
	    }

	    public string rxNumber {
	        get {
	            return this.rxNumberField;
	        }
	        set {
	            this.rxNumberField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlElementAttribute("couponID")]
	    public string[] couponID {
	        get {
	            return this.couponIDField;
	        }
	        set {
	            this.couponIDField = value;
	        }
	    }

	    public string providerID {
	        get {
	            return this.providerIDField;
	        }
	        set {
	            this.providerIDField = value;
	        }
	    }

	    public string providerToken {
	        get {
	            return this.providerTokenField;
	        }
	        set {
	            this.providerTokenField = value;
	        }
	    }

	    public string locationID {
	        get {
	            return this.locationIDField;
	        }
	        set {
	            this.locationIDField = value;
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

	    public string softDescriptor {
	        get {
	            return this.softDescriptorField;
	        }
	        set {
	            this.softDescriptorField = value;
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

	    public string lastRegisteredChangeDate {
	        get {
	            return this.lastRegisteredChangeDateField;
	        }
	        set {
	            this.lastRegisteredChangeDateField = value;
	        }
	    }

	    public string laneID {
	        get {
	            return this.laneIDField;
	        }
	        set {
	            this.laneIDField = value;
	        }
	    }

	    public DebitSaleAuthorizationIndicator authorizationIndicator {
	        get {
	            return this.authorizationIndicatorField;
	        }
	        set {
	            this.authorizationIndicatorField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool authorizationIndicatorSpecified {
	        get {
	            return this.authorizationIndicatorFieldSpecified;
	        }
	        set {
	            this.authorizationIndicatorFieldSpecified = value;
	        }
	    }

	    public SaleTerminalCapability terminalCapability {
	        get {
	            return this.terminalCapabilityField;
	        }
	        set {
	            this.terminalCapabilityField = value;
	        }
	    }

	    public SaleTerminalOperatingEnvironment terminalOperatingEnvironment {
	        get {
	            return this.terminalOperatingEnvironmentField;
	        }
	        set {
	            this.terminalOperatingEnvironmentField = value;
	        }
	    }

	    public SaleCardholderAuthenticationMethod cardholderAuthenticationMethod {
	        get {
	            return this.cardholderAuthenticationMethodField;
	        }
	        set {
	            this.cardholderAuthenticationMethodField = value;
	        }
	    }

	    public SaleTerminalAuthenticationCapability terminalAuthenticationCapability {
	        get {
	            return this.terminalAuthenticationCapabilityField;
	        }
	        set {
	            this.terminalAuthenticationCapabilityField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool terminalAuthenticationCapabilitySpecified {
	        get {
	            return this.terminalAuthenticationCapabilityFieldSpecified;
	        }
	        set {
	            this.terminalAuthenticationCapabilityFieldSpecified = value;
	        }
	    }

	    public SaleTerminalOutputCapability terminalOutputCapability {
	        get {
	            return this.terminalOutputCapabilityField;
	        }
	        set {
	            this.terminalOutputCapabilityField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool terminalOutputCapabilitySpecified {
	        get {
	            return this.terminalOutputCapabilityFieldSpecified;
	        }
	        set {
	            this.terminalOutputCapabilityFieldSpecified = value;
	        }
	    }

	    public SaleMaxPinLength maxPinLength {
	        get {
	            return this.maxPinLengthField;
	        }
	        set {
	            this.maxPinLengthField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool maxPinLengthSpecified {
	        get {
	            return this.maxPinLengthFieldSpecified;
	        }
	        set {
	            this.maxPinLengthFieldSpecified = value;
	        }
	    }

	    public SaleTerminalCardCaptureCapability terminalCardCaptureCapability {
	        get {
	            return this.terminalCardCaptureCapabilityField;
	        }
	        set {
	            this.terminalCardCaptureCapabilityField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool terminalCardCaptureCapabilitySpecified {
	        get {
	            return this.terminalCardCaptureCapabilityFieldSpecified;
	        }
	        set {
	            this.terminalCardCaptureCapabilityFieldSpecified = value;
	        }
	    }

	    public SaleCardholderPresentDetail cardholderPresentDetail {
	        get {
	            return this.cardholderPresentDetailField;
	        }
	        set {
	            this.cardholderPresentDetailField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool cardholderPresentDetailSpecified {
	        get {
	            return this.cardholderPresentDetailFieldSpecified;
	        }
	        set {
	            this.cardholderPresentDetailFieldSpecified = value;
	        }
	    }

	    public SaleCardPresentDetail cardPresentDetail {
	        get {
	            return this.cardPresentDetailField;
	        }
	        set {
	            this.cardPresentDetailField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool cardPresentDetailSpecified {
	        get {
	            return this.cardPresentDetailFieldSpecified;
	        }
	        set {
	            this.cardPresentDetailFieldSpecified = value;
	        }
	    }

	    public SaleCardDataInputMode cardDataInputMode {
	        get {
	            return this.cardDataInputModeField;
	        }
	        set {
	            this.cardDataInputModeField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool cardDataInputModeSpecified {
	        get {
	            return this.cardDataInputModeFieldSpecified;
	        }
	        set {
	            this.cardDataInputModeFieldSpecified = value;
	        }
	    }

	    public SaleCardholderAuthenticationEntity cardholderAuthenticationEntity {
	        get {
	            return this.cardholderAuthenticationEntityField;
	        }
	        set {
	            this.cardholderAuthenticationEntityField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool cardholderAuthenticationEntitySpecified {
	        get {
	            return this.cardholderAuthenticationEntityFieldSpecified;
	        }
	        set {
	            this.cardholderAuthenticationEntityFieldSpecified = value;
	        }
	    }

	    public SaleCardDataOutputCapability cardDataOutputCapability {
	        get {
	            return this.cardDataOutputCapabilityField;
	        }
	        set {
	            this.cardDataOutputCapabilityField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool cardDataOutputCapabilitySpecified {
	        get {
	            return this.cardDataOutputCapabilityFieldSpecified;
	        }
	        set {
	            this.cardDataOutputCapabilityFieldSpecified = value;
	        }
	    }

	    [System.Xml.Serialization.XmlElementAttribute("splitTenderID", typeof(string))]
	    [System.Xml.Serialization.XmlElementAttribute("splitTenderPayment", typeof(SaleSplitTenderPayment))]
	    public object Item1 {
	        get {
	            return this.item1Field;
	        }
	        set {
	            this.item1Field = value;
	        }
	    }

	    public SaleSplitTenderConsolidatedReceipt splitTenderConsolidatedReceipt {
	        get {
	            return this.splitTenderConsolidatedReceiptField;
	        }
	        set {
	            this.splitTenderConsolidatedReceiptField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool splitTenderConsolidatedReceiptSpecified {
	        get {
	            return this.splitTenderConsolidatedReceiptFieldSpecified;
	        }
	        set {
	            this.splitTenderConsolidatedReceiptFieldSpecified = value;
	        }
	    }

	    public SaleNoIndividualTransactionReceipt noIndividualTransactionReceipt {
	        get {
	            return this.noIndividualTransactionReceiptField;
	        }
	        set {
	            this.noIndividualTransactionReceiptField = value;
	        }
	    }

	    [System.Xml.Serialization.XmlIgnoreAttribute()]
	    public bool noIndividualTransactionReceiptSpecified {
	        get {
	            return this.noIndividualTransactionReceiptFieldSpecified;
	        }
	        set {
	            this.noIndividualTransactionReceiptFieldSpecified = value;
	        }
	    }
}
