[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class AddRecurringScheduleRecurringTransactionDetails {
    
    private string recurringScheduleNameField;
    
    private object orderNumberField;
    
    private decimal amountField;
    
    private decimal taxField;
    
    private bool taxFieldSpecified;
    
    private AddRecurringScheduleRecurringTransactionDetailsTaxIndicator taxIndicatorField;
    
    private bool taxIndicatorFieldSpecified;
    
    private AddRecurringScheduleRecurringTransactionDetailsInterval intervalField;
    
    private string startDateField;
    
    private object itemField;
    
    private AddRecurringScheduleRecurringTransactionDetailsBillingType billingTypeField;
    
    private bool billingTypeFieldSpecified;
    
    private AddRecurringScheduleRecurringTransactionDetailsBillPayment billPaymentField;
    
    private bool billPaymentFieldSpecified;
    
    private AddRecurringScheduleRecurringTransactionDetailsSecCode secCodeField;
    
    private bool secCodeFieldSpecified;
    
    private string scheduleNotesField;
    
    private AddRecurringScheduleRecurringTransactionDetailsRecurringProfileType recurringProfileTypeField;
    
    private bool recurringProfileTypeFieldSpecified;
    
    public string recurringScheduleName {
        get {
            return this.recurringScheduleNameField;
        }
        set {
            this.recurringScheduleNameField = value;
        }
    }
    
    public object orderNumber {
        get {
            return this.orderNumberField;
        }
        set {
            this.orderNumberField = value;
        }
    }
    
    public decimal amount {
        get {
            return this.amountField;
        }
        set {
            this.amountField = value;
        }
    }
    
    public decimal tax {
        get {
            return this.taxField;
        }
        set {
            this.taxField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool taxSpecified {
        get {
            return this.taxFieldSpecified;
        }
        set {
            this.taxFieldSpecified = value;
        }
    }
    
    public AddRecurringScheduleRecurringTransactionDetailsTaxIndicator taxIndicator {
        get {
            return this.taxIndicatorField;
        }
        set {
            this.taxIndicatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool taxIndicatorSpecified {
        get {
            return this.taxIndicatorFieldSpecified;
        }
        set {
            this.taxIndicatorFieldSpecified = value;
        }
    }
    
    public AddRecurringScheduleRecurringTransactionDetailsInterval interval {
        get {
            return this.intervalField;
        }
        set {
            this.intervalField = value;
        }
    }
    
    public string startDate {
        get {
            return this.startDateField;
        }
        set {
            this.startDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("endDate", typeof(System.DateTime), DataType="date")]
    [System.Xml.Serialization.XmlElementAttribute("paymentCount", typeof(int))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    public AddRecurringScheduleRecurringTransactionDetailsBillingType billingType {
        get {
            return this.billingTypeField;
        }
        set {
            this.billingTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool billingTypeSpecified {
        get {
            return this.billingTypeFieldSpecified;
        }
        set {
            this.billingTypeFieldSpecified = value;
        }
    }
    
    public AddRecurringScheduleRecurringTransactionDetailsBillPayment billPayment {
        get {
            return this.billPaymentField;
        }
        set {
            this.billPaymentField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool billPaymentSpecified {
        get {
            return this.billPaymentFieldSpecified;
        }
        set {
            this.billPaymentFieldSpecified = value;
        }
    }
    
    public AddRecurringScheduleRecurringTransactionDetailsSecCode secCode {
        get {
            return this.secCodeField;
        }
        set {
            this.secCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool secCodeSpecified {
        get {
            return this.secCodeFieldSpecified;
        }
        set {
            this.secCodeFieldSpecified = value;
        }
    }
    
    public string scheduleNotes {
        get {
            return this.scheduleNotesField;
        }
        set {
            this.scheduleNotesField = value;
        }
    }
    
    public AddRecurringScheduleRecurringTransactionDetailsRecurringProfileType recurringProfileType {
        get {
            return this.recurringProfileTypeField;
        }
        set {
            this.recurringProfileTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool recurringProfileTypeSpecified {
        get {
            return this.recurringProfileTypeFieldSpecified;
        }
        set {
            this.recurringProfileTypeFieldSpecified = value;
        }
    }
}
