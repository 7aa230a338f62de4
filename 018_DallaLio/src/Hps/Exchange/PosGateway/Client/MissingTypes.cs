// Types the generated XmlSerializer classes beside this file name but no file held: written from their
// uses only. Item*ChoiceType enums hold the element names of the [XmlElement] list of their choice field;
// the other enums and classes appear only as field types, with no member used, so they are declared empty.

namespace Hps.Exchange.PosGateway.Client {

    [System.SerializableAttribute()]
    public enum CardVerificationProgramProtocol {
    }

    [System.SerializableAttribute()]
    public enum CardVerificationSecurityProtocol {
    }

    [System.SerializableAttribute()]
    public enum CardVerificationUcafCollectionIndicator {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType44 {
        manifest,
        transactionKey,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType45 {
        manifest,
        transactionKey,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum Items1ChoiceType3 {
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
    public enum ItemsChoiceType20 {
        cardNumber,
        checkOutID,
        cvv2,
        emulatedTrackData,
        expirationDate,
        walletSource,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemsChoiceType21 {
        cardNumber,
        cvv2,
        emulatedTrackData,
        expirationDate,
        track1Data,
        track2Data,
        track3Data,
    }
}
