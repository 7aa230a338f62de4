[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class UpdateRecurringSchedule {
    
    private string deviceIDField;
    
    private string itemField;
    
    private ItemChoiceType105 itemElementNameField;
    
    private string recurringScheduleIDField;
    
    private string recurringScheduleNameField;
    
    private UpdateRecurringScheduleWalletDetails[] walletDetailsField;
    
    private UpdateRecurringScheduleRecurringTransactionDetails recurringTransactionDetailsField;
    
    private SaleHealthCareAccountType healthCareAccountTypeField;
    
    private decimal prescriptionAmountField;
    
    private bool prescriptionAmountFieldSpecified;
    
    private decimal visionAmountField;
    
    private bool visionAmountFieldSpecified;
    
    private decimal dentalAmountField;
    
    private bool dentalAmountFieldSpecified;
    
    private decimal clinicAmountField;
    
    private bool clinicAmountFieldSpecified;
    
    private SaleIsQualifiedIIAS isQualifiedIIASField;
    
    private bool isQualifiedIIASFieldSpecified;
    
    private string rxNumberField;
    
    private string developerIDField;
    
    public string deviceID {
        get {
            return this.deviceIDField;
        }
        set {
            this.deviceIDField = value;
        }
    }
    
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
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemChoiceType105 ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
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
    
    [System.Xml.Serialization.XmlElementAttribute("walletDetails")]
    public UpdateRecurringScheduleWalletDetails[] walletDetails {
        get {
            return this.walletDetailsField;
        }
        set {
            this.walletDetailsField = value;
        }
    }
    
    public UpdateRecurringScheduleRecurringTransactionDetails recurringTransactionDetails {
        get {
            return this.recurringTransactionDetailsField;
        }
        set {
            this.recurringTransactionDetailsField = value;
        }
    }
    
    public SaleHealthCareAccountType healthCareAccountType {
        get {
            return this.healthCareAccountTypeField;
        }
        set {
            this.healthCareAccountTypeField = value;
        }
    }
    
    public decimal prescriptionAmount {
        get {
            return this.prescriptionAmountField;
        }
        set {
            this.prescriptionAmountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool prescriptionAmountSpecified {
        get {
            return this.prescriptionAmountFieldSpecified;
        }
        set {
            this.prescriptionAmountFieldSpecified = value;
        }
    }
    
    public decimal visionAmount {
        get {
            return this.visionAmountField;
        }
        set {
            this.visionAmountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool visionAmountSpecified {
        get {
            return this.visionAmountFieldSpecified;
        }
        set {
            this.visionAmountFieldSpecified = value;
        }
    }
    
    public decimal dentalAmount {
        get {
            return this.dentalAmountField;
        }
        set {
            this.dentalAmountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dentalAmountSpecified {
        get {
            return this.dentalAmountFieldSpecified;
        }
        set {
            this.dentalAmountFieldSpecified = value;
        }
    }
    
    public decimal clinicAmount {
        get {
            return this.clinicAmountField;
        }
        set {
            this.clinicAmountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool clinicAmountSpecified {
        get {
            return this.clinicAmountFieldSpecified;
        }
        set {
            this.clinicAmountFieldSpecified = value;
        }
    }
    
    public SaleIsQualifiedIIAS isQualifiedIIAS {
        get {
            return this.isQualifiedIIASField;
        }
        set {
            this.isQualifiedIIASField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isQualifiedIIASSpecified {
        get {
            return this.isQualifiedIIASFieldSpecified;
        }
        set {
            this.isQualifiedIIASFieldSpecified = value;
        }
    }
    
    public string rxNumber {
        get {
            return this.rxNumberField;
        }
        set {
            this.rxNumberField = value;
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
