using System.Xml.Serialization;
using PI.Engine;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class BatchCloseResponseBatchInfo {
    
    private string deviceIDField;
    
    private string userIDField;
    
    private string sICCODEField;
    
    private string saleCountField;
    
    private string saleAmountField;
    
    private string returnCountField;
    
    private string returnAmountField;
    
    public string deviceID {
        get {
            return this.deviceIDField;
        }
        set {
            this.deviceIDField = value;
        }
    }
    
    public string userID {
        get {
            return this.userIDField;
        }
        set {
            this.userIDField = value;
        }
    }
    
    public string SICCODE {
        get {
            return this.sICCODEField;
        }
        set {
            this.sICCODEField = value;
        }
    }
    
    public string saleCount {
        get {
            return this.saleCountField;
        }
        set {
            this.saleCountField = value;
        }
    }
    
    public string saleAmount {
        get {
            return this.saleAmountField;
        }
        set {
            this.saleAmountField = value;
        }
    }
    
    public string returnCount {
        get {
            return this.returnCountField;
        }
        set {
            this.returnCountField = value;
        }
    }
    
    public string returnAmount {
        get {
            return this.returnAmountField;
        }
        set {
            this.returnAmountField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class SearchProduct {
    
    private string deviceIDField;
    
    private string itemField;
    
    private ItemChoiceType12 itemElementNameField;
    
    private string productCodeField;
    
    private string itemCommodityCodeField;
    
    private string stockKeepingUnitField;
    
    private string eanField;
    
    private string upcField;
    
    private string productNameField;
    
    private string productDescriptionField;
    
    private string productCategoryField;
    
    private System.DateTime dateAddedField;
    
    private bool dateAddedFieldSpecified;
    
    private decimal priceField;
    
    private bool priceFieldSpecified;
    
    private string taxCategoryField;
    
    private SearchProductIncludeImages includeImagesField;
    
    private bool includeImagesFieldSpecified;
    
    private SearchProductSearchLevel searchLevelField;
    
    private bool searchLevelFieldSpecified;
    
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
    public ItemChoiceType12 ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }
    
    public string productCode {
        get {
            return this.productCodeField;
        }
        set {
            this.productCodeField = value;
        }
    }
    
    public string itemCommodityCode {
        get {
            return this.itemCommodityCodeField;
        }
        set {
            this.itemCommodityCodeField = value;
        }
    }
    
    public string stockKeepingUnit {
        get {
            return this.stockKeepingUnitField;
        }
        set {
            this.stockKeepingUnitField = value;
        }
    }
    
    public string ean {
        get {
            return this.eanField;
        }
        set {
            this.eanField = value;
        }
    }
    
    public string upc {
        get {
            return this.upcField;
        }
        set {
            this.upcField = value;
        }
    }
    
    public string productName {
        get {
            return this.productNameField;
        }
        set {
            this.productNameField = value;
        }
    }
    
    public string productDescription {
        get {
            return this.productDescriptionField;
        }
        set {
            this.productDescriptionField = value;
        }
    }
    
    public string productCategory {
        get {
            return this.productCategoryField;
        }
        set {
            this.productCategoryField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime dateAdded {
        get {
            return this.dateAddedField;
        }
        set {
            this.dateAddedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dateAddedSpecified {
        get {
            return this.dateAddedFieldSpecified;
        }
        set {
            this.dateAddedFieldSpecified = value;
        }
    }
    
    public decimal price {
        get {
            return this.priceField;
        }
        set {
            this.priceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool priceSpecified {
        get {
            return this.priceFieldSpecified;
        }
        set {
            this.priceFieldSpecified = value;
        }
    }
    
    public string taxCategory {
        get {
            return this.taxCategoryField;
        }
        set {
            this.taxCategoryField = value;
        }
    }
    
    public SearchProductIncludeImages includeImages {
        get {
            return this.includeImagesField;
        }
        set {
            this.includeImagesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool includeImagesSpecified {
        get {
            return this.includeImagesFieldSpecified;
        }
        set {
            this.includeImagesFieldSpecified = value;
        }
    }
    
    public SearchProductSearchLevel searchLevel {
        get {
            return this.searchLevelField;
        }
        set {
            this.searchLevelField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool searchLevelSpecified {
        get {
            return this.searchLevelFieldSpecified;
        }
        set {
            this.searchLevelFieldSpecified = value;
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

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class SearchProductResponse {
    
    private SetTaxCategoryResponseStatus statusField;
    
    private string responseCodeField;
    
    private string responseMessageField;
    
    private string[] productCodeField;
    
    private string[] itemCommodityCodeField;
    
    private string[] productNameField;
    
    private string[] productDescriptionField;
    
    private string[] productCategoryField;
    
    private string[] sizeWeightField;
    
    private string[] priceField;
    
    private string[] taxRateField;
    
    private string[] taxCategoryField;
    
    private decimal[] quantityField;
    
    private SearchProductResponseInventoryTracking[] inventoryTrackingField;
    
    private SearchProductResponseProductStatus[] productStatusField;
    
    private string[] measurementUnitField;
    
    private string[] stockKeepingUnitField;
    
    private string[] urlField;
    
    private SearchProductResponseDiscountEligibility[] discountEligibilityField;
    
    private SearchProductResponseDiscountDetails[] discountDetailsField;
    
    private string[] customFieldNameField;
    
    private SearchProductResponseCustomFieldType[] customFieldTypeField;
    
    private string[] customFieldValueField;
    
    private string[] eanField;
    
    private string[] upcField;

    private string[] parentEANField;

    private string[] parentUPCField;

    private string[] upcProductNameField;

    private string[] upcProductDescriptionField;

    private string[] upcProductCategoryField;

    private string[] upcManufacturerField;

    private string[] upcBrandField;

    private string[] upcProductSizeField;

    private productResultUpcUnitOfMeasurement[] upcUnitOfMeasurementField;

    private string[] upcPackageField;

    private string[] upcColorField;

    private SearchProductResponseCategoryDetails[] categoryDetailsField;

    private SearchProductResponseModifierDetails[] modifierDetailsField;

    private SearchProductResponseVariationDetails[] variationDetailsField;
    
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
    
    [System.Xml.Serialization.XmlElementAttribute("productCode")]
    public string[] productCode {
        get {
            return this.productCodeField;
        }
        set {
            this.productCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("itemCommodityCode")]
    public string[] itemCommodityCode {
        get {
            return this.itemCommodityCodeField;
        }
        set {
            this.itemCommodityCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("productName")]
    public string[] productName {
        get {
            return this.productNameField;
        }
        set {
            this.productNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("productDescription")]
    public string[] productDescription {
        get {
            return this.productDescriptionField;
        }
        set {
            this.productDescriptionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("productCategory")]
    public string[] productCategory {
        get {
            return this.productCategoryField;
        }
        set {
            this.productCategoryField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("sizeWeight")]
    public string[] sizeWeight {
        get {
            return this.sizeWeightField;
        }
        set {
            this.sizeWeightField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("price")]
    public string[] price {
        get {
            return this.priceField;
        }
        set {
            this.priceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("taxRate")]
    public string[] taxRate {
        get {
            return this.taxRateField;
        }
        set {
            this.taxRateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("taxCategory")]
    public string[] taxCategory {
        get {
            return this.taxCategoryField;
        }
        set {
            this.taxCategoryField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("quantity")]
    public decimal[] quantity {
        get {
            return this.quantityField;
        }
        set {
            this.quantityField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("inventoryTracking")]
    public SearchProductResponseInventoryTracking[] inventoryTracking {
        get {
            return this.inventoryTrackingField;
        }
        set {
            this.inventoryTrackingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("productStatus")]
    public SearchProductResponseProductStatus[] productStatus {
        get {
            return this.productStatusField;
        }
        set {
            this.productStatusField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("measurementUnit")]
    public string[] measurementUnit {
        get {
            return this.measurementUnitField;
        }
        set {
            this.measurementUnitField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("stockKeepingUnit")]
    public string[] stockKeepingUnit {
        get {
            return this.stockKeepingUnitField;
        }
        set {
            this.stockKeepingUnitField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("url")]
    public string[] url {
        get {
            return this.urlField;
        }
        set {
            this.urlField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("discountEligibility")]
    public SearchProductResponseDiscountEligibility[] discountEligibility {
        get {
            return this.discountEligibilityField;
        }
        set {
            this.discountEligibilityField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("discountDetails")]
    public SearchProductResponseDiscountDetails[] discountDetails {
        get {
            return this.discountDetailsField;
        }
        set {
            this.discountDetailsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("customFieldName")]
    public string[] customFieldName {
        get {
            return this.customFieldNameField;
        }
        set {
            this.customFieldNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("customFieldType")]
    public SearchProductResponseCustomFieldType[] customFieldType {
        get {
            return this.customFieldTypeField;
        }
        set {
            this.customFieldTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("customFieldValue")]
    public string[] customFieldValue {
        get {
            return this.customFieldValueField;
        }
        set {
            this.customFieldValueField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ean")]
    public string[] ean {
        get {
            return this.eanField;
        }
        set {
            this.eanField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("upc")]
    public string[] upc {
        get {
            return this.upcField;
        }
        set {
            this.upcField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("parentEAN")]
    public string[] parentEAN {
        get {
            return this.parentEANField;
        }
        set {
            this.parentEANField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("parentUPC")]
    public string[] parentUPC {
        get {
            return this.parentUPCField;
        }
        set {
            this.parentUPCField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("upcProductName")]
    public string[] upcProductName {
        get {
            return this.upcProductNameField;
        }
        set {
            this.upcProductNameField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("upcProductDescription")]
    public string[] upcProductDescription {
        get {
            return this.upcProductDescriptionField;
        }
        set {
            this.upcProductDescriptionField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("upcProductCategory")]
    public string[] upcProductCategory {
        get {
            return this.upcProductCategoryField;
        }
        set {
            this.upcProductCategoryField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("upcManufacturer")]
    public string[] upcManufacturer {
        get {
            return this.upcManufacturerField;
        }
        set {
            this.upcManufacturerField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("upcBrand")]
    public string[] upcBrand {
        get {
            return this.upcBrandField;
        }
        set {
            this.upcBrandField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("upcProductSize", DataType = "positiveInteger")]

    public string[] upcProductSize {
        get {
            return this.upcProductSizeField;
        }
        set {
            this.upcProductSizeField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("upcUnitOfMeasurement")]
    public productResultUpcUnitOfMeasurement[] upcUnitOfMeasurement {
        get {
            return this.upcUnitOfMeasurementField;
        }
        set {
            this.upcUnitOfMeasurementField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("upcPackage")]
    public string[] upcPackage {
        get {
            return this.upcPackageField;
        }
        set {
            this.upcPackageField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("upcColor")]
    public string[] upcColor {
        get {
            return this.upcColorField;
        }
        set {
            this.upcColorField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("categoryDetails")]
    public SearchProductResponseCategoryDetails[] categoryDetails {
        get {
            return this.categoryDetailsField;
        }
        set {
            this.categoryDetailsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("modifierDetails")]
    public SearchProductResponseModifierDetails[] modifierDetails {
        get {
            return this.modifierDetailsField;
        }
        set {
            this.modifierDetailsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("variationDetails")]
    public SearchProductResponseVariationDetails[] variationDetails {
        get {
            return this.variationDetailsField;
        }
        set {
            this.variationDetailsField = value;
        }
    }
}
