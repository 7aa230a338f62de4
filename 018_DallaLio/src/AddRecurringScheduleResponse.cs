[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class AddRecurringScheduleResponse {
    
    private SetTaxCategoryResponseStatus statusField;
    
    private string responseCodeField;
    
    private string responseMessageField;
    
    private string customerCodeField;
    
    private string recurringScheduleIDField;
    
    private string recurringScheduleNameField;
    
    private AddRecurringScheduleResponseCardType[] cardTypeField;
    
    private string[] maskedCardNumberField;
    
    private string[] tokenField;
    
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
    
    public string customerCode {
        get {
            return this.customerCodeField;
        }
        set {
            this.customerCodeField = value;
        }
    }
    
    public string recurringScheduleID {
        get {
            return this.recurringScheduleIDField;
        }
        set {
            this.recurringScheduleIDField = value;
        }
    }
    
    public string recurringScheduleName {
        get {
            return this.recurringScheduleNameField;
        }
        set {
            this.recurringScheduleNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("cardType")]
    public AddRecurringScheduleResponseCardType[] cardType {
        get {
            return this.cardTypeField;
        }
        set {
            this.cardTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("maskedCardNumber")]
    public string[] maskedCardNumber {
        get {
            return this.maskedCardNumberField;
        }
        set {
            this.maskedCardNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("token")]
    public string[] token {
        get {
            return this.tokenField;
        }
        set {
            this.tokenField = value;
        }
    }
}
