using System;
using System.Xml.Serialization;
using DallaLio;
using Hps.Exchange.PosGateway.Client.GiftCard;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
public class EbtCashWithdrawal
{
    private string deviceIDField;

    private string itemField;

    private ItemChoiceType50 itemElementNameField;

    private cardDataSourceType cardDataSourceField;

    private decimal transactionAmountField;

    private currencyCodeType currencyCodeField;

    private bool currencyCodeFieldSpecified;

    private string[] itemsField;

    private ItemsChoiceType22[] itemsElementNameField;

    private string pinField;

    private string pinKsnField;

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

    private EbtCashWithdrawalTerminalCapability terminalCapabilityField;

    private EbtCashWithdrawalTerminalOperatingEnvironment terminalOperatingEnvironmentField;

    private EbtCashWithdrawalCardholderAuthenticationMethod cardholderAuthenticationMethodField;

    private EbtCashWithdrawalTerminalAuthenticationCapability terminalAuthenticationCapabilityField;

    private EbtCashWithdrawalTerminalOutputCapability terminalOutputCapabilityField;

    private EbtCashWithdrawalMaxPinLength maxPinLengthField;

    private string developerIDField;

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
    public ItemChoiceType50 ItemElementName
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
    public ItemsChoiceType22[] ItemsElementName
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

    public string pin
    {
        get
        {
            return this.pinField;
        }
        set
        {
            this.pinField = value;
        }
    }

    public string pinKsn
    {
        get
        {
            return this.pinKsnField;
        }
        set
        {
            this.pinKsnField = value;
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

    public EbtCashWithdrawalTerminalCapability terminalCapability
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

    public EbtCashWithdrawalTerminalOperatingEnvironment terminalOperatingEnvironment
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

    public EbtCashWithdrawalCardholderAuthenticationMethod cardholderAuthenticationMethod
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

    public EbtCashWithdrawalTerminalAuthenticationCapability terminalAuthenticationCapability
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

    public EbtCashWithdrawalTerminalOutputCapability terminalOutputCapability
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

    public EbtCashWithdrawalMaxPinLength maxPinLength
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

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
public class EbtCashWithdrawalResponse
{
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

    private string transactionAmountField;

    private string processedAmountField;

    private string totalAmountField;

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

    private string customerReceiptField;

    private string merchantReceiptField;

    private string consolidatedCustomerReceiptField;

    private string consolidatedMerchantReceiptField;

    public SetTaxCategoryResponseStatus status
    {
        get
        {
            return this.statusField;
        }
        set
        {
            this.statusField = value;
        }
    }

    public string responseCode
    {
        get
        {
            return this.responseCodeField;
        }
        set
        {
            this.responseCodeField = value;
        }
    }

    public string responseMessage
    {
        get
        {
            return this.responseMessageField;
        }
        set
        {
            this.responseMessageField = value;
        }
    }

    public string authCode
    {
        get
        {
            return this.authCodeField;
        }
        set
        {
            this.authCodeField = value;
        }
    }

    public string hostReferenceNumber
    {
        get
        {
            return this.hostReferenceNumberField;
        }
        set
        {
            this.hostReferenceNumberField = value;
        }
    }

    public string systemTraceAuditNumber
    {
        get
        {
            return this.systemTraceAuditNumberField;
        }
        set
        {
            this.systemTraceAuditNumberField = value;
        }
    }

    public string hostResponseCode
    {
        get
        {
            return this.hostResponseCodeField;
        }
        set
        {
            this.hostResponseCodeField = value;
        }
    }

    public string taskID
    {
        get
        {
            return this.taskIDField;
        }
        set
        {
            this.taskIDField = value;
        }
    }

    public string transactionID
    {
        get
        {
            return this.transactionIDField;
        }
        set
        {
            this.transactionIDField = value;
        }
    }

    public System.DateTime transactionTimestamp
    {
        get
        {
            return this.transactionTimestampField;
        }
        set
        {
            this.transactionTimestampField = value;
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

    public string transactionAmount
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

    public string processedAmount
    {
        get
        {
            return this.processedAmountField;
        }
        set
        {
            this.processedAmountField = value;
        }
    }

    public string totalAmount
    {
        get
        {
            return this.totalAmountField;
        }
        set
        {
            this.totalAmountField = value;
        }
    }

    public SaleResponseCardType cardType
    {
        get
        {
            return this.cardTypeField;
        }
        set
        {
            this.cardTypeField = value;
        }
    }

    public string maskedCardNumber
    {
        get
        {
            return this.maskedCardNumberField;
        }
        set
        {
            this.maskedCardNumberField = value;
        }
    }

    public string token
    {
        get
        {
            return this.tokenField;
        }
        set
        {
            this.tokenField = value;
        }
    }

    public object expirationDate
    {
        get
        {
            return this.expirationDateField;
        }
        set
        {
            this.expirationDateField = value;
        }
    }

    public string accountUpdaterResponseCode
    {
        get
        {
            return this.accountUpdaterResponseCodeField;
        }
        set
        {
            this.accountUpdaterResponseCodeField = value;
        }
    }

    public SaleResponseCommercialCard commercialCard
    {
        get
        {
            return this.commercialCardField;
        }
        set
        {
            this.commercialCardField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool commercialCardSpecified
    {
        get
        {
            return this.commercialCardFieldSpecified;
        }
        set
        {
            this.commercialCardFieldSpecified = value;
        }
    }

    public SaleResponseCavvResponseCode cavvResponseCode
    {
        get
        {
            return this.cavvResponseCodeField;
        }
        set
        {
            this.cavvResponseCodeField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool cavvResponseCodeSpecified
    {
        get
        {
            return this.cavvResponseCodeFieldSpecified;
        }
        set
        {
            this.cavvResponseCodeFieldSpecified = value;
        }
    }

    public SaleResponseUcafCollectionIndicator ucafCollectionIndicator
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

    public SaleResponseBalanceAmount balanceAmount
    {
        get
        {
            return this.balanceAmountField;
        }
        set
        {
            this.balanceAmountField = value;
        }
    }

    public string fcsID
    {
        get
        {
            return this.fcsIDField;
        }
        set
        {
            this.fcsIDField = value;
        }
    }

    public SaleResponseTransactionIntegrityClassification transactionIntegrityClassification
    {
        get
        {
            return this.transactionIntegrityClassificationField;
        }
        set
        {
            this.transactionIntegrityClassificationField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool transactionIntegrityClassificationSpecified
    {
        get
        {
            return this.transactionIntegrityClassificationFieldSpecified;
        }
        set
        {
            this.transactionIntegrityClassificationFieldSpecified = value;
        }
    }

    public SaleResponseAci aci
    {
        get
        {
            return this.aciField;
        }
        set
        {
            this.aciField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool aciSpecified
    {
        get
        {
            return this.aciFieldSpecified;
        }
        set
        {
            this.aciFieldSpecified = value;
        }
    }

    public string cardTransactionIdentifier
    {
        get
        {
            return this.cardTransactionIdentifierField;
        }
        set
        {
            this.cardTransactionIdentifierField = value;
        }
    }

    public string customerReceipt
    {
        get
        {
            return this.customerReceiptField;
        }
        set
        {
            this.customerReceiptField = value;
        }
    }

    public string merchantReceipt
    {
        get
        {
            return this.merchantReceiptField;
        }
        set
        {
            this.merchantReceiptField = value;
        }
    }

    public string consolidatedCustomerReceipt
    {
        get
        {
            return this.consolidatedCustomerReceiptField;
        }
        set
        {
            this.consolidatedCustomerReceiptField = value;
        }
    }

    public string consolidatedMerchantReceipt
    {
        get
        {
            return this.consolidatedMerchantReceiptField;
        }
        set
        {
            this.consolidatedMerchantReceiptField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
public class EbtCashBenefitPurchase
{
    private string deviceIDField;

    private string itemField;

    private ItemChoiceType51 itemElementNameField;

    private cardDataSourceType cardDataSourceField;

    private decimal transactionAmountField;

    private decimal cashBackAmountField;

    private bool cashBackAmountFieldSpecified;

    private currencyCodeType currencyCodeField;

    private bool currencyCodeFieldSpecified;

    private string[] itemsField;

    private ItemsChoiceType23[] itemsElementNameField;

    private string pinField;

    private string pinKsnField;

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
    public ItemChoiceType51 ItemElementName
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

    public decimal cashBackAmount
    {
        get
        {
            return this.cashBackAmountField;
        }
        set
        {
            this.cashBackAmountField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool cashBackAmountSpecified
    {
        get
        {
            return this.cashBackAmountFieldSpecified;
        }
        set
        {
            this.cashBackAmountFieldSpecified = value;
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
    public ItemsChoiceType23[] ItemsElementName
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

    public string pin
    {
        get
        {
            return this.pinField;
        }
        set
        {
            this.pinField = value;
        }
    }

    public string pinKsn
    {
        get
        {
            return this.pinKsnField;
        }
        set
        {
            this.pinKsnField = value;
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

    public EbtCashWithdrawalTerminalCapability terminalCapability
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

    public EbtCashWithdrawalTerminalOperatingEnvironment terminalOperatingEnvironment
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

    public EbtCashWithdrawalCardholderAuthenticationMethod cardholderAuthenticationMethod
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

    public EbtCashWithdrawalTerminalAuthenticationCapability terminalAuthenticationCapability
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

    public EbtCashWithdrawalTerminalOutputCapability terminalOutputCapability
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

    public EbtCashWithdrawalMaxPinLength maxPinLength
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
