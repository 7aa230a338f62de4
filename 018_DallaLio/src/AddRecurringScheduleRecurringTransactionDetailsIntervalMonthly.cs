[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class AddRecurringScheduleRecurringTransactionDetailsIntervalMonthly {
    
    private string[] itemsField;
    
    private ItemsChoiceType33[] itemsElementNameField;
    
    [System.Xml.Serialization.XmlElementAttribute("april", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("august", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("december", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("everyMonth", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("february", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("january", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("july", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("june", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("march", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("may", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("november", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("october", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("september", typeof(string))]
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
    public ItemsChoiceType33[] ItemsElementName {
        get {
            return this.itemsElementNameField;
        }
        set {
            this.itemsElementNameField = value;
        }
    }
}
