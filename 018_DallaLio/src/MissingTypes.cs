// Types the generated XmlSerializer classes beside this file name but no file held: written from their
// uses only. Item*ChoiceType enums hold the element names of the [XmlElement] list of their choice field;
// the other enums and classes appear only as field types, with no member used, so they are declared empty.

[System.SerializableAttribute()]
public partial class AddRecurringScheduleRecurringTransactionDetailsIntervalWeekly {
}

[System.SerializableAttribute()]
public partial class HotelCheckInExtraCharges {
}

[System.SerializableAttribute()]
public partial class HotelNoShowPaymentExtraCharges {
}

[System.SerializableAttribute()]
public partial class SaleCustomerDetails {
}

[System.SerializableAttribute()]
public partial class SaleEmvTags {
}

[System.SerializableAttribute()]
public partial class SaleNfcTags {
}

[System.SerializableAttribute()]
public partial class SaleResponseBalanceAmount {
}

[System.SerializableAttribute()]
public partial class SaleSplitTenderPayment {
}

[System.SerializableAttribute()]
public partial class SearchInvoiceResponseInvoiceDetailsBillingInfo {
}

[System.SerializableAttribute()]
public partial class SearchInvoiceResponseInvoiceDetailsInvoiceDiscountDetails {
}

[System.SerializableAttribute()]
public partial class SearchInvoiceResponseInvoiceDetailsShippingInfo {
}

[System.SerializableAttribute()]
public partial class SearchProductResponseCategoryDetails {
}

[System.SerializableAttribute()]
public partial class SearchRecurringScheduleResponseRecurringDetailsWalletDetailsAccountDetails {
}

[System.SerializableAttribute()]
public partial class SearchRecurringScheduleResponseRecurringDetailsWalletDetailsCardDetails {
}

[System.SerializableAttribute()]
public partial class UpdateRecurringScheduleRecurringTransactionDetailsIntervalWeekly {
}

[System.SerializableAttribute()]
public partial class UpdateRecurringScheduleWalletDetailsAccountDetails {
}

[System.SerializableAttribute()]
public partial class UpdateRecurringScheduleWalletDetailsCardDetails {
}

[System.SerializableAttribute()]
public partial class UpdateRecurringScheduleWalletDetailsTransactionPaymentTypeDetails {
}

[System.SerializableAttribute()]
public partial class productInfoAdvanceProductDetails {
}

[System.SerializableAttribute()]
public partial class productInfoTaxDetails {
}

[System.SerializableAttribute()]
public partial class updateProductInfoAdvanceProductDetails {
}

[System.SerializableAttribute()]
public partial class updateProductInfoAdvanceProductDetailsModifierDetailsModifierOptionDetails {
}

[System.SerializableAttribute()]
public partial class updateProductInfoTaxDetails {
}

/// <summary>
/// Having no members, this enum's default value 0 carries no name: ToString() gives "0", and
/// Enum.IsDefined returns false for it, as it does for every other number.
/// </summary>
[System.SerializableAttribute()]
public enum CouponValidationCardOnFile {
}

[System.SerializableAttribute()]
public enum CouponValidationPartialAuthSupport {
}

/// <summary>
/// Any int still fits by cast, e.g. (CouponValidationResponseDiscountType)2 holds 2, because an
/// enum's range is that of its underlying int, not its list of names.
/// </summary>
[System.SerializableAttribute()]
public enum CouponValidationResponseDiscountType {
}

[System.SerializableAttribute()]
public enum DebitSaleAuthorizationIndicator {
}

/// <summary>
/// Each empty enum is a type of its own: a value of this one can't be assigned to
/// EbtCashWithdrawalMaxPinLength or any other without an explicit cast.
/// </summary>
[System.SerializableAttribute()]
public enum EbtCashWithdrawalCardholderAuthenticationMethod {
}

[System.SerializableAttribute()]
public enum EbtCashWithdrawalMaxPinLength {
}

[System.SerializableAttribute()]
public enum EbtCashWithdrawalTerminalAuthenticationCapability {
}

[System.SerializableAttribute()]
public enum EbtCashWithdrawalTerminalCapability {
}

[System.SerializableAttribute()]
public enum EbtCashWithdrawalTerminalOperatingEnvironment {
}

[System.SerializableAttribute()]
public enum EbtCashWithdrawalTerminalOutputCapability {
}

/// <summary>
/// Enum.GetNames and Enum.GetValues on this type return empty arrays, so code that enumerates its
/// choices finds none.
/// </summary>
[System.SerializableAttribute()]
public enum GetMerchantProfileResponseForceAuthorizationTransaction {
}

[System.SerializableAttribute()]
public enum GetMerchantProfileResponseForceReCreditTransaction {
}

[System.SerializableAttribute()]
public enum GetMerchantProfileResponsePinDebitTransaction {
}

[System.SerializableAttribute()]
public enum GetMerchantProfileResponseRecurringTransaction {
}

[System.SerializableAttribute()]
public enum GetMerchantProfileResponseTipOption {
}

/// <summary>
/// Enum.Parse accepts a numeric string such as "3" and returns (GiftCardActivateResponseCardType)3,
/// but it throws for any name, since none is declared.
/// </summary>
[System.SerializableAttribute()]
public enum GiftCardActivateResponseCardType {
}

[System.SerializableAttribute()]
public enum GiftCardActivateStatus {
}

[System.SerializableAttribute()]
public enum GiftCardSaleCommercialCardLevel {
}

[System.SerializableAttribute()]
public enum HotelCheckInChargeType {
}

[System.SerializableAttribute()]
public enum HotelCheckInPrestigiousPropertyIndicator {
}

[System.SerializableAttribute()]
public enum HotelNoShowPaymentChargeType {
}

[System.SerializableAttribute()]
public enum HotelNoShowPaymentPrestigiousPropertyIndicator {
}

/// <summary>
/// Combining values with | compiles without [Flags]: (OfflineSaleStatus)1 | (OfflineSaleStatus)2
/// yields 3, and ToString() shows "3" because no name matches.
/// </summary>
[System.SerializableAttribute()]
public enum OfflineSaleStatus {
}

[System.SerializableAttribute()]
public enum ReturnAdditionalAmountDetailsAdditionalAmountSign {
}

[System.SerializableAttribute()]
public enum ReturnAdditionalAmountDetailsAdditionalAmountType {
}

[System.SerializableAttribute()]
public enum ReturnMPosAcceptanceDeviceType {
}

[System.SerializableAttribute()]
public enum SaleAdditionalAmountDetailsAdditionalAmountSign {
}

[System.SerializableAttribute()]
public enum SaleAdditionalAmountDetailsAdditionalAmountType {
}

/// <summary>
/// default(SaleBillingType) is 0, so an object whose field of this type is never assigned still
/// holds 0 there.
/// </summary>
[System.SerializableAttribute()]
public enum SaleBillingType {
}

[System.SerializableAttribute()]
public enum SaleCardDataInputMode {
}

[System.SerializableAttribute()]
public enum SaleCardDataOutputCapability {
}

[System.SerializableAttribute()]
public enum SaleCardPresentDetail {
}

[System.SerializableAttribute()]
public enum SaleCardholderAuthenticationEntity {
}

[System.SerializableAttribute()]
public enum SaleCardholderAuthenticationMethod {
}

[System.SerializableAttribute()]
public enum SaleCardholderPresentDetail {
}

[System.SerializableAttribute()]
public enum SaleEciIndicator {
}

[System.SerializableAttribute()]
public enum SaleEmvFallbackCondition {
}

[System.SerializableAttribute()]
public enum SaleHealthCareAccountType {
}

[System.SerializableAttribute()]
public enum SaleIsQualifiedIIAS {
}

[System.SerializableAttribute()]
public enum SaleLastChipRead {
}

[System.SerializableAttribute()]
public enum SaleMaxPinLength {
}

[System.SerializableAttribute()]
public enum SaleNoIndividualTransactionReceipt {
}

[System.SerializableAttribute()]
public enum SaleProgramProtocol {
}

/// <summary>
/// Comparisons work on the underlying number only: two SaleResponseAci values are equal exactly
/// when their ints are, and there are no names to compare.
/// </summary>
[System.SerializableAttribute()]
public enum SaleResponseAci {
}

[System.SerializableAttribute()]
public enum SaleResponseAdditionalAmountAndAccountTypeAccountType {
}

[System.SerializableAttribute()]
public enum SaleResponseAdditionalAmountAndAccountTypeAmountSign {
}

[System.SerializableAttribute()]
public enum SaleResponseAdditionalAmountAndAccountTypeAmountType {
}

[System.SerializableAttribute()]
public enum SaleResponseAddressVerificationCode {
}

[System.SerializableAttribute()]
public enum SaleResponseCardHolderVerificationCode {
}

[System.SerializableAttribute()]
public enum SaleResponseCardType {
}

[System.SerializableAttribute()]
public enum SaleResponseCavvResponseCode {
}

[System.SerializableAttribute()]
public enum SaleResponseCommercialCard {
}

[System.SerializableAttribute()]
public enum SaleResponseCvvVerificationCode {
}

[System.SerializableAttribute()]
public enum SaleResponseTransactionIntegrityClassification {
}

[System.SerializableAttribute()]
public enum SaleResponseUcafCollectionIndicator {
}

/// <summary>
/// Enum.TryParse with any name returns false here and leaves its out value at 0.
/// </summary>
[System.SerializableAttribute()]
public enum SaleSecurityProtocol {
}

[System.SerializableAttribute()]
public enum SaleSplitTenderConsolidatedReceipt {
}

[System.SerializableAttribute()]
public enum SaleTerminalAuthenticationCapability {
}

[System.SerializableAttribute()]
public enum SaleTerminalCapability {
}

[System.SerializableAttribute()]
public enum SaleTerminalCardCaptureCapability {
}

[System.SerializableAttribute()]
public enum SaleTerminalOperatingEnvironment {
}

[System.SerializableAttribute()]
public enum SaleTerminalOutputCapability {
}

[System.SerializableAttribute()]
public enum SaleUcafCollectionIndicator {
}

[System.SerializableAttribute()]
public enum SaleWalletSource {
}

/// <summary>
/// A switch over this enum can only use numeric case labels cast to the type, such as case
/// (SearchInvoiceResponseInvoiceDetailsCommercialCardLevel)1, because there are no members to name.
/// </summary>
[System.SerializableAttribute()]
public enum SearchInvoiceResponseInvoiceDetailsCommercialCardLevel {
}

[System.SerializableAttribute()]
public enum SearchInvoiceResponseInvoiceDetailsSendMail {
}

[System.SerializableAttribute()]
public enum SearchProductIncludeImages {
}

[System.SerializableAttribute()]
public enum SearchProductResponseCustomFieldType {
}

[System.SerializableAttribute()]
public enum SearchProductResponseDiscountEligibility {
}

[System.SerializableAttribute()]
public enum SearchProductResponseInventoryTracking {
}

[System.SerializableAttribute()]
public enum SearchProductResponseProductStatus {
}

[System.SerializableAttribute()]
public enum SearchProductSearchLevel {
}

[System.SerializableAttribute()]
public enum SearchRecurringScheduleResponseRecurringDetailsRecurringTransactionDetailsBillPayment {
}

[System.SerializableAttribute()]
public enum SearchRecurringScheduleResponseRecurringDetailsRecurringTransactionDetailsBillingType {
}

[System.SerializableAttribute()]
public enum SearchRecurringScheduleResponseRecurringDetailsRecurringTransactionDetailsScheduleStatus {
}

[System.SerializableAttribute()]
public enum SearchRecurringScheduleResponseRecurringDetailsRecurringTransactionDetailsSecCode {
}

[System.SerializableAttribute()]
public enum SearchRecurringScheduleResponseRecurringDetailsWalletDetailsStatus {
}

/// <summary>
/// Adding members later gives names to numbers already in use: the first member declared gets 0,
/// the value every unassigned field of this type holds now.
/// </summary>
[System.SerializableAttribute()]
public enum SetTaxCategoryResponseStatus {
}

[System.SerializableAttribute()]
public enum StoreDeviceProfileSalesTax {
}

[System.SerializableAttribute()]
public enum StoreDeviceProfileSignatureOnAuth {
}

[System.SerializableAttribute()]
public enum StoreDeviceProfileTip {
}

[System.SerializableAttribute()]
public enum UpdateCustomerGroupGroupDetailsGroupStatus {
}

[System.SerializableAttribute()]
public enum UpdateProductVariationVariationDetailsAvailableInventoryOperation {
}

[System.SerializableAttribute()]
public enum UpdateProductVariationVariationDetailsInventoryTracking {
}

[System.SerializableAttribute()]
public enum UpdateProductVariationVariationDetailsVariationOptionDetailsVariationOptionStatus {
}

[System.SerializableAttribute()]
public enum UpdateProductVariationVariationDetailsVariationStatus {
}

[System.SerializableAttribute()]
public enum UpdateRecurringPaymentRecurringTransactionDetailsPaymentStatus {
}

[System.SerializableAttribute()]
public enum UpdateRecurringScheduleRecurringTransactionDetailsBillPayment {
}

/// <summary>
/// Equals and GetHashCode follow the int value, so as dictionary keys these enums are told apart by
/// number alone.
/// </summary>
[System.SerializableAttribute()]
public enum UpdateRecurringScheduleRecurringTransactionDetailsBillingType {
}

[System.SerializableAttribute()]
public enum UpdateRecurringScheduleRecurringTransactionDetailsRecurringProfileType {
}

[System.SerializableAttribute()]
public enum UpdateRecurringScheduleRecurringTransactionDetailsScheduleStatus {
}

[System.SerializableAttribute()]
public enum UpdateRecurringScheduleRecurringTransactionDetailsSecCode {
}

[System.SerializableAttribute()]
public enum UpdateRecurringScheduleRecurringTransactionDetailsTaxIndicator {
}

[System.SerializableAttribute()]
public enum UpdateRecurringScheduleWalletDetailsStatus {
}

[System.SerializableAttribute()]
public enum VoidAdditionalAmountDetailsAdditionalAmountSign {
}

[System.SerializableAttribute()]
public enum VoidAdditionalAmountDetailsAdditionalAmountType {
}

[System.SerializableAttribute()]
public enum VoidVoidReason {
}

/// <summary>
/// cardDataSourceType, countryCode, currencyCodeType and the other lower-case names below keep the
/// casing the serializer classes use; C# type names are case-sensitive, so CountryCode would be a
/// different type.
/// </summary>
[System.SerializableAttribute()]
public enum cardDataSourceType {
}

[System.SerializableAttribute()]
public enum countryCode {
}

[System.SerializableAttribute()]
public enum currencyCodeType {
}

[System.SerializableAttribute()]
public enum customProductFieldCustomFieldType {
}

[System.SerializableAttribute()]
public enum encryptionTypeType {
}

[System.SerializableAttribute()]
public enum productInfoAdvanceProductDetailsModifierDetailsModifierDefault {
}

[System.SerializableAttribute()]
public enum productInfoAdvanceProductDetailsModifierDetailsModifierNoPrice {
}

[System.SerializableAttribute()]
public enum productInfoAdvanceProductDetailsModifierDetailsModifierOptionDetailsModifierOptionDefault {
}

[System.SerializableAttribute()]
public enum productInfoAdvanceProductDetailsModifierDetailsModifierOptionDetailsModifierOptionNoPrice {
}

[System.SerializableAttribute()]
public enum productInfoDiscountEligibility {
}

[System.SerializableAttribute()]
public enum productInfoInventoryTracking {
}

[System.SerializableAttribute()]
public enum productInfoProductStatus {
}

[System.SerializableAttribute()]
public enum productResultUpcUnitOfMeasurement {
}

/// <summary>
/// Like countryCode, stateCode holds no names, so its values can only be set by casting from an
/// int.
/// </summary>
[System.SerializableAttribute()]
public enum stateCode {
}

[System.SerializableAttribute()]
public enum tokenRequiredType {
}

[System.SerializableAttribute()]
public enum upcProductInfoUpcUnitOfMeasurement {
}

/// <summary>
/// IncludeInSchema=false keeps this enum out of XSD schemas exported from these types, since it
/// only steers which element name is used; parentEAN is 0 and parentUPC is 1.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum Item1ChoiceType {
    /// <summary>
    /// Member names are matched to element names exactly, case included, so renaming parentEAN to
    /// ParentEAN would break the match. Being 0, parentEAN is also what an unassigned choice field
    /// of this type holds.
    /// </summary>
    parentEAN,
    parentUPC,
}

/// <summary>
/// externalReferenceID is 0 and transactionID is 1, following the declaration order, which here is
/// alphabetical.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum Item1ChoiceType3 {
    externalReferenceID,
    transactionID,
}

/// <summary>
/// Item1ChoiceType6, 7 and 9 and the HpsGateway Item1ChoiceType10 list the same two names, with
/// hotelFolioNumber 0 and roomNumber 1, yet they are distinct types with no implicit conversion
/// between them.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum Item1ChoiceType6 {
    hotelFolioNumber,
    roomNumber,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum Item1ChoiceType7 {
    hotelFolioNumber,
    roomNumber,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum Item1ChoiceType9 {
    hotelFolioNumber,
    roomNumber,
}

/// <summary>
/// It has the same names and numbers as Item1ChoiceType3, so a cast between the two maps
/// externalReferenceID to externalReferenceID (0) and transactionID to transactionID (1).
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum Item1ChoiceType14 {
    externalReferenceID,
    transactionID,
}

/// <summary>
/// ean is 0 and upc is 1; inserting a member between them, say a name sorting after ean, would move
/// upc to 2 and change what any stored number means.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType {
    ean,
    upc,
}

/// <summary>
/// Every manifest/transactionKey enum from here on gives manifest 0 and transactionKey 1, so each
/// stays bound to its own choice field, yet a numeric cast between any two keeps the element name.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType12 {
    manifest,
    transactionKey,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType25 {
    manifest,
    transactionKey,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType26 {
    manifest,
    transactionKey,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType28 {
    manifest,
    transactionKey,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType32 {
    manifest,
    transactionKey,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType33 {
    manifest,
    transactionKey,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType35 {
    manifest,
    transactionKey,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType46 {
    manifest,
    transactionKey,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType50 {
    manifest,
    transactionKey,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType51 {
    manifest,
    transactionKey,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType52 {
    manifest,
    transactionKey,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType53 {
    manifest,
    transactionKey,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType54 {
    manifest,
    transactionKey,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType55 {
    manifest,
    transactionKey,
}

/// <summary>
/// emailID is 0 and userID is 1; as the first member, emailID is the value of an unassigned field
/// of this type.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType62 {
    emailID,
    userID,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType65 {
    manifest,
    transactionKey,
}

/// <summary>
/// Ten names are valued 0 to 9 in alphabetical order, not by period length: biweekly 0, daily 1,
/// monthly 6, weekly 8, yearly 9.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType104 {
    /// <summary>
    /// biweekly and fortnightly are separate names, 0 and 4, and each is matched to its own element
    /// name.
    /// </summary>
    biweekly,
    daily,
    everyEightWeeks,
    everyFourWeeks,
    fortnightly,
    halfYearly,
    monthly,
    quarterly,
    weekly,
    yearly,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType105 {
    manifest,
    transactionKey,
}

/// <summary>
/// The same ten names appear in the same order as in ItemChoiceType104, so the numbers line up name
/// for name; for example, quarterly is 7 in both.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType107 {
    biweekly,
    daily,
    everyEightWeeks,
    everyFourWeeks,
    fortnightly,
    halfYearly,
    monthly,
    quarterly,
    weekly,
    yearly,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemChoiceType128 {
    manifest,
    transactionKey,
}

/// <summary>
/// firstName is 0, lastName 1 and nameOnAccount 2; each name must match its [XmlElement] element
/// name exactly, case included.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum Items1ChoiceType2 {
    firstName,
    lastName,
    nameOnAccount,
}

/// <summary>
/// Five names run from accountDetails at 0 through transactionID at 4; originateDate is 3.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemsChoiceType8 {
    accountDetails,
    achSecCode,
    externalReferenceID,
    originateDate,
    transactionID,
}

/// <summary>
/// Fifty names are valued 0 to 49 in alphabetical order, so cardDataInputMode is 0 and
/// ucafCollectionIndicator is 49; adding one in the middle renumbers every name after it.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemsChoiceType9 {
    cardDataInputMode,
    cardDataOutputCapability,
    cardHolderName,
    cardNumber,
    cardOnFileTransactionIdentifier,
    cardPresentDetail,
    cardholderAuthenticationEntity,
    cardholderAuthenticationMethod,
    cardholderPresentDetail,
    cvv2,
    digitalPaymentCryptogram,
    directoryServerTransactionID,
    eciIndicator,
    emulatedTrackData,
    emvContactlessToContactChip,
    emvFallbackCondition,
    emvTags,
    expirationDate,
    externalReferenceID,
    lastChipRead,
    mPosAcceptanceDeviceType,
    maxPinLength,
    panReferenceIdentifier,
    paymentAccountReference,
    paymentAppVersion,
    paymentFacilitatorIdentifier,
    paymentFacilitatorName,
    /// <summary>
    /// pin is 27 and pinKsn is 28, counting from cardDataInputMode at 0.
    /// </summary>
    pin,
    pinKsn,
    programProtocol,
    secureCode,
    securityProtocol,
    subMerchantCity,
    subMerchantCountryCode,
    subMerchantEmailID,
    subMerchantIdentifier,
    subMerchantName,
    subMerchantPhone,
    subMerchantPostalCode,
    subMerchantStateCode,
    terminalAuthenticationCapability,
    terminalCapability,
    terminalCardCaptureCapability,
    terminalOperatingEnvironment,
    terminalOutputCapability,
    /// <summary>
    /// track1Data is 45, track2Data 46 and track3Data 47, far from their places in the smaller card
    /// enums below.
    /// </summary>
    track1Data,
    track2Data,
    track3Data,
    transactionID,
    ucafCollectionIndicator,
}

/// <summary>
/// Seven card-entry names: cardNumber 0, cvv2 1, emulatedTrackData 2, expirationDate 3, track1Data
/// 4, track2Data 5, track3Data 6. ItemsChoiceType15, 17 and 38 repeat them with the same numbers.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemsChoiceType14 {
    cardNumber,
    cvv2,
    emulatedTrackData,
    expirationDate,
    track1Data,
    track2Data,
    track3Data,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemsChoiceType15 {
    cardNumber,
    cvv2,
    emulatedTrackData,
    expirationDate,
    track1Data,
    track2Data,
    track3Data,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemsChoiceType17 {
    cardNumber,
    cvv2,
    emulatedTrackData,
    expirationDate,
    track1Data,
    track2Data,
    track3Data,
}

/// <summary>
/// Without cvv2, every later name moves down one: track1Data is 3 here but 4 in ItemsChoiceType14,
/// so a numeric cast of ItemsChoiceType14.track1Data to this type gives track2Data. Converting by
/// name through ToString and Enum.Parse keeps the element.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemsChoiceType22 {
    cardNumber,
    emulatedTrackData,
    expirationDate,
    track1Data,
    track2Data,
    track3Data,
}

/// <summary>
/// ItemsChoiceType23, 24 and 25 repeat the six names and numbers of ItemsChoiceType22, so numeric
/// casts among these four keep each name.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemsChoiceType23 {
    cardNumber,
    emulatedTrackData,
    expirationDate,
    track1Data,
    track2Data,
    track3Data,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemsChoiceType24 {
    cardNumber,
    emulatedTrackData,
    expirationDate,
    track1Data,
    track2Data,
    track3Data,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemsChoiceType25 {
    cardNumber,
    emulatedTrackData,
    expirationDate,
    track1Data,
    track2Data,
    track3Data,
}

/// <summary>
/// Six chip and contactless names run from emvContactlessToContactChip at 0 through
/// paymentAppVersion at 5, with nfcTags at 4; pin and pinKsn, present in the Items1ChoiceType enums
/// of the other namespaces, are absent.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemsChoiceType26 {
    emvContactlessToContactChip,
    emvFallbackCondition,
    emvTags,
    lastChipRead,
    nfcTags,
    paymentAppVersion,
}

/// <summary>
/// Five names, with neither cvv2 nor track3Data: cardNumber 0, emulatedTrackData 1, expirationDate
/// 2, track1Data 3, track2Data 4.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemsChoiceType32 {
    cardNumber,
    emulatedTrackData,
    expirationDate,
    track1Data,
    track2Data,
}

/// <summary>
/// Thirteen names are sorted alphabetically, so the numbers are not month numbers: april 0,
/// december 2, everyMonth 3, january 5, september 12.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemsChoiceType33 {
    april,
    august,
    december,
    everyMonth,
    february,
    january,
    july,
    june,
    march,
    may,
    november,
    october,
    september,
}

/// <summary>
/// It has the same thirteen names and numbers as ItemsChoiceType33, so january is 5 in both and a
/// cast keeps the name.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemsChoiceType35 {
    april,
    august,
    december,
    everyMonth,
    february,
    january,
    july,
    june,
    march,
    may,
    november,
    october,
    september,
}

/// <summary>
/// It repeats ItemsChoiceType14 name for name and number for number, including cvv2 at 1.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemsChoiceType38 {
    cardNumber,
    cvv2,
    emulatedTrackData,
    expirationDate,
    track1Data,
    track2Data,
    track3Data,
}
