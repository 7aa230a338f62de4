[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Xml.Serialization.XmlType(AnonymousType = true)]
public enum updateProductInfoAdvanceProductDetailsCategoryDetailsAssociationStatus
{
    ADD,
    REMOVE,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Xml.Serialization.XmlType(AnonymousType = true)]
public enum updateProductInfoAdvanceProductDetailsModifierDetailsAssociationStatus
{
    ADD,
    REMOVE,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Xml.Serialization.XmlType(AnonymousType = true)]
public enum updateProductInfoAdvanceProductDetailsModifierDetailsModifierDefault
{
    YES,
    NO,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Xml.Serialization.XmlType(AnonymousType = true)]
public enum updateProductInfoAdvanceProductDetailsModifierDetailsModifierNoPrice
{
    YES,
    NO,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Xml.Serialization.XmlType(AnonymousType = true)]
public enum updateProductInfoAdvanceProductDetailsModifierDetailsModifierOptionDetailsModifierOptionDefault
{
    YES,
    NO,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Xml.Serialization.XmlType(AnonymousType = true)]
public enum updateProductInfoAdvanceProductDetailsModifierDetailsModifierOptionDetailsModifierOptionNoPrice
{
    YES,
    NO,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Xml.Serialization.XmlType(AnonymousType = true)]
public enum updateProductInfoDiscountEligibility
{
    YES,
    NO,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Xml.Serialization.XmlType(AnonymousType = true)]
public enum updateProductInfoInventoryTracking
{
    YES,
    NO,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Xml.Serialization.XmlType(AnonymousType = true)]
public enum updateProductInfoProductStatus
{
    ACTIVE,
    INACTIVE,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Xml.Serialization.XmlType(AnonymousType = true)]
public enum updateProductInfoQuantityOperation
{
    ADD,
    SUBTRACT,
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Xml.Serialization.XmlType(AnonymousType = true)]
public enum updateProductInfoTaxDetailsAssociationStatus
{
    ADD,
    REMOVE,
}
