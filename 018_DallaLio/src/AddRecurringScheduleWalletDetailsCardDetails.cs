[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class AddRecurringScheduleWalletDetailsCardDetails {
    
    private string[] itemsField;
    
    private ItemsChoiceType32[] itemsElementNameField;
    
    private encryptionTypeType encryptionTypeField;
    
    private bool encryptionTypeFieldSpecified;
    
    private string ksnField;
    
    private tokenRequiredType tokenRequiredField;
    
    private bool tokenRequiredFieldSpecified;
    
    private string cardHolderNameField;
    
    [System.Xml.Serialization.XmlElementAttribute("cardNumber", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("emulatedTrackData", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("expirationDate", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("track1Data", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("track2Data", typeof(string))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
    public string[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemsChoiceType32[] ItemsElementName {
        get {
            return this.itemsElementNameField;
        }
        set {
            this.itemsElementNameField = value;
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
    
    public string ksn {
        get {
            return this.ksnField;
        }
        set {
            this.ksnField = value;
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
    
    public string cardHolderName {
        get {
            return this.cardHolderNameField;
        }
        set {
            this.cardHolderNameField = value;
        }
    }
}
