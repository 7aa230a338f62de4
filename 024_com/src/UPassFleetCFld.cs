[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlType(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class PurchCardlvl2Grp {
    
    private string taxAmtField;
    
    private TaxIndType taxIndField;
    
    private bool taxIndFieldSpecified;
    
    private string vATTaxAmtField;
    
    private string vATTaxRtField;
    
    private string purchIdfrField;
    
    private string pCOrderNumField;
    
    private string discntAmtField;
    
    private string frghtAmtField;
    
    private string dutyAmtField;
    
    private string destPostalCodeField;
    
    private string shipFromPostalCodeField;
    
    private string destCtryCodeField;
    
    private string merchTaxIDField;
    
    private string[] prodDescField;
    
    private string pC3AddField;
    
    private string merchRefNumField;
    
    private string merchTypeField;
    
    private string destStCodeField;
    
    private ComCardTypeType comCardTypeField;
    
    private bool comCardTypeFieldSpecified;
    
    private string reqstrNameField;
    
    private string reqstrAddrField;
    
    public string TaxAmt {
        get {
            return this.taxAmtField;
        }
        set {
            this.taxAmtField = value;
        }
    }
    
    public TaxIndType TaxInd {
        get {
            return this.taxIndField;
        }
        set {
            this.taxIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TaxIndSpecified {
        get {
            return this.taxIndFieldSpecified;
        }
        set {
            this.taxIndFieldSpecified = value;
        }
    }
    
    public string VATTaxAmt {
        get {
            return this.vATTaxAmtField;
        }
        set {
            this.vATTaxAmtField = value;
        }
    }
    
    public string VATTaxRt {
        get {
            return this.vATTaxRtField;
        }
        set {
            this.vATTaxRtField = value;
        }
    }
    
    public string PurchIdfr {
        get {
            return this.purchIdfrField;
        }
        set {
            this.purchIdfrField = value;
        }
    }
    
    public string PCOrderNum {
        get {
            return this.pCOrderNumField;
        }
        set {
            this.pCOrderNumField = value;
        }
    }
    
    public string DiscntAmt {
        get {
            return this.discntAmtField;
        }
        set {
            this.discntAmtField = value;
        }
    }
    
    public string FrghtAmt {
        get {
            return this.frghtAmtField;
        }
        set {
            this.frghtAmtField = value;
        }
    }
    
    public string DutyAmt {
        get {
            return this.dutyAmtField;
        }
        set {
            this.dutyAmtField = value;
        }
    }
    
    public string DestPostalCode {
        get {
            return this.destPostalCodeField;
        }
        set {
            this.destPostalCodeField = value;
        }
    }
    
    public string ShipFromPostalCode {
        get {
            return this.shipFromPostalCodeField;
        }
        set {
            this.shipFromPostalCodeField = value;
        }
    }
    
    public string DestCtryCode {
        get {
            return this.destCtryCodeField;
        }
        set {
            this.destCtryCodeField = value;
        }
    }
    
    public string MerchTaxID {
        get {
            return this.merchTaxIDField;
        }
        set {
            this.merchTaxIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("ProdDesc")]
    public string[] ProdDesc {
        get {
            return this.prodDescField;
        }
        set {
            this.prodDescField = value;
        }
    }
    
    public string PC3Add {
        get {
            return this.pC3AddField;
        }
        set {
            this.pC3AddField = value;
        }
    }
    
    public string MerchRefNum {
        get {
            return this.merchRefNumField;
        }
        set {
            this.merchRefNumField = value;
        }
    }
    
    public string MerchType {
        get {
            return this.merchTypeField;
        }
        set {
            this.merchTypeField = value;
        }
    }
    
    public string DestStCode {
        get {
            return this.destStCodeField;
        }
        set {
            this.destStCodeField = value;
        }
    }
    
    public ComCardTypeType ComCardType {
        get {
            return this.comCardTypeField;
        }
        set {
            this.comCardTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ComCardTypeSpecified {
        get {
            return this.comCardTypeFieldSpecified;
        }
        set {
            this.comCardTypeFieldSpecified = value;
        }
    }
    
    public string ReqstrName {
        get {
            return this.reqstrNameField;
        }
        set {
            this.reqstrNameField = value;
        }
    }
    
    public string ReqstrAddr {
        get {
            return this.reqstrAddrField;
        }
        set {
            this.reqstrAddrField = value;
        }
    }
}

[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlType(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class CustInfoGrp {
    
    private string aVSBillingAddrField;
    
    private string aVSBillingPostalCodeField;
    
    private string cHFirstNmField;
    
    private string cHLastNmField;
    
    private CHFullNmResType cHFullNmResField;
    
    private bool cHFullNmResFieldSpecified;
    
    private string dateOfBirthField;
    
    private string custEmailAddrField;
    
    private string giftEmailAddrField;
    
    private string custIPAddrField;
    
    private string custHostNameField;
    
    private string custBrwsrNameField;
    
    private string custANIField;
    
    private string custANIIIField;
    
    private string billingAddr2Field;
    
    private string billingCityField;
    
    private string billingStateField;
    
    private string billingCtryField;
    
    private string custTelNumField;
    
    private CustTelTypeType custTelTypeField;
    
    private bool custTelTypeFieldSpecified;
    
    public string AVSBillingAddr {
        get {
            return this.aVSBillingAddrField;
        }
        set {
            this.aVSBillingAddrField = value;
        }
    }
    
    public string AVSBillingPostalCode {
        get {
            return this.aVSBillingPostalCodeField;
        }
        set {
            this.aVSBillingPostalCodeField = value;
        }
    }
    
    public string CHFirstNm {
        get {
            return this.cHFirstNmField;
        }
        set {
            this.cHFirstNmField = value;
        }
    }
    
    public string CHLastNm {
        get {
            return this.cHLastNmField;
        }
        set {
            this.cHLastNmField = value;
        }
    }
    
    public CHFullNmResType CHFullNmRes {
        get {
            return this.cHFullNmResField;
        }
        set {
            this.cHFullNmResField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CHFullNmResSpecified {
        get {
            return this.cHFullNmResFieldSpecified;
        }
        set {
            this.cHFullNmResFieldSpecified = value;
        }
    }
    
    public string DateOfBirth {
        get {
            return this.dateOfBirthField;
        }
        set {
            this.dateOfBirthField = value;
        }
    }
    
    public string CustEmailAddr {
        get {
            return this.custEmailAddrField;
        }
        set {
            this.custEmailAddrField = value;
        }
    }
    
    public string GiftEmailAddr {
        get {
            return this.giftEmailAddrField;
        }
        set {
            this.giftEmailAddrField = value;
        }
    }
    
    public string CustIPAddr {
        get {
            return this.custIPAddrField;
        }
        set {
            this.custIPAddrField = value;
        }
    }
    
    public string CustHostName {
        get {
            return this.custHostNameField;
        }
        set {
            this.custHostNameField = value;
        }
    }
    
    public string CustBrwsrName {
        get {
            return this.custBrwsrNameField;
        }
        set {
            this.custBrwsrNameField = value;
        }
    }
    
    public string CustANI {
        get {
            return this.custANIField;
        }
        set {
            this.custANIField = value;
        }
    }
    
    public string CustANIII {
        get {
            return this.custANIIIField;
        }
        set {
            this.custANIIIField = value;
        }
    }
    
    public string BillingAddr2 {
        get {
            return this.billingAddr2Field;
        }
        set {
            this.billingAddr2Field = value;
        }
    }
    
    public string BillingCity {
        get {
            return this.billingCityField;
        }
        set {
            this.billingCityField = value;
        }
    }
    
    public string BillingState {
        get {
            return this.billingStateField;
        }
        set {
            this.billingStateField = value;
        }
    }
    
    public string BillingCtry {
        get {
            return this.billingCtryField;
        }
        set {
            this.billingCtryField = value;
        }
    }
    
    public string CustTelNum {
        get {
            return this.custTelNumField;
        }
        set {
            this.custTelNumField = value;
        }
    }
    
    public CustTelTypeType CustTelType {
        get {
            return this.custTelTypeField;
        }
        set {
            this.custTelTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CustTelTypeSpecified {
        get {
            return this.custTelTypeFieldSpecified;
        }
        set {
            this.custTelTypeFieldSpecified = value;
        }
    }
}

[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlType(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class OrderGrp {
    
    private string orderDateField;
    
    private string orderTimeField;
    
    private string billerRefNumField;
    
    private string sKUField;
    
    public string OrderDate {
        get {
            return this.orderDateField;
        }
        set {
            this.orderDateField = value;
        }
    }
    
    public string OrderTime {
        get {
            return this.orderTimeField;
        }
        set {
            this.orderTimeField = value;
        }
    }
    
    public string BillerRefNum {
        get {
            return this.billerRefNumField;
        }
        set {
            this.billerRefNumField = value;
        }
    }
    
    public string SKU {
        get {
            return this.sKUField;
        }
        set {
            this.sKUField = value;
        }
    }
}

[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlType(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class StoredValueGrp {
    
    private EschtblTxnType eschtblTxnField;
    
    private bool eschtblTxnFieldSpecified;
    
    private string cardClassField;
    
    private string cardCostField;
    
    private string fACodeField;
    
    private string frstTrnNumField;
    
    private string txnCntField;
    
    private string txnHstDtlField;
    
    private string txnRtnField;
    
    private SVActTypeType sVActTypeField;
    
    private bool sVActTypeFieldSpecified;
    
    private string sCVField;
    
    private string eANField;
    
    private string promoCodeField;
    
    private string postDateField;
    
    public EschtblTxnType EschtblTxn {
        get {
            return this.eschtblTxnField;
        }
        set {
            this.eschtblTxnField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool EschtblTxnSpecified {
        get {
            return this.eschtblTxnFieldSpecified;
        }
        set {
            this.eschtblTxnFieldSpecified = value;
        }
    }
    
    public string CardClass {
        get {
            return this.cardClassField;
        }
        set {
            this.cardClassField = value;
        }
    }
    
    public string CardCost {
        get {
            return this.cardCostField;
        }
        set {
            this.cardCostField = value;
        }
    }
    
    public string FACode {
        get {
            return this.fACodeField;
        }
        set {
            this.fACodeField = value;
        }
    }
    
    public string FrstTrnNum {
        get {
            return this.frstTrnNumField;
        }
        set {
            this.frstTrnNumField = value;
        }
    }
    
    public string TxnCnt {
        get {
            return this.txnCntField;
        }
        set {
            this.txnCntField = value;
        }
    }
    
    public string TxnHstDtl {
        get {
            return this.txnHstDtlField;
        }
        set {
            this.txnHstDtlField = value;
        }
    }
    
    public string TxnRtn {
        get {
            return this.txnRtnField;
        }
        set {
            this.txnRtnField = value;
        }
    }
    
    public SVActTypeType SVActType {
        get {
            return this.sVActTypeField;
        }
        set {
            this.sVActTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SVActTypeSpecified {
        get {
            return this.sVActTypeFieldSpecified;
        }
        set {
            this.sVActTypeFieldSpecified = value;
        }
    }
    
    public string SCV {
        get {
            return this.sCVField;
        }
        set {
            this.sCVField = value;
        }
    }
    
    public string EAN {
        get {
            return this.eANField;
        }
        set {
            this.eANField = value;
        }
    }
    
    public string PromoCode {
        get {
            return this.promoCodeField;
        }
        set {
            this.promoCodeField = value;
        }
    }
    
    public string PostDate {
        get {
            return this.postDateField;
        }
        set {
            this.postDateField = value;
        }
    }
}

[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlType(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class FileDLGrp {
    
    private FileTypeType fileTypeField;
    
    private bool fileTypeFieldSpecified;
    
    private string penFileTypeField;
    
    private SubFileTypeType subFileTypeField;
    
    private bool subFileTypeFieldSpecified;
    
    private string ldSeqNumField;
    
    private string dMTblVerField;
    
    private string dBINTblVerField;
    
    private string dRuTblVerField;
    
    private string dReTblVerField;
    
    private string dSAFTblVerField;
    
    private string dPrTblVerField;
    
    private string dPdTblVerField;
    
    private string hMTblVerField;
    
    private string hBINTblVerField;
    
    private string hRuTblVerField;
    
    private string hReTblVerField;
    
    private string hSAFTblVerField;
    
    private string hPrTblVerField;
    
    private string hPdTblVerField;
    
    private string hWVerField;
    
    private string sWVerField;
    
    private string fWVerField;
    
    private FunCodeType funCodeField;
    
    private bool funCodeFieldSpecified;
    
    private string currFileCreationDtField;
    
    private string fileSizeField;
    
    private string fileCRC16Field;
    
    private string ldCtrlKeyField;
    
    private string fBSeqField;
    
    private string reqFBMaxSizeField;
    
    private string reqFileOffsetField;
    
    private string nextFileDLOffsetField;
    
    private string fBDataField;
    
    private string tLMerchNameField;
    
    private string tLStNumField;
    
    private string tLMerchAddrField;
    
    private string tLMerchCityField;
    
    private string tLMerchStateField;
    
    private string tLMerchPostalCodeField;
    
    private string tLSAFBlkField;
    
    private string tTDayField;
    
    private string tTDateTimeField;
    
    private string tTCutTimeField;
    
    private string tTPasswordField;
    
    private string rctTxtStrDtField;
    
    private string rctTxtEndDtField;
    
    private string tLTermTypeField;
    
    public FileTypeType FileType {
        get {
            return this.fileTypeField;
        }
        set {
            this.fileTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool FileTypeSpecified {
        get {
            return this.fileTypeFieldSpecified;
        }
        set {
            this.fileTypeFieldSpecified = value;
        }
    }
    
    public string PenFileType {
        get {
            return this.penFileTypeField;
        }
        set {
            this.penFileTypeField = value;
        }
    }
    
    public SubFileTypeType SubFileType {
        get {
            return this.subFileTypeField;
        }
        set {
            this.subFileTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SubFileTypeSpecified {
        get {
            return this.subFileTypeFieldSpecified;
        }
        set {
            this.subFileTypeFieldSpecified = value;
        }
    }
    
    public string LdSeqNum {
        get {
            return this.ldSeqNumField;
        }
        set {
            this.ldSeqNumField = value;
        }
    }
    
    public string DMTblVer {
        get {
            return this.dMTblVerField;
        }
        set {
            this.dMTblVerField = value;
        }
    }
    
    public string DBINTblVer {
        get {
            return this.dBINTblVerField;
        }
        set {
            this.dBINTblVerField = value;
        }
    }
    
    public string DRuTblVer {
        get {
            return this.dRuTblVerField;
        }
        set {
            this.dRuTblVerField = value;
        }
    }
    
    public string DReTblVer {
        get {
            return this.dReTblVerField;
        }
        set {
            this.dReTblVerField = value;
        }
    }
    
    public string DSAFTblVer {
        get {
            return this.dSAFTblVerField;
        }
        set {
            this.dSAFTblVerField = value;
        }
    }
    
    public string DPrTblVer {
        get {
            return this.dPrTblVerField;
        }
        set {
            this.dPrTblVerField = value;
        }
    }
    
    public string DPdTblVer {
        get {
            return this.dPdTblVerField;
        }
        set {
            this.dPdTblVerField = value;
        }
    }
    
    public string HMTblVer {
        get {
            return this.hMTblVerField;
        }
        set {
            this.hMTblVerField = value;
        }
    }
    
    public string HBINTblVer {
        get {
            return this.hBINTblVerField;
        }
        set {
            this.hBINTblVerField = value;
        }
    }
    
    public string HRuTblVer {
        get {
            return this.hRuTblVerField;
        }
        set {
            this.hRuTblVerField = value;
        }
    }
    
    public string HReTblVer {
        get {
            return this.hReTblVerField;
        }
        set {
            this.hReTblVerField = value;
        }
    }
    
    public string HSAFTblVer {
        get {
            return this.hSAFTblVerField;
        }
        set {
            this.hSAFTblVerField = value;
        }
    }
    
    public string HPrTblVer {
        get {
            return this.hPrTblVerField;
        }
        set {
            this.hPrTblVerField = value;
        }
    }
    
    public string HPdTblVer {
        get {
            return this.hPdTblVerField;
        }
        set {
            this.hPdTblVerField = value;
        }
    }
    
    public string HWVer {
        get {
            return this.hWVerField;
        }
        set {
            this.hWVerField = value;
        }
    }
    
    public string SWVer {
        get {
            return this.sWVerField;
        }
        set {
            this.sWVerField = value;
        }
    }
    
    public string FWVer {
        get {
            return this.fWVerField;
        }
        set {
            this.fWVerField = value;
        }
    }
    
    public FunCodeType FunCode {
        get {
            return this.funCodeField;
        }
        set {
            this.funCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool FunCodeSpecified {
        get {
            return this.funCodeFieldSpecified;
        }
        set {
            this.funCodeFieldSpecified = value;
        }
    }
    
    public string CurrFileCreationDt {
        get {
            return this.currFileCreationDtField;
        }
        set {
            this.currFileCreationDtField = value;
        }
    }
    
    public string FileSize {
        get {
            return this.fileSizeField;
        }
        set {
            this.fileSizeField = value;
        }
    }
    
    public string FileCRC16 {
        get {
            return this.fileCRC16Field;
        }
        set {
            this.fileCRC16Field = value;
        }
    }
    
    public string LdCtrlKey {
        get {
            return this.ldCtrlKeyField;
        }
        set {
            this.ldCtrlKeyField = value;
        }
    }
    
    public string FBSeq {
        get {
            return this.fBSeqField;
        }
        set {
            this.fBSeqField = value;
        }
    }
    
    public string ReqFBMaxSize {
        get {
            return this.reqFBMaxSizeField;
        }
        set {
            this.reqFBMaxSizeField = value;
        }
    }
    
    public string ReqFileOffset {
        get {
            return this.reqFileOffsetField;
        }
        set {
            this.reqFileOffsetField = value;
        }
    }
    
    public string NextFileDLOffset {
        get {
            return this.nextFileDLOffsetField;
        }
        set {
            this.nextFileDLOffsetField = value;
        }
    }
    
    public string FBData {
        get {
            return this.fBDataField;
        }
        set {
            this.fBDataField = value;
        }
    }
    
    public string TLMerchName {
        get {
            return this.tLMerchNameField;
        }
        set {
            this.tLMerchNameField = value;
        }
    }
    
    public string TLStNum {
        get {
            return this.tLStNumField;
        }
        set {
            this.tLStNumField = value;
        }
    }
    
    public string TLMerchAddr {
        get {
            return this.tLMerchAddrField;
        }
        set {
            this.tLMerchAddrField = value;
        }
    }
    
    public string TLMerchCity {
        get {
            return this.tLMerchCityField;
        }
        set {
            this.tLMerchCityField = value;
        }
    }
    
    public string TLMerchState {
        get {
            return this.tLMerchStateField;
        }
        set {
            this.tLMerchStateField = value;
        }
    }
    
    public string TLMerchPostalCode {
        get {
            return this.tLMerchPostalCodeField;
        }
        set {
            this.tLMerchPostalCodeField = value;
        }
    }
    
    public string TLSAFBlk {
        get {
            return this.tLSAFBlkField;
        }
        set {
            this.tLSAFBlkField = value;
        }
    }
    
    public string TTDay {
        get {
            return this.tTDayField;
        }
        set {
            this.tTDayField = value;
        }
    }
    
    public string TTDateTime {
        get {
            return this.tTDateTimeField;
        }
        set {
            this.tTDateTimeField = value;
        }
    }
    
    public string TTCutTime {
        get {
            return this.tTCutTimeField;
        }
        set {
            this.tTCutTimeField = value;
        }
    }
    
    public string TTPassword {
        get {
            return this.tTPasswordField;
        }
        set {
            this.tTPasswordField = value;
        }
    }
    
    public string RctTxtStrDt {
        get {
            return this.rctTxtStrDtField;
        }
        set {
            this.rctTxtStrDtField = value;
        }
    }
    
    public string RctTxtEndDt {
        get {
            return this.rctTxtEndDtField;
        }
        set {
            this.rctTxtEndDtField = value;
        }
    }
    
    public string TLTermType {
        get {
            return this.tLTermTypeField;
        }
        set {
            this.tLTermTypeField = value;
        }
    }
}

[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlType(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class FltGrp {
    
    private string odoField;
    
    private string vehNumField;
    
    private string jobNumField;
    
    private string drvNumField;
    
    private string fltEmpNumField;
    
    private string licNumField;
    
    private string jobIDField;
    
    private string deptNumField;
    
    private string custDataField;
    
    private string userIDField;
    
    private string vehIDNumField;
    
    private string servResCdField;
    
    private string trailerIDField;
    
    private string reeferHrField;
    
    private string extDrvIDField;
    
    private string unitIDField;
    
    private StateCodeType drvLicStateField;
    
    private bool drvLicStateFieldSpecified;
    
    private StateCodeType vehLicStateField;
    
    private bool vehLicStateFieldSpecified;
    
    private string trailerLicField;
    
    private StateCodeType trailerLicStateField;
    
    private bool trailerLicStateFieldSpecified;
    
    private string fleetIDField;
    
    private string purchaseOrderField;
    
    private string maintenanceIDField;
    
    private string hubometerField;
    
    private string tripNumberField;
    
    private string voyagerDataField;
    
    private Max3ANYes availProdsIndField;
    
    private bool availProdsIndFieldSpecified;
    
    private string availProdFleetInfoField;
    
    public string Odo {
        get {
            return this.odoField;
        }
        set {
            this.odoField = value;
        }
    }
    
    public string VehNum {
        get {
            return this.vehNumField;
        }
        set {
            this.vehNumField = value;
        }
    }
    
    public string JobNum {
        get {
            return this.jobNumField;
        }
        set {
            this.jobNumField = value;
        }
    }
    
    public string DrvNum {
        get {
            return this.drvNumField;
        }
        set {
            this.drvNumField = value;
        }
    }
    
    public string FltEmpNum {
        get {
            return this.fltEmpNumField;
        }
        set {
            this.fltEmpNumField = value;
        }
    }
    
    public string LicNum {
        get {
            return this.licNumField;
        }
        set {
            this.licNumField = value;
        }
    }
    
    public string JobID {
        get {
            return this.jobIDField;
        }
        set {
            this.jobIDField = value;
        }
    }
    
    public string DeptNum {
        get {
            return this.deptNumField;
        }
        set {
            this.deptNumField = value;
        }
    }
    
    public string CustData {
        get {
            return this.custDataField;
        }
        set {
            this.custDataField = value;
        }
    }
    
    public string UserID {
        get {
            return this.userIDField;
        }
        set {
            this.userIDField = value;
        }
    }
    
    public string VehIDNum {
        get {
            return this.vehIDNumField;
        }
        set {
            this.vehIDNumField = value;
        }
    }
    
    public string ServResCd {
        get {
            return this.servResCdField;
        }
        set {
            this.servResCdField = value;
        }
    }
    
    public string TrailerID {
        get {
            return this.trailerIDField;
        }
        set {
            this.trailerIDField = value;
        }
    }
    
    public string ReeferHr {
        get {
            return this.reeferHrField;
        }
        set {
            this.reeferHrField = value;
        }
    }
    
    public string ExtDrvID {
        get {
            return this.extDrvIDField;
        }
        set {
            this.extDrvIDField = value;
        }
    }
    
    public string UnitID {
        get {
            return this.unitIDField;
        }
        set {
            this.unitIDField = value;
        }
    }
    
    public StateCodeType DrvLicState {
        get {
            return this.drvLicStateField;
        }
        set {
            this.drvLicStateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DrvLicStateSpecified {
        get {
            return this.drvLicStateFieldSpecified;
        }
        set {
            this.drvLicStateFieldSpecified = value;
        }
    }
    
    public StateCodeType VehLicState {
        get {
            return this.vehLicStateField;
        }
        set {
            this.vehLicStateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool VehLicStateSpecified {
        get {
            return this.vehLicStateFieldSpecified;
        }
        set {
            this.vehLicStateFieldSpecified = value;
        }
    }
    
    public string TrailerLic {
        get {
            return this.trailerLicField;
        }
        set {
            this.trailerLicField = value;
        }
    }
    
    public StateCodeType TrailerLicState {
        get {
            return this.trailerLicStateField;
        }
        set {
            this.trailerLicStateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TrailerLicStateSpecified {
        get {
            return this.trailerLicStateFieldSpecified;
        }
        set {
            this.trailerLicStateFieldSpecified = value;
        }
    }
    
    public string FleetID {
        get {
            return this.fleetIDField;
        }
        set {
            this.fleetIDField = value;
        }
    }
    
    public string PurchaseOrder {
        get {
            return this.purchaseOrderField;
        }
        set {
            this.purchaseOrderField = value;
        }
    }
    
    public string MaintenanceID {
        get {
            return this.maintenanceIDField;
        }
        set {
            this.maintenanceIDField = value;
        }
    }
    
    public string Hubometer {
        get {
            return this.hubometerField;
        }
        set {
            this.hubometerField = value;
        }
    }
    
    public string TripNumber {
        get {
            return this.tripNumberField;
        }
        set {
            this.tripNumberField = value;
        }
    }
    
    public string VoyagerData {
        get {
            return this.voyagerDataField;
        }
        set {
            this.voyagerDataField = value;
        }
    }
    
    public Max3ANYes AvailProdsInd {
        get {
            return this.availProdsIndField;
        }
        set {
            this.availProdsIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AvailProdsIndSpecified {
        get {
            return this.availProdsIndFieldSpecified;
        }
        set {
            this.availProdsIndFieldSpecified = value;
        }
    }
    
    public string AvailProdFleetInfo {
        get {
            return this.availProdFleetInfoField;
        }
        set {
            this.availProdFleetInfoField = value;
        }
    }
}

[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlType(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class WexOTRGrp {
    
    private SiteTypeIndType siteTypeIndField;
    
    private bool siteTypeIndFieldSpecified;
    
    private string wexOTRSetIndField;
    
    private string mnyCodeField;
    
    private string mnyCodePayeeNameField;
    
    private string mnyCodeChkNumField;
    
    private string custNameField;
    
    private string custCityField;
    
    private StateCodeType custStateField;
    
    private bool custStateFieldSpecified;
    
    private string custAcctCodeField;
    
    private string cashAdvLimitField;
    
    public SiteTypeIndType SiteTypeInd {
        get {
            return this.siteTypeIndField;
        }
        set {
            this.siteTypeIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SiteTypeIndSpecified {
        get {
            return this.siteTypeIndFieldSpecified;
        }
        set {
            this.siteTypeIndFieldSpecified = value;
        }
    }
    
    public string WexOTRSetInd {
        get {
            return this.wexOTRSetIndField;
        }
        set {
            this.wexOTRSetIndField = value;
        }
    }
    
    public string MnyCode {
        get {
            return this.mnyCodeField;
        }
        set {
            this.mnyCodeField = value;
        }
    }
    
    public string MnyCodePayeeName {
        get {
            return this.mnyCodePayeeNameField;
        }
        set {
            this.mnyCodePayeeNameField = value;
        }
    }
    
    public string MnyCodeChkNum {
        get {
            return this.mnyCodeChkNumField;
        }
        set {
            this.mnyCodeChkNumField = value;
        }
    }
    
    public string CustName {
        get {
            return this.custNameField;
        }
        set {
            this.custNameField = value;
        }
    }
    
    public string CustCity {
        get {
            return this.custCityField;
        }
        set {
            this.custCityField = value;
        }
    }
    
    public StateCodeType CustState {
        get {
            return this.custStateField;
        }
        set {
            this.custStateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CustStateSpecified {
        get {
            return this.custStateFieldSpecified;
        }
        set {
            this.custStateFieldSpecified = value;
        }
    }
    
    public string CustAcctCode {
        get {
            return this.custAcctCodeField;
        }
        set {
            this.custAcctCodeField = value;
        }
    }
    
    public string CashAdvLimit {
        get {
            return this.cashAdvLimitField;
        }
        set {
            this.cashAdvLimitField = value;
        }
    }
}
