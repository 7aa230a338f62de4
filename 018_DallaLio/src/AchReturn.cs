using DallaLio;
[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class AchReturn {
    
    private string deviceIDField;
    
    private string itemField;
    
    private ItemChoiceType25 itemElementNameField;
    
    private decimal transactionAmountField;
    
    private bool transactionAmountFieldSpecified;
    
    private object[] itemsField;
    
    private ItemsChoiceType8[] itemsElementNameField;
    
    private string operatorIDField;
    
    private string customerCodeField;
    
    private string[] items1Field;
    
    private Items1ChoiceType2[] items1ElementNameField;
    
    private string customerPhoneField;
    
    private string addressLine1Field;
    
    private string addressLine2Field;
    
    private string zipField;
    
    private string cityField;
    
    private stateCode stateField;
    
    private bool stateFieldSpecified;
    
    private countryCode countryField;
    
    private bool countryFieldSpecified;
    
    private System.DateTime dobField;
    
    private bool dobFieldSpecified;
    
    private string ssnField;
    
    private string driverLicenseNumberField;
    
    private stateCode driverLicenseIssuedStateField;
    
    private bool driverLicenseIssuedStateFieldSpecified;
    
    private GiftCardVoidProductDetails[] productDetailsField;
    
    private string returnNoteField;
    
    private string addendaField;
    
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
    public ItemChoiceType25 ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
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
    [System.Xml.Serialization.XmlElementAttribute("accountDetails", typeof(AchReturnAccountDetails))]
    [System.Xml.Serialization.XmlElementAttribute("achSecCode", typeof(AchReturnAchSecCode))]
    [System.Xml.Serialization.XmlElementAttribute("externalReferenceID", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("originateDate", typeof(System.DateTime), DataType="date")]
    [System.Xml.Serialization.XmlElementAttribute("transactionID", typeof(string))]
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
    public ItemsChoiceType8[] ItemsElementName {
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
    public string customerCode {
        get {
            return this.customerCodeField;
        }
        set {
            this.customerCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("firstName", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("lastName", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("nameOnAccount", typeof(string))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Items1ElementName")]
    public string[] Items1 {
        get {
            return this.items1Field;
        }
        set {
            this.items1Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Items1ElementName")]
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public Items1ChoiceType2[] Items1ElementName {
        get {
            return this.items1ElementNameField;
        }
        set {
            this.items1ElementNameField = value;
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime dob {
        get {
            return this.dobField;
        }
        set {
            this.dobField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dobSpecified {
        get {
            return this.dobFieldSpecified;
        }
        set {
            this.dobFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string ssn {
        get {
            return this.ssnField;
        }
        set {
            this.ssnField = value;
        }
    }
    
    /// <remarks/>
    public string driverLicenseNumber {
        get {
            return this.driverLicenseNumberField;
        }
        set {
            this.driverLicenseNumberField = value;
        }
    }
    
    /// <remarks/>
    public stateCode driverLicenseIssuedState {
        get {
            return this.driverLicenseIssuedStateField;
        }
        set {
            this.driverLicenseIssuedStateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool driverLicenseIssuedStateSpecified {
        get {
            return this.driverLicenseIssuedStateFieldSpecified;
        }
        set {
            this.driverLicenseIssuedStateFieldSpecified = value;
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
    public string returnNote {
        get {
            return this.returnNoteField;
        }
        set {
            this.returnNoteField = value;
        }
    }
    
    /// <remarks/>
    public string addenda {
        get {
            return this.addendaField;
        }
        set {
            this.addendaField = value;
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
