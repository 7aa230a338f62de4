using System;
using System.Xml.Serialization;
using com.fiserv.Merchant.gmfV1002;
using com.fiserv.Merchant.gmfV10_02;
using com.fiserv.ipg.ElementTypes_r13_0;


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class LodgingGrp {
    
    private string folioNumField;
    
    private string roomNumField;
    
    private string lodRefNumField;
    
    private string roomRtField;
    
    private string rmTaxField;
    
    private ProgramIndType programIndField;
    
    private bool programIndFieldSpecified;
    
    private string arvDateField;
    
    private string depDateField;
    
    private string arvTimeField;
    
    private string depTimeField;
    
    private string durationField;
    
    private HotelNoShowType hotelNoShowField;
    
    private bool hotelNoShowFieldSpecified;
    
    private string lodPhnNumField;
    
    private string cHNameField;
    
    private LodChargeTypeType lodChargeTypeField;
    
    private bool lodChargeTypeFieldSpecified;
    
    private string extraChrgsField;
    
    public string FolioNum {
        get {
            return this.folioNumField;
        }
        set {
            this.folioNumField = value;
        }
    }
    
    public string RoomNum {
        get {
            return this.roomNumField;
        }
        set {
            this.roomNumField = value;
        }
    }

    public string LodRefNum {
        get {
            return this.lodRefNumField;
        }
        set {
            this.lodRefNumField = value;
        }
    }

    public string RoomRt {
        get {
            return this.roomRtField;
        }
        set {
            this.roomRtField = value;
        }
    }

    public string RmTax {
        get {
            return this.rmTaxField;
        }
        set {
            this.rmTaxField = value;
        }
    }
    
    public ProgramIndType ProgramInd {
        get {
            return this.programIndField;
        }
        set {
            this.programIndField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ProgramIndSpecified {
        get {
            return this.programIndFieldSpecified;
        }
        set {
            this.programIndFieldSpecified = value;
        }
    }

    public string ArvDate {
        get {
            return this.arvDateField;
        }
        set {
            this.arvDateField = value;
        }
    }
    
    public string DepDate {
        get {
            return this.depDateField;
        }
        set {
            this.depDateField = value;
        }
    }
    
    public string ArvTime {
        get {
            return this.arvTimeField;
        }
        set {
            this.arvTimeField = value;
        }
    }
    
    public string DepTime {
        get {
            return this.depTimeField;
        }
        set {
            this.depTimeField = value;
        }
    }
    
    public string Duration {
        get {
            return this.durationField;
        }
        set {
            this.durationField = value;
        }
    }
    
    public HotelNoShowType HotelNoShow {
        get {
            return this.hotelNoShowField;
        }
        set {
            this.hotelNoShowField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool HotelNoShowSpecified {
        get {
            return this.hotelNoShowFieldSpecified;
        }
        set {
            this.hotelNoShowFieldSpecified = value;
        }
    }
    
    public string LodPhnNum {
        get {
            return this.lodPhnNumField;
        }
        set {
            this.lodPhnNumField = value;
        }
    }
    
    public string CHName {
        get {
            return this.cHNameField;
        }
        set {
            this.cHNameField = value;
        }
    }
    
    public LodChargeTypeType LodChargeType {
        get {
            return this.lodChargeTypeField;
        }
        set {
            this.lodChargeTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LodChargeTypeSpecified {
        get {
            return this.lodChargeTypeFieldSpecified;
        }
        set {
            this.lodChargeTypeFieldSpecified = value;
        }
    }
    
    public string ExtraChrgs {
        get {
            return this.extraChrgsField;
        }
        set {
            this.extraChrgsField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class RejectResponseDetails {
    
    private CommonGrp commonGrpField;
    
    private RespGrp respGrpField;
    
    public CommonGrp CommonGrp {
        get {
            return this.commonGrpField;
        }
        set {
            this.commonGrpField = value;
        }
    }
    
    public RespGrp RespGrp {
        get {
            return this.respGrpField;
        }
        set {
            this.respGrpField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class HostDiscDetGrp {
    
    private string hDStrDtField;
    
    private string hDEndDtField;
    
    private string hDCardTypeField;
    
    private string hDBINBegField;
    
    private string hDBINEndField;
    
    private string hDProdCdField;
    
    private string hDProdDiscAmtField;
    
    private string hDDiscTypeField;
    
    private string hDQtyLtField;
    
    private string hDProgDescField;
    
    public string HDStrDt {
        get {
            return this.hDStrDtField;
        }
        set {
            this.hDStrDtField = value;
        }
    }
    
    public string HDEndDt {
        get {
            return this.hDEndDtField;
        }
        set {
            this.hDEndDtField = value;
        }
    }
    
    public string HDCardType {
        get {
            return this.hDCardTypeField;
        }
        set {
            this.hDCardTypeField = value;
        }
    }
    
    public string HDBINBeg {
        get {
            return this.hDBINBegField;
        }
        set {
            this.hDBINBegField = value;
        }
    }
    
    public string HDBINEnd {
        get {
            return this.hDBINEndField;
        }
        set {
            this.hDBINEndField = value;
        }
    }
    
    public string HDProdCd {
        get {
            return this.hDProdCdField;
        }
        set {
            this.hDProdCdField = value;
        }
    }
    
    public string HDProdDiscAmt {
        get {
            return this.hDProdDiscAmtField;
        }
        set {
            this.hDProdDiscAmtField = value;
        }
    }
    
    public string HDDiscType {
        get {
            return this.hDDiscTypeField;
        }
        set {
            this.hDDiscTypeField = value;
        }
    }
    
    public string HDQtyLt {
        get {
            return this.hDQtyLtField;
        }
        set {
            this.hDQtyLtField = value;
        }
    }
    
    public string HDProgDesc {
        get {
            return this.hDProgDescField;
        }
        set {
            this.hDProgDescField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class RctTxtDetGrp {
    
    private string rctTxtDataField;
    
    public string RctTxtData {
        get {
            return this.rctTxtDataField;
        }
        set {
            this.rctTxtDataField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class TLGrp {
    
    private string tLCardTypeField;
    
    public string TLCardType {
        get {
            return this.tLCardTypeField;
        }
        set {
            this.tLCardTypeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class AdminResponseDetails {
    
    private CommonGrp commonGrpField;
    
    private CardGrp cardGrpField;
    
    private PINGrp pINGrpField;
    
    private AddtlAmtGrp[] addtlAmtGrpField;
    
    private TAGrp tAGrpField;
    
    private CanDebitGrp canDebitGrpField;
    
    private StoredValueGrp storedValueGrpField;
    
    private RespGrp respGrpField;
    
    private HostTotGrp hostTotGrpField;
    
    private HostTotDetGrp[] hostTotDetGrpField;
    
    private FileDLGrp fileDLGrpField;
    
    private TLGrp[] tLGrpField;
    
    private RctTxtDetGrp[] rctTxtDetGrpField;
    
    private HostDiscDetGrp[] hostDiscDetGrpField;
    
    public CommonGrp CommonGrp {
        get {
            return this.commonGrpField;
        }
        set {
            this.commonGrpField = value;
        }
    }
    
    public CardGrp CardGrp {
        get {
            return this.cardGrpField;
        }
        set {
            this.cardGrpField = value;
        }
    }
    
    public PINGrp PINGrp {
        get {
            return this.pINGrpField;
        }
        set {
            this.pINGrpField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("AddtlAmtGrp")]
    public AddtlAmtGrp[] AddtlAmtGrp {
        get {
            return this.addtlAmtGrpField;
        }
        set {
            this.addtlAmtGrpField = value;
        }
    }
    
    public TAGrp TAGrp {
        get {
            return this.tAGrpField;
        }
        set {
            this.tAGrpField = value;
        }
    }
    
    public CanDebitGrp CanDebitGrp {
        get {
            return this.canDebitGrpField;
        }
        set {
            this.canDebitGrpField = value;
        }
    }
    
    public StoredValueGrp StoredValueGrp {
        get {
            return this.storedValueGrpField;
        }
        set {
            this.storedValueGrpField = value;
        }
    }
    
    public RespGrp RespGrp {
        get {
            return this.respGrpField;
        }
        set {
            this.respGrpField = value;
        }
    }
    
    public HostTotGrp HostTotGrp {
        get {
            return this.hostTotGrpField;
        }
        set {
            this.hostTotGrpField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("HostTotDetGrp")]
    public HostTotDetGrp[] HostTotDetGrp {
        get {
            return this.hostTotDetGrpField;
        }
        set {
            this.hostTotDetGrpField = value;
        }
    }
    
    public FileDLGrp FileDLGrp {
        get {
            return this.fileDLGrpField;
        }
        set {
            this.fileDLGrpField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("TLGrp")]
    public TLGrp[] TLGrp {
        get {
            return this.tLGrpField;
        }
        set {
            this.tLGrpField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("RctTxtDetGrp")]
    public RctTxtDetGrp[] RctTxtDetGrp {
        get {
            return this.rctTxtDetGrpField;
        }
        set {
            this.rctTxtDetGrpField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("HostDiscDetGrp")]
    public HostDiscDetGrp[] HostDiscDetGrp {
        get {
            return this.hostDiscDetGrpField;
        }
        set {
            this.hostDiscDetGrpField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class PINGrp {
    
    private string pINDataField;
    
    private string keySerialNumDataField;
    
    private string keyOffsetField;
    
    private string keyMgtDataField;
    
    private string mSKeyIDField;
    
    public string PINData {
        get {
            return this.pINDataField;
        }
        set {
            this.pINDataField = value;
        }
    }
    
    public string KeySerialNumData {
        get {
            return this.keySerialNumDataField;
        }
        set {
            this.keySerialNumDataField = value;
        }
    }
    
    public string KeyOffset {
        get {
            return this.keyOffsetField;
        }
        set {
            this.keyOffsetField = value;
        }
    }
    
    public string KeyMgtData {
        get {
            return this.keyMgtDataField;
        }
        set {
            this.keyMgtDataField = value;
        }
    }
    
    public string MSKeyID {
        get {
            return this.mSKeyIDField;
        }
        set {
            this.mSKeyIDField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class HostTotGrp {
    
    private TotReqDateType totReqDateField;
    
    private bool totReqDateFieldSpecified;
    
    private string passwordField;
    
    private string netSettleAmtField;
    
    private string feeAmtField;
    
    private string hTSettleDateField;
    
    public TotReqDateType TotReqDate {
        get {
            return this.totReqDateField;
        }
        set {
            this.totReqDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotReqDateSpecified {
        get {
            return this.totReqDateFieldSpecified;
        }
        set {
            this.totReqDateFieldSpecified = value;
        }
    }
    
    public string Password {
        get {
            return this.passwordField;
        }
        set {
            this.passwordField = value;
        }
    }
    
    public string NetSettleAmt {
        get {
            return this.netSettleAmtField;
        }
        set {
            this.netSettleAmtField = value;
        }
    }
    
    public string FeeAmt {
        get {
            return this.feeAmtField;
        }
        set {
            this.feeAmtField = value;
        }
    }
    
    public string HTSettleDate {
        get {
            return this.hTSettleDateField;
        }
        set {
            this.hTSettleDateField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class HostTotDetGrp {
    
    private CardTagType cardTagField;
    
    private bool cardTagFieldSpecified;
    
    private string txnCtField;
    
    private string cardTxnAmtField;
    
    private string sumPymtTypeTagField;
    
    public CardTagType CardTag {
        get {
            return this.cardTagField;
        }
        set {
            this.cardTagField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CardTagSpecified {
        get {
            return this.cardTagFieldSpecified;
        }
        set {
            this.cardTagFieldSpecified = value;
        }
    }
    
    public string TxnCt {
        get {
            return this.txnCtField;
        }
        set {
            this.txnCtField = value;
        }
    }
    
    public string CardTxnAmt {
        get {
            return this.cardTxnAmtField;
        }
        set {
            this.cardTxnAmtField = value;
        }
    }
    
    public string SumPymtTypeTag {
        get {
            return this.sumPymtTypeTagField;
        }
        set {
            this.sumPymtTypeTagField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class TAResponseDetails {
    
    private CommonGrp commonGrpField;
    
    private TAGrp tAGrpField;
    
    private RespGrp respGrpField;
    
    public CommonGrp CommonGrp {
        get {
            return this.commonGrpField;
        }
        set {
            this.commonGrpField = value;
        }
    }

    public TAGrp TAGrp {
        get {
            return this.tAGrpField;
        }
        set {
            this.tAGrpField = value;
        }
    }
    
    public RespGrp RespGrp {
        get {
            return this.respGrpField;
        }
        set {
            this.respGrpField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class OTRFuelLimitGrp {
    
    private string oTRFuelProdCodeField;
    
    private string oTRFuelAmtLimitField;
    
    public string OTRFuelProdCode {
        get {
            return this.oTRFuelProdCodeField;
        }
        set {
            this.oTRFuelProdCodeField = value;
        }
    }

    public string OTRFuelAmtLimit {
        get {
            return this.oTRFuelAmtLimitField;
        }
        set {
            this.oTRFuelAmtLimitField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class EnhdFltProdLimitGrp {
    
    private string enhdFltProdCodeField;
    
    private string enhdFltAmtLimitField;
    
    public string EnhdFltProdCode {
        get {
            return this.enhdFltProdCodeField;
        }
        set {
            this.enhdFltProdCodeField = value;
        }
    }
    
    public string EnhdFltAmtLimit {
        get {
            return this.enhdFltAmtLimitField;
        }
        set {
            this.enhdFltAmtLimitField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class FleetResponseDetails {
    
    private CommonGrp commonGrpField;
    
    private CardGrp cardGrpField;
    
    private AddtlAmtGrp[] addtlAmtGrpField;
    
    private EMVGrp eMVGrpField;
    
    private TAGrp tAGrpField;
    
    private object itemField;
    
    private PrvLblGrp prvLblGrpField;
    
    private RespGrp respGrpField;
    
    private FileDLGrp fileDLGrpField;
    
    private FltGrp fltGrpField;
    
    private EnhdFltGrp enhdFltGrpField;
    
    private EnhdFltProdLimitGrp[] enhdFltProdLimitGrpField;
    
    private EnhdFltPromptGrp[] enhdFltPromptGrpField;
    
    private WexOTRGrp wexOTRGrpField;
    
    private OTRProdDetGrp[] oTRProdDetGrpField;
    
    private OTRFuelLimitGrp[] oTRFuelLimitGrpField;
    
    private OTRPromptGrp[] oTRPromptGrpField;
    
    public CommonGrp CommonGrp {
        get {
            return this.commonGrpField;
        }
        set {
            this.commonGrpField = value;
        }
    }
    
    public CardGrp CardGrp {
        get {
            return this.cardGrpField;
        }
        set {
            this.cardGrpField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("AddtlAmtGrp")]
    public AddtlAmtGrp[] AddtlAmtGrp {
        get {
            return this.addtlAmtGrpField;
        }
        set {
            this.addtlAmtGrpField = value;
        }
    }
    
    public EMVGrp EMVGrp {
        get {
            return this.eMVGrpField;
        }
        set {
            this.eMVGrpField = value;
        }
    }
    
    public TAGrp TAGrp {
        get {
            return this.tAGrpField;
        }
        set {
            this.tAGrpField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("MCGrp", typeof(MCGrp))]
    [System.Xml.Serialization.XmlElementAttribute("VisaGrp", typeof(VisaGrp))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    public PrvLblGrp PrvLblGrp {
        get {
            return this.prvLblGrpField;
        }
        set {
            this.prvLblGrpField = value;
        }
    }
    
    public RespGrp RespGrp {
        get {
            return this.respGrpField;
        }
        set {
            this.respGrpField = value;
        }
    }
    
    public FileDLGrp FileDLGrp {
        get {
            return this.fileDLGrpField;
        }
        set {
            this.fileDLGrpField = value;
        }
    }
    
    public FltGrp FltGrp {
        get {
            return this.fltGrpField;
        }
        set {
            this.fltGrpField = value;
        }
    }
    
    public EnhdFltGrp EnhdFltGrp {
        get {
            return this.enhdFltGrpField;
        }
        set {
            this.enhdFltGrpField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("EnhdFltProdLimitGrp")]
    public EnhdFltProdLimitGrp[] EnhdFltProdLimitGrp {
        get {
            return this.enhdFltProdLimitGrpField;
        }
        set {
            this.enhdFltProdLimitGrpField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("EnhdFltPromptGrp")]
    public EnhdFltPromptGrp[] EnhdFltPromptGrp {
        get {
            return this.enhdFltPromptGrpField;
        }
        set {
            this.enhdFltPromptGrpField = value;
        }
    }
    
    public WexOTRGrp WexOTRGrp {
        get {
            return this.wexOTRGrpField;
        }
        set {
            this.wexOTRGrpField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("OTRProdDetGrp")]
    public OTRProdDetGrp[] OTRProdDetGrp {
        get {
            return this.oTRProdDetGrpField;
        }
        set {
            this.oTRProdDetGrpField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("OTRFuelLimitGrp")]
    public OTRFuelLimitGrp[] OTRFuelLimitGrp {
        get {
            return this.oTRFuelLimitGrpField;
        }
        set {
            this.oTRFuelLimitGrpField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("OTRPromptGrp")]
    public OTRPromptGrp[] OTRPromptGrp {
        get {
            return this.oTRPromptGrpField;
        }
        set {
            this.oTRPromptGrpField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class EnhdFltGrp {
    
    private string enhdFltSetIndField;
    
    private string enhdFltPayeeNameField;
    
    private string enhdFltChkNumField;
    
    private string enhdFltChkCodeField;
    
    private string enhdFltAuthNumField;
    
    private string enhdFltDrivMsgField;
    
    private string enhdFltCustNameField;
    
    private string enhdFltCustCityField;
    
    private string enhdFltCustStateField;
    
    private string enhdFltCustAcctCodeField;
    
    public string EnhdFltSetInd {
        get {
            return this.enhdFltSetIndField;
        }
        set {
            this.enhdFltSetIndField = value;
        }
    }
    
    public string EnhdFltPayeeName {
        get {
            return this.enhdFltPayeeNameField;
        }
        set {
            this.enhdFltPayeeNameField = value;
        }
    }
    
    public string EnhdFltChkNum {
        get {
            return this.enhdFltChkNumField;
        }
        set {
            this.enhdFltChkNumField = value;
        }
    }
    
    public string EnhdFltChkCode {
        get {
            return this.enhdFltChkCodeField;
        }
        set {
            this.enhdFltChkCodeField = value;
        }
    }
    
    public string EnhdFltAuthNum {
        get {
            return this.enhdFltAuthNumField;
        }
        set {
            this.enhdFltAuthNumField = value;
        }
    }
    
    public string EnhdFltDrivMsg {
        get {
            return this.enhdFltDrivMsgField;
        }
        set {
            this.enhdFltDrivMsgField = value;
        }
    }
    
    public string EnhdFltCustName {
        get {
            return this.enhdFltCustNameField;
        }
        set {
            this.enhdFltCustNameField = value;
        }
    }
    
    public string EnhdFltCustCity {
        get {
            return this.enhdFltCustCityField;
        }
        set {
            this.enhdFltCustCityField = value;
        }
    }
    
    public string EnhdFltCustState {
        get {
            return this.enhdFltCustStateField;
        }
        set {
            this.enhdFltCustStateField = value;
        }
    }
    
    public string EnhdFltCustAcctCode {
        get {
            return this.enhdFltCustAcctCodeField;
        }
        set {
            this.enhdFltCustAcctCodeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class EnhdFltPromptGrp {
    
    private EnhdFltPromptNameType enhdFltPromptNameField;
    
    private bool enhdFltPromptNameFieldSpecified;
    
    private string enhdFltPromptValueField;
    
    private string enhdFltPromptFormatField;
    
    public EnhdFltPromptNameType EnhdFltPromptName {
        get {
            return this.enhdFltPromptNameField;
        }
        set {
            this.enhdFltPromptNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool EnhdFltPromptNameSpecified {
        get {
            return this.enhdFltPromptNameFieldSpecified;
        }
        set {
            this.enhdFltPromptNameFieldSpecified = value;
        }
    }
    
    public string EnhdFltPromptValue {
        get {
            return this.enhdFltPromptValueField;
        }
        set {
            this.enhdFltPromptValueField = value;
        }
    }
    
    public string EnhdFltPromptFormat {
        get {
            return this.enhdFltPromptFormatField;
        }
        set {
            this.enhdFltPromptFormatField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class OTRProdDetGrp {
    
    private OTRProdCatType oTRProdCatField;
    
    private bool oTRProdCatFieldSpecified;
    
    private string oTRProdQtyField;
    
    private string oTRProdAmtField;
    
    private string oTRProdAmtLimitField;
    
    public OTRProdCatType OTRProdCat {
        get {
            return this.oTRProdCatField;
        }
        set {
            this.oTRProdCatField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool OTRProdCatSpecified {
        get {
            return this.oTRProdCatFieldSpecified;
        }
        set {
            this.oTRProdCatFieldSpecified = value;
        }
    }
    
    public string OTRProdQty {
        get {
            return this.oTRProdQtyField;
        }
        set {
            this.oTRProdQtyField = value;
        }
    }
    
    public string OTRProdAmt {
        get {
            return this.oTRProdAmtField;
        }
        set {
            this.oTRProdAmtField = value;
        }
    }
    
    public string OTRProdAmtLimit {
        get {
            return this.oTRProdAmtLimitField;
        }
        set {
            this.oTRProdAmtLimitField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class OTRPromptGrp {
    
    private OTRPromptNameType oTRPromptNameField;
    
    private bool oTRPromptNameFieldSpecified;
    
    private string oTRPromptValueField;
    
    private string oTRPromptFormatField;
    
    public OTRPromptNameType OTRPromptName {
        get {
            return this.oTRPromptNameField;
        }
        set {
            this.oTRPromptNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool OTRPromptNameSpecified {
        get {
            return this.oTRPromptNameFieldSpecified;
        }
        set {
            this.oTRPromptNameFieldSpecified = value;
        }
    }
    
    public string OTRPromptValue {
        get {
            return this.oTRPromptValueField;
        }
        set {
            this.oTRPromptValueField = value;
        }
    }
    
    public string OTRPromptFormat {
        get {
            return this.oTRPromptFormatField;
        }
        set {
            this.oTRPromptFormatField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public partial class PrivateLabelResponseDetails {
    
    private CommonGrp commonGrpField;
    
    private CardGrp cardGrpField;
    
    private MEXCardGrp mEXCardGrpField;
    
    private AddtlAmtGrp[] addtlAmtGrpField;
    
    private EMVGrp eMVGrpField;
    
    private TAGrp tAGrpField;
    
    private object itemField;
    
    private PrvLblGrp prvLblGrpField;
    
    private PromoGrp promoGrpField;
    
    private RespGrp respGrpField;
    
    private FileDLGrp fileDLGrpField;
    
    public CommonGrp CommonGrp {
        get {
            return this.commonGrpField;
        }
        set {
            this.commonGrpField = value;
        }
    }
    
    public CardGrp CardGrp {
        get {
            return this.cardGrpField;
        }
        set {
            this.cardGrpField = value;
        }
    }
    
    public MEXCardGrp MEXCardGrp {
        get {
            return this.mEXCardGrpField;
        }
        set {
            this.mEXCardGrpField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("AddtlAmtGrp")]
    public AddtlAmtGrp[] AddtlAmtGrp {
        get {
            return this.addtlAmtGrpField;
        }
        set {
            this.addtlAmtGrpField = value;
        }
    }
    
    public EMVGrp EMVGrp {
        get {
            return this.eMVGrpField;
        }
        set {
            this.eMVGrpField = value;
        }
    }
    
    public TAGrp TAGrp {
        get {
            return this.tAGrpField;
        }
        set {
            this.tAGrpField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("AmexGrp", typeof(AmexGrp))]
    [System.Xml.Serialization.XmlElementAttribute("DSGrp", typeof(DSGrp))]
    [System.Xml.Serialization.XmlElementAttribute("MCGrp", typeof(MCGrp))]
    [System.Xml.Serialization.XmlElementAttribute("VisaGrp", typeof(VisaGrp))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    public PrvLblGrp PrvLblGrp {
        get {
            return this.prvLblGrpField;
        }
        set {
            this.prvLblGrpField = value;
        }
    }
    
    public PromoGrp PromoGrp {
        get {
            return this.promoGrpField;
        }
        set {
            this.promoGrpField = value;
        }
    }
    
    public RespGrp RespGrp {
        get {
            return this.respGrpField;
        }
        set {
            this.respGrpField = value;
        }
    }
    
    public FileDLGrp FileDLGrp {
        get {
            return this.fileDLGrpField;
        }
        set {
            this.fileDLGrpField = value;
        }
    }
}
