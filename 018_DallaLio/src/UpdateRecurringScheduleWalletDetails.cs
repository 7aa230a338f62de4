[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class UpdateRecurringScheduleWalletDetails {
    
    private object itemField;
    
    private int paymentSequenceField;
    
    private UpdateRecurringScheduleWalletDetailsStatus statusField;
    
    private bool statusFieldSpecified;
    
    [System.Xml.Serialization.XmlElementAttribute("accountDetails", typeof(UpdateRecurringScheduleWalletDetailsAccountDetails))]
    [System.Xml.Serialization.XmlElementAttribute("cardDetails", typeof(UpdateRecurringScheduleWalletDetailsCardDetails))]
    [System.Xml.Serialization.XmlElementAttribute("transactionPaymentTypeDetails", typeof(UpdateRecurringScheduleWalletDetailsTransactionPaymentTypeDetails))]
    [System.Xml.Serialization.XmlElementAttribute("walletID", typeof(string))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    public int paymentSequence {
        get {
            return this.paymentSequenceField;
        }
        set {
            this.paymentSequenceField = value;
        }
    }
    
    public UpdateRecurringScheduleWalletDetailsStatus status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool statusSpecified {
        get {
            return this.statusFieldSpecified;
        }
        set {
            this.statusFieldSpecified = value;
        }
    }
}
