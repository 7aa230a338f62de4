using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true)]
public class UpdateRecurringScheduleRecurringTransactionDetailsInterval
{
    private object itemField;
    private ItemChoiceType107 itemElementNameField;

    [XmlElement("biweekly", typeof(string))]
    [XmlElement("daily", typeof(string))]
    [XmlElement("everyEightWeeks", typeof(string))]
    [XmlElement("everyFourWeeks", typeof(string))]
    [XmlElement("fortnightly", typeof(string))]
    [XmlElement("halfYearly", typeof(string))]
    [XmlElement("monthly", typeof(UpdateRecurringScheduleRecurringTransactionDetailsIntervalMonthly))]
    [XmlElement("quarterly", typeof(string))]
    [XmlElement("weekly", typeof(UpdateRecurringScheduleRecurringTransactionDetailsIntervalWeekly))]
    [XmlElement("yearly", typeof(string))]
    [XmlChoiceIdentifier("ItemElementName")]
    public object Item
    {
        get { return itemField; }
        set { itemField = value; }
    }

    [XmlIgnore]
    public ItemChoiceType107 ItemElementName
    {
        get { return itemElementNameField; }
        set { itemElementNameField = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true)]
public class UpdateRecurringScheduleRecurringTransactionDetailsIntervalMonthly
{
    private string[] itemsField;
    private ItemsChoiceType35[] itemsElementNameField;

    [XmlElement("april", typeof(string))]
    [XmlElement("august", typeof(string))]
    [XmlElement("december", typeof(string))]
    [XmlElement("everyMonth", typeof(string))]
    [XmlElement("february", typeof(string))]
    [XmlElement("january", typeof(string))]
    [XmlElement("july", typeof(string))]
    [XmlElement("june", typeof(string))]
    [XmlElement("march", typeof(string))]
    [XmlElement("may", typeof(string))]
    [XmlElement("november", typeof(string))]
    [XmlElement("october", typeof(string))]
    [XmlElement("september", typeof(string))]
    [XmlChoiceIdentifier("ItemsElementName")]
    public string[] Items
    {
        get { return itemsField; }
        set { itemsField = value; }
    }

    [XmlElement("ItemsElementName")]
    [XmlIgnore]
    public ItemsChoiceType35[] ItemsElementName
    {
        get { return itemsElementNameField; }
        set { itemsElementNameField = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true)]
public class UpdateRecurringPaymentRecurringTransactionDetails
{
    private decimal amountField;
    private bool amountFieldSpecified;
    private decimal prescriptionAmountField;
    private bool prescriptionAmountFieldSpecified;
    private decimal visionAmountField;
    private bool visionAmountFieldSpecified;
    private decimal dentalAmountField;
    private bool dentalAmountFieldSpecified;
    private decimal clinicAmountField;
    private bool clinicAmountFieldSpecified;
    private decimal taxField;
    private bool taxFieldSpecified;
    private UpdateRecurringPaymentRecurringTransactionDetailsPaymentStatus paymentStatusField;
    private bool paymentStatusFieldSpecified;
    private string paymentNotesField;

    public decimal amount
    {
        get { return amountField; }
        set { amountField = value; }
    }

    [XmlIgnore]
    public bool amountSpecified
    {
        get { return amountFieldSpecified; }
        set { amountFieldSpecified = value; }
    }

    public decimal prescriptionAmount
    {
        get { return prescriptionAmountField; }
        set { prescriptionAmountField = value; }
    }

    [XmlIgnore]
    public bool prescriptionAmountSpecified
    {
        get { return prescriptionAmountFieldSpecified; }
        set { prescriptionAmountFieldSpecified = value; }
    }

    public decimal visionAmount
    {
        get { return visionAmountField; }
        set { visionAmountField = value; }
    }

    [XmlIgnore]
    public bool visionAmountSpecified
    {
        get { return visionAmountFieldSpecified; }
        set { visionAmountFieldSpecified = value; }
    }

    public decimal dentalAmount
    {
        get { return dentalAmountField; }
        set { dentalAmountField = value; }
    }

    [XmlIgnore]
    public bool dentalAmountSpecified
    {
        get { return dentalAmountFieldSpecified; }
        set { dentalAmountFieldSpecified = value; }
    }

    public decimal clinicAmount
    {
        get { return clinicAmountField; }
        set { clinicAmountField = value; }
    }

    [XmlIgnore]
    public bool clinicAmountSpecified
    {
        get { return clinicAmountFieldSpecified; }
        set { clinicAmountFieldSpecified = value; }
    }

    public decimal tax
    {
        get { return taxField; }
        set { taxField = value; }
    }

    [XmlIgnore]
    public bool taxSpecified
    {
        get { return taxFieldSpecified; }
        set { taxFieldSpecified = value; }
    }

    public UpdateRecurringPaymentRecurringTransactionDetailsPaymentStatus paymentStatus
    {
        get { return paymentStatusField; }
        set { paymentStatusField = value; }
    }

    [XmlIgnore]
    public bool paymentStatusSpecified
    {
        get { return paymentStatusFieldSpecified; }
        set { paymentStatusFieldSpecified = value; }
    }

    public string paymentNotes
    {
        get { return paymentNotesField; }
        set { paymentNotesField = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true)]
public class SearchRecurringScheduleResponseRecurringDetails
{
    private string recurringScheduleIDField;
    private string recurringScheduleNameField;
    private string recurringPaymentIDField;
    private SearchRecurringScheduleResponseRecurringDetailsWalletDetails[] walletDetailsField;
    private SearchRecurringScheduleResponseRecurringDetailsRecurringTransactionDetails recurringTransactionDetailsField;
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

    public string recurringScheduleID
    {
        get { return recurringScheduleIDField; }
        set { recurringScheduleIDField = value; }
    }

    public string recurringScheduleName
    {
        get { return recurringScheduleNameField; }
        set { recurringScheduleNameField = value; }
    }

    public string recurringPaymentID
    {
        get { return recurringPaymentIDField; }
        set { recurringPaymentIDField = value; }
    }

    [XmlElement("walletDetails")]
    public SearchRecurringScheduleResponseRecurringDetailsWalletDetails[] walletDetails
    {
        get { return walletDetailsField; }
        set { walletDetailsField = value; }
    }

    public SearchRecurringScheduleResponseRecurringDetailsRecurringTransactionDetails recurringTransactionDetails
    {
        get { return recurringTransactionDetailsField; }
        set { recurringTransactionDetailsField = value; }
    }

    public SaleHealthCareAccountType healthCareAccountType
    {
        get { return healthCareAccountTypeField; }
        set { healthCareAccountTypeField = value; }
    }

    public decimal prescriptionAmount
    {
        get { return prescriptionAmountField; }
        set { prescriptionAmountField = value; }
    }

    [XmlIgnore]
    public bool prescriptionAmountSpecified
    {
        get { return prescriptionAmountFieldSpecified; }
        set { prescriptionAmountFieldSpecified = value; }
    }

    public decimal visionAmount
    {
        get { return visionAmountField; }
        set { visionAmountField = value; }
    }

    [XmlIgnore]
    public bool visionAmountSpecified
    {
        get { return visionAmountFieldSpecified; }
        set { visionAmountFieldSpecified = value; }
    }

    public decimal dentalAmount
    {
        get { return dentalAmountField; }
        set { dentalAmountField = value; }
    }

    [XmlIgnore]
    public bool dentalAmountSpecified
    {
        get { return dentalAmountFieldSpecified; }
        set { dentalAmountFieldSpecified = value; }
    }

    public decimal clinicAmount
    {
        get { return clinicAmountField; }
        set { clinicAmountField = value; }
    }

    [XmlIgnore]
    public bool clinicAmountSpecified
    {
        get { return clinicAmountFieldSpecified; }
        set { clinicAmountFieldSpecified = value; }
    }

    public SaleIsQualifiedIIAS isQualifiedIIAS
    {
        get { return isQualifiedIIASField; }
        set { isQualifiedIIASField = value; }
    }

    [XmlIgnore]
    public bool isQualifiedIIASSpecified
    {
        get { return isQualifiedIIASFieldSpecified; }
        set { isQualifiedIIASFieldSpecified = value; }
    }

    public string rxNumber
    {
        get { return rxNumberField; }
        set { rxNumberField = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true)]
public class SearchRecurringScheduleResponseRecurringDetailsWalletDetails
{
    private object itemField;
    private string addressLine1Field;
    private string addressLine2Field;
    private string zipField;
    private string cityField;
    private stateCode stateField;
    private bool stateFieldSpecified;
    private countryCode countryField;
    private bool countryFieldSpecified;
    private int paymentSequenceField;
    private bool paymentSequenceFieldSpecified;
    private SearchRecurringScheduleResponseRecurringDetailsWalletDetailsStatus statusField;
    private bool statusFieldSpecified;
    private string walletIDField;

    [XmlElement("accountDetails", typeof(SearchRecurringScheduleResponseRecurringDetailsWalletDetailsAccountDetails))]
    [XmlElement("cardDetails", typeof(SearchRecurringScheduleResponseRecurringDetailsWalletDetailsCardDetails))]
    public object Item
    {
        get { return itemField; }
        set { itemField = value; }
    }

    public string addressLine1
    {
        get { return addressLine1Field; }
        set { addressLine1Field = value; }
    }

    public string addressLine2
    {
        get { return addressLine2Field; }
        set { addressLine2Field = value; }
    }

    public string zip
    {
        get { return zipField; }
        set { zipField = value; }
    }

    public string city
    {
        get { return cityField; }
        set { cityField = value; }
    }

    public stateCode state
    {
        get { return stateField; }
        set { stateField = value; }
    }

    [XmlIgnore]
    public bool stateSpecified
    {
        get { return stateFieldSpecified; }
        set { stateFieldSpecified = value; }
    }

    public countryCode country
    {
        get { return countryField; }
        set { countryField = value; }
    }

    [XmlIgnore]
    public bool countrySpecified
    {
        get { return countryFieldSpecified; }
        set { countryFieldSpecified = value; }
    }

    public int paymentSequence
    {
        get { return paymentSequenceField; }
        set { paymentSequenceField = value; }
    }

    [XmlIgnore]
    public bool paymentSequenceSpecified
    {
        get { return paymentSequenceFieldSpecified; }
        set { paymentSequenceFieldSpecified = value; }
    }

    public SearchRecurringScheduleResponseRecurringDetailsWalletDetailsStatus status
    {
        get { return statusField; }
        set { statusField = value; }
    }

    [XmlIgnore]
    public bool statusSpecified
    {
        get { return statusFieldSpecified; }
        set { statusFieldSpecified = value; }
    }

    public string walletID
    {
        get { return walletIDField; }
        set { walletIDField = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true)]
public class SearchRecurringScheduleResponseRecurringDetailsRecurringTransactionDetails
{
    private object orderNumberField;
    private decimal amountField;
    private decimal salesTaxField;
    private bool salesTaxFieldSpecified;
    private string startDateField;
    private DateTime endDateField;
    private DateTime nextPaymentDateField;
    private SearchRecurringScheduleResponseRecurringDetailsRecurringTransactionDetailsBillingType billingTypeField;
    private bool billingTypeFieldSpecified;
    private SearchRecurringScheduleResponseRecurringDetailsRecurringTransactionDetailsBillPayment billPaymentField;
    private bool billPaymentFieldSpecified;
    private SearchRecurringScheduleResponseRecurringDetailsRecurringTransactionDetailsSecCode secCodeField;
    private bool secCodeFieldSpecified;
    private SearchRecurringScheduleResponseRecurringDetailsRecurringTransactionDetailsScheduleStatus scheduleStatusField;
    private bool scheduleStatusFieldSpecified;
    private string scheduleNotesField;

    public object orderNumber
    {
        get { return orderNumberField; }
        set { orderNumberField = value; }
    }

    public decimal amount
    {
        get { return amountField; }
        set { amountField = value; }
    }

    public decimal salesTax
    {
        get { return salesTaxField; }
        set { salesTaxField = value; }
    }

    [XmlIgnore]
    public bool salesTaxSpecified
    {
        get { return salesTaxFieldSpecified; }
        set { salesTaxFieldSpecified = value; }
    }

    public string startDate
    {
        get { return startDateField; }
        set { startDateField = value; }
    }

    [XmlElement(DataType = "date")]
    public DateTime endDate
    {
        get { return endDateField; }
        set { endDateField = value; }
    }

    [XmlElement(DataType = "date")]
    public DateTime nextPaymentDate
    {
        get { return nextPaymentDateField; }
        set { nextPaymentDateField = value; }
    }

    public SearchRecurringScheduleResponseRecurringDetailsRecurringTransactionDetailsBillingType billingType
    {
        get { return billingTypeField; }
        set { billingTypeField = value; }
    }

    [XmlIgnore]
    public bool billingTypeSpecified
    {
        get { return billingTypeFieldSpecified; }
        set { billingTypeFieldSpecified = value; }
    }

    public SearchRecurringScheduleResponseRecurringDetailsRecurringTransactionDetailsBillPayment billPayment
    {
        get { return billPaymentField; }
        set { billPaymentField = value; }
    }

    [XmlIgnore]
    public bool billPaymentSpecified
    {
        get { return billPaymentFieldSpecified; }
        set { billPaymentFieldSpecified = value; }
    }

    public SearchRecurringScheduleResponseRecurringDetailsRecurringTransactionDetailsSecCode secCode
    {
        get { return secCodeField; }
        set { secCodeField = value; }
    }

    [XmlIgnore]
    public bool secCodeSpecified
    {
        get { return secCodeFieldSpecified; }
        set { secCodeFieldSpecified = value; }
    }

    public SearchRecurringScheduleResponseRecurringDetailsRecurringTransactionDetailsScheduleStatus scheduleStatus
    {
        get { return scheduleStatusField; }
        set { scheduleStatusField = value; }
    }

    [XmlIgnore]
    public bool scheduleStatusSpecified
    {
        get { return scheduleStatusFieldSpecified; }
        set { scheduleStatusFieldSpecified = value; }
    }

    public string scheduleNotes
    {
        get { return scheduleNotesField; }
        set { scheduleNotesField = value; }
    }
}
