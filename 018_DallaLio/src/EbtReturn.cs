using System.Xml.Serialization;
using DallaLio;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute("EbtReturn", Namespace="", IsNullable=false)]
public class EbtReturn {
    
    private string deviceIDField;
    
    private string itemField;
    
    private ItemChoiceType54 itemElementNameField;
    
    private cardDataSourceType cardDataSourceField;
    
    private decimal transactionAmountField;
    
    private bool transactionAmountFieldSpecified;
    
    private currencyCodeType currencyCodeField;
    
    private bool currencyCodeFieldSpecified;
    
    private string[] itemsField;
    
    private ItemsChoiceType25[] itemsElementNameField;
    
    private string pinField;
    
    private string pinKsnField;
    
    private string fcsIDField;
    
    private string ebtVoucherNumberField;

    private string ebtVoucherApprovalCodeField;
    
    private string transactionIDField;
    
    private string externalReferenceIDField;
    
    private string operatorIDField;
    
    private encryptionTypeType encryptionTypeField;
    
    private bool encryptionTypeFieldSpecified;
    
    private string ksnField;
    
    private tokenRequiredType tokenRequiredField;
    
    private bool tokenRequiredFieldSpecified;
    
    private string customerCodeField;
    
    private string firstNameField;
    
    private string lastNameField;
    
    private string customerPhoneField;
    
    private GiftCardVoidProductDetails[] productDetailsField;
    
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
    public ItemChoiceType54 ItemElementName {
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
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool transactionAmountSpecified {
        get {
            return this.transactionAmountFieldSpecified;
        }
        set {
            this.transactionAmountFieldSpecified = value;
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
    public ItemsChoiceType25[] ItemsElementName {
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
    public string ebtVoucherNumber {
        get {
            return this.ebtVoucherNumberField;
        }
        set {
            this.ebtVoucherNumberField = value;
        }
    }
    
    /// <remarks/>
    public string ebtVoucherApprovalCode {
        get {
            return this.ebtVoucherApprovalCodeField;
        }
        set {
            this.ebtVoucherApprovalCodeField = value;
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
    public string operatorID {
        get {
            return this.operatorIDField;
        }
        set {
            this.operatorIDField = value;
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
