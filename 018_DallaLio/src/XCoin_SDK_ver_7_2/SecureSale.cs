namespace XCoin_SDK_ver_7_2 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SecureSale {
        
        private string deviceIDField;
        
        private string itemField;
        
        private ItemChoiceType110 itemElementNameField;
        
        private cardDataSourceType cardDataSourceField;
        
        private bool cardDataSourceFieldSpecified;
        
        private object encryptedDataField;
        
        private string dtvvField;
        
        private string isRecurringField;
        
        private SaleBillingType billingTypeField;
        
        private bool billingTypeFieldSpecified;
        
        private string paymentCountField;
        
        private string currentPaymentCountField;
        
        private string notifyEmailIDField;
        
        private string softDescriptorField;
        
        private string merchantReportIDField;
        
        private string developerIDField;
        
        private SecureSaleAuthorizationIndicator authorizationIndicatorField;
        
        private bool authorizationIndicatorFieldSpecified;
        
        private SecureSaleCardOnFile cardOnFileField;
        
        private bool cardOnFileFieldSpecified;
        
        private string cardOnFileTransactionIdentifierField;
        
        private string paymentAccountReferenceField;
        
        private string panReferenceIdentifierField;
        
        private SecureSaleSecurityProtocol securityProtocolField;
        
        private bool securityProtocolFieldSpecified;
        
        private SecureSaleUcafCollectionIndicator ucafCollectionIndicatorField;
        
        private bool ucafCollectionIndicatorFieldSpecified;
        
        private string digitalPaymentCryptogramField;
        
        private SecureSaleProgramProtocol programProtocolField;
        
        private bool programProtocolFieldSpecified;
        
        private string directoryServerTransactionIDField;
        
        private object item1Field;
        
        private SaleSplitTenderConsolidatedReceipt splitTenderConsolidatedReceiptField;
        
        private bool splitTenderConsolidatedReceiptFieldSpecified;
        
        private SaleNoIndividualTransactionReceipt noIndividualTransactionReceiptField;
        
        private bool noIndividualTransactionReceiptFieldSpecified;
        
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
        public ItemChoiceType110 ItemElementName {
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
        
        public object encryptedData {
            get {
                return this.encryptedDataField;
            }
            set {
                this.encryptedDataField = value;
            }
        }
        
        public string dtvv {
            get {
                return this.dtvvField;
            }
            set {
                this.dtvvField = value;
            }
        }
        
        public string isRecurring {
            get {
                return this.isRecurringField;
            }
            set {
                this.isRecurringField = value;
            }
        }
        
        public SaleBillingType billingType {
            get {
                return this.billingTypeField;
            }
            set {
                this.billingTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool billingTypeSpecified {
            get {
                return this.billingTypeFieldSpecified;
            }
            set {
                this.billingTypeFieldSpecified = value;
            }
        }
        
        public string paymentCount {
            get {
                return this.paymentCountField;
            }
            set {
                this.paymentCountField = value;
            }
        }
        
        public string currentPaymentCount {
            get {
                return this.currentPaymentCountField;
            }
            set {
                this.currentPaymentCountField = value;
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
        
        public string softDescriptor {
            get {
                return this.softDescriptorField;
            }
            set {
                this.softDescriptorField = value;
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
        
        public string developerID {
            get {
                return this.developerIDField;
            }
            set {
                this.developerIDField = value;
            }
        }
        
        public SecureSaleAuthorizationIndicator authorizationIndicator {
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
        
        public SecureSaleCardOnFile cardOnFile {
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
        
        public string cardOnFileTransactionIdentifier {
            get {
                return this.cardOnFileTransactionIdentifierField;
            }
            set {
                this.cardOnFileTransactionIdentifierField = value;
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
        
        public SecureSaleSecurityProtocol securityProtocol {
            get {
                return this.securityProtocolField;
            }
            set {
                this.securityProtocolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool securityProtocolSpecified {
            get {
                return this.securityProtocolFieldSpecified;
            }
            set {
                this.securityProtocolFieldSpecified = value;
            }
        }
        
        public SecureSaleUcafCollectionIndicator ucafCollectionIndicator {
            get {
                return this.ucafCollectionIndicatorField;
            }
            set {
                this.ucafCollectionIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ucafCollectionIndicatorSpecified {
            get {
                return this.ucafCollectionIndicatorFieldSpecified;
            }
            set {
                this.ucafCollectionIndicatorFieldSpecified = value;
            }
        }
        
        public string digitalPaymentCryptogram {
            get {
                return this.digitalPaymentCryptogramField;
            }
            set {
                this.digitalPaymentCryptogramField = value;
            }
        }
        
        public SecureSaleProgramProtocol programProtocol {
            get {
                return this.programProtocolField;
            }
            set {
                this.programProtocolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool programProtocolSpecified {
            get {
                return this.programProtocolFieldSpecified;
            }
            set {
                this.programProtocolFieldSpecified = value;
            }
        }
        
        public string directoryServerTransactionID {
            get {
                return this.directoryServerTransactionIDField;
            }
            set {
                this.directoryServerTransactionIDField = value;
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
    }
}
