// Types the generated XmlSerializer classes beside this file name but no file held: written from their
// uses only. Item*ChoiceType enums hold the element names of the [XmlElement] list of their choice field;
// the other enums and classes appear only as field types, with no member used, so they are declared empty.

namespace UPP_HeartLand {

    [System.SerializableAttribute()]
    public enum DebitReturnVoidReason {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType27 {
        manifest,
        transactionKey,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemsChoiceType10 {
        emvContactlessToContactChip,
        emvFallbackCondition,
        emvTags,
        lastChipRead,
        nfcTags,
        paymentAppVersion,
    }
}
