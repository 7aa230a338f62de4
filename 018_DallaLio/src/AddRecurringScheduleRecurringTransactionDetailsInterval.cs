[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class AddRecurringScheduleRecurringTransactionDetailsInterval {
    
    private object itemField;
    
    private ItemChoiceType104 itemElementNameField;
    
    [System.Xml.Serialization.XmlElementAttribute("biweekly", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("daily", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("everyEightWeeks", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("everyFourWeeks", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("fortnightly", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("halfYearly", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("monthly", typeof(AddRecurringScheduleRecurringTransactionDetailsIntervalMonthly))]
    [System.Xml.Serialization.XmlElementAttribute("quarterly", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("weekly", typeof(AddRecurringScheduleRecurringTransactionDetailsIntervalWeekly))]
    [System.Xml.Serialization.XmlElementAttribute("yearly", typeof(string))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemChoiceType104 ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }
}
