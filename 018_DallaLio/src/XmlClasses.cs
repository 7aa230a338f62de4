using System;
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class productResult {
    
    private string productCodeField;
    
    private string resultCodeField;
    
    private string resultMessageField;
    
    private string eanField;
    
    private string upcField;
    
    private string parentEANField;
    
    private string parentUPCField;
    
    private string upcProductNameField;
    
    private string upcProductDescriptionField;
    
    private string upcProductCategoryField;
    
    private string upcManufacturerField;
    
    private string upcBrandField;
    
    private string upcProductSizeField;
    
    private productResultUpcUnitOfMeasurement upcUnitOfMeasurementField;
    
    private bool upcUnitOfMeasurementFieldSpecified;
    
    private string upcPackageField;
    
    private string upcColorField;
    
    /// <remarks/>
    public string productCode {
        get {
            return this.productCodeField;
        }
        set {
            this.productCodeField = value;
        }
    }
    
    /// <remarks/>
    public string resultCode {
        get {
            return this.resultCodeField;
        }
        set {
            this.resultCodeField = value;
        }
    }
    
    /// <remarks/>
    public string resultMessage {
        get {
            return this.resultMessageField;
        }
        set {
            this.resultMessageField = value;
        }
    }
    
    /// <remarks/>
    public string ean {
        get {
            return this.eanField;
        }
        set {
            this.eanField = value;
        }
    }
    
    /// <remarks/>
    public string upc {
        get {
            return this.upcField;
        }
        set {
            this.upcField = value;
        }
    }
    
    /// <remarks/>
    public string parentEAN {
        get {
            return this.parentEANField;
        }
        set {
            this.parentEANField = value;
        }
    }
    
    /// <remarks/>
    public string parentUPC {
        get {
            return this.parentUPCField;
        }
        set {
            this.parentUPCField = value;
        }
    }
    
    /// <remarks/>
    public string upcProductName {
        get {
            return this.upcProductNameField;
        }
        set {
            this.upcProductNameField = value;
        }
    }
    
    /// <remarks/>
    public string upcProductDescription {
        get {
            return this.upcProductDescriptionField;
        }
        set {
            this.upcProductDescriptionField = value;
        }
    }
    
    /// <remarks/>
    public string upcProductCategory {
        get {
            return this.upcProductCategoryField;
        }
        set {
            this.upcProductCategoryField = value;
        }
    }
    
    /// <remarks/>
    public string upcManufacturer {
        get {
            return this.upcManufacturerField;
        }
        set {
            this.upcManufacturerField = value;
        }
    }
    
    /// <remarks/>
    public string upcBrand {
        get {
            return this.upcBrandField;
        }
        set {
            this.upcBrandField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
    public string upcProductSize {
        get {
            return this.upcProductSizeField;
        }
        set {
            this.upcProductSizeField = value;
        }
    }
    
    /// <remarks/>
    public productResultUpcUnitOfMeasurement upcUnitOfMeasurement {
        get {
            return this.upcUnitOfMeasurementField;
        }
        set {
            this.upcUnitOfMeasurementField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool upcUnitOfMeasurementSpecified {
        get {
            return this.upcUnitOfMeasurementFieldSpecified;
        }
        set {
            this.upcUnitOfMeasurementFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string upcPackage {
        get {
            return this.upcPackageField;
        }
        set {
            this.upcPackageField = value;
        }
    }
    
    /// <remarks/>
    public string upcColor {
        get {
            return this.upcColorField;
        }
        set {
            this.upcColorField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class productInfo {
    
    private string productCodeField;
    
    private string itemCommodityCodeField;
    
    private string productNameField;
    
    private string productDescriptionField;
    
    private productInfoDiscountEligibility discountEligibilityField;
    
    private bool discountEligibilityFieldSpecified;
    
    private string sizeWeightField;
    
    private decimal priceField;
    
    private bool priceFieldSpecified;
    
    private object[] itemsField;
    
    private string measurementUnitField;
    
    private string stockKeepingUnitField;
    
    private string urlField;
    
    private customProductField[] customProductFieldField;
    
    private upcProductInfo upcProductInfoField;
    
    private productInfoProductStatus productStatusField;
    
    private bool productStatusFieldSpecified;
    
    private productInfoAdvanceProductDetails advanceProductDetailsField;
    
    private string productImageField;
    
    private decimal quantityField;
    
    private bool quantityFieldSpecified;
    
    private productInfoInventoryTracking inventoryTrackingField;
    
    private bool inventoryTrackingFieldSpecified;
    
    /// <remarks/>
    public string productCode {
        get {
            return this.productCodeField;
        }
        set {
            this.productCodeField = value;
        }
    }
    
    /// <remarks/>
    public string itemCommodityCode {
        get {
            return this.itemCommodityCodeField;
        }
        set {
            this.itemCommodityCodeField = value;
        }
    }
    
    /// <remarks/>
    public string productName {
        get {
            return this.productNameField;
        }
        set {
            this.productNameField = value;
        }
    }
    
    /// <remarks/>
    public string productDescription {
        get {
            return this.productDescriptionField;
        }
        set {
            this.productDescriptionField = value;
        }
    }
    
    /// <remarks/>
    public productInfoDiscountEligibility discountEligibility {
        get {
            return this.discountEligibilityField;
        }
        set {
            this.discountEligibilityField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool discountEligibilitySpecified {
        get {
            return this.discountEligibilityFieldSpecified;
        }
        set {
            this.discountEligibilityFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string sizeWeight {
        get {
            return this.sizeWeightField;
        }
        set {
            this.sizeWeightField = value;
        }
    }
    
    /// <remarks/>
    public decimal price {
        get {
            return this.priceField;
        }
        set {
            this.priceField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool priceSpecified {
        get {
            return this.priceFieldSpecified;
        }
        set {
            this.priceFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("taxDetails", typeof(productInfoTaxDetails))]
    [System.Xml.Serialization.XmlElementAttribute("taxRate", typeof(string))]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
    
    /// <remarks/>
    public string measurementUnit {
        get {
            return this.measurementUnitField;
        }
        set {
            this.measurementUnitField = value;
        }
    }
    
    /// <remarks/>
    public string stockKeepingUnit {
        get {
            return this.stockKeepingUnitField;
        }
        set {
            this.stockKeepingUnitField = value;
        }
    }
    
    /// <remarks/>
    public string url {
        get {
            return this.urlField;
        }
        set {
            this.urlField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("customProductField")]
    public customProductField[] customProductField {
        get {
            return this.customProductFieldField;
        }
        set {
            this.customProductFieldField = value;
        }
    }
    
    /// <remarks/>
    public upcProductInfo upcProductInfo {
        get {
            return this.upcProductInfoField;
        }
        set {
            this.upcProductInfoField = value;
        }
    }
    
    /// <remarks/>
    public productInfoProductStatus productStatus {
        get {
            return this.productStatusField;
        }
        set {
            this.productStatusField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool productStatusSpecified {
        get {
            return this.productStatusFieldSpecified;
        }
        set {
            this.productStatusFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public productInfoAdvanceProductDetails advanceProductDetails {
        get {
            return this.advanceProductDetailsField;
        }
        set {
            this.advanceProductDetailsField = value;
        }
    }
    
    /// <remarks/>
    public string productImage {
        get {
            return this.productImageField;
        }
        set {
            this.productImageField = value;
        }
    }
    
    /// <remarks/>
    public decimal quantity {
        get {
            return this.quantityField;
        }
        set {
            this.quantityField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool quantitySpecified {
        get {
            return this.quantityFieldSpecified;
        }
        set {
            this.quantityFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public productInfoInventoryTracking inventoryTracking {
        get {
            return this.inventoryTrackingField;
        }
        set {
            this.inventoryTrackingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool inventoryTrackingSpecified {
        get {
            return this.inventoryTrackingFieldSpecified;
        }
        set {
            this.inventoryTrackingFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class customProductField {
    
    private string customFieldNameField;
    
    private customProductFieldCustomFieldType customFieldTypeField;
    
    private bool customFieldTypeFieldSpecified;
    
    private string customFieldValueField;
    
    /// <remarks/>
    public string customFieldName {
        get {
            return this.customFieldNameField;
        }
        set {
            this.customFieldNameField = value;
        }
    }
    
    /// <remarks/>
    public customProductFieldCustomFieldType customFieldType {
        get {
            return this.customFieldTypeField;
        }
        set {
            this.customFieldTypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool customFieldTypeSpecified {
        get {
            return this.customFieldTypeFieldSpecified;
        }
        set {
            this.customFieldTypeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string customFieldValue {
        get {
            return this.customFieldValueField;
        }
        set {
            this.customFieldValueField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class upcProductInfo {
    
    private string itemField;
    
    private ItemChoiceType itemElementNameField;
    
    private string item1Field;
    
    private Item1ChoiceType item1ElementNameField;
    
    private string upcProductNameField;
    
    private string upcProductDescriptionField;
    
    private string upcProductCategoryField;
    
    private string upcManufacturerField;
    
    private string upcBrandField;
    
    private string upcProductSizeField;
    
    private upcProductInfoUpcUnitOfMeasurement upcUnitOfMeasurementField;
    
    private bool upcUnitOfMeasurementFieldSpecified;
    
    private string upcPackageField;
    
    private string upcColorField;
    
    private string upcImage1Field;
    
    private string upcImage2Field;
    
    private string upcImage3Field;
    
    private string upcImage4Field;
    
    private string upcImage5Field;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ean", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("upc", typeof(string))]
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
    public ItemChoiceType ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("parentEAN", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("parentUPC", typeof(string))]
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
    public Item1ChoiceType Item1ElementName {
        get {
            return this.item1ElementNameField;
        }
        set {
            this.item1ElementNameField = value;
        }
    }
    
    /// <remarks/>
    public string upcProductName {
        get {
            return this.upcProductNameField;
        }
        set {
            this.upcProductNameField = value;
        }
    }
    
    /// <remarks/>
    public string upcProductDescription {
        get {
            return this.upcProductDescriptionField;
        }
        set {
            this.upcProductDescriptionField = value;
        }
    }
    
    /// <remarks/>
    public string upcProductCategory {
        get {
            return this.upcProductCategoryField;
        }
        set {
            this.upcProductCategoryField = value;
        }
    }
    
    /// <remarks/>
    public string upcManufacturer {
        get {
            return this.upcManufacturerField;
        }
        set {
            this.upcManufacturerField = value;
        }
    }
    
    /// <remarks/>
    public string upcBrand {
        get {
            return this.upcBrandField;
        }
        set {
            this.upcBrandField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
    public string upcProductSize {
        get {
            return this.upcProductSizeField;
        }
        set {
            this.upcProductSizeField = value;
        }
    }
    
    /// <remarks/>
    public upcProductInfoUpcUnitOfMeasurement upcUnitOfMeasurement {
        get {
            return this.upcUnitOfMeasurementField;
        }
        set {
            this.upcUnitOfMeasurementField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool upcUnitOfMeasurementSpecified {
        get {
            return this.upcUnitOfMeasurementFieldSpecified;
        }
        set {
            this.upcUnitOfMeasurementFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string upcPackage {
        get {
            return this.upcPackageField;
        }
        set {
            this.upcPackageField = value;
        }
    }
    
    /// <remarks/>
    public string upcColor {
        get {
            return this.upcColorField;
        }
        set {
            this.upcColorField = value;
        }
    }
    
    /// <remarks/>
    public string upcImage1 {
        get {
            return this.upcImage1Field;
        }
        set {
            this.upcImage1Field = value;
        }
    }
    
    /// <remarks/>
    public string upcImage2 {
        get {
            return this.upcImage2Field;
        }
        set {
            this.upcImage2Field = value;
        }
    }
    
    /// <remarks/>
    public string upcImage3 {
        get {
            return this.upcImage3Field;
        }
        set {
            this.upcImage3Field = value;
        }
    }
    
    /// <remarks/>
    public string upcImage4 {
        get {
            return this.upcImage4Field;
        }
        set {
            this.upcImage4Field = value;
        }
    }
    
    /// <remarks/>
    public string upcImage5 {
        get {
            return this.upcImage5Field;
        }
        set {
            this.upcImage5Field = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class productInfoAdvanceProductDetailsModifierDetails {
    
    private string modifierCodeField;
    
    private productInfoAdvanceProductDetailsModifierDetailsModifierDefault modifierDefaultField;
    
    private bool modifierDefaultFieldSpecified;
    
    private productInfoAdvanceProductDetailsModifierDetailsModifierNoPrice modifierNoPriceField;
    
    private bool modifierNoPriceFieldSpecified;
    
    private productInfoAdvanceProductDetailsModifierDetailsModifierOptionDetails[] modifierOptionDetailsField;
    
    /// <remarks/>
    public string modifierCode {
        get {
            return this.modifierCodeField;
        }
        set {
            this.modifierCodeField = value;
        }
    }
    
    /// <remarks/>
    public productInfoAdvanceProductDetailsModifierDetailsModifierDefault modifierDefault {
        get {
            return this.modifierDefaultField;
        }
        set {
            this.modifierDefaultField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool modifierDefaultSpecified {
        get {
            return this.modifierDefaultFieldSpecified;
        }
        set {
            this.modifierDefaultFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public productInfoAdvanceProductDetailsModifierDetailsModifierNoPrice modifierNoPrice {
        get {
            return this.modifierNoPriceField;
        }
        set {
            this.modifierNoPriceField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool modifierNoPriceSpecified {
        get {
            return this.modifierNoPriceFieldSpecified;
        }
        set {
            this.modifierNoPriceFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("modifierOptionDetails")]
    public productInfoAdvanceProductDetailsModifierDetailsModifierOptionDetails[] modifierOptionDetails {
        get {
            return this.modifierOptionDetailsField;
        }
        set {
            this.modifierOptionDetailsField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class productInfoAdvanceProductDetailsModifierDetailsModifierOptionDetails {
    
    private string modifierOptionNameField;
    
    private productInfoAdvanceProductDetailsModifierDetailsModifierOptionDetailsModifierOptionDefault modifierOptionDefaultField;
    
    private bool modifierOptionDefaultFieldSpecified;
    
    private productInfoAdvanceProductDetailsModifierDetailsModifierOptionDetailsModifierOptionNoPrice modifierOptionNoPriceField;
    
    private bool modifierOptionNoPriceFieldSpecified;
    
    /// <remarks/>
    public string modifierOptionName {
        get {
            return this.modifierOptionNameField;
        }
        set {
            this.modifierOptionNameField = value;
        }
    }
    
    /// <remarks/>
    public productInfoAdvanceProductDetailsModifierDetailsModifierOptionDetailsModifierOptionDefault modifierOptionDefault {
        get {
            return this.modifierOptionDefaultField;
        }
        set {
            this.modifierOptionDefaultField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool modifierOptionDefaultSpecified {
        get {
            return this.modifierOptionDefaultFieldSpecified;
        }
        set {
            this.modifierOptionDefaultFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public productInfoAdvanceProductDetailsModifierDetailsModifierOptionDetailsModifierOptionNoPrice modifierOptionNoPrice {
        get {
            return this.modifierOptionNoPriceField;
        }
        set {
            this.modifierOptionNoPriceField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool modifierOptionNoPriceSpecified {
        get {
            return this.modifierOptionNoPriceFieldSpecified;
        }
        set {
            this.modifierOptionNoPriceFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class updateProductInfo {
    
    private string productCodeField;
    
    private string itemCommodityCodeField;
    
    private string productNameField;
    
    private string productDescriptionField;
    
    private updateProductInfoDiscountEligibility discountEligibilityField;
    
    private bool discountEligibilityFieldSpecified;
    
    private string sizeWeightField;
    
    private decimal priceField;
    
    private bool priceFieldSpecified;
    
    private object[] itemsField;
    
    private string measurementUnitField;
    
    private string stockKeepingUnitField;
    
    private string urlField;
    
    private customProductField[] customProductFieldField;
    
    private upcProductInfo upcProductInfoField;
    
    private updateProductInfoProductStatus productStatusField;
    
    private bool productStatusFieldSpecified;
    
    private updateProductInfoAdvanceProductDetails advanceProductDetailsField;
    
    private string productImageField;
    
    private decimal quantityField;
    
    private bool quantityFieldSpecified;
    
    private updateProductInfoQuantityOperation quantityOperationField;
    
    private bool quantityOperationFieldSpecified;
    
    private updateProductInfoInventoryTracking inventoryTrackingField;
    
    private bool inventoryTrackingFieldSpecified;
    
    /// <remarks/>
    public string productCode {
        get {
            return this.productCodeField;
        }
        set {
            this.productCodeField = value;
        }
    }
    
    /// <remarks/>
    public string itemCommodityCode {
        get {
            return this.itemCommodityCodeField;
        }
        set {
            this.itemCommodityCodeField = value;
        }
    }
    
    /// <remarks/>
    public string productName {
        get {
            return this.productNameField;
        }
        set {
            this.productNameField = value;
        }
    }
    
    /// <remarks/>
    public string productDescription {
        get {
            return this.productDescriptionField;
        }
        set {
            this.productDescriptionField = value;
        }
    }
    
    /// <remarks/>
    public updateProductInfoDiscountEligibility discountEligibility {
        get {
            return this.discountEligibilityField;
        }
        set {
            this.discountEligibilityField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool discountEligibilitySpecified {
        get {
            return this.discountEligibilityFieldSpecified;
        }
        set {
            this.discountEligibilityFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string sizeWeight {
        get {
            return this.sizeWeightField;
        }
        set {
            this.sizeWeightField = value;
        }
    }
    
    /// <remarks/>
    public decimal price {
        get {
            return this.priceField;
        }
        set {
            this.priceField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool priceSpecified {
        get {
            return this.priceFieldSpecified;
        }
        set {
            this.priceFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("taxDetails", typeof(updateProductInfoTaxDetails))]
    [System.Xml.Serialization.XmlElementAttribute("taxRate", typeof(string))]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
    
    /// <remarks/>
    public string measurementUnit {
        get {
            return this.measurementUnitField;
        }
        set {
            this.measurementUnitField = value;
        }
    }
    
    /// <remarks/>
    public string stockKeepingUnit {
        get {
            return this.stockKeepingUnitField;
        }
        set {
            this.stockKeepingUnitField = value;
        }
    }
    
    /// <remarks/>
    public string url {
        get {
            return this.urlField;
        }
        set {
            this.urlField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("customProductField")]
    public customProductField[] customProductField {
        get {
            return this.customProductFieldField;
        }
        set {
            this.customProductFieldField = value;
        }
    }
    
    /// <remarks/>
    public upcProductInfo upcProductInfo {
        get {
            return this.upcProductInfoField;
        }
        set {
            this.upcProductInfoField = value;
        }
    }
    
    /// <remarks/>
    public updateProductInfoProductStatus productStatus {
        get {
            return this.productStatusField;
        }
        set {
            this.productStatusField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool productStatusSpecified {
        get {
            return this.productStatusFieldSpecified;
        }
        set {
            this.productStatusFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public updateProductInfoAdvanceProductDetails advanceProductDetails {
        get {
            return this.advanceProductDetailsField;
        }
        set {
            this.advanceProductDetailsField = value;
        }
    }
    
    /// <remarks/>
    public string productImage {
        get {
            return this.productImageField;
        }
        set {
            this.productImageField = value;
        }
    }
    
    /// <remarks/>
    public decimal quantity {
        get {
            return this.quantityField;
        }
        set {
            this.quantityField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool quantitySpecified {
        get {
            return this.quantityFieldSpecified;
        }
        set {
            this.quantityFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public updateProductInfoQuantityOperation quantityOperation {
        get {
            return this.quantityOperationField;
        }
        set {
            this.quantityOperationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool quantityOperationSpecified {
        get {
            return this.quantityOperationFieldSpecified;
        }
        set {
            this.quantityOperationFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public updateProductInfoInventoryTracking inventoryTracking {
        get {
            return this.inventoryTrackingField;
        }
        set {
            this.inventoryTrackingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool inventoryTrackingSpecified {
        get {
            return this.inventoryTrackingFieldSpecified;
        }
        set {
            this.inventoryTrackingFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class updateProductInfoAdvanceProductDetailsModifierDetails {
    
    private string modifierCodeField;
    
    private updateProductInfoAdvanceProductDetailsModifierDetailsModifierDefault modifierDefaultField;
    
    private bool modifierDefaultFieldSpecified;
    
    private updateProductInfoAdvanceProductDetailsModifierDetailsModifierNoPrice modifierNoPriceField;
    
    private bool modifierNoPriceFieldSpecified;
    
    private updateProductInfoAdvanceProductDetailsModifierDetailsAssociationStatus associationStatusField;
    
    private bool associationStatusFieldSpecified;
    
    private updateProductInfoAdvanceProductDetailsModifierDetailsModifierOptionDetails[] modifierOptionDetailsField;
    
    /// <remarks/>
    public string modifierCode {
        get {
            return this.modifierCodeField;
        }
        set {
            this.modifierCodeField = value;
        }
    }
    
    /// <remarks/>
    public updateProductInfoAdvanceProductDetailsModifierDetailsModifierDefault modifierDefault {
        get {
            return this.modifierDefaultField;
        }
        set {
            this.modifierDefaultField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool modifierDefaultSpecified {
        get {
            return this.modifierDefaultFieldSpecified;
        }
        set {
            this.modifierDefaultFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public updateProductInfoAdvanceProductDetailsModifierDetailsModifierNoPrice modifierNoPrice {
        get {
            return this.modifierNoPriceField;
        }
        set {
            this.modifierNoPriceField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool modifierNoPriceSpecified {
        get {
            return this.modifierNoPriceFieldSpecified;
        }
        set {
            this.modifierNoPriceFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public updateProductInfoAdvanceProductDetailsModifierDetailsAssociationStatus associationStatus {
        get {
            return this.associationStatusField;
        }
        set {
            this.associationStatusField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool associationStatusSpecified {
        get {
            return this.associationStatusFieldSpecified;
        }
        set {
            this.associationStatusFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("modifierOptionDetails")]
    public updateProductInfoAdvanceProductDetailsModifierDetailsModifierOptionDetails[] modifierOptionDetails {
        get {
            return this.modifierOptionDetailsField;
        }
        set {
            this.modifierOptionDetailsField = value;
        }
    }
}
