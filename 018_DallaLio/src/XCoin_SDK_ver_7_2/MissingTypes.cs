// Types the generated XmlSerializer classes beside this file name but no file held: written from their
// uses only. Item*ChoiceType enums hold the element names of the [XmlElement] list of their choice field;
// the other enums and classes appear only as field types, with no member used, so they are declared empty.

namespace XCoin_SDK_ver_7_2 {

    [System.SerializableAttribute()]
    public enum SecureSaleAuthorizationIndicator {
    }

    [System.SerializableAttribute()]
    public enum SecureSaleCardOnFile {
    }

    [System.SerializableAttribute()]
    public enum SecureSaleProgramProtocol {
    }

    [System.SerializableAttribute()]
    public enum SecureSaleSecurityProtocol {
    }

    [System.SerializableAttribute()]
    public enum SecureSaleUcafCollectionIndicator {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType110 {
        manifest,
        transactionKey,
    }
}
