/*
 * Declares enums in the global namespace, so any file can name them without a using directive.
 * Each carries the GMF XML namespace, which lets XmlSerializer match it to the message classes.
 * With no XmlEnum attributes, a value is written as its exact member name, and text that names no
 * member makes reading fail. Members without an explicit value number from 0 in declaration order,
 * so a field never set holds the first member.
 */
using System;
using System.Xml.Serialization;

// GMF code types (com/fiserv/Merchant/gmfV10.02) that GMFMessageVariants and the other GMF
// classes name but no file held, beside GmfCodeTypes.cs. Each has the members the payment
// code uses. One the code uses only as a field type (always sent with its ...Specified false)
// has the single member Unspecified, because XmlSerializer takes no enum without members.

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum ACIType
{
    /// <summary>
    /// An unset ACIType field holds 0, CableSatelliteRecurringBilling, not None; None has to be set
    /// to send that text.
    /// </summary>
    CableSatelliteRecurringBilling,
    ChargeBack,
    None,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum AVSResultCodeType
{
    /// <summary>
    /// DataUnav is 0 and Zip9Addr9 is 10. Response text is matched by exact name, so Zip5Addr5 and
    /// Zip5Addr are separate values.
    /// </summary>
    DataUnav,
    NoService,
    None,
    Untried,
    Untried0,
    Untried3,
    Zip,
    Zip5Addr,
    Zip5Addr5,
    Zip9Addr,
    Zip9Addr9,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum AcctTypeType
{
    /// <summary>
    /// Unspecified is the only value, so a field of this type can hold nothing else. The same holds
    /// for each enum below whose one member is Unspecified.
    /// </summary>
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum AcctUpdReqIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum AddAmtTypeType
{
    /// <summary>
    /// Auth, Org and Tip are 0, 1 and 2, so an amount type never set holds Auth.
    /// </summary>
    Auth,
    Org,
    Tip,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum AddChgIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum AddTknRespInfoType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum AmexAuthIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum AutoNoShowType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum BillPymtTxnIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum BusPymtTypeType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum CCVErrorCodeType
{
    /// <summary>
    /// As in the other one-member enums not named Unspecified, ValidationFailure is the only value
    /// this type can carry.
    /// </summary>
    ValidationFailure,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum CCVIndType
{
    /// <summary>
    /// The underscore is part of the name and so of the XML text Provided_Legible.
    /// </summary>
    Provided_Legible,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum CCVResultCodeType
{
    /// <summary>
    /// DataExists is 0 and NotProcessed is 4, and each name is matched exactly when a response is
    /// read.
    /// </summary>
    DataExists,
    Match,
    NoMatch,
    NotCheck,
    NotProcessed,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum CHFullNmResType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum CHIDMethodType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum CanDebitTransCodeType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum CardCaptCapType
{
    CapableRetainingCard,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum CardTagType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum CardTypeType
{
    /// <summary>
    /// Amex is 0 and Visa is 5, so a card type never set holds Amex.
    /// </summary>
    Amex,
    DinersClub,
    Discover,
    JCB,
    MasterCard,
    Visa,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum CheckoutIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum ChkEntryMethodType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum ChkSvcPvdrType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum ChkTypeType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum CofSchIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum CofSchdIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum CofSchedIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum ComCardTypeType
{
    BusinessCardPurchaser,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum CustMatIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum CustTelTypeType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum DCCIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum DbAuthIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum DbStoredCrdnIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum DelChrgIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum DelivTypeType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum DfrdPymtPlanType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum DigWltIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum DigWltProgTypeType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum DiscACIType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum DiscAuthIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum DiscAuthTypeType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum EBTTypeType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum ECAStatusType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum EncrptTrgtType
{
    /// <summary>
    /// Only Track1 and Track2 can be written; an unset value holds Track1.
    /// </summary>
    Track1,
    Track2,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum EncrptTypeType
{
    /// <summary>
    /// NotBase64 is the single value this type can carry.
    /// </summary>
    NotBase64,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum EnhdFltPromptNameType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum EschtblTxnType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum ExistingDebtIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum FileTypeType
{
    EMVKD,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum FinAmtIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum FinAuthIndType
{
    /// <summary>
    /// Both names keep their underscores in the XML text. Apl_TransApl_Undefined is 0 and so is the
    /// value of a field never set.
    /// </summary>
    Apl_TransApl_Undefined,
    Preauth_Authonly,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum FndSrcType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum FrdScoreIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum FunCodeType
{
    /// <summary>
    /// The six function codes take 0 to 5, with NoUpdate as 0.
    /// </summary>
    NoUpdate,
    ReqAppQuery,
    ReqNewOrMore,
    ReqResend,
    SaveFile,
    Update,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum GdSoldCdType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum HotelNoShowType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum InfoReqIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum InstallPymtOptionsType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum InstallTypeType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum L3DbCrIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum L3ItemQtyExpType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum L3LineItmDtlIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum L3TaxIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum L3TaxRtExpType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum L3TaxTypeIdType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum LodChargeTypeType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum MCAuthIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum MCMSDIType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum MOTOIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum MOTOIndicatorType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum MTProcessIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum Max3ANYes
{
    /// <summary>
    /// Yes is the single member, so this type can only carry Yes.
    /// </summary>
    Yes,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum Max3ANYesNo
{
    /// <summary>
    /// Here Yes is 0 and No is 1, the reverse of NetAccIndType, so an unset field of this type
    /// holds Yes.
    /// </summary>
    Yes,
    No,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum MembIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum MobileIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum MrktSpecificDataIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum NFTFACHStatType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum NFTFChkTypeType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum NFTFPreFlagType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum NFTFPrimIDTypeType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum NFTFRelTypeType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum NFTFSecIDTypeType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum NFTFVIPIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum NetAccIndType
{
    /// <summary>
    /// No is 0 and Yes is 1, so an unset field holds No, unlike Max3ANYesNo.
    /// </summary>
    No,
    Yes,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum NonUSMerchType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum NumOfProdsType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum OTRProdCatType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum OTRPromptNameType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum PFIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum PLPOSDebitFlgType
{
    Application,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum TermEntryCapabltType
{
    /// <summary>
    /// ICCcontactlessMsrKeyEntry is 0 and MagStripeAndKeyEntry is 1, and their exact casing is the
    /// XML text.
    /// </summary>
    ICCcontactlessMsrKeyEntry,
    MagStripeAndKeyEntry,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum TermLocIndType
{
    /// <summary>
    /// OffPremisesCardAcceptorFacilitySpecified is 0, so an unset location holds it rather than
    /// OnPremisesOfCardAcceptor.
    /// </summary>
    OffPremisesCardAcceptorFacilitySpecified,
    OnPremisesOfCardAcceptor,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum TotReqDateType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum TranInitType
{
    CardAcceptorInitiatedWatermark,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum TranIntgClassType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum TranPurposeType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum TxnTypeType
{
    /// <summary>
    /// The thirteen named transactions take 0 to 12 in this order: Sale 0, Ret 1, Preauth 2,
    /// Preauth_Completion_Response 3, BeginBatch 4, EndBatchCapture 5, BeginSession 6, GMF_Msg 7,
    /// and so on up to Encrypt_and_Tokenize_Card_Data 12. Reordering them changes these numbers but
    /// not the names written as XML.
    /// </summary>
    Sale,
    Ret,
    Preauth,
    Preauth_Completion_Response,
    BeginBatch,
    EndBatchCapture,
    BeginSession,
    GMF_Msg,
    TATokenRequest,
    TAKeyRequest,
    TAIntermediateCARequest,
    EMV_CAKeyID_Presence_Query,
    Encrypt_and_Tokenize_Card_Data,
    // The names Payment_FirstData and DbCtrl use for the same transactions as clsTxn.
    Refund = Ret,
    /// <summary>
    /// Each alias takes the value of the member it names, so PreAuth equals Preauth (2) and
    /// compares equal to it. No new value is added.
    /// </summary>
    PreAuth = Preauth,
    PreAuthCompletion = Preauth_Completion_Response,
    /// <summary>
    /// PreAuthCompletion and Completion both equal Preauth_Completion_Response (3), so three names
    /// share one value.
    /// </summary>
    Completion = Preauth_Completion_Response,
    StartBatchUpload = BeginBatch,
    CompleteBatchUpload = EndBatchCapture,
    /// <summary>
    /// Settlement equals BeginSession (6). A member added after it without an explicit value would
    /// take 7, the value of GMF_Msg. A new transaction therefore needs an explicit value or a place
    /// before the aliases.
    /// </summary>
    Settlement = BeginSession,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum UCAFCollectIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum UPCPLUIndType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum UnitOfMsureType
{
    Unspecified,
}

[Serializable]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
public enum VisaAuthIndType
{
    /// <summary>
    /// Unspecified is 0 here, as in each Unspecified-only enum, which is the value an unset field
    /// already holds.
    /// </summary>
    Unspecified,
}
