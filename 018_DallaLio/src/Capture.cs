using System.Xml.Serialization;
using DallaLio;
using Hps.Exchange.PosGateway.Client.GiftCard;
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
public partial class Capture
{

    private string deviceIDField;

    private string itemField;

    private ItemChoiceType46 itemElementNameField;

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

    private SaleAdditionalAmountDetails[] additionalAmountDetailsField;

    private string item1Field;

    private Item1ChoiceType14 item1ElementNameField;

    private string operatorIDField;

    private string isPartialShipmentField;

    private CapturePartialShipmentData partialShipmentDataField;

    private string softDescriptorField;

    private string merchantReportIDField;

    private string customerCodeField;

    private string firstNameField;

    private string lastNameField;

    private string customerPhoneField;

    private GiftCardSaleTransDiscountDetails transDiscountDetailsField;

    private GiftCardSaleProductDetails[] productDetailsField;

    private string orderNotesField;

    private string orderServiceTimestampField;

    private GiftCardSaleCommercialCardLevel commercialCardLevelField;

    private bool commercialCardLevelFieldSpecified;

    private string purchaseOrderField;

    private string chargeDescriptorField;

    private string customerVATNumberField;

    private string customerRefIDField;

    private string orderDateField;

    private string summaryCommodityCodeField;

    private string vatInvoiceField;

    private string chargeDescriptor2Field;

    private string chargeDescriptor3Field;

    private string chargeDescriptor4Field;

    private string supplierReferenceNumberField;

    private string shipFromZipField;

    private string shipToZipField;

    private countryCode destinationCountryCodeField;

    private bool destinationCountryCodeFieldSpecified;

    private string developerIDField;

    private string paymentFacilitatorIdentifierField;

    private string paymentFacilitatorNameField;

    private string subMerchantIdentifierField;

    private string subMerchantNameField;

    private countryCode subMerchantCountryCodeField;

    private bool subMerchantCountryCodeFieldSpecified;

    private stateCode subMerchantStateCodeField;

    private bool subMerchantStateCodeFieldSpecified;

    private string subMerchantCityField;

    private string subMerchantPostalCodeField;

    private string subMerchantEmailIDField;

    private string subMerchantPhoneField;

    /// <remarks/>
    public string deviceID
    {
        get
        {
            return this.deviceIDField;
        }
        set
        {
            this.deviceIDField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("manifest", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("transactionKey", typeof(string))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
    public string Item
    {
        get
        {
            return this.itemField;
        }
        set
        {
            this.itemField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemChoiceType46 ItemElementName
    {
        get
        {
            return this.itemElementNameField;
        }
        set
        {
            this.itemElementNameField = value;
        }
    }

    /// <remarks/>
    public decimal transactionAmount
    {
        get
        {
            return this.transactionAmountField;
        }
        set
        {
            this.transactionAmountField = value;
        }
    }

    /// <remarks/>
    public decimal tip
    {
        get
        {
            return this.tipField;
        }
        set
        {
            this.tipField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool tipSpecified
    {
        get
        {
            return this.tipFieldSpecified;
        }
        set
        {
            this.tipFieldSpecified = value;
        }
    }

    /// <remarks/>
    public decimal salesTax
    {
        get
        {
            return this.salesTaxField;
        }
        set
        {
            this.salesTaxField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool salesTaxSpecified
    {
        get
        {
            return this.salesTaxFieldSpecified;
        }
        set
        {
            this.salesTaxFieldSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("additionalTaxDetails")]
    public GiftCardSaleAdditionalTaxDetails[] additionalTaxDetails
    {
        get
        {
            return this.additionalTaxDetailsField;
        }
        set
        {
            this.additionalTaxDetailsField = value;
        }
    }

    /// <remarks/>
    public decimal shippingCharges
    {
        get
        {
            return this.shippingChargesField;
        }
        set
        {
            this.shippingChargesField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool shippingChargesSpecified
    {
        get
        {
            return this.shippingChargesFieldSpecified;
        }
        set
        {
            this.shippingChargesFieldSpecified = value;
        }
    }

    /// <remarks/>
    public decimal dutyCharges
    {
        get
        {
            return this.dutyChargesField;
        }
        set
        {
            this.dutyChargesField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dutyChargesSpecified
    {
        get
        {
            return this.dutyChargesFieldSpecified;
        }
        set
        {
            this.dutyChargesFieldSpecified = value;
        }
    }

    /// <remarks/>
    public decimal surcharge
    {
        get
        {
            return this.surchargeField;
        }
        set
        {
            this.surchargeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool surchargeSpecified
    {
        get
        {
            return this.surchargeFieldSpecified;
        }
        set
        {
            this.surchargeFieldSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("additionalAmountDetails")]
    public SaleAdditionalAmountDetails[] additionalAmountDetails
    {
        get
        {
            return this.additionalAmountDetailsField;
        }
        set
        {
            this.additionalAmountDetailsField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("externalReferenceID", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("transactionID", typeof(string))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item1ElementName")]
    public string Item1
    {
        get
        {
            return this.item1Field;
        }
        set
        {
            this.item1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public Item1ChoiceType14 Item1ElementName
    {
        get
        {
            return this.item1ElementNameField;
        }
        set
        {
            this.item1ElementNameField = value;
        }
    }

    /// <remarks/>
    public string operatorID
    {
        get
        {
            return this.operatorIDField;
        }
        set
        {
            this.operatorIDField = value;
        }
    }

    /// <remarks/>
    public string isPartialShipment
    {
        get
        {
            return this.isPartialShipmentField;
        }
        set
        {
            this.isPartialShipmentField = value;
        }
    }

    /// <remarks/>
    public CapturePartialShipmentData partialShipmentData
    {
        get
        {
            return this.partialShipmentDataField;
        }
        set
        {
            this.partialShipmentDataField = value;
        }
    }

    /// <remarks/>
    public string softDescriptor
    {
        get
        {
            return this.softDescriptorField;
        }
        set
        {
            this.softDescriptorField = value;
        }
    }

    /// <remarks/>
    public string merchantReportID
    {
        get
        {
            return this.merchantReportIDField;
        }
        set
        {
            this.merchantReportIDField = value;
        }
    }

    /// <remarks/>
    public string customerCode
    {
        get
        {
            return this.customerCodeField;
        }
        set
        {
            this.customerCodeField = value;
        }
    }

    /// <remarks/>
    public string firstName
    {
        get
        {
            return this.firstNameField;
        }
        set
        {
            this.firstNameField = value;
        }
    }

    /// <remarks/>
    public string lastName
    {
        get
        {
            return this.lastNameField;
        }
        set
        {
            this.lastNameField = value;
        }
    }

    /// <remarks/>
    public string customerPhone
    {
        get
        {
            return this.customerPhoneField;
        }
        set
        {
            this.customerPhoneField = value;
        }
    }

    /// <remarks/>
    public GiftCardSaleTransDiscountDetails transDiscountDetails
    {
        get
        {
            return this.transDiscountDetailsField;
        }
        set
        {
            this.transDiscountDetailsField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("productDetails")]
    public GiftCardSaleProductDetails[] productDetails
    {
        get
        {
            return this.productDetailsField;
        }
        set
        {
            this.productDetailsField = value;
        }
    }

    /// <remarks/>
    public string orderNotes
    {
        get
        {
            return this.orderNotesField;
        }
        set
        {
            this.orderNotesField = value;
        }
    }

    /// <remarks/>
    public string orderServiceTimestamp
    {
        get
        {
            return this.orderServiceTimestampField;
        }
        set
        {
            this.orderServiceTimestampField = value;
        }
    }

    /// <remarks/>
    public GiftCardSaleCommercialCardLevel commercialCardLevel
    {
        get
        {
            return this.commercialCardLevelField;
        }
        set
        {
            this.commercialCardLevelField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool commercialCardLevelSpecified
    {
        get
        {
            return this.commercialCardLevelFieldSpecified;
        }
        set
        {
            this.commercialCardLevelFieldSpecified = value;
        }
    }

    /// <remarks/>
    public string purchaseOrder
    {
        get
        {
            return this.purchaseOrderField;
        }
        set
        {
            this.purchaseOrderField = value;
        }
    }

    /// <remarks/>
    public string chargeDescriptor
    {
        get
        {
            return this.chargeDescriptorField;
        }
        set
        {
            this.chargeDescriptorField = value;
        }
    }

    /// <remarks/>
    public string customerVATNumber
    {
        get
        {
            return this.customerVATNumberField;
        }
        set
        {
            this.customerVATNumberField = value;
        }
    }

    /// <remarks/>
    public string customerRefID
    {
        get
        {
            return this.customerRefIDField;
        }
        set
        {
            this.customerRefIDField = value;
        }
    }

    /// <remarks/>
    public string orderDate
    {
        get
        {
            return this.orderDateField;
        }
        set
        {
            this.orderDateField = value;
        }
    }

    /// <remarks/>
    public string summaryCommodityCode
    {
        get
        {
            return this.summaryCommodityCodeField;
        }
        set
        {
            this.summaryCommodityCodeField = value;
        }
    }

    /// <remarks/>
    public string vatInvoice
    {
        get
        {
            return this.vatInvoiceField;
        }
        set
        {
            this.vatInvoiceField = value;
        }
    }

    /// <remarks/>
    public string chargeDescriptor2
    {
        get
        {
            return this.chargeDescriptor2Field;
        }
        set
        {
            this.chargeDescriptor2Field = value;
        }
    }

    /// <remarks/>
    public string chargeDescriptor3
    {
        get
        {
            return this.chargeDescriptor3Field;
        }
        set
        {
            this.chargeDescriptor3Field = value;
        }
    }

    /// <remarks/>
    public string chargeDescriptor4
    {
        get
        {
            return this.chargeDescriptor4Field;
        }
        set
        {
            this.chargeDescriptor4Field = value;
        }
    }

    /// <remarks/>
    public string supplierReferenceNumber
    {
        get
        {
            return this.supplierReferenceNumberField;
        }
        set
        {
            this.supplierReferenceNumberField = value;
        }
    }

    /// <remarks/>
    public string shipFromZip
    {
        get
        {
            return this.shipFromZipField;
        }
        set
        {
            this.shipFromZipField = value;
        }
    }

    /// <remarks/>
    public string shipToZip
    {
        get
        {
            return this.shipToZipField;
        }
        set
        {
            this.shipToZipField = value;
        }
    }

    /// <remarks/>
    public countryCode destinationCountryCode
    {
        get
        {
            return this.destinationCountryCodeField;
        }
        set
        {
            this.destinationCountryCodeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool destinationCountryCodeSpecified
    {
        get
        {
            return this.destinationCountryCodeFieldSpecified;
        }
        set
        {
            this.destinationCountryCodeFieldSpecified = value;
        }
    }

    /// <remarks/>
    public string developerID
    {
        get
        {
            return this.developerIDField;
        }
        set
        {
            this.developerIDField = value;
        }
    }

    /// <remarks/>
    public string paymentFacilitatorIdentifier
    {
        get
        {
            return this.paymentFacilitatorIdentifierField;
        }
        set
        {
            this.paymentFacilitatorIdentifierField = value;
        }
    }

    /// <remarks/>
    public string paymentFacilitatorName
    {
        get
        {
            return this.paymentFacilitatorNameField;
        }
        set
        {
            this.paymentFacilitatorNameField = value;
        }
    }

    /// <remarks/>
    public string subMerchantIdentifier
    {
        get
        {
            return this.subMerchantIdentifierField;
        }
        set
        {
            this.subMerchantIdentifierField = value;
        }
    }

    /// <remarks/>
    public string subMerchantName
    {
        get
        {
            return this.subMerchantNameField;
        }
        set
        {
            this.subMerchantNameField = value;
        }
    }

    /// <remarks/>
    public countryCode subMerchantCountryCode
    {
        get
        {
            return this.subMerchantCountryCodeField;
        }
        set
        {
            this.subMerchantCountryCodeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool subMerchantCountryCodeSpecified
    {
        get
        {
            return this.subMerchantCountryCodeFieldSpecified;
        }
        set
        {
            this.subMerchantCountryCodeFieldSpecified = value;
        }
    }

    /// <remarks/>
    public stateCode subMerchantStateCode
    {
        get
        {
            return this.subMerchantStateCodeField;
        }
        set
        {
            this.subMerchantStateCodeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool subMerchantStateCodeSpecified
    {
        get
        {
            return this.subMerchantStateCodeFieldSpecified;
        }
        set
        {
            this.subMerchantStateCodeFieldSpecified = value;
        }
    }

    /// <remarks/>
    public string subMerchantCity
    {
        get
        {
            return this.subMerchantCityField;
        }
        set
        {
            this.subMerchantCityField = value;
        }
    }

    /// <remarks/>
    public string subMerchantPostalCode
    {
        get
        {
            return this.subMerchantPostalCodeField;
        }
        set
        {
            this.subMerchantPostalCodeField = value;
        }
    }

    /// <remarks/>
    public string subMerchantEmailID
    {
        get
        {
            return this.subMerchantEmailIDField;
        }
        set
        {
            this.subMerchantEmailIDField = value;
        }
    }

    /// <remarks/>
    public string subMerchantPhone
    {
        get
        {
            return this.subMerchantPhoneField;
        }
        set
        {
            this.subMerchantPhoneField = value;
        }
    }
}
