namespace com.fiserv.Merchant.gmfV10_02 {
    using System.Xml.Serialization;
    using Data_Interface.UPE_Support.MerchantInterface;
    using PaymentServices.FiservAPI.LPS;
    using Request;
    using com.fiserv.Merchant.gmfV1002;
    using com.fiserv.ipg.ElementTypes_r13_0;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    [System.Xml.Serialization.XmlRootAttribute("GMF", Namespace="com/fiserv/Merchant/gmfV10.02", IsNullable=false)]
    public partial class GMFMessageVariants {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AdminRequest", typeof(AdminRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("AdminResponse", typeof(AdminResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("AltCNPRequest", typeof(AltCNPRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("AltCNPResponse", typeof(AltCNPResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("BatchRequest", typeof(BatchRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("BatchResponse", typeof(BatchResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("CheckRequest", typeof(CheckRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("CheckResponse", typeof(CheckResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("CreditRequest", typeof(CreditRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("CreditResponse", typeof(CreditResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("DebitRequest", typeof(DebitRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("DebitResponse", typeof(DebitResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("EBTRequest", typeof(EBTRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("EBTResponse", typeof(EBTResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("FleetRequest", typeof(FleetRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("FleetResponse", typeof(FleetResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("GenPrepaidRequest", typeof(GenPrepaidRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("GenPrepaidResponse", typeof(GenPrepaidResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("MTRequest", typeof(MTRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("MTResponse", typeof(MTResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("PinlessDebitRequest", typeof(PinlessDebitRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("PinlessDebitResponse", typeof(PinlessDebitResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("PrepaidRequest", typeof(PrepaidRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("PrepaidResponse", typeof(PrepaidResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("PrivateLabelRequest", typeof(PrivateLabelRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("PrivateLabelResponse", typeof(PrivateLabelResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("RejectResponse", typeof(RejectResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("ReversalRequest", typeof(VoidTOReversalRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("ReversalResponse", typeof(VoidTOReversalResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("TransArmorRequest", typeof(TARequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("TransArmorResponse", typeof(TAResponseDetails))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public partial class AdminRequestDetails {
        
        private CommonGrp commonGrpField;
        
        private AltMerchNameAndAddrGrp altMerchNameAndAddrGrpField;
        
        private CardGrp cardGrpField;
        
        private PINGrp pINGrpField;
        
        private TAGrp tAGrpField;
        
        private CanDebitGrp canDebitGrpField;
        
        private HostTotGrp hostTotGrpField;
        
        private HostTotDetGrp[] hostTotDetGrpField;
        
        private FileDLGrp fileDLGrpField;
        
        /// <remarks/>
        public CommonGrp CommonGrp {
            get {
                return this.commonGrpField;
            }
            set {
                this.commonGrpField = value;
            }
        }
        
        /// <remarks/>
        public AltMerchNameAndAddrGrp AltMerchNameAndAddrGrp {
            get {
                return this.altMerchNameAndAddrGrpField;
            }
            set {
                this.altMerchNameAndAddrGrpField = value;
            }
        }
        
        /// <remarks/>
        public CardGrp CardGrp {
            get {
                return this.cardGrpField;
            }
            set {
                this.cardGrpField = value;
            }
        }
        
        /// <remarks/>
        public PINGrp PINGrp {
            get {
                return this.pINGrpField;
            }
            set {
                this.pINGrpField = value;
            }
        }
        
        /// <remarks/>
        public TAGrp TAGrp {
            get {
                return this.tAGrpField;
            }
            set {
                this.tAGrpField = value;
            }
        }
        
        /// <remarks/>
        public CanDebitGrp CanDebitGrp {
            get {
                return this.canDebitGrpField;
            }
            set {
                this.canDebitGrpField = value;
            }
        }
        
        /// <remarks/>
        public HostTotGrp HostTotGrp {
            get {
                return this.hostTotGrpField;
            }
            set {
                this.hostTotGrpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HostTotDetGrp")]
        public HostTotDetGrp[] HostTotDetGrp {
            get {
                return this.hostTotDetGrpField;
            }
            set {
                this.hostTotDetGrpField = value;
            }
        }
        
        /// <remarks/>
        public FileDLGrp FileDLGrp {
            get {
                return this.fileDLGrpField;
            }
            set {
                this.fileDLGrpField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public partial class CommonGrp {
        
        private PymtTypeType pymtTypeField;
        
        private bool pymtTypeFieldSpecified;
        
        private ReversalIndType reversalIndField;
        
        private bool reversalIndFieldSpecified;
        
        private TxnTypeType txnTypeField;
        
        private bool txnTypeFieldSpecified;
        
        private string localDateTimeField;
        
        private string trnmsnDateTimeField;
        
        private string sTANField;
        
        private string refNumField;
        
        private string orderNumField;
        
        private string tPPIDField;
        
        private string termIDField;
        
        private string merchIDField;
        
        private string altMerchIDField;
        
        private string merchCatCodeField;
        
        private string pOSEntryModeField;
        
        private POSCondCodeType pOSCondCodeField;
        
        private bool pOSCondCodeFieldSpecified;
        
        private TermCatCodeType termCatCodeField;
        
        private bool termCatCodeFieldSpecified;
        
        private TermEntryCapabltType termEntryCapabltField;
        
        private bool termEntryCapabltFieldSpecified;
        
        private string txnAmtField;
        
        private string txnCrncyField;
        
        private TermLocIndType termLocIndField;
        
        private bool termLocIndFieldSpecified;
        
        private CardCaptCapType cardCaptCapField;
        
        private bool cardCaptCapFieldSpecified;
        
        private ProgramIDType programIDField;
        
        private bool programIDFieldSpecified;
        
        private string groupIDField;
        
        private string pOSIDField;
        
        private SettleIndType settleIndField;
        
        private bool settleIndFieldSpecified;
        
        private string clerkIDField;
        
        private string supIDField;
        
        private string sENumField;
        
        private PLPOSDebitFlgType pLPOSDebitFlgField;
        
        private bool pLPOSDebitFlgFieldSpecified;
        
        private string uPCField;
        
        private NetAccIndType netAccIndField;
        
        private bool netAccIndFieldSpecified;
        
        private string merchEchoField;
        
        private string wltIDField;
        
        private string cashAdvSerNumField;
        
        private NonUSMerchType nonUSMerchField;
        
        private bool nonUSMerchFieldSpecified;
        
        private string futureField;
        
        private string devBatchIDField;
        
        private DigWltIndType digWltIndField;
        
        private bool digWltIndFieldSpecified;
        
        private DigWltProgTypeType digWltProgTypeField;
        
        private bool digWltProgTypeFieldSpecified;
        
        private TranInitType tranInitField;
        
        private bool tranInitFieldSpecified;
        
        private PymntSvcType pymntSvcField;
        
        private bool pymntSvcFieldSpecified;
        
        private string subIntegratorIDField;
        
        private string secSubIntegratorIDField;
        
        private MobileIndType mobileIndField;
        
        private bool mobileIndFieldSpecified;
        
        private string merchCustom1Field;
        
        private ReloadTypeType reloadTypeField;
        
        private bool reloadTypeFieldSpecified;
        
        private RefundTypeType refundTypeField;
        
        private bool refundTypeFieldSpecified;
        
        private string customerIdField;
        
        private RtFallbackIndType rtFallbackIndField;
        
        private bool rtFallbackIndFieldSpecified;
        
        private Max3ANYes dfrdAuthIndField;
        
        private bool dfrdAuthIndFieldSpecified;
        
        private string sSCField;
        
        private Max3ANYes singleTapIndField;
        
        private bool singleTapIndFieldSpecified;
        
        private Max3ANYes dupATCIndField;
        
        private bool dupATCIndFieldSpecified;
        
        private BusPymtTypeType busPymtTypeField;
        
        private bool busPymtTypeFieldSpecified;
        
        private string tipPercentField;
        
        private TermClassCodeType termClassCodeField;
        
        private bool termClassCodeFieldSpecified;
        
        private string merchCtryOfOriginField;
        
        private string uUIDField;
        
        /// <remarks/>
        public PymtTypeType PymtType {
            get {
                return this.pymtTypeField;
            }
            set {
                this.pymtTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PymtTypeSpecified {
            get {
                return this.pymtTypeFieldSpecified;
            }
            set {
                this.pymtTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ReversalIndType ReversalInd {
            get {
                return this.reversalIndField;
            }
            set {
                this.reversalIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReversalIndSpecified {
            get {
                return this.reversalIndFieldSpecified;
            }
            set {
                this.reversalIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TxnTypeType TxnType {
            get {
                return this.txnTypeField;
            }
            set {
                this.txnTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TxnTypeSpecified {
            get {
                return this.txnTypeFieldSpecified;
            }
            set {
                this.txnTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string LocalDateTime {
            get {
                return this.localDateTimeField;
            }
            set {
                this.localDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public string TrnmsnDateTime {
            get {
                return this.trnmsnDateTimeField;
            }
            set {
                this.trnmsnDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public string STAN {
            get {
                return this.sTANField;
            }
            set {
                this.sTANField = value;
            }
        }
        
        /// <remarks/>
        public string RefNum {
            get {
                return this.refNumField;
            }
            set {
                this.refNumField = value;
            }
        }
        
        /// <remarks/>
        public string OrderNum {
            get {
                return this.orderNumField;
            }
            set {
                this.orderNumField = value;
            }
        }
        
        /// <remarks/>
        public string TPPID {
            get {
                return this.tPPIDField;
            }
            set {
                this.tPPIDField = value;
            }
        }
        
        /// <remarks/>
        public string TermID {
            get {
                return this.termIDField;
            }
            set {
                this.termIDField = value;
            }
        }
        
        /// <remarks/>
        public string MerchID {
            get {
                return this.merchIDField;
            }
            set {
                this.merchIDField = value;
            }
        }
        
        /// <remarks/>
        public string AltMerchID {
            get {
                return this.altMerchIDField;
            }
            set {
                this.altMerchIDField = value;
            }
        }
        
        /// <remarks/>
        public string MerchCatCode {
            get {
                return this.merchCatCodeField;
            }
            set {
                this.merchCatCodeField = value;
            }
        }
        
        /// <remarks/>
        public string POSEntryMode {
            get {
                return this.pOSEntryModeField;
            }
            set {
                this.pOSEntryModeField = value;
            }
        }
        
        /// <remarks/>
        public POSCondCodeType POSCondCode {
            get {
                return this.pOSCondCodeField;
            }
            set {
                this.pOSCondCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool POSCondCodeSpecified {
            get {
                return this.pOSCondCodeFieldSpecified;
            }
            set {
                this.pOSCondCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TermCatCodeType TermCatCode {
            get {
                return this.termCatCodeField;
            }
            set {
                this.termCatCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TermCatCodeSpecified {
            get {
                return this.termCatCodeFieldSpecified;
            }
            set {
                this.termCatCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TermEntryCapabltType TermEntryCapablt {
            get {
                return this.termEntryCapabltField;
            }
            set {
                this.termEntryCapabltField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TermEntryCapabltSpecified {
            get {
                return this.termEntryCapabltFieldSpecified;
            }
            set {
                this.termEntryCapabltFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string TxnAmt {
            get {
                return this.txnAmtField;
            }
            set {
                this.txnAmtField = value;
            }
        }
        
        /// <remarks/>
        public string TxnCrncy {
            get {
                return this.txnCrncyField;
            }
            set {
                this.txnCrncyField = value;
            }
        }
        
        /// <remarks/>
        public TermLocIndType TermLocInd {
            get {
                return this.termLocIndField;
            }
            set {
                this.termLocIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TermLocIndSpecified {
            get {
                return this.termLocIndFieldSpecified;
            }
            set {
                this.termLocIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CardCaptCapType CardCaptCap {
            get {
                return this.cardCaptCapField;
            }
            set {
                this.cardCaptCapField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CardCaptCapSpecified {
            get {
                return this.cardCaptCapFieldSpecified;
            }
            set {
                this.cardCaptCapFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ProgramIDType ProgramID {
            get {
                return this.programIDField;
            }
            set {
                this.programIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProgramIDSpecified {
            get {
                return this.programIDFieldSpecified;
            }
            set {
                this.programIDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string GroupID {
            get {
                return this.groupIDField;
            }
            set {
                this.groupIDField = value;
            }
        }
        
        /// <remarks/>
        public string POSID {
            get {
                return this.pOSIDField;
            }
            set {
                this.pOSIDField = value;
            }
        }
        
        /// <remarks/>
        public SettleIndType SettleInd {
            get {
                return this.settleIndField;
            }
            set {
                this.settleIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SettleIndSpecified {
            get {
                return this.settleIndFieldSpecified;
            }
            set {
                this.settleIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string ClerkID {
            get {
                return this.clerkIDField;
            }
            set {
                this.clerkIDField = value;
            }
        }
        
        /// <remarks/>
        public string SupID {
            get {
                return this.supIDField;
            }
            set {
                this.supIDField = value;
            }
        }
        
        /// <remarks/>
        public string SENum {
            get {
                return this.sENumField;
            }
            set {
                this.sENumField = value;
            }
        }
        
        /// <remarks/>
        public PLPOSDebitFlgType PLPOSDebitFlg {
            get {
                return this.pLPOSDebitFlgField;
            }
            set {
                this.pLPOSDebitFlgField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PLPOSDebitFlgSpecified {
            get {
                return this.pLPOSDebitFlgFieldSpecified;
            }
            set {
                this.pLPOSDebitFlgFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string UPC {
            get {
                return this.uPCField;
            }
            set {
                this.uPCField = value;
            }
        }
        
        /// <remarks/>
        public NetAccIndType NetAccInd {
            get {
                return this.netAccIndField;
            }
            set {
                this.netAccIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NetAccIndSpecified {
            get {
                return this.netAccIndFieldSpecified;
            }
            set {
                this.netAccIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string MerchEcho {
            get {
                return this.merchEchoField;
            }
            set {
                this.merchEchoField = value;
            }
        }
        
        /// <remarks/>
        public string WltID {
            get {
                return this.wltIDField;
            }
            set {
                this.wltIDField = value;
            }
        }
        
        /// <remarks/>
        public string CashAdvSerNum {
            get {
                return this.cashAdvSerNumField;
            }
            set {
                this.cashAdvSerNumField = value;
            }
        }
        
        /// <remarks/>
        public NonUSMerchType NonUSMerch {
            get {
                return this.nonUSMerchField;
            }
            set {
                this.nonUSMerchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NonUSMerchSpecified {
            get {
                return this.nonUSMerchFieldSpecified;
            }
            set {
                this.nonUSMerchFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string Future {
            get {
                return this.futureField;
            }
            set {
                this.futureField = value;
            }
        }
        
        /// <remarks/>
        public string DevBatchID {
            get {
                return this.devBatchIDField;
            }
            set {
                this.devBatchIDField = value;
            }
        }
        
        /// <remarks/>
        public DigWltIndType DigWltInd {
            get {
                return this.digWltIndField;
            }
            set {
                this.digWltIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DigWltIndSpecified {
            get {
                return this.digWltIndFieldSpecified;
            }
            set {
                this.digWltIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DigWltProgTypeType DigWltProgType {
            get {
                return this.digWltProgTypeField;
            }
            set {
                this.digWltProgTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DigWltProgTypeSpecified {
            get {
                return this.digWltProgTypeFieldSpecified;
            }
            set {
                this.digWltProgTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TranInitType TranInit {
            get {
                return this.tranInitField;
            }
            set {
                this.tranInitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TranInitSpecified {
            get {
                return this.tranInitFieldSpecified;
            }
            set {
                this.tranInitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PymntSvcType PymntSvc {
            get {
                return this.pymntSvcField;
            }
            set {
                this.pymntSvcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PymntSvcSpecified {
            get {
                return this.pymntSvcFieldSpecified;
            }
            set {
                this.pymntSvcFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string SubIntegratorID {
            get {
                return this.subIntegratorIDField;
            }
            set {
                this.subIntegratorIDField = value;
            }
        }
        
        /// <remarks/>
        public string SecSubIntegratorID {
            get {
                return this.secSubIntegratorIDField;
            }
            set {
                this.secSubIntegratorIDField = value;
            }
        }
        
        /// <remarks/>
        public MobileIndType MobileInd {
            get {
                return this.mobileIndField;
            }
            set {
                this.mobileIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MobileIndSpecified {
            get {
                return this.mobileIndFieldSpecified;
            }
            set {
                this.mobileIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string MerchCustom1 {
            get {
                return this.merchCustom1Field;
            }
            set {
                this.merchCustom1Field = value;
            }
        }
        
        /// <remarks/>
        public ReloadTypeType ReloadType {
            get {
                return this.reloadTypeField;
            }
            set {
                this.reloadTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReloadTypeSpecified {
            get {
                return this.reloadTypeFieldSpecified;
            }
            set {
                this.reloadTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public RefundTypeType RefundType {
            get {
                return this.refundTypeField;
            }
            set {
                this.refundTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RefundTypeSpecified {
            get {
                return this.refundTypeFieldSpecified;
            }
            set {
                this.refundTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string CustomerId {
            get {
                return this.customerIdField;
            }
            set {
                this.customerIdField = value;
            }
        }
        
        /// <remarks/>
        public RtFallbackIndType RtFallbackInd {
            get {
                return this.rtFallbackIndField;
            }
            set {
                this.rtFallbackIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RtFallbackIndSpecified {
            get {
                return this.rtFallbackIndFieldSpecified;
            }
            set {
                this.rtFallbackIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public Max3ANYes DfrdAuthInd {
            get {
                return this.dfrdAuthIndField;
            }
            set {
                this.dfrdAuthIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DfrdAuthIndSpecified {
            get {
                return this.dfrdAuthIndFieldSpecified;
            }
            set {
                this.dfrdAuthIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string SSC {
            get {
                return this.sSCField;
            }
            set {
                this.sSCField = value;
            }
        }
        
        /// <remarks/>
        public Max3ANYes SingleTapInd {
            get {
                return this.singleTapIndField;
            }
            set {
                this.singleTapIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SingleTapIndSpecified {
            get {
                return this.singleTapIndFieldSpecified;
            }
            set {
                this.singleTapIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public Max3ANYes DupATCInd {
            get {
                return this.dupATCIndField;
            }
            set {
                this.dupATCIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DupATCIndSpecified {
            get {
                return this.dupATCIndFieldSpecified;
            }
            set {
                this.dupATCIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BusPymtTypeType BusPymtType {
            get {
                return this.busPymtTypeField;
            }
            set {
                this.busPymtTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BusPymtTypeSpecified {
            get {
                return this.busPymtTypeFieldSpecified;
            }
            set {
                this.busPymtTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string TipPercent {
            get {
                return this.tipPercentField;
            }
            set {
                this.tipPercentField = value;
            }
        }
        
        /// <remarks/>
        public TermClassCodeType TermClassCode {
            get {
                return this.termClassCodeField;
            }
            set {
                this.termClassCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TermClassCodeSpecified {
            get {
                return this.termClassCodeFieldSpecified;
            }
            set {
                this.termClassCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string MerchCtryOfOrigin {
            get {
                return this.merchCtryOfOriginField;
            }
            set {
                this.merchCtryOfOriginField = value;
            }
        }
        
        /// <remarks/>
        public string UUID {
            get {
                return this.uUIDField;
            }
            set {
                this.uUIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public partial class MTResponseDetails {
        
        private CommonGrp commonGrpField;
        
        private CardGrp cardGrpField;
        
        private TAGrp tAGrpField;
        
        private TknGrp tknGrpField;
        
        private SecrTxnGrp secrTxnGrpField;
        
        private object itemField;
        
        private RespGrp respGrpField;
        
        private OrigAuthGrp origAuthGrpField;
        
        private MnySndGrp mnySndGrpField;

        /// <remarks/>
        public CommonGrp CommonGrp {
            get {
                return this.commonGrpField;
            }
            set {
                this.commonGrpField = value;
            }
        }
        
        /// <remarks/>
        public CardGrp CardGrp {
            get {
                return this.cardGrpField;
            }
            set {
                this.cardGrpField = value;
            }
        }
        
        /// <remarks/>
        public TAGrp TAGrp {
            get {
                return this.tAGrpField;
            }
            set {
                this.tAGrpField = value;
            }
        }
        
        /// <remarks/>
        public TknGrp TknGrp {
            get {
                return this.tknGrpField;
            }
            set {
                this.tknGrpField = value;
            }
        }
        
        /// <remarks/>
        public SecrTxnGrp SecrTxnGrp {
            get {
                return this.secrTxnGrpField;
            }
            set {
                this.secrTxnGrpField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        public RespGrp RespGrp {
            get {
                return this.respGrpField;
            }
            set {
                this.respGrpField = value;
            }
        }
        
        /// <remarks/>
        public OrigAuthGrp OrigAuthGrp {
            get {
                return this.origAuthGrpField;
            }
            set {
                this.origAuthGrpField = value;
            }
        }
        
        /// <remarks/>
        public MnySndGrp MnySndGrp {
            get {
                return this.mnySndGrpField;
            }
            set {
                this.mnySndGrpField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public partial class CardGrp {
        
        private string acctNumField;
        
        private string cardActivDateField;
        
        private string cardExpiryDateField;
        
        private string track1DataField;
        
        private string track2DataField;
        
        private CardTypeType cardTypeField;
        
        private bool cardTypeFieldSpecified;
        
        private AVSResultCodeType aVSResultCodeField;
        
        private bool aVSResultCodeFieldSpecified;
        
        private CCVIndType cCVIndField;
        
        private bool cCVIndFieldSpecified;
        
        private string cCVDataField;
        
        private CCVResultCodeType cCVResultCodeField;
        
        private bool cCVResultCodeFieldSpecified;
        
        private string mVVMAIDField;
        
        private InfoReqIndType infoReqIndField;
        
        private bool infoReqIndFieldSpecified;
        
        private string fndAcctNumField;
        
        private Max3ANYes pymtAcctRefReqIndField;
        
        private bool pymtAcctRefReqIndFieldSpecified;
        
        private string pymtAcctRefField;
        
        /// <remarks/>
        public string AcctNum {
            get {
                return this.acctNumField;
            }
            set {
                this.acctNumField = value;
            }
        }
        
        /// <remarks/>
        public string CardActivDate {
            get {
                return this.cardActivDateField;
            }
            set {
                this.cardActivDateField = value;
            }
        }
        
        /// <remarks/>
        public string CardExpiryDate {
            get {
                return this.cardExpiryDateField;
            }
            set {
                this.cardExpiryDateField = value;
            }
        }
        
        /// <remarks/>
        public string Track1Data {
            get {
                return this.track1DataField;
            }
            set {
                this.track1DataField = value;
            }
        }
        
        /// <remarks/>
        public string Track2Data {
            get {
                return this.track2DataField;
            }
            set {
                this.track2DataField = value;
            }
        }
        
        /// <remarks/>
        public CardTypeType CardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CardTypeSpecified {
            get {
                return this.cardTypeFieldSpecified;
            }
            set {
                this.cardTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public AVSResultCodeType AVSResultCode {
            get {
                return this.aVSResultCodeField;
            }
            set {
                this.aVSResultCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AVSResultCodeSpecified {
            get {
                return this.aVSResultCodeFieldSpecified;
            }
            set {
                this.aVSResultCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CCVIndType CCVInd {
            get {
                return this.cCVIndField;
            }
            set {
                this.cCVIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CCVIndSpecified {
            get {
                return this.cCVIndFieldSpecified;
            }
            set {
                this.cCVIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string CCVData {
            get {
                return this.cCVDataField;
            }
            set {
                this.cCVDataField = value;
            }
        }
        
        /// <remarks/>
        public CCVResultCodeType CCVResultCode {
            get {
                return this.cCVResultCodeField;
            }
            set {
                this.cCVResultCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CCVResultCodeSpecified {
            get {
                return this.cCVResultCodeFieldSpecified;
            }
            set {
                this.cCVResultCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string MVVMAID {
            get {
                return this.mVVMAIDField;
            }
            set {
                this.mVVMAIDField = value;
            }
        }
        
        /// <remarks/>
        public InfoReqIndType InfoReqInd {
            get {
                return this.infoReqIndField;
            }
            set {
                this.infoReqIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InfoReqIndSpecified {
            get {
                return this.infoReqIndFieldSpecified;
            }
            set {
                this.infoReqIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string FndAcctNum {
            get {
                return this.fndAcctNumField;
            }
            set {
                this.fndAcctNumField = value;
            }
        }
        
        /// <remarks/>
        public Max3ANYes PymtAcctRefReqInd {
            get {
                return this.pymtAcctRefReqIndField;
            }
            set {
                this.pymtAcctRefReqIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PymtAcctRefReqIndSpecified {
            get {
                return this.pymtAcctRefReqIndFieldSpecified;
            }
            set {
                this.pymtAcctRefReqIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string PymtAcctRef {
            get {
                return this.pymtAcctRefField;
            }
            set {
                this.pymtAcctRefField = value;
            }
        }
    }
}
