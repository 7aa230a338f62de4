/*
 * Maps the gateway's request and reply XML onto classes for XmlSerializer. A request nests
 * PosRequest, then PosRequestVer10 with a Header of credentials and device IDs, then a Transaction
 * whose Item holds one operation object while ItemElementName names it. The credit operations wrap
 * their fields in a Block1 object, and card data is either manual entry or track data. A reply
 * nests the same way, with GatewayTxnId and a response code in its Header and an optional
 * Transaction block. Optional value fields are paired with a Specified flag that decides whether
 * the element is written, or records whether it was present.
 */
using System.Xml.Serialization;

namespace Hps.Exchange.PosGateway.Client
{
    // Portico gateway message types used by Payment_Heartland, in the gateway's XML namespace
    // http://Hps.Exchange.PosGateway. Only the members the payment logic sets or reads are here.

    [XmlRoot(Namespace = "http://Hps.Exchange.PosGateway", IsNullable = false)]
    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class PosRequest
    {
        /// <summary>
        /// The element is named Ver1.0; the dot is legal in an XML name, and the property name
        /// alone would give Item.
        /// </summary>
        [XmlElement("Ver1.0")]
        public PosRequestVer10 Item { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class PosRequestVer10
    {
        public PosRequestVer10Header Header { get; set; }
        public PosRequestVer10Transaction Transaction { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class PosRequestVer10Header
    {
        /// <summary>
        /// The int IDs have no Specified flag, so they are always written, as 0 when never set;
        /// null strings such as UserName are left out.
        /// </summary>
        public int LicenseId { get; set; }
        public int SiteId { get; set; }
        public int DeviceId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string DeveloperID { get; set; }
        public string VersionNbr { get; set; }
        public string ClerkID { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class PosRequestVer10Transaction
    {
        /// <summary>
        /// Set Item and ItemElementName together: the element name comes from ItemElementName, and
        /// the serializer throws when Item's type does not match it. ItemElementName defaults to
        /// BatchClose, so a PosCreditSaleReqType sent without setting it fails; a batch close is a
        /// string in Item with ItemElementName BatchClose.
        /// </summary>
        [XmlElement("BatchClose", typeof(string))]
        [XmlElement("ChipCardDecline", typeof(PosChipCardDeclineReqType))]
        [XmlElement("CreditAddToBatch", typeof(PosCreditAddToBatchReqType))]
        [XmlElement("CreditAdditionalAuth", typeof(PosCreditAdditionalAuthReqType))]
        [XmlElement("CreditAuth", typeof(PosCreditAuthReqType))]
        [XmlElement("CreditReturn", typeof(PosCreditReturnReqType))]
        [XmlElement("CreditReversal", typeof(PosCreditReversalReqType))]
        [XmlElement("CreditSale", typeof(PosCreditSaleReqType))]
        [XmlElement("CreditTxnEdit", typeof(PosCreditTxnEditReqType))]
        [XmlElement("CreditVoid", typeof(PosCreditVoidReqType))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item { get; set; }

        /// <summary>
        /// XmlIgnore keeps the selector out of the XML; it only steers the choice above.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceTypePosRequestVer10Transaction ItemElementName { get; set; }
    }

    /// <summary>
    /// Each member name must equal one element name listed on Item; IncludeInSchema=false keeps the
    /// enum out of generated schemas.
    /// </summary>
    [XmlType(Namespace = "http://Hps.Exchange.PosGateway", IncludeInSchema = false)]
    public enum ItemChoiceTypePosRequestVer10Transaction
    {
        BatchClose,
        ChipCardDecline,
        CreditAddToBatch,
        CreditAdditionalAuth,
        CreditAuth,
        CreditReturn,
        CreditReversal,
        CreditSale,
        CreditTxnEdit,
        CreditVoid,
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public enum booleanType
    {
        /// <summary>
        /// Item0 is the default value, so an unset booleanType field is written as N.
        /// </summary>
        [XmlEnum("N")]
        Item0,
        [XmlEnum("Y")]
        Item1,
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class CardDataType
    {
        /// <summary>
        /// ManualEntry and TrackData are distinct types, so the runtime type of Item alone picks
        /// the element and no choice identifier is needed.
        /// </summary>
        [XmlElement("ManualEntry", typeof(CardDataTypeManualEntry))]
        [XmlElement("TrackData", typeof(CardDataTypeTrackData))]
        public object Item { get; set; }

        /// <summary>
        /// TokenRequest has no Specified flag, so it is always written, as N unless set to Item1.
        /// </summary>
        public booleanType TokenRequest { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://Hps.Exchange.PosGateway")]
    public class CardDataTypeManualEntry
    {
        public string CardNbr { get; set; }
        /// <summary>
        /// ExpMonth and ExpYear are ints and always written; left unset they go out as 0.
        /// </summary>
        public int ExpMonth { get; set; }
        public int ExpYear { get; set; }
        public string CVV2 { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://Hps.Exchange.PosGateway")]
    public class CardDataTypeTrackData
    {
        /// <summary>
        /// swipe is the only value and the attribute has no flag, so every TrackData element is
        /// written as method="swipe".
        /// </summary>
        [XmlAttribute]
        public CardDataTypeTrackDataMethod method { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://Hps.Exchange.PosGateway")]
    public enum CardDataTypeTrackDataMethod
    {
        [XmlEnum("swipe")]
        Swipe,
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class AdditionalTxnFieldsType
    {
        public string InvoiceNbr { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class EMVDataType
    {
        public string EMVTagData { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class TagDataType
    {
        public TagDataTypeTagValues TagValues { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://Hps.Exchange.PosGateway")]
    public class TagDataTypeTagValues
    {
        /// <summary>
        /// source is always written and can only be terminal; the tag string is the element's text.
        /// </summary>
        [XmlAttribute]
        public TagDataTypeTagValuesSource source { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://Hps.Exchange.PosGateway")]
    public enum TagDataTypeTagValuesSource
    {
        [XmlEnum("terminal")]
        Terminal,
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class CreditAuthReqBlock1Type
    {
        /// <summary>
        /// GratuityAmtInfo, AllowDup and AllowPartialAuth are written only when their Specified
        /// flag is true, while Amt has no flag and always goes out, as 0 if unset.
        /// </summary>
        public decimal GratuityAmtInfo { get; set; }
        [XmlIgnore]
        public bool GratuityAmtInfoSpecified { get; set; }
        public CardDataType CardData { get; set; }
        public decimal Amt { get; set; }
        /// <summary>
        /// Setting AllowDup to Item1 while AllowDupSpecified stays false omits the element
        /// entirely.
        /// </summary>
        public booleanType AllowDup { get; set; }
        [XmlIgnore]
        public bool AllowDupSpecified { get; set; }
        public booleanType AllowPartialAuth { get; set; }
        [XmlIgnore]
        public bool AllowPartialAuthSpecified { get; set; }
        public AdditionalTxnFieldsType AdditionalTxnFields { get; set; }
        /// <summary>
        /// Reference members such as AdditionalTxnFields and EMVData are omitted when null.
        /// </summary>
        public EMVDataType EMVData { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class CreditSaleReqBlock1Type
    {
        /// <summary>
        /// Same fields and Specified rules as CreditAuthReqBlock1Type.
        /// </summary>
        public decimal GratuityAmtInfo { get; set; }
        [XmlIgnore]
        public bool GratuityAmtInfoSpecified { get; set; }
        public CardDataType CardData { get; set; }
        public decimal Amt { get; set; }
        public booleanType AllowDup { get; set; }
        [XmlIgnore]
        public bool AllowDupSpecified { get; set; }
        public booleanType AllowPartialAuth { get; set; }
        [XmlIgnore]
        public bool AllowPartialAuthSpecified { get; set; }
        public AdditionalTxnFieldsType AdditionalTxnFields { get; set; }
        public EMVDataType EMVData { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class CreditAdditionalAuthReqBlock1Type
    {
        /// <summary>
        /// Without GatewayTxnIdSpecified the id is not written even when nonzero: GatewayTxnId
        /// 12345 with the flag false sends no GatewayTxnId element.
        /// </summary>
        public long GatewayTxnId { get; set; }
        [XmlIgnore]
        public bool GatewayTxnIdSpecified { get; set; }
        public decimal Amt { get; set; }
        public booleanType AllowDup { get; set; }
        [XmlIgnore]
        public bool AllowDupSpecified { get; set; }
        public AdditionalTxnFieldsType AdditionalTxnFields { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class CreditReturnReqBlock1Type
    {
        /// <summary>
        /// As in the additional-auth block, the id goes out only with its flag set.
        /// </summary>
        public long GatewayTxnId { get; set; }
        [XmlIgnore]
        public bool GatewayTxnIdSpecified { get; set; }
        public CardDataType CardData { get; set; }
        public decimal Amt { get; set; }
        public booleanType AllowDup { get; set; }
        [XmlIgnore]
        public bool AllowDupSpecified { get; set; }
        public AdditionalTxnFieldsType AdditionalTxnFields { get; set; }
        public EMVDataType EMVData { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class CreditReversalReqBlock1Type
    {
        /// <summary>
        /// A reversal carries no AllowDup, only the id, amount and invoice fields.
        /// </summary>
        public long GatewayTxnId { get; set; }
        [XmlIgnore]
        public bool GatewayTxnIdSpecified { get; set; }
        public decimal Amt { get; set; }
        public AdditionalTxnFieldsType AdditionalTxnFields { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class ChipCardDeclineReqBlock1Type
    {
        public decimal GratuityAmtInfo { get; set; }
        [XmlIgnore]
        public bool GratuityAmtInfoSpecified { get; set; }
        public CardDataType CardData { get; set; }
        public decimal Amt { get; set; }
        public booleanType AllowDup { get; set; }
        [XmlIgnore]
        public bool AllowDupSpecified { get; set; }
        /// <summary>
        /// EMVTagData is a plain string here rather than an EMVDataType wrapper, so it appears
        /// directly under Block1.
        /// </summary>
        public string EMVTagData { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class PosCreditAuthReqType
    {
        public CreditAuthReqBlock1Type Block1 { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class PosCreditSaleReqType
    {
        public CreditSaleReqBlock1Type Block1 { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class PosCreditAdditionalAuthReqType
    {
        public CreditAdditionalAuthReqBlock1Type Block1 { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class PosCreditReturnReqType
    {
        public CreditReturnReqBlock1Type Block1 { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class PosCreditReversalReqType
    {
        public CreditReversalReqBlock1Type Block1 { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class PosChipCardDeclineReqType
    {
        public ChipCardDeclineReqBlock1Type Block1 { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class PosCreditTxnEditReqType
    {
        /// <summary>
        /// GatewayTxnId has no flag and is always written; Amt and GratuityAmtInfo go out only with
        /// their flags, so an edit can send the gratuity alone.
        /// </summary>
        public long GatewayTxnId { get; set; }
        public decimal Amt { get; set; }
        [XmlIgnore]
        public bool AmtSpecified { get; set; }
        public decimal GratuityAmtInfo { get; set; }
        [XmlIgnore]
        public bool GratuityAmtInfoSpecified { get; set; }
        public TagDataType TagData { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class PosCreditAddToBatchReqType
    {
        /// <summary>
        /// Same flag rules as PosCreditTxnEditReqType, without the tag data.
        /// </summary>
        public long GatewayTxnId { get; set; }
        public decimal Amt { get; set; }
        [XmlIgnore]
        public bool AmtSpecified { get; set; }
        public decimal GratuityAmtInfo { get; set; }
        [XmlIgnore]
        public bool GratuityAmtInfoSpecified { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class PosCreditVoidReqType
    {
        /// <summary>
        /// A void carries only the gateway transaction id, always written.
        /// </summary>
        public long GatewayTxnId { get; set; }
    }

    [XmlRoot(Namespace = "http://Hps.Exchange.PosGateway", IsNullable = false)]
    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class PosResponse
    {
        [XmlElement("Ver1.0")]
        public PosResponseVer10 Item { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class PosResponseVer10
    {
        public PosResponseVer10Header Header { get; set; }
        public PosResponseVer10Transaction Transaction { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class PosResponseVer10Header
    {
        /// <summary>
        /// These value-type fields read as 0 when the element is absent from the reply.
        /// </summary>
        public long GatewayTxnId { get; set; }
        public int GatewayRspCode { get; set; }
        public string GatewayRspMsg { get; set; }
    }

    /// <summary>
    /// The reply's transaction block: a sale or authorization answers an AuthRspStatusType, a
    /// batch close a PosBatchCloseRspType; other replies carry no block the logic reads.
    /// </summary>
    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class PosResponseVer10Transaction
    {
        /// <summary>
        /// CreditAuth and CreditSale both deserialize to AuthRspStatusType, so only ItemElementName
        /// tells them apart. Other reply elements are ignored, leaving Item null and
        /// ItemElementName at its default BatchClose, so check Item for null before trusting
        /// ItemElementName.
        /// </summary>
        [XmlElement("BatchClose", typeof(PosBatchCloseRspType))]
        [XmlElement("CreditAuth", typeof(AuthRspStatusType))]
        [XmlElement("CreditSale", typeof(AuthRspStatusType))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item { get; set; }

        [XmlIgnore]
        public ItemChoiceTypePosResponseVer10Transaction ItemElementName { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway", IncludeInSchema = false)]
    public enum ItemChoiceTypePosResponseVer10Transaction
    {
        BatchClose,
        CreditAuth,
        CreditSale,
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class AuthRspStatusType
    {
        public string RspCode { get; set; }
        public string RspText { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// AuthAmtSpecified is true only when the reply contained AuthAmt; otherwise AuthAmt stays
        /// 0, so check the flag before using the amount.
        /// </summary>
        public decimal AuthAmt { get; set; }
        [XmlIgnore]
        public bool AuthAmtSpecified { get; set; }
        public string RefNbr { get; set; }
        public string CardType { get; set; }
        public string EMVIssuerResp { get; set; }
    }

    [XmlType(Namespace = "http://Hps.Exchange.PosGateway")]
    public class PosBatchCloseRspType
    {
        /// <summary>
        /// None of these has a Specified flag, so a missing element reads as 0.
        /// </summary>
        public int BatchId { get; set; }
        public int TxnCnt { get; set; }
        public decimal TotalAmt { get; set; }
        public int BatchSeqNbr { get; set; }
    }
}
