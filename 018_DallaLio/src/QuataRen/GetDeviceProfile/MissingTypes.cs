// Types the generated XmlSerializer classes beside this file name but no file held: written from their
// uses only. Item*ChoiceType enums hold the element names of the [XmlElement] list of their choice field;
// the other enums and classes appear only as field types, with no member used, so they are declared empty.

namespace QuataRen.GetDeviceProfile {

    [System.SerializableAttribute()]
    public partial class AddProductCategoryCategoryDetailsTaxCategoryDetails {
    }

    [System.SerializableAttribute()]
    public partial class GetDeviceProfileResponseProfileDetails {
    }

    [System.SerializableAttribute()]
    public partial class UpdateProductCategoryCategoryDetailsTaxCategoryDetails {
    }

    [System.SerializableAttribute()]
    public enum UpdateProductCategoryCategoryDetailsCategoryStatus {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum Item1ChoiceType18 {
        externalReferenceID,
        splitTenderID,
        transactionID,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType69 {
        manifest,
        transactionKey,
    }
}
