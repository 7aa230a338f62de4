// Types the generated XmlSerializer classes beside this file name but no file held: written from their
// uses only. Item*ChoiceType enums hold the element names of the [XmlElement] list of their choice field;
// the other enums and classes appear only as field types, with no member used, so they are declared empty.

namespace DallaLio.CStoreSDK {

    [System.SerializableAttribute()]
    public enum GetOnusTokenCardVerification {
    }

    [System.SerializableAttribute()]
    public enum GetOnusTokenResponseCardType {
    }

    [System.SerializableAttribute()]
    public enum SecureAuthAuthorizationIndicator {
    }

    [System.SerializableAttribute()]
    public enum SecureAuthCardOnFile {
    }

    [System.SerializableAttribute()]
    public enum SecureAuthProgramProtocol {
    }

    [System.SerializableAttribute()]
    public enum SecureAuthSecurityProtocol {
    }

    [System.SerializableAttribute()]
    public enum SecureAuthUcafCollectionIndicator {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType111 {
        manifest,
        transactionKey,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType112 {
        manifest,
        transactionKey,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemsChoiceType37 {
        cardNumber,
        emulatedTrackData,
        expirationDate,
        track1Data,
        track2Data,
        track3Data,
        transactionID,
    }
}
