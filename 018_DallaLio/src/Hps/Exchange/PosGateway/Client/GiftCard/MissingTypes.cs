// Types the generated XmlSerializer classes beside this file name but no file held: written from their
// uses only. Item*ChoiceType enums hold the element names of the [XmlElement] list of their choice field;
// the other enums and classes appear only as field types, with no member used, so they are declared empty.

namespace Hps.Exchange.PosGateway.Client.GiftCard {

    [System.SerializableAttribute()]
    public enum GiftCardSaleAdditionalAmountDetailsAdditionalAmountSign {
    }

    [System.SerializableAttribute()]
    public enum GiftCardSaleAdditionalAmountDetailsAdditionalAmountType {
    }

    [System.SerializableAttribute()]
    public enum GiftCardSaleAdditionalTaxDetailsTaxCategory {
    }

    [System.SerializableAttribute()]
    public enum GiftCardSaleTransDiscountDetailsTransDiscountStackable {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType16 {
        manifest,
        transactionKey,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType17 {
        manifest,
        transactionKey,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemsChoiceType1 {
        cardNumber,
        emulatedTrackData,
        expirationDate,
        track1Data,
        track2Data,
        track3Data,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemsChoiceType2 {
        cardNumber,
        emulatedTrackData,
        expirationDate,
        track1Data,
        track2Data,
        track3Data,
    }
}
