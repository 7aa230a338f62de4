namespace com.fiserv.ipg.ElementTypes_r13_0 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class TAGrp {
        
        private SctyLvlType sctyLvlField;
        
        private bool sctyLvlFieldSpecified;
        
        private EncrptTypeType encrptTypeField;
        
        private bool encrptTypeFieldSpecified;
        
        private EncrptTrgtType encrptTrgtField;
        
        private bool encrptTrgtFieldSpecified;
        
        private string keyIDField;
        
        private string encrptBlockField;
        
        private string tknTypeField;
        
        private string tknField;
        
        private string sctyKeyUpdIndField;
        
        private string tASctyKeyField;
        
        private string tAExpDateField;
        
        private string cAKeyIDField;

        private string deviceTypeField;

        private string acctUpdTknField;

        private string publicKeyField;

        /// <remarks/>
        public SctyLvlType SctyLvl {
            get {
                return this.sctyLvlField;
            }
            set {
                this.sctyLvlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SctyLvlSpecified {
            get {
                return this.sctyLvlFieldSpecified;
            }
            set {
                this.sctyLvlFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public EncrptTypeType EncrptType {
            get {
                return this.encrptTypeField;
            }
            set {
                this.encrptTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EncrptTypeSpecified {
            get {
                return this.encrptTypeFieldSpecified;
            }
            set {
                this.encrptTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public EncrptTrgtType EncrptTrgt {
            get {
                return this.encrptTrgtField;
            }
            set {
                this.encrptTrgtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EncrptTrgtSpecified {
            get {
                return this.encrptTrgtFieldSpecified;
            }
            set {
                this.encrptTrgtFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string KeyID {
            get {
                return this.keyIDField;
            }
            set {
                this.keyIDField = value;
            }
        }
        
        /// <remarks/>
        public string EncrptBlock {
            get {
                return this.encrptBlockField;
            }
            set {
                this.encrptBlockField = value;
            }
        }
        
        /// <remarks/>
        public string TknType {
            get {
                return this.tknTypeField;
            }
            set {
                this.tknTypeField = value;
            }
        }
        
        /// <remarks/>
        public string Tkn {
            get {
                return this.tknField;
            }
            set {
                this.tknField = value;
            }
        }
        
        /// <remarks/>
        public string SctyKeyUpdInd {
            get {
                return this.sctyKeyUpdIndField;
            }
            set {
                this.sctyKeyUpdIndField = value;
            }
        }
        
        /// <remarks/>
        public string TASctyKey {
            get {
                return this.tASctyKeyField;
            }
            set {
                this.tASctyKeyField = value;
            }
        }
        
        /// <remarks/>
        public string TAExpDate {
            get {
                return this.tAExpDateField;
            }
            set {
                this.tAExpDateField = value;
            }
        }
        
        /// <remarks/>
        public string CAKeyID {
            get {
                return this.cAKeyIDField;
            }
            set {
                this.cAKeyIDField = value;
            }
        }

        /// <remarks/>
        public string DeviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }

        /// <remarks/>
        public string AcctUpdTkn {
            get {
                return this.acctUpdTknField;
            }
            set {
                this.acctUpdTknField = value;
            }
        }

        /// <remarks/>
        public string PublicKey {
            get {
                return this.publicKeyField;
            }
            set {
                this.publicKeyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class TknGrp {
        
        private string tknReqIDField;
        
        private string tknLvlField;
        
        private string tknLstFourField;
        
        private string tknBlkAField;
        
        private string tknBlkBField;
        
        private PropTknFlgType propTknFlgField;
        
        private bool propTknFlgFieldSpecified;
        
        private Max3ANYes pymtTknReqIndField;
        
        private bool pymtTknReqIndFieldSpecified;
        
        private string tknAuthIndField;
        
        private string pymtTknValueField;
        
        private string pymtTknExpDateField;
        
        private AddTknRespInfoType addTknRespInfoField;
        
        private bool addTknRespInfoFieldSpecified;
        
        /// <remarks/>
        public string TknReqID {
            get {
                return this.tknReqIDField;
            }
            set {
                this.tknReqIDField = value;
            }
        }
        
        /// <remarks/>
        public string TknLvl {
            get {
                return this.tknLvlField;
            }
            set {
                this.tknLvlField = value;
            }
        }
        
        /// <remarks/>
        public string TknLstFour {
            get {
                return this.tknLstFourField;
            }
            set {
                this.tknLstFourField = value;
            }
        }
        
        /// <remarks/>
        public string TknBlkA {
            get {
                return this.tknBlkAField;
            }
            set {
                this.tknBlkAField = value;
            }
        }
        
        /// <remarks/>
        public string TknBlkB {
            get {
                return this.tknBlkBField;
            }
            set {
                this.tknBlkBField = value;
            }
        }
        
        /// <remarks/>
        public PropTknFlgType PropTknFlg {
            get {
                return this.propTknFlgField;
            }
            set {
                this.propTknFlgField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PropTknFlgSpecified {
            get {
                return this.propTknFlgFieldSpecified;
            }
            set {
                this.propTknFlgFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public Max3ANYes PymtTknReqInd {
            get {
                return this.pymtTknReqIndField;
            }
            set {
                this.pymtTknReqIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PymtTknReqIndSpecified {
            get {
                return this.pymtTknReqIndFieldSpecified;
            }
            set {
                this.pymtTknReqIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string TknAuthInd {
            get {
                return this.tknAuthIndField;
            }
            set {
                this.tknAuthIndField = value;
            }
        }
        
        /// <remarks/>
        public string PymtTknValue {
            get {
                return this.pymtTknValueField;
            }
            set {
                this.pymtTknValueField = value;
            }
        }
        
        /// <remarks/>
        public string PymtTknExpDate {
            get {
                return this.pymtTknExpDateField;
            }
            set {
                this.pymtTknExpDateField = value;
            }
        }
        
        /// <remarks/>
        public AddTknRespInfoType AddTknRespInfo {
            get {
                return this.addTknRespInfoField;
            }
            set {
                this.addTknRespInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddTknRespInfoSpecified {
            get {
                return this.addTknRespInfoFieldSpecified;
            }
            set {
                this.addTknRespInfoFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class SecrTxnGrp {
        
        private string visaXIDField;
        
        private string visaSecrTxnADField;
        
        private string mexVisaXIDField;
        
        private string mexVisaSecrTxnADField;
        
        private string cAVVResultCodeField;
        
        private string amexXIDField;
        
        private string amexSecrADField;
        
        private SafekeyType safekeyField;
        
        private bool safekeyFieldSpecified;
        
        private UCAFCollectIndType uCAFCollectIndField;
        
        private bool uCAFCollectIndFieldSpecified;
        
        private string mCSecrADField;
        
        private DiscAuthTypeType discAuthTypeField;
        
        private bool discAuthTypeFieldSpecified;
        
        private string discSecDataField;
        
        private SecDataDowngradeType secDataDowngradeField;
        
        private bool secDataDowngradeFieldSpecified;
        
        private string tknAVDField;
        
        private TAVVResultCodeType tAVVResultCodeField;
        
        private bool tAVVResultCodeFieldSpecified;
        
        private ProgramProtocolType programProtocolField;
        
        private bool programProtocolFieldSpecified;
        
        private string dirServerTransIDField;
        
        private Max3ANYesNo lowValExIndField;
        
        private bool lowValExIndFieldSpecified;
        
        private Max3ANYesNo tranRiskAnaExIndField;
        
        private bool tranRiskAnaExIndFieldSpecified;
        
        private Max3ANYesNo trustMerchExIndField;
        
        private bool trustMerchExIndFieldSpecified;
        
        private Max3ANYesNo secrCorpExIndField;
        
        private bool secrCorpExIndFieldSpecified;
        
        private Max3ANYesNo delegAuthIndField;
        
        private bool delegAuthIndFieldSpecified;
        
        private string merchantAuthentIDField;
        
        private Max3ANYesNo recPayExIndField;
        
        private bool recPayExIndFieldSpecified;
        
        private string exReasonCodeField;
        
        private string rmtCommAcptrIdField;
        
        private string authOutExIndField;
        
        private string unionPaySecDataField;
        
        /// <remarks/>
        public string VisaXID {
            get {
                return this.visaXIDField;
            }
            set {
                this.visaXIDField = value;
            }
        }
        
        /// <remarks/>
        public string VisaSecrTxnAD {
            get {
                return this.visaSecrTxnADField;
            }
            set {
                this.visaSecrTxnADField = value;
            }
        }
        
        /// <remarks/>
        public string MexVisaXID {
            get {
                return this.mexVisaXIDField;
            }
            set {
                this.mexVisaXIDField = value;
            }
        }
        
        /// <remarks/>
        public string MexVisaSecrTxnAD {
            get {
                return this.mexVisaSecrTxnADField;
            }
            set {
                this.mexVisaSecrTxnADField = value;
            }
        }
        
        /// <remarks/>
        public string CAVVResultCode {
            get {
                return this.cAVVResultCodeField;
            }
            set {
                this.cAVVResultCodeField = value;
            }
        }
        
        /// <remarks/>
        public string AmexXID {
            get {
                return this.amexXIDField;
            }
            set {
                this.amexXIDField = value;
            }
        }
        
        /// <remarks/>
        public string AmexSecrAD {
            get {
                return this.amexSecrADField;
            }
            set {
                this.amexSecrADField = value;
            }
        }
        
        /// <remarks/>
        public SafekeyType Safekey {
            get {
                return this.safekeyField;
            }
            set {
                this.safekeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SafekeySpecified {
            get {
                return this.safekeyFieldSpecified;
            }
            set {
                this.safekeyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public UCAFCollectIndType UCAFCollectInd {
            get {
                return this.uCAFCollectIndField;
            }
            set {
                this.uCAFCollectIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UCAFCollectIndSpecified {
            get {
                return this.uCAFCollectIndFieldSpecified;
            }
            set {
                this.uCAFCollectIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string MCSecrAD {
            get {
                return this.mCSecrADField;
            }
            set {
                this.mCSecrADField = value;
            }
        }
        
        /// <remarks/>
        public DiscAuthTypeType DiscAuthType {
            get {
                return this.discAuthTypeField;
            }
            set {
                this.discAuthTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiscAuthTypeSpecified {
            get {
                return this.discAuthTypeFieldSpecified;
            }
            set {
                this.discAuthTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string DiscSecData {
            get {
                return this.discSecDataField;
            }
            set {
                this.discSecDataField = value;
            }
        }
        
        /// <remarks/>
        public SecDataDowngradeType SecDataDowngrade {
            get {
                return this.secDataDowngradeField;
            }
            set {
                this.secDataDowngradeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SecDataDowngradeSpecified {
            get {
                return this.secDataDowngradeFieldSpecified;
            }
            set {
                this.secDataDowngradeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string TknAVD {
            get {
                return this.tknAVDField;
            }
            set {
                this.tknAVDField = value;
            }
        }
        
        /// <remarks/>
        public TAVVResultCodeType TAVVResultCode {
            get {
                return this.tAVVResultCodeField;
            }
            set {
                this.tAVVResultCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TAVVResultCodeSpecified {
            get {
                return this.tAVVResultCodeFieldSpecified;
            }
            set {
                this.tAVVResultCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ProgramProtocolType ProgramProtocol {
            get {
                return this.programProtocolField;
            }
            set {
                this.programProtocolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProgramProtocolSpecified {
            get {
                return this.programProtocolFieldSpecified;
            }
            set {
                this.programProtocolFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string DirServerTransID {
            get {
                return this.dirServerTransIDField;
            }
            set {
                this.dirServerTransIDField = value;
            }
        }
        
        /// <remarks/>
        public Max3ANYesNo LowValExInd {
            get {
                return this.lowValExIndField;
            }
            set {
                this.lowValExIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LowValExIndSpecified {
            get {
                return this.lowValExIndFieldSpecified;
            }
            set {
                this.lowValExIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public Max3ANYesNo TranRiskAnaExInd {
            get {
                return this.tranRiskAnaExIndField;
            }
            set {
                this.tranRiskAnaExIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TranRiskAnaExIndSpecified {
            get {
                return this.tranRiskAnaExIndFieldSpecified;
            }
            set {
                this.tranRiskAnaExIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public Max3ANYesNo TrustMerchExInd {
            get {
                return this.trustMerchExIndField;
            }
            set {
                this.trustMerchExIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TrustMerchExIndSpecified {
            get {
                return this.trustMerchExIndFieldSpecified;
            }
            set {
                this.trustMerchExIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public Max3ANYesNo SecrCorpExInd {
            get {
                return this.secrCorpExIndField;
            }
            set {
                this.secrCorpExIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SecrCorpExIndSpecified {
            get {
                return this.secrCorpExIndFieldSpecified;
            }
            set {
                this.secrCorpExIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public Max3ANYesNo DelegAuthInd {
            get {
                return this.delegAuthIndField;
            }
            set {
                this.delegAuthIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DelegAuthIndSpecified {
            get {
                return this.delegAuthIndFieldSpecified;
            }
            set {
                this.delegAuthIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string MerchantAuthentID {
            get {
                return this.merchantAuthentIDField;
            }
            set {
                this.merchantAuthentIDField = value;
            }
        }
        
        /// <remarks/>
        public Max3ANYesNo RecPayExInd {
            get {
                return this.recPayExIndField;
            }
            set {
                this.recPayExIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RecPayExIndSpecified {
            get {
                return this.recPayExIndFieldSpecified;
            }
            set {
                this.recPayExIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string ExReasonCode {
            get {
                return this.exReasonCodeField;
            }
            set {
                this.exReasonCodeField = value;
            }
        }
        
        /// <remarks/>
        public string RmtCommAcptrId {
            get {
                return this.rmtCommAcptrIdField;
            }
            set {
                this.rmtCommAcptrIdField = value;
            }
        }
        
        /// <remarks/>
        public string AuthOutExInd {
            get {
                return this.authOutExIndField;
            }
            set {
                this.authOutExIndField = value;
            }
        }
        
        /// <remarks/>
        public string UnionPaySecData {
            get {
                return this.unionPaySecDataField;
            }
            set {
                this.unionPaySecDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class MCGrp {
        
        private string banknetDataField;
        
        private MCMSDIType mCMSDIField;
        
        private bool mCMSDIFieldSpecified;
        
        private CCVErrorCodeType cCVErrorCodeField;
        
        private bool cCVErrorCodeFieldSpecified;
        
        private POSEntryModeChgType pOSEntryModeChgField;
        
        private bool pOSEntryModeChgFieldSpecified;
        
        private string tranEditErrCodeField;
        
        private string mCPOSDataField;
        
        private string devTypeIndField;
        
        private string mCACIField;
        
        private string mCAddDataField;
        
        private FinAuthIndType finAuthIndField;
        
        private bool finAuthIndFieldSpecified;
        
        private TranIntgClassType tranIntgClassField;
        
        private bool tranIntgClassFieldSpecified;
        
        private MCAuthIndType mCAuthIndField;
        
        private bool mCAuthIndFieldSpecified;
        
        private StoredCredenIndType storedCredenIndField;
        
        private bool storedCredenIndFieldSpecified;
        
        private Max3ANYes crypCrncyPurchIndField;
        
        private bool crypCrncyPurchIndFieldSpecified;
        
        private Max3ANYes highRiskSecrPurchIndField;
        
        private bool highRiskSecrPurchIndFieldSpecified;
        
        private CofSchdIndType cofSchdIndField;
        
        private bool cofSchdIndFieldSpecified;
        
        /// <remarks/>
        public string BanknetData {
            get {
                return this.banknetDataField;
            }
            set {
                this.banknetDataField = value;
            }
        }
        
        /// <remarks/>
        public MCMSDIType MCMSDI {
            get {
                return this.mCMSDIField;
            }
            set {
                this.mCMSDIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MCMSDISpecified {
            get {
                return this.mCMSDIFieldSpecified;
            }
            set {
                this.mCMSDIFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CCVErrorCodeType CCVErrorCode {
            get {
                return this.cCVErrorCodeField;
            }
            set {
                this.cCVErrorCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CCVErrorCodeSpecified {
            get {
                return this.cCVErrorCodeFieldSpecified;
            }
            set {
                this.cCVErrorCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public POSEntryModeChgType POSEntryModeChg {
            get {
                return this.pOSEntryModeChgField;
            }
            set {
                this.pOSEntryModeChgField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool POSEntryModeChgSpecified {
            get {
                return this.pOSEntryModeChgFieldSpecified;
            }
            set {
                this.pOSEntryModeChgFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string TranEditErrCode {
            get {
                return this.tranEditErrCodeField;
            }
            set {
                this.tranEditErrCodeField = value;
            }
        }

        /// <remarks/>
        public string MCPOSData {
            get {
                return this.mCPOSDataField;
            }
            set {
                this.mCPOSDataField = value;
            }
        }
        
        /// <remarks/>
        public string DevTypeInd {
            get {
                return this.devTypeIndField;
            }
            set {
                this.devTypeIndField = value;
            }
        }
        
        /// <remarks/>
        public string MCACI {
            get {
                return this.mCACIField;
            }
            set {
                this.mCACIField = value;
            }
        }
        
        /// <remarks/>
        public string MCAddData {
            get {
                return this.mCAddDataField;
            }
            set {
                this.mCAddDataField = value;
            }
        }
        
        /// <remarks/>
        public FinAuthIndType FinAuthInd {
            get {
                return this.finAuthIndField;
            }
            set {
                this.finAuthIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FinAuthIndSpecified {
            get {
                return this.finAuthIndFieldSpecified;
            }
            set {
                this.finAuthIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TranIntgClassType TranIntgClass {
            get {
                return this.tranIntgClassField;
            }
            set {
                this.tranIntgClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TranIntgClassSpecified {
            get {
                return this.tranIntgClassFieldSpecified;
            }
            set {
                this.tranIntgClassFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public MCAuthIndType MCAuthInd {
            get {
                return this.mCAuthIndField;
            }
            set {
                this.mCAuthIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MCAuthIndSpecified {
            get {
                return this.mCAuthIndFieldSpecified;
            }
            set {
                this.mCAuthIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public StoredCredenIndType StoredCredenInd {
            get {
                return this.storedCredenIndField;
            }
            set {
                this.storedCredenIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StoredCredenIndSpecified {
            get {
                return this.storedCredenIndFieldSpecified;
            }
            set {
                this.storedCredenIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public Max3ANYes CrypCrncyPurchInd {
            get {
                return this.crypCrncyPurchIndField;
            }
            set {
                this.crypCrncyPurchIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CrypCrncyPurchIndSpecified {
            get {
                return this.crypCrncyPurchIndFieldSpecified;
            }
            set {
                this.crypCrncyPurchIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public Max3ANYes HighRiskSecrPurchInd {
            get {
                return this.highRiskSecrPurchIndField;
            }
            set {
                this.highRiskSecrPurchIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HighRiskSecrPurchIndSpecified {
            get {
                return this.highRiskSecrPurchIndFieldSpecified;
            }
            set {
                this.highRiskSecrPurchIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CofSchdIndType CofSchdInd {
            get {
                return this.cofSchdIndField;
            }
            set {
                this.cofSchdIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CofSchdIndSpecified {
            get {
                return this.cofSchdIndFieldSpecified;
            }
            set {
                this.cofSchdIndFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class VisaGrp {
        
        private ACIType aCIField;
        
        private bool aCIFieldSpecified;
        
        private MrktSpecificDataIndType mrktSpecificDataIndField;
        
        private bool mrktSpecificDataIndFieldSpecified;
        
        private ExistingDebtIndType existingDebtIndField;
        
        private bool existingDebtIndFieldSpecified;
        
        private string cardLevelResultField;
        
        private string sourceReasonCodeField;
        
        private string transIDField;
        
        private string[] visaBIDField;
        
        private string[] visaAUARField;
        
        private TaxAmtCapabltType taxAmtCapabltField;
        
        private bool taxAmtCapabltFieldSpecified;
        
        private string spendQIndField;
        
        private CheckoutIndType checkoutIndField;
        
        private bool checkoutIndFieldSpecified;
        
        private QCIType qCIField;
        
        private bool qCIFieldSpecified;
        
        private VisaAuthIndType visaAuthIndField;
        
        private bool visaAuthIndFieldSpecified;
        
        private StoredCredIndType storedCredIndField;
        
        private bool storedCredIndFieldSpecified;
        
        private CofSchedIndType cofSchedIndField;
        
        private bool cofSchedIndFieldSpecified;
        
        private Max3ANYes cryptoCrncyPurchIndField;
        
        private bool cryptoCrncyPurchIndFieldSpecified;
        
        /// <remarks/>
        public ACIType ACI {
            get {
                return this.aCIField;
            }
            set {
                this.aCIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ACISpecified {
            get {
                return this.aCIFieldSpecified;
            }
            set {
                this.aCIFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public MrktSpecificDataIndType MrktSpecificDataInd {
            get {
                return this.mrktSpecificDataIndField;
            }
            set {
                this.mrktSpecificDataIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MrktSpecificDataIndSpecified {
            get {
                return this.mrktSpecificDataIndFieldSpecified;
            }
            set {
                this.mrktSpecificDataIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ExistingDebtIndType ExistingDebtInd {
            get {
                return this.existingDebtIndField;
            }
            set {
                this.existingDebtIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExistingDebtIndSpecified {
            get {
                return this.existingDebtIndFieldSpecified;
            }
            set {
                this.existingDebtIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string CardLevelResult {
            get {
                return this.cardLevelResultField;
            }
            set {
                this.cardLevelResultField = value;
            }
        }
        
        /// <remarks/>
        public string SourceReasonCode {
            get {
                return this.sourceReasonCodeField;
            }
            set {
                this.sourceReasonCodeField = value;
            }
        }
        
        /// <remarks/>
        public string TransID {
            get {
                return this.transIDField;
            }
            set {
                this.transIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VisaBID")]
        public string[] VisaBID {
            get {
                return this.visaBIDField;
            }
            set {
                this.visaBIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VisaAUAR")]
        public string[] VisaAUAR {
            get {
                return this.visaAUARField;
            }
            set {
                this.visaAUARField = value;
            }
        }
        
        /// <remarks/>
        public TaxAmtCapabltType TaxAmtCapablt {
            get {
                return this.taxAmtCapabltField;
            }
            set {
                this.taxAmtCapabltField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxAmtCapabltSpecified {
            get {
                return this.taxAmtCapabltFieldSpecified;
            }
            set {
                this.taxAmtCapabltFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string SpendQInd {
            get {
                return this.spendQIndField;
            }
            set {
                this.spendQIndField = value;
            }
        }
        
        /// <remarks/>
        public CheckoutIndType CheckoutInd {
            get {
                return this.checkoutIndField;
            }
            set {
                this.checkoutIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CheckoutIndSpecified {
            get {
                return this.checkoutIndFieldSpecified;
            }
            set {
                this.checkoutIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public QCIType QCI {
            get {
                return this.qCIField;
            }
            set {
                this.qCIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QCISpecified {
            get {
                return this.qCIFieldSpecified;
            }
            set {
                this.qCIFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public VisaAuthIndType VisaAuthInd {
            get {
                return this.visaAuthIndField;
            }
            set {
                this.visaAuthIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VisaAuthIndSpecified {
            get {
                return this.visaAuthIndFieldSpecified;
            }
            set {
                this.visaAuthIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public StoredCredIndType StoredCredInd {
            get {
                return this.storedCredIndField;
            }
            set {
                this.storedCredIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StoredCredIndSpecified {
            get {
                return this.storedCredIndFieldSpecified;
            }
            set {
                this.storedCredIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CofSchedIndType CofSchedInd {
            get {
                return this.cofSchedIndField;
            }
            set {
                this.cofSchedIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CofSchedIndSpecified {
            get {
                return this.cofSchedIndFieldSpecified;
            }
            set {
                this.cofSchedIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public Max3ANYes CryptoCrncyPurchInd {
            get {
                return this.cryptoCrncyPurchIndField;
            }
            set {
                this.cryptoCrncyPurchIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CryptoCrncyPurchIndSpecified {
            get {
                return this.cryptoCrncyPurchIndFieldSpecified;
            }
            set {
                this.cryptoCrncyPurchIndFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class RespGrp {
        
        private string respCodeField;
        
        private string authIDField;
        
        private string responseDateField;
        
        private string addtlRespDataField;
        
        private string sttlmDateField;
        
        private string athNtwkIDField;
        
        private string athNtwkNmField;
        
        private string rtIndField;
        
        private string sigIndField;
        
        private string errorDataField;
        
        private string debitTraceNumField;
        
        private string athNtwkTrcIDField;

        private string settlementTxnTypeField;

        private string printDataField;

        private string assocRespCodeField;

        private string categoryCodeField;

        /// <remarks/>
        public string RespCode {
            get {
                return this.respCodeField;
            }
            set {
                this.respCodeField = value;
            }
        }
        
        /// <remarks/>
        public string AuthID {
            get {
                return this.authIDField;
            }
            set {
                this.authIDField = value;
            }
        }
        
        /// <remarks/>
        public string ResponseDate {
            get {
                return this.responseDateField;
            }
            set {
                this.responseDateField = value;
            }
        }
        
        /// <remarks/>
        public string AddtlRespData {
            get {
                return this.addtlRespDataField;
            }
            set {
                this.addtlRespDataField = value;
            }
        }
        
        /// <remarks/>
        public string SttlmDate {
            get {
                return this.sttlmDateField;
            }
            set {
                this.sttlmDateField = value;
            }
        }
        
        /// <remarks/>
        public string AthNtwkID {
            get {
                return this.athNtwkIDField;
            }
            set {
                this.athNtwkIDField = value;
            }
        }
        
        /// <remarks/>
        public string AthNtwkNm {
            get {
                return this.athNtwkNmField;
            }
            set {
                this.athNtwkNmField = value;
            }
        }
        
        /// <remarks/>
        public string RtInd {
            get {
                return this.rtIndField;
            }
            set {
                this.rtIndField = value;
            }
        }
        
        /// <remarks/>
        public string SigInd {
            get {
                return this.sigIndField;
            }
            set {
                this.sigIndField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorData {
            get {
                return this.errorDataField;
            }
            set {
                this.errorDataField = value;
            }
        }
        
        /// <remarks/>
        public string DebitTraceNum {
            get {
                return this.debitTraceNumField;
            }
            set {
                this.debitTraceNumField = value;
            }
        }
        
        /// <remarks/>
        public string AthNtwkTrcID {
            get {
                return this.athNtwkTrcIDField;
            }
            set {
                this.athNtwkTrcIDField = value;
            }
        }
        
        /// <remarks/>
        public string SettlementTxnType {
            get {
                return this.settlementTxnTypeField;
            }
            set {
                this.settlementTxnTypeField = value;
            }
        }
        
        /// <remarks/>
        public string PrintData {
            get {
                return this.printDataField;
            }
            set {
                this.printDataField = value;
            }
        }

        /// <remarks/>
        public string AssocRespCode {
            get {
                return this.assocRespCodeField;
            }
            set {
                this.assocRespCodeField = value;
            }
        }

        /// <remarks/>
        public string CategoryCode {
            get {
                return this.categoryCodeField;
            }
            set {
                this.categoryCodeField = value;
            }
        }
    }
}
