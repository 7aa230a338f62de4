// Types the generated XmlSerializer classes beside this file name but no file held: written from their
// uses only. Item*ChoiceType enums hold the element names of the [XmlElement] list of their choice field;
// the other enums and classes appear only as field types, with no member used, so they are declared empty.

namespace Hps.Exchange.PosGateway.Hydrogen.transaction {

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType21 {
        manifest,
        transactionKey,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum Items1ChoiceType1 {
        emvContactlessToContactChip,
        emvFallbackCondition,
        emvTags,
        lastChipRead,
        nfcTags,
        paymentAppVersion,
        pin,
        pinKsn,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemsChoiceType5 {
        cardNumber,
        cvv2,
        emulatedTrackData,
        expirationDate,
        track1Data,
        track2Data,
        track3Data,
    }
}
