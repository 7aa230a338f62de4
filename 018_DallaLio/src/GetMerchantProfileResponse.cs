using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class GetMerchantProfileResponse {
    
    private SetTaxCategoryResponseStatus statusField;
    
    private string responseCodeField;
    
    private string responseMessageField;
    
    private string midField;
    
    private object merchantNameField;
    
    private object merchantAddressField;
    
    private object supportPhoneNumberField;
    
    private object supportEmailIDField;
    
    private object supportedCardTypesField;
    
    private object supportHoursField;
    
    private object merchantCityField;
    
    private object merchantStateField;
    
    private object merchantZipCodeField;
    
    private object merchantPhoneField;
    
    private object merchantEmailIDField;
    
    private GetMerchantProfileResponseForceAuthorizationTransaction forceAuthorizationTransactionField;

    private bool forceAuthorizationTransactionFieldSpecified;

    private GetMerchantProfileResponseForceReCreditTransaction forceReCreditTransactionField;

    private bool forceReCreditTransactionFieldSpecified;

    private GetMerchantProfileResponseRecurringTransaction recurringTransactionField;

    private bool recurringTransactionFieldSpecified;

    private GetMerchantProfileResponsePinDebitTransaction pinDebitTransactionField;

    private bool pinDebitTransactionFieldSpecified;

    private GetMerchantProfileResponseTipOption tipOptionField;

    private bool tipOptionFieldSpecified;

    public SetTaxCategoryResponseStatus status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
        }
    }
    
    public string responseCode {
        get {
            return this.responseCodeField;
        }
        set {
            this.responseCodeField = value;
        }
    }
    
    public string responseMessage {
        get {
            return this.responseMessageField;
        }
        set {
            this.responseMessageField = value;
        }
    }
    
    public string mid {
        get {
            return this.midField;
        }
        set {
            this.midField = value;
        }
    }
    
    public object merchantName {
        get {
            return this.merchantNameField;
        }
        set {
            this.merchantNameField = value;
        }
    }
    
    public object merchantAddress {
        get {
            return this.merchantAddressField;
        }
        set {
            this.merchantAddressField = value;
        }
    }
    
    public object supportPhoneNumber {
        get {
            return this.supportPhoneNumberField;
        }
        set {
            this.supportPhoneNumberField = value;
        }
    }
    
    public object supportEmailID {
        get {
            return this.supportEmailIDField;
        }
        set {
            this.supportEmailIDField = value;
        }
    }
    
    public object supportedCardTypes {
        get {
            return this.supportedCardTypesField;
        }
        set {
            this.supportedCardTypesField = value;
        }
    }
    
    public object supportHours {
        get {
            return this.supportHoursField;
        }
        set {
            this.supportHoursField = value;
        }
    }
    
    public object merchantCity {
        get {
            return this.merchantCityField;
        }
        set {
            this.merchantCityField = value;
        }
    }
    
    public object merchantState {
        get {
            return this.merchantStateField;
        }
        set {
            this.merchantStateField = value;
        }
    }
    
    public object merchantZipCode {
        get {
            return this.merchantZipCodeField;
        }
        set {
            this.merchantZipCodeField = value;
        }
    }
    
    public object merchantPhone {
        get {
            return this.merchantPhoneField;
        }
        set {
            this.merchantPhoneField = value;
        }
    }
    
    public object merchantEmailID {
        get {
            return this.merchantEmailIDField;
        }
        set {
            this.merchantEmailIDField = value;
        }
    }
    
    public GetMerchantProfileResponseForceAuthorizationTransaction forceAuthorizationTransaction {
        get {
            return this.forceAuthorizationTransactionField;
        }
        set {
            this.forceAuthorizationTransactionField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool forceAuthorizationTransactionSpecified {
        get {
            return this.forceAuthorizationTransactionFieldSpecified;
        }
        set {
            this.forceAuthorizationTransactionFieldSpecified = value;
        }
    }

    public GetMerchantProfileResponseForceReCreditTransaction forceReCreditTransaction {
        get {
            return this.forceReCreditTransactionField;
        }
        set {
            this.forceReCreditTransactionField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool forceReCreditTransactionSpecified {
        get {
            return this.forceReCreditTransactionFieldSpecified;
        }
        set {
            this.forceReCreditTransactionFieldSpecified = value;
        }
    }

    public GetMerchantProfileResponseRecurringTransaction recurringTransaction {
        get {
            return this.recurringTransactionField;
        }
        set {
            this.recurringTransactionField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool recurringTransactionSpecified {
        get {
            return this.recurringTransactionFieldSpecified;
        }
        set {
            this.recurringTransactionFieldSpecified = value;
        }
    }

    public GetMerchantProfileResponsePinDebitTransaction pinDebitTransaction {
        get {
            return this.pinDebitTransactionField;
        }
        set {
            this.pinDebitTransactionField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool pinDebitTransactionSpecified {
        get {
            return this.pinDebitTransactionFieldSpecified;
        }
        set {
            this.pinDebitTransactionFieldSpecified = value;
        }
    }

    public GetMerchantProfileResponseTipOption tipOption {
        get {
            return this.tipOptionField;
        }
        set {
            this.tipOptionField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool tipOptionSpecified {
        get {
            return this.tipOptionFieldSpecified;
        }
        set {
            this.tipOptionFieldSpecified = value;
        }
    }
}
