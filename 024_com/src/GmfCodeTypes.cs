using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("POSCondCode", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum POSCondCodeType
{
    [XmlEnum("00")]
    Item00,
    [XmlEnum("01")]
    Item01,
    [XmlEnum("02")]
    Item02,
    [XmlEnum("03")]
    Item03,
    [XmlEnum("04")]
    Item04,
    [XmlEnum("05")]
    Item05,
    [XmlEnum("06")]
    Item06,
    [XmlEnum("08")]
    Item08,
    [XmlEnum("59")]
    Item59,
    [XmlEnum("71")]
    Item71,
    // The names clsTxn uses (00 normal presentment, 06 preauthorized request).
    CardPresentMerchantPresent = Item00,
    Preauthorization = Item06,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("POSEntryModeChg", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum POSEntryModeChgType
{
    Y,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("PartAuthrztnApprvlCapablt", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum PartAuthrztnApprvlCapabltType
{
    [XmlEnum("0")]
    Item0,
    [XmlEnum("1")]
    Item1,
    // The name clsTxn uses (1: partial approval capable).
    PartialReversalPartialApprovalVoidSale = Item1,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("PartShipInd", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum PartShipIndType
{
    Partial,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("PmntTypeId", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum PmntTypeIdType
{
    P2P,
    P2PBankInit,
    P2PCard,
    MerchDisb,
    GovDisb,
    FundsDisb,
    OLGambling,
    WltTrnsfr,
    LoyaltyOfrs,
    GamblingPay,
    B2B,
    PayrollDisb,
    MerchInitMT,
    MerchInstFund,
    A2A,
    TopUp,
    FundsTrnsfr,
    AgentCashOut,
    CCBillPay,
    Cash2ATM,
    Cash2Card,
    CashDeposit,
    Transfer2Card,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("PrintInd", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum PrintIndType
{
    Y,
    N,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("ProgramID", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum ProgramIDType
{
    InComm,
    Solspark,
    Blackhawk,
    NetSpend,
    ConnectPay,
    PayPalVenmoQRC,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("ProgramInd", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum ProgramIndType
{
    [XmlEnum("1")]
    Item1,
    [XmlEnum("2")]
    Item2,
    [XmlEnum("3")]
    Item3,
    [XmlEnum("4")]
    Item4,
    [XmlEnum("5")]
    Item5,
    [XmlEnum("6")]
    Item6,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("ProgramProtocol", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum ProgramProtocolType
{
    [XmlEnum("1")]
    Item1,
    [XmlEnum("2")]
    Item2,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("PropTknFlg", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum PropTknFlgType
{
    [XmlEnum("1")]
    Item1,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("PymntSvc", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum PymntSvcType
{
    Incrmnt,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("PymtType", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum PymtTypeType
{
    AltCNP,
    Check,
    Credit,
    Debit,
    EBT,
    Fleet,
    PLDebit,
    Prepaid,
    PvtLabl,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("QCI", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum QCIType
{
    Y,
    N,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("RPS", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum RPSType
{
    [XmlEnum("0")]
    Item0,
    [XmlEnum("1")]
    Item1,
    [XmlEnum("2")]
    Item2,
    [XmlEnum("3")]
    Item3,
    [XmlEnum("4")]
    Item4,
    [XmlEnum("5")]
    Item5,
    [XmlEnum("6")]
    Item6,
    [XmlEnum("7")]
    Item7,
    [XmlEnum("8")]
    Item8,
    [XmlEnum("9")]
    Item9,
    // Name clsTxn uses.
    CardPresent,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("ReAuthInd", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum ReAuthIndType
{
    Y,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("RecvCtryCode", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum RecvCtryCodeType
{
    [XmlEnum("840")]
    Item840,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("RefundType", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum RefundTypeType
{
    Online,
    AuthOnly,
    AuthAndSettle,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("RegUserInd", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum RegUserIndType
{
    Y,
    N,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("ReloadType", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum ReloadTypeType
{
    PinOnRecpt,
    TopUp,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("RentalTaxInd", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum RentalTaxIndType
{
    [XmlEnum("0")]
    Item0,
    [XmlEnum("1")]
    Item1,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("ReversalInd", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum ReversalIndType
{
    Timeout,
    Void,
    VoidFr,
    TORVoid,
    Partial,
    EditErr,
    MACVeri,
    MACSync,
    EncrErr,
    SystErr,
    // The names clsTxn uses for the reversals Payment_FirstData asks for.
    full = Void,
    partial = Partial,
    isoreversal = Timeout,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("RtFallbackInd", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum RtFallbackIndType
{
    No,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("SAACI", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum SAACIType
{
    I,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("SAMrktSpecificDataInd", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum SAMrktSpecificDataIndType
{
    B,
    G,
    H,
    Q,
    // clsTxn: no indicator.
    None,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("SVActType", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum SVActTypeType
{
    C,
    F,
    P,
    S,
    V,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("Safekey", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum SafekeyType
{
    [XmlEnum("0")]
    Item0,
    [XmlEnum("1")]
    Item1,
    [XmlEnum("2")]
    Item2,
    [XmlEnum("3")]
    Item3,
    [XmlEnum("4")]
    Item4,
    [XmlEnum("5")]
    Item5,
    [XmlEnum("6")]
    Item6,
    [XmlEnum("7")]
    Item7,
    [XmlEnum("8")]
    Item8,
    [XmlEnum("9")]
    Item9,
    A,
    B,
    C,
    D,
    I,
    U,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("SctyLvl", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum SctyLvlType
{
    Tknizatn,
    EncrptTknizatn,
    // The names clsTxn uses.
    Plaintext = Tknizatn,
    Encrypted = EncrptTknizatn,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("SecDataDowngrade", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum SecDataDowngradeType
{
    SecDataMissing,
    SecDataInvalid,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("SendCtryCode", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum SendCtryCodeType
{
    [XmlEnum("840")]
    Item840,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("ServLvl", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum ServLvlType
{
    F,
    S,
    N,
    X,
    O,
    [XmlEnum("0")]
    Item0,
    [XmlEnum("1")]
    Item1,
    [XmlEnum("2")]
    Item2,
    [XmlEnum("3")]
    Item3,
    [XmlEnum("4")]
    Item4,
    [XmlEnum("5")]
    Item5,
    [XmlEnum("6")]
    Item6,
    [XmlEnum("7")]
    Item7,
    [XmlEnum("8")]
    Item8,
    [XmlEnum("9")]
    Item9,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("SettleInd", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum SettleIndType
{
    [XmlEnum("1")]
    Item1,
    [XmlEnum("2")]
    Item2,
    [XmlEnum("3")]
    Item3,
    // Name clsTxn uses.
    LeaveChargeToMerchantSettlementActivity,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("SettleTxnType", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum SettleTxnTypeType
{
    [XmlEnum("1")]
    Item1,
    [XmlEnum("2")]
    Item2,
    [XmlEnum("3")]
    Item3,
    [XmlEnum("4")]
    Item4,
    [XmlEnum("5")]
    Item5,
    [XmlEnum("6")]
    Item6,
    [XmlEnum("7")]
    Item7,
    [XmlEnum("8")]
    Item8,
    [XmlEnum("9")]
    Item9,
    [XmlEnum("10")]
    Item10,
    [XmlEnum("11")]
    Item11,
    [XmlEnum("12")]
    Item12,
    [XmlEnum("13")]
    Item13,
    [XmlEnum("14")]
    Item14,
    // Name clsTxn uses.
    Goods,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("ShipToTelType", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum ShipToTelTypeType
{
    D,
    H,
    N,
    W,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("ShippingCarrier", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum ShippingCarrierType
{
    DHL,
    FedEx,
    Greyhound,
    Other,
    Purolator,
    USPS,
    UPS,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("ShippingMthd", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum ShippingMthdType
{
    C,
    D,
    E,
    G,
    I,
    M,
    N,
    O,
    P,
    S,
    T,
    W,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("SiteTypeInd", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum SiteTypeIndType
{
    Commercial,
    Retail,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("SplFinInd", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum SplFinIndType
{
    [XmlEnum("00")]
    Item00,
    [XmlEnum("01")]
    Item01,
    [XmlEnum("02")]
    Item02,
    [XmlEnum("08")]
    Item08,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("DrvLicState", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum StateCodeType
{
    AL,
    AK,
    AZ,
    AR,
    CA,
    CO,
    CT,
    DE,
    DC,
    FL,
    GA,
    HI,
    ID,
    IL,
    IN,
    IA,
    KS,
    KY,
    LA,
    ME,
    MD,
    MA,
    MI,
    MN,
    MS,
    MO,
    MT,
    NE,
    NV,
    NH,
    NJ,
    NM,
    NY,
    NC,
    ND,
    OH,
    OK,
    OR,
    PA,
    PR,
    RI,
    SC,
    SD,
    TN,
    TX,
    UT,
    VT,
    VA,
    WA,
    WV,
    WI,
    WY,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("StoredCrdInd", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum StoredCrdIndType
{
    Initial,
    Subsequent,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("StoredCrdnInd", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum StoredCrdnIndType
{
    Initial,
    Subsequent,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("StoredCredInd", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum StoredCredIndType
{
    Initial,
    Subsequent,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("StoredCredenInd", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum StoredCredenIndType
{
    Initial,
    Subsequent,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("SubFileType", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum SubFileTypeType
{
    BIN,
    RULES,
    RESTRCTION,
    SAF,
    PROMPT,
    PRODUCT,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("TAVVResultCode", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum TAVVResultCodeType
{
    [XmlEnum("1")]
    Item1,
    [XmlEnum("2")]
    Item2,
    [XmlEnum("3")]
    Item3,
    [XmlEnum("4")]
    Item4,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("TaxAmtCapablt", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum TaxAmtCapabltType
{
    [XmlEnum("0")]
    Item0,
    [XmlEnum("1")]
    Item1,
    VB,
    VC,
    VP,
    TX,
    NA,
    // Name clsTxn uses.
    Use_txA_Fields,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("TaxInd", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum TaxIndType
{
    [XmlEnum("0")]
    Item0,
    [XmlEnum("1")]
    Item1,
    [XmlEnum("2")]
    Item2,
    // Name clsTxn uses.
    NotDefined,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("TermCatCode", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum TermCatCodeType
{
    [XmlEnum("00")]
    Item00,
    [XmlEnum("01")]
    Item01,
    [XmlEnum("05")]
    Item05,
    [XmlEnum("06")]
    Item06,
    [XmlEnum("07")]
    Item07,
    [XmlEnum("08")]
    Item08,
    [XmlEnum("09")]
    Item09,
    [XmlEnum("12")]
    Item12,
    [XmlEnum("13")]
    Item13,
    [XmlEnum("17")]
    Item17,
    [XmlEnum("18")]
    Item18,
    // Names clsTxn uses.
    Attended,
    SelfServiceCustomerActivated,
}

[Serializable]
[GeneratedCode("xsd", "4.8.3928.0")]
[XmlType(Namespace = "com/fiserv/Merchant/gmfV10.02")]
[XmlRoot("TermClassCode", Namespace = "com/fiserv/Merchant/gmfV10.02", IsNullable = false)]
public enum TermClassCodeType
{
    mPOSCon,
    mPOSSPoCPIN,
    mPOSCPoCNoPIN,
    mPOSCPoCPIN,
}
