using System;
using System.Xml;
using System.Xml.Serialization;
using DallaLio;
using Hps.Exchange.PosGateway.Client.GiftCard;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class Void {
    
    private string deviceIDField;
    
    private string itemField;
    
    private ItemChoiceType28 itemElementNameField;
    
    private decimal transactionAmountField;
    
    private decimal tipField;
    
    private bool tipFieldSpecified;
    
    private decimal salesTaxField;
    
    private bool salesTaxFieldSpecified;
    
    private GiftCardSaleAdditionalTaxDetails[] additionalTaxDetailsField;
    
    private decimal shippingChargesField;
    
    private bool shippingChargesFieldSpecified;
    
    private decimal dutyChargesField;
    
    private bool dutyChargesFieldSpecified;
    
    private decimal surchargeField;
    
    private bool surchargeFieldSpecified;
    
    private VoidAdditionalAmountDetails[] additionalAmountDetailsField;
    
    private currencyCodeType currencyCodeField;
    
    private bool currencyCodeFieldSpecified;
    
    private string item1Field;
    
    private Item1ChoiceType3 item1ElementNameField;
    
    private string operatorIDField;
    
    private tokenRequiredType tokenRequiredField;
    
    private bool tokenRequiredFieldSpecified;
    
    private GiftCardVoidProductDetails[] productDetailsField;
    
    private string developerIDField;
    
    private VoidVoidReason voidReasonField;
    
    private bool voidReasonFieldSpecified;
    
    private string laneIDField;

    private string achCancelNoteField;

    /// <remarks/>
    public string deviceID {
        get {
            return this.deviceIDField;
        }
        set {
            this.deviceIDField = value;
        }
    }
    
    /// <remarks/>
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemChoiceType28 ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }
    
    /// <remarks/>
    public decimal transactionAmount {
        get {
            return this.transactionAmountField;
        }
        set {
            this.transactionAmountField = value;
        }
    }
    
    /// <remarks/>
    public decimal tip {
        get {
            return this.tipField;
        }
        set {
            this.tipField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool tipSpecified {
        get {
            return this.tipFieldSpecified;
        }
        set {
            this.tipFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public decimal salesTax {
        get {
            return this.salesTaxField;
        }
        set {
            this.salesTaxField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool salesTaxSpecified {
        get {
            return this.salesTaxFieldSpecified;
        }
        set {
            this.salesTaxFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("additionalTaxDetails")]
    public GiftCardSaleAdditionalTaxDetails[] additionalTaxDetails {
        get {
            return this.additionalTaxDetailsField;
        }
        set {
            this.additionalTaxDetailsField = value;
        }
    }
    
    /// <remarks/>
    public decimal shippingCharges {
        get {
            return this.shippingChargesField;
        }
        set {
            this.shippingChargesField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool shippingChargesSpecified {
        get {
            return this.shippingChargesFieldSpecified;
        }
        set {
            this.shippingChargesFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public decimal dutyCharges {
        get {
            return this.dutyChargesField;
        }
        set {
            this.dutyChargesField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dutyChargesSpecified {
        get {
            return this.dutyChargesFieldSpecified;
        }
        set {
            this.dutyChargesFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public decimal surcharge {
        get {
            return this.surchargeField;
        }
        set {
            this.surchargeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool surchargeSpecified {
        get {
            return this.surchargeFieldSpecified;
        }
        set {
            this.surchargeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("additionalAmountDetails")]
    public VoidAdditionalAmountDetails[] additionalAmountDetails {
        get {
            return this.additionalAmountDetailsField;
        }
        set {
            this.additionalAmountDetailsField = value;
        }
    }
    
    /// <remarks/>
    public currencyCodeType currencyCode {
        get {
            return this.currencyCodeField;
        }
        set {
            this.currencyCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool currencyCodeSpecified {
        get {
            return this.currencyCodeFieldSpecified;
        }
        set {
            this.currencyCodeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("externalReferenceID", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("transactionID", typeof(string))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item1ElementName")]
    public string Item1 {
        get {
            return this.item1Field;
        }
        set {
            this.item1Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public Item1ChoiceType3 Item1ElementName {
        get {
            return this.item1ElementNameField;
        }
        set {
            this.item1ElementNameField = value;
        }
    }
    
    /// <remarks/>
    public string operatorID {
        get {
            return this.operatorIDField;
        }
        set {
            this.operatorIDField = value;
        }
    }
    
    /// <remarks/>
    public tokenRequiredType tokenRequired {
        get {
            return this.tokenRequiredField;
        }
        set {
            this.tokenRequiredField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool tokenRequiredSpecified {
        get {
            return this.tokenRequiredFieldSpecified;
        }
        set {
            this.tokenRequiredFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("productDetails")]
    public GiftCardVoidProductDetails[] productDetails {
        get {
            return this.productDetailsField;
        }
        set {
            this.productDetailsField = value;
        }
    }
    
    /// <remarks/>
    public string developerID {
        get {
            return this.developerIDField;
        }
        set {
            this.developerIDField = value;
        }
    }
    
    /// <remarks/>
    public VoidVoidReason voidReason {
        get {
            return this.voidReasonField;
        }
        set {
            this.voidReasonField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool voidReasonSpecified {
        get {
            return this.voidReasonFieldSpecified;
        }
        set {
            this.voidReasonFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string laneID {
        get {
            return this.laneIDField;
        }
        set {
            this.laneIDField = value;
        }
    }

    /// <remarks/>
    public string achCancelNote {
        get {
            return this.achCancelNoteField;
        }
        set {
            this.achCancelNoteField = value;
        }
    }
}
