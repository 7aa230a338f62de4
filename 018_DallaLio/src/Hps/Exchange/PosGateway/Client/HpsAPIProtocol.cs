using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Hps.Exchange.PosGateway.Client {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class CardVerification {
        
        private string deviceIDField;
        
        private string itemField;
        
        private ItemChoiceType44 itemElementNameField;
        
        private cardDataSourceType cardDataSourceField;
        
        private object[] itemsField;
        
        private ItemsChoiceType20[] itemsElementNameField;
        
        private string cardHolderNameField;
        
        private string secureCodeField;
        
        private CardVerificationSecurityProtocol securityProtocolField;
        
        private bool securityProtocolFieldSpecified;
        
        private CardVerificationUcafCollectionIndicator ucafCollectionIndicatorField;
        
        private bool ucafCollectionIndicatorFieldSpecified;
        
        private string digitalPaymentCryptogramField;
        
        private CardVerificationProgramProtocol programProtocolField;
        
        private bool programProtocolFieldSpecified;
        
        private string directoryServerTransactionIDField;
        
        private string paymentAccountReferenceField;
        
        private string panReferenceIdentifierField;
        
        private CardVerificationEciIndicator eciIndicatorField;
        
        private bool eciIndicatorFieldSpecified;
        
        private string dtvvField;
        
        private string[] nfcTagsField;
        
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
        
        private CardVerificationMPosAcceptanceDeviceType mPosAcceptanceDeviceTypeField;
        
        private bool mPosAcceptanceDeviceTypeFieldSpecified;
        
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
        public ItemChoiceType44 ItemElementName {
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
        [System.Xml.Serialization.XmlElementAttribute("cardNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("checkOutID", typeof(object))]
        [System.Xml.Serialization.XmlElementAttribute("cvv2", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("emulatedTrackData", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("expirationDate", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("walletSource", typeof(SaleWalletSource))]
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
        public ItemsChoiceType20[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        /// <remarks/>
        public string cardHolderName {
            get {
                return this.cardHolderNameField;
            }
            set {
                this.cardHolderNameField = value;
            }
        }
        
        /// <remarks/>
        public string secureCode {
            get {
                return this.secureCodeField;
            }
            set {
                this.secureCodeField = value;
            }
        }
        
        /// <remarks/>
        public CardVerificationSecurityProtocol securityProtocol {
            get {
                return this.securityProtocolField;
            }
            set {
                this.securityProtocolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool securityProtocolSpecified {
            get {
                return this.securityProtocolFieldSpecified;
            }
            set {
                this.securityProtocolFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CardVerificationUcafCollectionIndicator ucafCollectionIndicator {
            get {
                return this.ucafCollectionIndicatorField;
            }
            set {
                this.ucafCollectionIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ucafCollectionIndicatorSpecified {
            get {
                return this.ucafCollectionIndicatorFieldSpecified;
            }
            set {
                this.ucafCollectionIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string digitalPaymentCryptogram {
            get {
                return this.digitalPaymentCryptogramField;
            }
            set {
                this.digitalPaymentCryptogramField = value;
            }
        }
        
        /// <remarks/>
        public CardVerificationProgramProtocol programProtocol {
            get {
                return this.programProtocolField;
            }
            set {
                this.programProtocolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool programProtocolSpecified {
            get {
                return this.programProtocolFieldSpecified;
            }
            set {
                this.programProtocolFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string directoryServerTransactionID {
            get {
                return this.directoryServerTransactionIDField;
            }
            set {
                this.directoryServerTransactionIDField = value;
            }
        }
        
        /// <remarks/>
        public string paymentAccountReference {
            get {
                return this.paymentAccountReferenceField;
            }
            set {
                this.paymentAccountReferenceField = value;
            }
        }
        
        /// <remarks/>
        public string panReferenceIdentifier {
            get {
                return this.panReferenceIdentifierField;
            }
            set {
                this.panReferenceIdentifierField = value;
            }
        }
        
        /// <remarks/>
        public CardVerificationEciIndicator eciIndicator {
            get {
                return this.eciIndicatorField;
            }
            set {
                this.eciIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eciIndicatorSpecified {
            get {
                return this.eciIndicatorFieldSpecified;
            }
            set {
                this.eciIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string dtvv {
            get {
                return this.dtvvField;
            }
            set {
                this.dtvvField = value;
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
        public string addressLine1 {
            get {
                return this.addressLine1Field;
            }
            set {
                this.addressLine1Field = value;
            }
        }
        
        /// <remarks/>
        public string zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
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
        public string tokenRequesterID {
            get {
                return this.tokenRequesterIDField;
            }
            set {
                this.tokenRequesterIDField = value;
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
        public CardVerificationMPosAcceptanceDeviceType mPosAcceptanceDeviceType {
            get {
                return this.mPosAcceptanceDeviceTypeField;
            }
            set {
                this.mPosAcceptanceDeviceTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mPosAcceptanceDeviceTypeSpecified {
            get {
                return this.mPosAcceptanceDeviceTypeFieldSpecified;
            }
            set {
                this.mPosAcceptanceDeviceTypeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class CardVerificationResponse {
        
        private SetTaxCategoryResponseStatus statusField;
        
        private string responseCodeField;
        
        private string responseMessageField;
        
        private string authCodeField;
        
        private string hostReferenceNumberField;
        
        private string systemTraceAuditNumberField;
        
        private string hostResponseCodeField;
        
        private string taskIDField;
        
        private string transactionIDField;
        
        private System.DateTime transactionTimestampField;
        
        private string orderNumberField;
        
        private string externalReferenceIDField;
        
        private SaleResponseAddressVerificationCode addressVerificationCodeField;
        
        private bool addressVerificationCodeFieldSpecified;
        
        private SaleResponseCvvVerificationCode cvvVerificationCodeField;
        
        private bool cvvVerificationCodeFieldSpecified;
        
        private SaleResponseCardHolderVerificationCode cardHolderVerificationCodeField;
        
        private bool cardHolderVerificationCodeFieldSpecified;
        
        private SaleResponseCardType cardTypeField;
        
        private string maskedCardNumberField;
        
        private string tokenField;
        
        private object expirationDateField;
        
        private string accountUpdaterResponseCodeField;
        
        private SaleResponseCommercialCard commercialCardField;
        
        private bool commercialCardFieldSpecified;
        
        private SaleResponseCavvResponseCode cavvResponseCodeField;
        
        private bool cavvResponseCodeFieldSpecified;
        
        private SaleResponseUcafCollectionIndicator ucafCollectionIndicatorField;
        
        private bool ucafCollectionIndicatorFieldSpecified;
        
        private string paymentAccountReferenceField;
        
        private string panReferenceIdentifierField;
        
        private SaleResponseBalanceAmount balanceAmountField;
        
        private string fcsIDField;
        
        private SaleResponseTransactionIntegrityClassification transactionIntegrityClassificationField;
        
        private bool transactionIntegrityClassificationFieldSpecified;
        
        private SaleResponseAci aciField;
        
        private bool aciFieldSpecified;
        
        private string cardTransactionIdentifierField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string customerReceiptField;
        
        private string merchantReceiptField;
        
        private string consolidatedCustomerReceiptField;
        
        private string consolidatedMerchantReceiptField;
        
        private string tokenAssuranceLevelField;
        
        private string maskedPANField;
        
        private string tokenAccRangeStatusField;
        
        /// <remarks/>
        public SetTaxCategoryResponseStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public string responseCode {
            get {
                return this.responseCodeField;
            }
            set {
                this.responseCodeField = value;
            }
        }
        
        /// <remarks/>
        public string responseMessage {
            get {
                return this.responseMessageField;
            }
            set {
                this.responseMessageField = value;
            }
        }
        
        /// <remarks/>
        public string authCode {
            get {
                return this.authCodeField;
            }
            set {
                this.authCodeField = value;
            }
        }
        
        /// <remarks/>
        public string hostReferenceNumber {
            get {
                return this.hostReferenceNumberField;
            }
            set {
                this.hostReferenceNumberField = value;
            }
        }
        
        /// <remarks/>
        public string systemTraceAuditNumber {
            get {
                return this.systemTraceAuditNumberField;
            }
            set {
                this.systemTraceAuditNumberField = value;
            }
        }
        
        /// <remarks/>
        public string hostResponseCode {
            get {
                return this.hostResponseCodeField;
            }
            set {
                this.hostResponseCodeField = value;
            }
        }
        
        /// <remarks/>
        public string taskID {
            get {
                return this.taskIDField;
            }
            set {
                this.taskIDField = value;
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
        public System.DateTime transactionTimestamp {
            get {
                return this.transactionTimestampField;
            }
            set {
                this.transactionTimestampField = value;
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
        public string externalReferenceID {
            get {
                return this.externalReferenceIDField;
            }
            set {
                this.externalReferenceIDField = value;
            }
        }
        
        /// <remarks/>
        public SaleResponseAddressVerificationCode addressVerificationCode {
            get {
                return this.addressVerificationCodeField;
            }
            set {
                this.addressVerificationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool addressVerificationCodeSpecified {
            get {
                return this.addressVerificationCodeFieldSpecified;
            }
            set {
                this.addressVerificationCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SaleResponseCvvVerificationCode cvvVerificationCode {
            get {
                return this.cvvVerificationCodeField;
            }
            set {
                this.cvvVerificationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cvvVerificationCodeSpecified {
            get {
                return this.cvvVerificationCodeFieldSpecified;
            }
            set {
                this.cvvVerificationCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SaleResponseCardHolderVerificationCode cardHolderVerificationCode {
            get {
                return this.cardHolderVerificationCodeField;
            }
            set {
                this.cardHolderVerificationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cardHolderVerificationCodeSpecified {
            get {
                return this.cardHolderVerificationCodeFieldSpecified;
            }
            set {
                this.cardHolderVerificationCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SaleResponseCardType cardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }
        
        /// <remarks/>
        public string maskedCardNumber {
            get {
                return this.maskedCardNumberField;
            }
            set {
                this.maskedCardNumberField = value;
            }
        }
        
        /// <remarks/>
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        /// <remarks/>
        public object expirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        /// <remarks/>
        public string accountUpdaterResponseCode {
            get {
                return this.accountUpdaterResponseCodeField;
            }
            set {
                this.accountUpdaterResponseCodeField = value;
            }
        }
        
        /// <remarks/>
        public SaleResponseCommercialCard commercialCard {
            get {
                return this.commercialCardField;
            }
            set {
                this.commercialCardField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool commercialCardSpecified {
            get {
                return this.commercialCardFieldSpecified;
            }
            set {
                this.commercialCardFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SaleResponseCavvResponseCode cavvResponseCode {
            get {
                return this.cavvResponseCodeField;
            }
            set {
                this.cavvResponseCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cavvResponseCodeSpecified {
            get {
                return this.cavvResponseCodeFieldSpecified;
            }
            set {
                this.cavvResponseCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SaleResponseUcafCollectionIndicator ucafCollectionIndicator {
            get {
                return this.ucafCollectionIndicatorField;
            }
            set {
                this.ucafCollectionIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ucafCollectionIndicatorSpecified {
            get {
                return this.ucafCollectionIndicatorFieldSpecified;
            }
            set {
                this.ucafCollectionIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string paymentAccountReference {
            get {
                return this.paymentAccountReferenceField;
            }
            set {
                this.paymentAccountReferenceField = value;
            }
        }
        
        /// <remarks/>
        public string panReferenceIdentifier {
            get {
                return this.panReferenceIdentifierField;
            }
            set {
                this.panReferenceIdentifierField = value;
            }
        }
        
        /// <remarks/>
        public SaleResponseBalanceAmount balanceAmount {
            get {
                return this.balanceAmountField;
            }
            set {
                this.balanceAmountField = value;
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
        public SaleResponseTransactionIntegrityClassification transactionIntegrityClassification {
            get {
                return this.transactionIntegrityClassificationField;
            }
            set {
                this.transactionIntegrityClassificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transactionIntegrityClassificationSpecified {
            get {
                return this.transactionIntegrityClassificationFieldSpecified;
            }
            set {
                this.transactionIntegrityClassificationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SaleResponseAci aci {
            get {
                return this.aciField;
            }
            set {
                this.aciField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool aciSpecified {
            get {
                return this.aciFieldSpecified;
            }
            set {
                this.aciFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string cardTransactionIdentifier {
            get {
                return this.cardTransactionIdentifierField;
            }
            set {
                this.cardTransactionIdentifierField = value;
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
        public string customerReceipt {
            get {
                return this.customerReceiptField;
            }
            set {
                this.customerReceiptField = value;
            }
        }
        
        /// <remarks/>
        public string merchantReceipt {
            get {
                return this.merchantReceiptField;
            }
            set {
                this.merchantReceiptField = value;
            }
        }
        
        /// <remarks/>
        public string consolidatedCustomerReceipt {
            get {
                return this.consolidatedCustomerReceiptField;
            }
            set {
                this.consolidatedCustomerReceiptField = value;
            }
        }
        
        /// <remarks/>
        public string consolidatedMerchantReceipt {
            get {
                return this.consolidatedMerchantReceiptField;
            }
            set {
                this.consolidatedMerchantReceiptField = value;
            }
        }
        
        /// <remarks/>
        public string tokenAssuranceLevel {
            get {
                return this.tokenAssuranceLevelField;
            }
            set {
                this.tokenAssuranceLevelField = value;
            }
        }
        
        /// <remarks/>
        public string maskedPAN {
            get {
                return this.maskedPANField;
            }
            set {
                this.maskedPANField = value;
            }
        }
        
        /// <remarks/>
        public string tokenAccRangeStatus {
            get {
                return this.tokenAccRangeStatusField;
            }
            set {
                this.tokenAccRangeStatusField = value;
            }
        }
    }
}
