using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class ActivateMerchant {
    
    private string midField;

    private string terminalNumberField;

    private string itemField;

    private ItemChoiceType62 itemElementNameField;

    private string zipField;

    private string newPasswordField;

    private string securityQuestion1Field;

    private string answer1Field;

    private string securityQuestion2Field;

    private string answer2Field;

    private string securityQuestion3Field;

    private string answer3Field;

    private string securityQuestion4Field;

    private string answer4Field;

    private string developerIDField;

    public string mid {
        get {
            return this.midField;
        }
        set {
            this.midField = value;
        }
    }

    public string terminalNumber {
        get {
            return this.terminalNumberField;
        }
        set {
            this.terminalNumberField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("emailID", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("userID", typeof(string))]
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
    public ItemChoiceType62 ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }

    public string zip {
        get {
            return this.zipField;
        }
        set {
            this.zipField = value;
        }
    }

    public string newPassword {
        get {
            return this.newPasswordField;
        }
        set {
            this.newPasswordField = value;
        }
    }

    public string securityQuestion1 {
        get {
            return this.securityQuestion1Field;
        }
        set {
            this.securityQuestion1Field = value;
        }
    }

    public string answer1 {
        get {
            return this.answer1Field;
        }
        set {
            this.answer1Field = value;
        }
    }

    public string securityQuestion2 {
        get {
            return this.securityQuestion2Field;
        }
        set {
            this.securityQuestion2Field = value;
        }
    }

    public string answer2 {
        get {
            return this.answer2Field;
        }
        set {
            this.answer2Field = value;
        }
    }

    public string securityQuestion3 {
        get {
            return this.securityQuestion3Field;
        }
        set {
            this.securityQuestion3Field = value;
        }
    }

    public string answer3 {
        get {
            return this.answer3Field;
        }
        set {
            this.answer3Field = value;
        }
    }

    public string securityQuestion4 {
        get {
            return this.securityQuestion4Field;
        }
        set {
            this.securityQuestion4Field = value;
        }
    }

    public string answer4 {
        get {
            return this.answer4Field;
        }
        set {
            this.answer4Field = value;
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
}
