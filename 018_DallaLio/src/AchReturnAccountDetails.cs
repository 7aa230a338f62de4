[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class AchReturnAccountDetails {
    
    private string bankNameField;
    
    private string routingNumberField;
    
    private string accountNumberField;
    
    private AchReturnAccountDetailsAccountType accountTypeField;
    
    private bool accountTypeFieldSpecified;
    
    private string checkNumberField;
    
    private string accountNotesField;
    
    private string addressLine1Field;
    
    private string addressLine2Field;
    
    private string zipField;
    
    private string cityField;
    
    private stateCode stateField;
    
    private bool stateFieldSpecified;
    
    private countryCode countryField;
    
    private bool countryFieldSpecified;
    
    /// <remarks/>
    public string bankName {
        get {
            return this.bankNameField;
        }
        set {
            this.bankNameField = value;
        }
    }
    
    /// <remarks/>
    public string routingNumber {
        get {
            return this.routingNumberField;
        }
        set {
            this.routingNumberField = value;
        }
    }
    
    /// <remarks/>
    public string accountNumber {
        get {
            return this.accountNumberField;
        }
        set {
            this.accountNumberField = value;
        }
    }
    
    /// <remarks/>
    public AchReturnAccountDetailsAccountType accountType {
        get {
            return this.accountTypeField;
        }
        set {
            this.accountTypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool accountTypeSpecified {
        get {
            return this.accountTypeFieldSpecified;
        }
        set {
            this.accountTypeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string checkNumber {
        get {
            return this.checkNumberField;
        }
        set {
            this.checkNumberField = value;
        }
    }
    
    /// <remarks/>
    public string accountNotes {
        get {
            return this.accountNotesField;
        }
        set {
            this.accountNotesField = value;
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
    public string addressLine2 {
        get {
            return this.addressLine2Field;
        }
        set {
            this.addressLine2Field = value;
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
    public string city {
        get {
            return this.cityField;
        }
        set {
            this.cityField = value;
        }
    }
    
    /// <remarks/>
    public stateCode state {
        get {
            return this.stateField;
        }
        set {
            this.stateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool stateSpecified {
        get {
            return this.stateFieldSpecified;
        }
        set {
            this.stateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public countryCode country {
        get {
            return this.countryField;
        }
        set {
            this.countryField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool countrySpecified {
        get {
            return this.countryFieldSpecified;
        }
        set {
            this.countryFieldSpecified = value;
        }
    }
}
