namespace UPP_HeartLand {
    using System.Xml.Serialization;
    using DallaLio;
    using Hps.Exchange.PosGateway.Client.GiftCard;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class DebitReturn {
        
        private string deviceIDField;
        
        private string itemField;
        
        private ItemChoiceType27 itemElementNameField;
        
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
        
        private string transactionIDField;
        
        private string externalReferenceIDField;
        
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
        
        private object[] itemsField;
        
        private ItemsChoiceType10[] itemsElementNameField;
        
        private string operatorIDField;
        
        private string pinField;
        
        private string pinKsnField;
        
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
        
        private DebitReturnVoidReason voidReasonField;
        
        private bool voidReasonFieldSpecified;
        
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
        public ItemChoiceType27 ItemElementName {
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
        [System.Xml.Serialization.XmlElementAttribute("additionalAmountDetails")]
        public GiftCardSaleAdditionalAmountDetails[] additionalAmountDetails {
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
        public string track1Data {
            get {
                return this.track1DataField;
            }
            set {
                this.track1DataField = value;
            }
        }
        
        /// <remarks/>
        public string track2Data {
            get {
                return this.track2DataField;
            }
            set {
                this.track2DataField = value;
            }
        }
        
        /// <remarks/>
        public string track3Data {
            get {
                return this.track3DataField;
            }
            set {
                this.track3DataField = value;
            }
        }
        
        /// <remarks/>
        public string emulatedTrackData {
            get {
                return this.emulatedTrackDataField;
            }
            set {
                this.emulatedTrackDataField = value;
            }
        }
        
        /// <remarks/>
        public string transactionID {
            get {
                return this.transactionIDField;
            }
            set {
                this.transactionIDField = value;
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
        public SaleTerminalCapability terminalCapability {
            get {
                return this.terminalCapabilityField;
            }
            set {
                this.terminalCapabilityField = value;
            }
        }
        
        /// <remarks/>
        public SaleTerminalOperatingEnvironment terminalOperatingEnvironment {
            get {
                return this.terminalOperatingEnvironmentField;
            }
            set {
                this.terminalOperatingEnvironmentField = value;
            }
        }
        
        /// <remarks/>
        public SaleCardholderAuthenticationMethod cardholderAuthenticationMethod {
            get {
                return this.cardholderAuthenticationMethodField;
            }
            set {
                this.cardholderAuthenticationMethodField = value;
            }
        }
        
        /// <remarks/>
        public SaleTerminalAuthenticationCapability terminalAuthenticationCapability {
            get {
                return this.terminalAuthenticationCapabilityField;
            }
            set {
                this.terminalAuthenticationCapabilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminalAuthenticationCapabilitySpecified {
            get {
                return this.terminalAuthenticationCapabilityFieldSpecified;
            }
            set {
                this.terminalAuthenticationCapabilityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SaleTerminalOutputCapability terminalOutputCapability {
            get {
                return this.terminalOutputCapabilityField;
            }
            set {
                this.terminalOutputCapabilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminalOutputCapabilitySpecified {
            get {
                return this.terminalOutputCapabilityFieldSpecified;
            }
            set {
                this.terminalOutputCapabilityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SaleMaxPinLength maxPinLength {
            get {
                return this.maxPinLengthField;
            }
            set {
                this.maxPinLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxPinLengthSpecified {
            get {
                return this.maxPinLengthFieldSpecified;
            }
            set {
                this.maxPinLengthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SaleTerminalCardCaptureCapability terminalCardCaptureCapability {
            get {
                return this.terminalCardCaptureCapabilityField;
            }
            set {
                this.terminalCardCaptureCapabilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminalCardCaptureCapabilitySpecified {
            get {
                return this.terminalCardCaptureCapabilityFieldSpecified;
            }
            set {
                this.terminalCardCaptureCapabilityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SaleCardholderPresentDetail cardholderPresentDetail {
            get {
                return this.cardholderPresentDetailField;
            }
            set {
                this.cardholderPresentDetailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cardholderPresentDetailSpecified {
            get {
                return this.cardholderPresentDetailFieldSpecified;
            }
            set {
                this.cardholderPresentDetailFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SaleCardPresentDetail cardPresentDetail {
            get {
                return this.cardPresentDetailField;
            }
            set {
                this.cardPresentDetailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cardPresentDetailSpecified {
            get {
                return this.cardPresentDetailFieldSpecified;
            }
            set {
                this.cardPresentDetailFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SaleCardDataInputMode cardDataInputMode {
            get {
                return this.cardDataInputModeField;
            }
            set {
                this.cardDataInputModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cardDataInputModeSpecified {
            get {
                return this.cardDataInputModeFieldSpecified;
            }
            set {
                this.cardDataInputModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SaleCardholderAuthenticationEntity cardholderAuthenticationEntity {
            get {
                return this.cardholderAuthenticationEntityField;
            }
            set {
                this.cardholderAuthenticationEntityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cardholderAuthenticationEntitySpecified {
            get {
                return this.cardholderAuthenticationEntityFieldSpecified;
            }
            set {
                this.cardholderAuthenticationEntityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SaleCardDataOutputCapability cardDataOutputCapability {
            get {
                return this.cardDataOutputCapabilityField;
            }
            set {
                this.cardDataOutputCapabilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cardDataOutputCapabilitySpecified {
            get {
                return this.cardDataOutputCapabilityFieldSpecified;
            }
            set {
                this.cardDataOutputCapabilityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType10[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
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
        public DebitReturnVoidReason voidReason {
            get {
                return this.voidReasonField;
            }
            set {
                this.voidReasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voidReasonSpecified {
            get {
                return this.voidReasonFieldSpecified;
            }
            set {
                this.voidReasonFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DebitReturnEmvTags {
        
        private string[] tagField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tag")]
        public string[] tag {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }
    }
}
