using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AchAccountDetailsAccountType
{
    CHECKING,
    SAVING,
    CREDIT,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AchAchSecCode
{
    CCD,
    POP,
    PPD,
    TEL,
    WEB,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AchResubmitAccountDetailsAccountType
{
    CHECKING,
    SAVING,
    CREDIT,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AchReturnAccountDetailsAccountType
{
    CHECKING,
    SAVING,
    CREDIT,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AchReturnAchSecCode
{
    CCD,
    POP,
    PPD,
    TEL,
    WEB,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum ActivateMerchantGenerateKeyOperatorType
{
    G,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum ActivateMerchantGenerateKeyResponseDeviceDetailsDeviceStatus
{
    ENABLED,
    DISABLED,
    REINSTALL,
    SETUP,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum ActivateMerchantGenerateKeyResponseDeviceDetailsDeviceType
{
    COUNTER_PASS,
    WEB_PASS,
    KIOSK_PASS,
    GATEWAY,
    MOBILE_PASS,
    POS_PASS,
    THP,
    TSEP,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum ActivateMerchantGenerateKeyRetrieveExistingTransactionKey
{
    YES,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum ActivateMerchantResponseDeviceDetailsDeviceType
{
    COUNTER_PASS,
    WEB_PASS,
    KIOSK_PASS,
    GATEWAY,
    MOBILE_PASS,
    POS_PASS,
    THP,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddCustomerWalletDetailsAccountDetailsAccountType
{
    CHECKING,
    SAVING,
    CREDIT,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddCustomerWalletDetailsStatus
{
    ACTIVE,
    INACTIVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddDiscountDiscountDetailsApplicableToProduct
{
    YES,
    NO,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddDiscountDiscountDetailsApplicableToTransaction
{
    YES,
    NO,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddDiscountDiscountDetailsStackable
{
    YES,
    NO,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddModifierCategoryCategoryDetailsCategoryStatus
{
    ACTIVE,
    INACTIVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddProductCategoryCategoryDetailsCategoryStatus
{
    ACTIVE,
    INACTIVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddProductModifierModifierDetailsModifierOptionDetailsModifierOptionStatus
{
    ACTIVE,
    INACTIVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddProductModifierModifierDetailsModifierStatus
{
    ACTIVE,
    INACTIVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddProductVariationVariationDetailsInventoryTracking
{
    YES,
    NO,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddProductVariationVariationDetailsVariationOptionDetailsVariationOptionStatus
{
    ACTIVE,
    INACTIVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddProductVariationVariationDetailsVariationStatus
{
    ACTIVE,
    INACTIVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddRecurringScheduleRecurringTransactionDetailsBillPayment
{
    Y,
    N,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddRecurringScheduleRecurringTransactionDetailsBillingType
{
    INSTALLMENT,
    FIXED_AMOUNT_RECURRING,
    SINGLE_INSTALLMENT,
    VARIABLE_AMOUNT_RECURRING,
    ONE_TIME_RETURN,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddRecurringScheduleRecurringTransactionDetailsRecurringProfileType
{
    AUTOMATIC,
    MANUAL,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddRecurringScheduleRecurringTransactionDetailsSecCode
{
    CCD,
    PPD,
    TEL,
    WEB,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddRecurringScheduleRecurringTransactionDetailsTaxIndicator
{
    TOTAL,
    SALE,
    SERVICE,
    DUTY,
    VAT,
    ALTERNATE,
    NATIONAL,
    TAX_EXEMPT,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddRecurringScheduleResponseCardType
{
    V,
    M,
    R,
    X,
    J,
    I,
    G,
    E,
    U,
    UNIONPAY,
    PAYPAL,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddRecurringScheduleWalletDetailsAccountDetailsAccountType
{
    CHECKING,
    SAVING,
    CREDIT,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddRecurringScheduleWalletDetailsStatus
{
    ACTIVE,
    INACTIVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddRoleOperationDetailsOperationStatus
{
    ACTIVE,
    INACTIVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AddUserOperationDetailsOperationStatus
{
    ACTIVE,
    INACTIVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AssociateDiscountToCategoryCategoryDetailsAssociationStatus
{
    ADD,
    REMOVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AssociateDiscountToCustomerCustomerDetailsAssociationStatus
{
    ADD,
    REMOVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AssociateDiscountToGroupGroupDetailsAssociationStatus
{
    ADD,
    REMOVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AssociateDiscountToProductProductDetailsAssociationStatus
{
    ADD,
    REMOVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AssociateGroupToCustomerCustomerDetailsAssociationStatus
{
    ADD,
    REMOVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AssociateModifierCategoryToModifierModifierDetailsAssociationStatus
{
    ADD,
    REMOVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AssociateModifierCategoryToProductCategoryProductCategoryDetailsAssociationStatus
{
    ADD,
    REMOVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AssociateModifierCategoryToProductProductDetailsAssociationStatus
{
    ADD,
    REMOVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AssociateModifierToModifierCategoryCategoryDetailsAssociationStatus
{
    ADD,
    REMOVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AssociateModifierToProductModifierDefault
{
    YES,
    NO,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AssociateModifierToProductProductDetailsAssociationStatus
{
    ADD,
    REMOVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AssociateProductCategoryToModifierCategoryModifierCategoryDetailsAssociationStatus
{
    ADD,
    REMOVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AssociateProductToDiscountDiscountDetailsAssociationStatus
{
    ADD,
    REMOVE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AuthAuthorizationIndicator
{
    PREAUTH,
    FINAL,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AuthIndustryType
{
    DEBT_REPAYMENT,
    HEALTHCARE,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum AuthMPosAcceptanceDeviceType
{
    [XmlEnum("0")]
    Item0,
    [XmlEnum("1")]
    Item1,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum BalanceInquiryMPosAcceptanceDeviceType
{
    [XmlEnum("0")]
    Item0,
    [XmlEnum("1")]
    Item1,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum CaptureResponseCardType
{
    V,
    M,
    R,
    X,
    J,
    I,
    G,
    E,
    U,
    UNIONPAY,
    PAYPAL,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum CardAuthenticationMPosAcceptanceDeviceType
{
    [XmlEnum("0")]
    Item0,
    [XmlEnum("1")]
    Item1,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum CardVerificationEciIndicator
{
    [XmlEnum("5")]
    Item5,
    [XmlEnum("6")]
    Item6,
    [XmlEnum("7")]
    Item7,
    A,
    [XmlEnum("1")]
    Item1,
    [XmlEnum("2")]
    Item2,
    [XmlEnum("3")]
    Item3,
    [XmlEnum("4")]
    Item4,
    [XmlEnum("8")]
    Item8,
    R,
    T,
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.33440")]
[XmlType(AnonymousType = true)]
public enum CardVerificationMPosAcceptanceDeviceType
{
    [XmlEnum("0")]
    Item0,
    [XmlEnum("1")]
    Item1,
}
