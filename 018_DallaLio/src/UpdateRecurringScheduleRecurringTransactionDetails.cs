[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class UpdateRecurringScheduleRecurringTransactionDetails {
    
    private object orderNumberField;
    
    private decimal amountField;
    
    private bool amountFieldSpecified;
    
    private decimal taxField;
    
    private bool taxFieldSpecified;
    
    private UpdateRecurringScheduleRecurringTransactionDetailsTaxIndicator taxIndicatorField;
    
    private bool taxIndicatorFieldSpecified;
    
    private UpdateRecurringScheduleRecurringTransactionDetailsInterval intervalField;
    
    private string nextStartDateField;
    
    private object itemField;
    
    private UpdateRecurringScheduleRecurringTransactionDetailsBillingType billingTypeField;
    
    private bool billingTypeFieldSpecified;
    
    private UpdateRecurringScheduleRecurringTransactionDetailsBillPayment billPaymentField;
    
    private bool billPaymentFieldSpecified;
    
    private UpdateRecurringScheduleRecurringTransactionDetailsSecCode secCodeField;
    
    private bool secCodeFieldSpecified;
    
    private UpdateRecurringScheduleRecurringTransactionDetailsScheduleStatus scheduleStatusField;
    
    private bool scheduleStatusFieldSpecified;
    
    private string scheduleNotesField;
    
    private UpdateRecurringScheduleRecurringTransactionDetailsRecurringProfileType recurringProfileTypeField;
    
    private bool recurringProfileTypeFieldSpecified;
    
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
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool amountSpecified {
        get {
            return this.amountFieldSpecified;
        }
        set {
            this.amountFieldSpecified = value;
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
    
    public UpdateRecurringScheduleRecurringTransactionDetailsTaxIndicator taxIndicator {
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
    
    public UpdateRecurringScheduleRecurringTransactionDetailsInterval interval {
        get {
            return this.intervalField;
        }
        set {
            this.intervalField = value;
        }
    }
    
    public string nextStartDate {
        get {
            return this.nextStartDateField;
        }
        set {
            this.nextStartDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("endDate", typeof(System.DateTime), DataType="date")]
    [System.Xml.Serialization.XmlElementAttribute("paymentCount", typeof(string))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    public UpdateRecurringScheduleRecurringTransactionDetailsBillingType billingType {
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
    
    public UpdateRecurringScheduleRecurringTransactionDetailsBillPayment billPayment {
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
    
    public UpdateRecurringScheduleRecurringTransactionDetailsSecCode secCode {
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
    
    public UpdateRecurringScheduleRecurringTransactionDetailsScheduleStatus scheduleStatus {
        get {
            return this.scheduleStatusField;
        }
        set {
            this.scheduleStatusField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool scheduleStatusSpecified {
        get {
            return this.scheduleStatusFieldSpecified;
        }
        set {
            this.scheduleStatusFieldSpecified = value;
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
    
    public UpdateRecurringScheduleRecurringTransactionDetailsRecurringProfileType recurringProfileType {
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
