// Types the generated XmlSerializer classes beside this file name but no file held: written from their
// uses only. Item*ChoiceType enums hold the element names of the [XmlElement] list of their choice field;
// the other enums and classes appear only as field types, with no member used, so they are declared empty.

namespace DallaLio {

    [System.SerializableAttribute()]
    public partial class GiftCardSaleProductDetailsProductModifierDetails {
    }

    [System.SerializableAttribute()]
    public partial class GiftCardVoidProductDetailsProductModifierDetails {
    }

    [System.SerializableAttribute()]
    public partial class GiftCardVoidProductDetailsProductTaxDetails {
    }

    [System.SerializableAttribute()]
    public partial class UpdateInvoiceBillingInfo {
    }

    [System.SerializableAttribute()]
    public partial class UpdateInvoiceShippingInfo {
    }

    /// <summary>
    /// An enum with no members still defaults to 0, so an unset field of this type holds a value
    /// that matches no member name.
    /// </summary>
    [System.SerializableAttribute()]
    public enum ForcedAuthIndustryType {
    }

    [System.SerializableAttribute()]
    public enum ForcedAuthMPosAcceptanceDeviceType {
    }

    [System.SerializableAttribute()]
    public enum GiftCardSaleProductDetailsCreditIndicator {
    }

    [System.SerializableAttribute()]
    public enum GiftCardSaleProductDetailsProductDiscountDetailsStackable {
    }

    [System.SerializableAttribute()]
    public enum GiftCardSaleProductDetailsProductDiscountIndicator {
    }

    /// <summary>
    /// As with the enums above, casting any integer to this type compiles, but no value has a name
    /// the serializer could write.
    /// </summary>
    [System.SerializableAttribute()]
    public enum UpdateInvoiceCommercialCardLevel {
    }

    [System.SerializableAttribute()]
    public enum UpdateInvoiceInvoiceStatus {
    }

    [System.SerializableAttribute()]
    public enum UpdateInvoiceSendMail {
    }

    [System.SerializableAttribute()]
    public enum UpdateOrderOrderStatus {
    }

    /// <summary>
    /// Member names must spell the element names exactly, because the serializer maps each element
    /// to its identifier by name; renaming externalReferenceID breaks that match. Declared order
    /// makes externalReferenceID 0 and transactionID 1.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum Item1ChoiceType1 {
        externalReferenceID,
        transactionID,
    }

    /// <summary>
    /// hotelFolioNumber is 0 and therefore the default, so an identifier field left unset selects
    /// hotelFolioNumber.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum Item1ChoiceType8 {
        hotelFolioNumber,
        roomNumber,
    }

    /// <summary>
    /// IncludeInSchema=false keeps this enum out of any XML schema generated from these types,
    /// since it only tells the serializer which element a choice value uses.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType15 {
        manifest,
        transactionKey,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType18 {
        manifest,
        transactionKey,
    }

    /// <summary>
    /// These manifest/transactionKey enums are each separate types, so a value of one needs a cast
    /// to become another, even though both members share the numbers 0 and 1.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType34 {
        manifest,
        transactionKey,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType58 {
        manifest,
        transactionKey,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType60 {
        manifest,
        transactionKey,
    }

    /// <summary>
    /// Unlike its neighbours, this enum chooses between bill and coin, with bill as the default 0.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType61 {
        bill,
        coin,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType122 {
        manifest,
        transactionKey,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType123 {
        manifest,
        transactionKey,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemsChoiceType {
        cardNumber,
        emulatedTrackData,
        expirationDate,
        track1Data,
        track2Data,
        track3Data,
    }

    /// <summary>
    /// Inserting cvv2 at index 1 shifts every later member up by one: track1Data is 3 in
    /// ItemsChoiceType but 4 here, so casting by number between these enums picks the wrong
    /// element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemsChoiceType16 {
        cardNumber,
        cvv2,
        emulatedTrackData,
        expirationDate,
        track1Data,
        track2Data,
        track3Data,
    }

    /// <summary>
    /// ItemsChoiceType16 has the same names and order, so a cast between the two keeps each
    /// element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemsChoiceType27 {
        cardNumber,
        cvv2,
        emulatedTrackData,
        expirationDate,
        track1Data,
        track2Data,
        track3Data,
    }
}
