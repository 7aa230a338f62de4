// Types the generated XmlSerializer classes beside this file name but no file held: written from their
// uses only. Item*ChoiceType enums hold the element names of the [XmlElement] list of their choice field;
// the other enums and classes appear only as field types, with no member used, so they are declared empty.

namespace PI.Engine {

    [System.SerializableAttribute()]
    public partial class ActivateMerchantGenerateKeyHostInfo {
    }

    [System.SerializableAttribute()]
    public enum SearchProductResponseDiscountDetailsApplicableToProduct {
    }

    [System.SerializableAttribute()]
    public enum SearchProductResponseDiscountDetailsApplicableToTransaction {
    }

    [System.SerializableAttribute()]
    public enum SearchProductResponseDiscountDetailsDiscountStatus {
    }

    [System.SerializableAttribute()]
    public enum SearchProductResponseDiscountDetailsStackable {
    }

    [System.SerializableAttribute()]
    public enum SearchProductResponseModifierDetailsModifierDefault {
    }

    [System.SerializableAttribute()]
    public enum SearchProductResponseModifierDetailsModifierNoPrice {
    }

    [System.SerializableAttribute()]
    public enum SearchProductResponseModifierDetailsModifierOptionDetailsModifierOptionDefault {
    }

    [System.SerializableAttribute()]
    public enum SearchProductResponseModifierDetailsModifierOptionDetailsModifierOptionNoPrice {
    }

    [System.SerializableAttribute()]
    public enum SearchProductResponseVariationDetailsInventoryTracking {
    }

    [System.SerializableAttribute()]
    public enum SearchProductResponseVariationDetailsVariationOptionDetailsVariationOptionStatus {
    }

    [System.SerializableAttribute()]
    public enum SearchProductResponseVariationDetailsVariationStatus {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType13 {
        manifest,
        transactionKey,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType14 {
        manifest,
        transactionKey,
    }
}
