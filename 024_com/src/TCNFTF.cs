/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public class TCNFTFGrp {
    
    private NFTFChkTypeType nFTFChkTypeField;
    
    private bool nFTFChkTypeFieldSpecified;
    
    private string nFTFBnkRtNumField;
    
    private string nFTFAccNumField;
    
    private string nFTFChkNumField;
    
    private string nFTFMICRDataField;
    
    private string nFTFTraceIdField;
    
    private string nFTFProdCodeField;
    
    private NFTFRelTypeType nFTFRelTypeField;
    
    private bool nFTFRelTypeFieldSpecified;
    
    private string nFTFGftCrdAmtField;
    
    private string nFTFPrimIDField;
    
    private NFTFPrimIDTypeType nFTFPrimIDTypeField;
    
    private bool nFTFPrimIDTypeFieldSpecified;
    
    private string nFTFSecIDField;
    
    private NFTFSecIDTypeType nFTFSecIDTypeField;
    
    private bool nFTFSecIDTypeFieldSpecified;
    
    private NFTFVIPIndType nFTFVIPIndField;
    
    private bool nFTFVIPIndFieldSpecified;
    
    private string nFTFRegNumField;
    
    private string nFTFRegDateField;
    
    private string nFTFMobDevIDField;
    
    private string nFTFTermIDField;
    
    private string nFTFSesIDField;
    
    private NFTFACHStatType nFTFACHStatField;
    
    private bool nFTFACHStatFieldSpecified;
    
    private string nFTFDenRecNumField;
    
    private string nFTFDelShpIdField;
    
    private string nFTFDelShpExpField;
    
    private NFTFPreFlagType nFTFPreFlagField;
    
    private bool nFTFPreFlagFieldSpecified;
    
    /// <remarks/>
    public NFTFChkTypeType NFTFChkType {
        get {
            return this.nFTFChkTypeField;
        }
        set {
            this.nFTFChkTypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NFTFChkTypeSpecified {
        get {
            return this.nFTFChkTypeFieldSpecified;
        }
        set {
            this.nFTFChkTypeFieldSpecified = value;
        }
    }

    /// <remarks/>
    public string NFTFBnkRtNum {
        get {
            return this.nFTFBnkRtNumField;
        }
        set {
            this.nFTFBnkRtNumField = value;
        }
    }
    
    /// <remarks/>
    public string NFTFAccNum {
        get {
            return this.nFTFAccNumField;
        }
        set {
            this.nFTFAccNumField = value;
        }
    }
    
    /// <remarks/>
    public string NFTFChkNum {
        get {
            return this.nFTFChkNumField;
        }
        set {
            this.nFTFChkNumField = value;
        }
    }
    
    /// <remarks/>
    public string NFTFMICRData {
        get {
            return this.nFTFMICRDataField;
        }
        set {
            this.nFTFMICRDataField = value;
        }
    }
    
    /// <remarks/>
    public string NFTFTraceId {
        get {
            return this.nFTFTraceIdField;
        }
        set {
            this.nFTFTraceIdField = value;
        }
    }
    
    /// <remarks/>
    public string NFTFProdCode {
        get {
            return this.nFTFProdCodeField;
        }
        set {
            this.nFTFProdCodeField = value;
        }
    }
    
    /// <remarks/>
    public NFTFRelTypeType NFTFRelType {
        get {
            return this.nFTFRelTypeField;
        }
        set {
            this.nFTFRelTypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NFTFRelTypeSpecified {
        get {
            return this.nFTFRelTypeFieldSpecified;
        }
        set {
            this.nFTFRelTypeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string NFTFGftCrdAmt {
        get {
            return this.nFTFGftCrdAmtField;
        }
        set {
            this.nFTFGftCrdAmtField = value;
        }
    }
    
    /// <remarks/>
    public string NFTFPrimID {
        get {
            return this.nFTFPrimIDField;
        }
        set {
            this.nFTFPrimIDField = value;
        }
    }
    
    /// <remarks/>
    public NFTFPrimIDTypeType NFTFPrimIDType {
        get {
            return this.nFTFPrimIDTypeField;
        }
        set {
            this.nFTFPrimIDTypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NFTFPrimIDTypeSpecified {
        get {
            return this.nFTFPrimIDTypeFieldSpecified;
        }
        set {
            this.nFTFPrimIDTypeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string NFTFSecID {
        get {
            return this.nFTFSecIDField;
        }
        set {
            this.nFTFSecIDField = value;
        }
    }
    
    /// <remarks/>
    public NFTFSecIDTypeType NFTFSecIDType {
        get {
            return this.nFTFSecIDTypeField;
        }
        set {
            this.nFTFSecIDTypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NFTFSecIDTypeSpecified {
        get {
            return this.nFTFSecIDTypeFieldSpecified;
        }
        set {
            this.nFTFSecIDTypeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public NFTFVIPIndType NFTFVIPInd {
        get {
            return this.nFTFVIPIndField;
        }
        set {
            this.nFTFVIPIndField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NFTFVIPIndSpecified {
        get {
            return this.nFTFVIPIndFieldSpecified;
        }
        set {
            this.nFTFVIPIndFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string NFTFRegNum {
        get {
            return this.nFTFRegNumField;
        }
        set {
            this.nFTFRegNumField = value;
        }
    }
    
    /// <remarks/>
    public string NFTFRegDate {
        get {
            return this.nFTFRegDateField;
        }
        set {
            this.nFTFRegDateField = value;
        }
    }
    
    /// <remarks/>
    public string NFTFMobDevID {
        get {
            return this.nFTFMobDevIDField;
        }
        set {
            this.nFTFMobDevIDField = value;
        }
    }
    
    /// <remarks/>
    public string NFTFTermID {
        get {
            return this.nFTFTermIDField;
        }
        set {
            this.nFTFTermIDField = value;
        }
    }
    
    /// <remarks/>
    public string NFTFSesID {
        get {
            return this.nFTFSesIDField;
        }
        set {
            this.nFTFSesIDField = value;
        }
    }
    
    /// <remarks/>
    public NFTFACHStatType NFTFACHStat {
        get {
            return this.nFTFACHStatField;
        }
        set {
            this.nFTFACHStatField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NFTFACHStatSpecified {
        get {
            return this.nFTFACHStatFieldSpecified;
        }
        set {
            this.nFTFACHStatFieldSpecified = value;
        }
    }

    /// <remarks/>
    public string NFTFDenRecNum {
        get {
            return this.nFTFDenRecNumField;
        }
        set {
            this.nFTFDenRecNumField = value;
        }
    }
    
    /// <remarks/>
    public string NFTFDelShpId {
        get {
            return this.nFTFDelShpIdField;
        }
        set {
            this.nFTFDelShpIdField = value;
        }
    }
    
    /// <remarks/>
    public string NFTFDelShpExp {
        get {
            return this.nFTFDelShpExpField;
        }
        set {
            this.nFTFDelShpExpField = value;
        }
    }
    
    /// <remarks/>
    public NFTFPreFlagType NFTFPreFlag {
        get {
            return this.nFTFPreFlagField;
        }
        set {
            this.nFTFPreFlagField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NFTFPreFlagSpecified {
        get {
            return this.nFTFPreFlagFieldSpecified;
        }
        set {
            this.nFTFPreFlagFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public class AddtlAmtGrp {
    
    private string addAmtField;
    
    private string addAmtCrncyField;
    
    private AddAmtTypeType addAmtTypeField;
    
    private bool addAmtTypeFieldSpecified;
    
    private string addAmtAcctTypeField;
    
    private string holdInfoField;
    
    private PartAuthrztnApprvlCapabltType partAuthrztnApprvlCapabltField;
    
    private bool partAuthrztnApprvlCapabltFieldSpecified;
    
    /// <remarks/>
    public string AddAmt {
        get {
            return this.addAmtField;
        }
        set {
            this.addAmtField = value;
        }
    }
    
    /// <remarks/>
    public string AddAmtCrncy {
        get {
            return this.addAmtCrncyField;
        }
        set {
            this.addAmtCrncyField = value;
        }
    }
    
    /// <remarks/>
    public AddAmtTypeType AddAmtType {
        get {
            return this.addAmtTypeField;
        }
        set {
            this.addAmtTypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AddAmtTypeSpecified {
        get {
            return this.addAmtTypeFieldSpecified;
        }
        set {
            this.addAmtTypeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string AddAmtAcctType {
        get {
            return this.addAmtAcctTypeField;
        }
        set {
            this.addAmtAcctTypeField = value;
        }
    }
    
    /// <remarks/>
    public string HoldInfo {
        get {
            return this.holdInfoField;
        }
        set {
            this.holdInfoField = value;
        }
    }
    
    /// <remarks/>
    public PartAuthrztnApprvlCapabltType PartAuthrztnApprvlCapablt {
        get {
            return this.partAuthrztnApprvlCapabltField;
        }
        set {
            this.partAuthrztnApprvlCapabltField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PartAuthrztnApprvlCapabltSpecified {
        get {
            return this.partAuthrztnApprvlCapabltFieldSpecified;
        }
        set {
            this.partAuthrztnApprvlCapabltFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public class EMVGrp {
    
    private string eMVDataField;
    
    private string cardSeqNumField;
    
    private string xCodeRespField;
    
    private string servCodeField;
    
    private string appExpDateField;
    
    private string cARCField;
    
    private string procIndField;
    
    private string procInfoField;
    
    private FinAmtIndType finAmtIndField;
    
    private bool finAmtIndFieldSpecified;
    
    /// <remarks/>
    public string EMVData {
        get {
            return this.eMVDataField;
        }
        set {
            this.eMVDataField = value;
        }
    }
    
    /// <remarks/>
    public string CardSeqNum {
        get {
            return this.cardSeqNumField;
        }
        set {
            this.cardSeqNumField = value;
        }
    }
    
    /// <remarks/>
    public string XCodeResp {
        get {
            return this.xCodeRespField;
        }
        set {
            this.xCodeRespField = value;
        }
    }
    
    /// <remarks/>
    public string ServCode {
        get {
            return this.servCodeField;
        }
        set {
            this.servCodeField = value;
        }
    }
    
    /// <remarks/>
    public string AppExpDate {
        get {
            return this.appExpDateField;
        }
        set {
            this.appExpDateField = value;
        }
    }
    
    /// <remarks/>
    public string CARC {
        get {
            return this.cARCField;
        }
        set {
            this.cARCField = value;
        }
    }
    
    /// <remarks/>
    public string ProcInd {
        get {
            return this.procIndField;
        }
        set {
            this.procIndField = value;
        }
    }
    
    /// <remarks/>
    public string ProcInfo {
        get {
            return this.procInfoField;
        }
        set {
            this.procInfoField = value;
        }
    }
    
    /// <remarks/>
    public FinAmtIndType FinAmtInd {
        get {
            return this.finAmtIndField;
        }
        set {
            this.finAmtIndField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool FinAmtIndSpecified {
        get {
            return this.finAmtIndFieldSpecified;
        }
        set {
            this.finAmtIndFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public class AmexGrp {
    
    private string amExPOSDataField;
    
    private string amExTranIDField;
    
    private GdSoldCdType gdSoldCdField;
    
    private bool gdSoldCdFieldSpecified;
    
    private ReAuthIndType reAuthIndField;
    
    private bool reAuthIndFieldSpecified;
    
    private AmexAuthIndType amexAuthIndField;
    
    private bool amexAuthIndFieldSpecified;
    
    private StoredCrdIndType storedCrdIndField;
    
    private bool storedCrdIndFieldSpecified;
    
    /// <remarks/>
    public string AmExPOSData {
        get {
            return this.amExPOSDataField;
        }
        set {
            this.amExPOSDataField = value;
        }
    }
    
    /// <remarks/>
    public string AmExTranID {
        get {
            return this.amExTranIDField;
        }
        set {
            this.amExTranIDField = value;
        }
    }
    
    /// <remarks/>
    public GdSoldCdType GdSoldCd {
        get {
            return this.gdSoldCdField;
        }
        set {
            this.gdSoldCdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool GdSoldCdSpecified {
        get {
            return this.gdSoldCdFieldSpecified;
        }
        set {
            this.gdSoldCdFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public ReAuthIndType ReAuthInd {
        get {
            return this.reAuthIndField;
        }
        set {
            this.reAuthIndField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ReAuthIndSpecified {
        get {
            return this.reAuthIndFieldSpecified;
        }
        set {
            this.reAuthIndFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public AmexAuthIndType AmexAuthInd {
        get {
            return this.amexAuthIndField;
        }
        set {
            this.amexAuthIndField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AmexAuthIndSpecified {
        get {
            return this.amexAuthIndFieldSpecified;
        }
        set {
            this.amexAuthIndFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public StoredCrdIndType StoredCrdInd {
        get {
            return this.storedCrdIndField;
        }
        set {
            this.storedCrdIndField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool StoredCrdIndSpecified {
        get {
            return this.storedCrdIndFieldSpecified;
        }
        set {
            this.storedCrdIndFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public class DSGrp {
    
    private string discProcCodeField;
    
    private string discPOSEntryField;
    
    private string discRespCodeField;
    
    private string discPOSDataField;
    
    private string discTransQualifierField;
    
    private string discNRIDField;
    
    private MOTOIndType mOTOIndField;
    
    private bool mOTOIndFieldSpecified;
    
    private RegUserIndType regUserIndField;
    
    private bool regUserIndFieldSpecified;
    
    private string regUserDateField;
    
    private DiscAuthIndType discAuthIndField;
    
    private bool discAuthIndFieldSpecified;
    
    private PartShipIndType partShipIndField;
    
    private bool partShipIndFieldSpecified;
    
    private DiscACIType discACIField;
    
    private bool discACIFieldSpecified;
    
    private StoredCrdnIndType storedCrdnIndField;
    
    private bool storedCrdnIndFieldSpecified;
    
    private string discSTANField;
    
    private CofSchIndType cofSchIndField;
    
    private bool cofSchIndFieldSpecified;
    
    private Max3ANYes nRIDReqIndField;
    
    private bool nRIDReqIndFieldSpecified;
    
    /// <remarks/>
    public string DiscProcCode {
        get {
            return this.discProcCodeField;
        }
        set {
            this.discProcCodeField = value;
        }
    }
    
    /// <remarks/>
    public string DiscPOSEntry {
        get {
            return this.discPOSEntryField;
        }
        set {
            this.discPOSEntryField = value;
        }
    }
    
    /// <remarks/>
    public string DiscRespCode {
        get {
            return this.discRespCodeField;
        }
        set {
            this.discRespCodeField = value;
        }
    }
    
    /// <remarks/>
    public string DiscPOSData {
        get {
            return this.discPOSDataField;
        }
        set {
            this.discPOSDataField = value;
        }
    }
    
    /// <remarks/>
    public string DiscTransQualifier {
        get {
            return this.discTransQualifierField;
        }
        set {
            this.discTransQualifierField = value;
        }
    }
    
    /// <remarks/>
    public string DiscNRID {
        get {
            return this.discNRIDField;
        }
        set {
            this.discNRIDField = value;
        }
    }
    
    /// <remarks/>
    public MOTOIndType MOTOInd {
        get {
            return this.mOTOIndField;
        }
        set {
            this.mOTOIndField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool MOTOIndSpecified {
        get {
            return this.mOTOIndFieldSpecified;
        }
        set {
            this.mOTOIndFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public RegUserIndType RegUserInd {
        get {
            return this.regUserIndField;
        }
        set {
            this.regUserIndField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool RegUserIndSpecified {
        get {
            return this.regUserIndFieldSpecified;
        }
        set {
            this.regUserIndFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string RegUserDate {
        get {
            return this.regUserDateField;
        }
        set {
            this.regUserDateField = value;
        }
    }
    
    /// <remarks/>
    public DiscAuthIndType DiscAuthInd {
        get {
            return this.discAuthIndField;
        }
        set {
            this.discAuthIndField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DiscAuthIndSpecified {
        get {
            return this.discAuthIndFieldSpecified;
        }
        set {
            this.discAuthIndFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public PartShipIndType PartShipInd {
        get {
            return this.partShipIndField;
        }
        set {
            this.partShipIndField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PartShipIndSpecified {
        get {
            return this.partShipIndFieldSpecified;
        }
        set {
            this.partShipIndFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public DiscACIType DiscACI {
        get {
            return this.discACIField;
        }
        set {
            this.discACIField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DiscACISpecified {
        get {
            return this.discACIFieldSpecified;
        }
        set {
            this.discACIFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public StoredCrdnIndType StoredCrdnInd {
        get {
            return this.storedCrdnIndField;
        }
        set {
            this.storedCrdnIndField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool StoredCrdnIndSpecified {
        get {
            return this.storedCrdnIndFieldSpecified;
        }
        set {
            this.storedCrdnIndFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string DiscSTAN {
        get {
            return this.discSTANField;
        }
        set {
            this.discSTANField = value;
        }
    }
    
    /// <remarks/>
    public CofSchIndType CofSchInd {
        get {
            return this.cofSchIndField;
        }
        set {
            this.cofSchIndField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CofSchIndSpecified {
        get {
            return this.cofSchIndFieldSpecified;
        }
        set {
            this.cofSchIndFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public Max3ANYes NRIDReqInd {
        get {
            return this.nRIDReqIndField;
        }
        set {
            this.nRIDReqIndField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NRIDReqIndSpecified {
        get {
            return this.nRIDReqIndFieldSpecified;
        }
        set {
            this.nRIDReqIndFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public class PrvLblGrp {
    
    private string spdPssIDField;
    
    private string dSTChlngInptField;
    
    private string dSTChlngRspField;
    
    private string lgValPrdField;
    
    private string actAcctNumField;
    
    private string actExpiryDateField;
    
    /// <remarks/>
    public string SpdPssID {
        get {
            return this.spdPssIDField;
        }
        set {
            this.spdPssIDField = value;
        }
    }
    
    /// <remarks/>
    public string DSTChlngInpt {
        get {
            return this.dSTChlngInptField;
        }
        set {
            this.dSTChlngInptField = value;
        }
    }
    
    /// <remarks/>
    public string DSTChlngRsp {
        get {
            return this.dSTChlngRspField;
        }
        set {
            this.dSTChlngRspField = value;
        }
    }
    
    /// <remarks/>
    public string LgValPrd {
        get {
            return this.lgValPrdField;
        }
        set {
            this.lgValPrdField = value;
        }
    }
    
    /// <remarks/>
    public string ActAcctNum {
        get {
            return this.actAcctNumField;
        }
        set {
            this.actAcctNumField = value;
        }
    }
    
    /// <remarks/>
    public string ActExpiryDate {
        get {
            return this.actExpiryDateField;
        }
        set {
            this.actExpiryDateField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public class EbtGrp {
    
    private EBTTypeType eBTTypeField;
    
    private bool eBTTypeFieldSpecified;

    private string merchFNSNumField;
    
    private string eBTCardSeqNumField;
    
    private string voucherNumField;
    
    private string eBTCaseNumField;
    
    /// <remarks/>
    public EBTTypeType EBTType {
        get {
            return this.eBTTypeField;
        }
        set {
            this.eBTTypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool EBTTypeSpecified {
        get {
            return this.eBTTypeFieldSpecified;
        }
        set {
            this.eBTTypeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string MerchFNSNum {
        get {
            return this.merchFNSNumField;
        }
        set {
            this.merchFNSNumField = value;
        }
    }
    
    /// <remarks/>
    public string EBTCardSeqNum {
        get {
            return this.eBTCardSeqNumField;
        }
        set {
            this.eBTCardSeqNumField = value;
        }
    }
    
    /// <remarks/>
    public string VoucherNum {
        get {
            return this.voucherNumField;
        }
        set {
            this.voucherNumField = value;
        }
    }
    
    /// <remarks/>
    public string EBTCaseNum {
        get {
            return this.eBTCaseNumField;
        }
        set {
            this.eBTCaseNumField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public class EWICDetGrp {
    
    private UPCPLUIndType uPCPLUIndField;
    
    private bool uPCPLUIndFieldSpecified;
    
    private string uPCPLUDataField;
    
    private string uPCPriceField;
    
    private string uPCQtyField;
    
    private string actionCdField;
    
    private string origPriceField;
    
    private string origQtyField;
    
    /// <remarks/>
    public UPCPLUIndType UPCPLUInd {
        get {
            return this.uPCPLUIndField;
        }
        set {
            this.uPCPLUIndField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool UPCPLUIndSpecified {
        get {
            return this.uPCPLUIndFieldSpecified;
        }
        set {
            this.uPCPLUIndFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string UPCPLUData {
        get {
            return this.uPCPLUDataField;
        }
        set {
            this.uPCPLUDataField = value;
        }
    }
    
    /// <remarks/>
    public string UPCPrice {
        get {
            return this.uPCPriceField;
        }
        set {
            this.uPCPriceField = value;
        }
    }
    
    /// <remarks/>
    public string UPCQty {
        get {
            return this.uPCQtyField;
        }
        set {
            this.uPCQtyField = value;
        }
    }
    
    /// <remarks/>
    public string ActionCd {
        get {
            return this.actionCdField;
        }
        set {
            this.actionCdField = value;
        }
    }
    
    /// <remarks/>
    public string OrigPrice {
        get {
            return this.origPriceField;
        }
        set {
            this.origPriceField = value;
        }
    }
    
    /// <remarks/>
    public string OrigQty {
        get {
            return this.origQtyField;
        }
        set {
            this.origQtyField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public class DebitGrp {
    
    private string payeePhoneNumField;
    
    private string payeeAcctNumField;
    
    private string payeeIDField;
    
    private string billingIndField;
    
    private string fPIField;
    
    private DbAuthIndType dbAuthIndField;
    
    private bool dbAuthIndFieldSpecified;
    
    private DbStoredCrdnIndType dbStoredCrdnIndField;
    
    private bool dbStoredCrdnIndFieldSpecified;
    
    private string pymtTranIDField;
    
    private Max3ANYes partRefundIndField;
    
    private bool partRefundIndFieldSpecified;
    
    private string dbProdCdField;
    
    /// <remarks/>
    public string PayeePhoneNum {
        get {
            return this.payeePhoneNumField;
        }
        set {
            this.payeePhoneNumField = value;
        }
    }
    
    /// <remarks/>
    public string PayeeAcctNum {
        get {
            return this.payeeAcctNumField;
        }
        set {
            this.payeeAcctNumField = value;
        }
    }
    
    /// <remarks/>
    public string PayeeID {
        get {
            return this.payeeIDField;
        }
        set {
            this.payeeIDField = value;
        }
    }
    
    /// <remarks/>
    public string BillingInd {
        get {
            return this.billingIndField;
        }
        set {
            this.billingIndField = value;
        }
    }
    
    /// <remarks/>
    public string FPI {
        get {
            return this.fPIField;
        }
        set {
            this.fPIField = value;
        }
    }
    
    /// <remarks/>
    public DbAuthIndType DbAuthInd {
        get {
            return this.dbAuthIndField;
        }
        set {
            this.dbAuthIndField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DbAuthIndSpecified {
        get {
            return this.dbAuthIndFieldSpecified;
        }
        set {
            this.dbAuthIndFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public DbStoredCrdnIndType DbStoredCrdnInd {
        get {
            return this.dbStoredCrdnIndField;
        }
        set {
            this.dbStoredCrdnIndField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DbStoredCrdnIndSpecified {
        get {
            return this.dbStoredCrdnIndFieldSpecified;
        }
        set {
            this.dbStoredCrdnIndFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string PymtTranID {
        get {
            return this.pymtTranIDField;
        }
        set {
            this.pymtTranIDField = value;
        }
    }
    
    /// <remarks/>
    public Max3ANYes PartRefundInd {
        get {
            return this.partRefundIndField;
        }
        set {
            this.partRefundIndField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PartRefundIndSpecified {
        get {
            return this.partRefundIndFieldSpecified;
        }
        set {
            this.partRefundIndFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string DbProdCd {
        get {
            return this.dbProdCdField;
        }
        set {
            this.dbProdCdField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public class CanDebitGrp {
    
    private CanDebitTransCodeType canDebitTransCodeField;
    
    private bool canDebitTransCodeFieldSpecified;
    
    private string canNetRespCodeField;
    
    private string mACField;
    
    private string mAWrkKeyChkDgtsField;
    
    private string mARespCodeField;
    
    private string mACWrkKeyField;
    
    private string msgEncrptWrkKeyField;
    
    private string pINEncrptWrkKeyField;
    
    private string cANKeySerialNumDataField;
    
    /// <remarks/>
    public CanDebitTransCodeType CanDebitTransCode {
        get {
            return this.canDebitTransCodeField;
        }
        set {
            this.canDebitTransCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CanDebitTransCodeSpecified {
        get {
            return this.canDebitTransCodeFieldSpecified;
        }
        set {
            this.canDebitTransCodeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string CanNetRespCode {
        get {
            return this.canNetRespCodeField;
        }
        set {
            this.canNetRespCodeField = value;
        }
    }
    
    /// <remarks/>
    public string MAC {
        get {
            return this.mACField;
        }
        set {
            this.mACField = value;
        }
    }
    
    /// <remarks/>
    public string MAWrkKeyChkDgts {
        get {
            return this.mAWrkKeyChkDgtsField;
        }
        set {
            this.mAWrkKeyChkDgtsField = value;
        }
    }
    
    /// <remarks/>
    public string MARespCode {
        get {
            return this.mARespCodeField;
        }
        set {
            this.mARespCodeField = value;
        }
    }
    
    /// <remarks/>
    public string MACWrkKey {
        get {
            return this.mACWrkKeyField;
        }
        set {
            this.mACWrkKeyField = value;
        }
    }
    
    /// <remarks/>
    public string MsgEncrptWrkKey {
        get {
            return this.msgEncrptWrkKeyField;
        }
        set {
            this.msgEncrptWrkKeyField = value;
        }
    }
    
    /// <remarks/>
    public string PINEncrptWrkKey {
        get {
            return this.pINEncrptWrkKeyField;
        }
        set {
            this.pINEncrptWrkKeyField = value;
        }
    }
    
    /// <remarks/>
    public string CANKeySerialNumData {
        get {
            return this.cANKeySerialNumDataField;
        }
        set {
            this.cANKeySerialNumDataField = value;
        }
    }
}
