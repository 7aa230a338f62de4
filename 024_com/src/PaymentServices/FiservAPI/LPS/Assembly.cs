namespace PaymentServices.FiservAPI.LPS
{
    using System.Xml.Serialization;
    using Data_Interface.UPE_Support.MerchantInterface;
    using com.fiserv.Merchant.gmfV1002;
    using com.fiserv.Merchant.gmfV10_02;
    using com.fiserv.ipg.ElementTypes_r13_0;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class EcommGrp {
        
        private string ecommTxnIndField;
        
        private string custSvcPhoneNumberField;
        
        private string ecommURLField;
        
        private string mCSNField;
        
        private string mCSCField;
        
        private MOTOIndicatorType mOTOIndicatorField;
        
        private bool mOTOIndicatorFieldSpecified;
        
        /// <remarks/>
        public string EcommTxnInd {
            get {
                return this.ecommTxnIndField;
            }
            set {
                this.ecommTxnIndField = value;
            }
        }
        
        /// <remarks/>
        public string CustSvcPhoneNumber {
            get {
                return this.custSvcPhoneNumberField;
            }
            set {
                this.custSvcPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public string EcommURL {
            get {
                return this.ecommURLField;
            }
            set {
                this.ecommURLField = value;
            }
        }
        
        /// <remarks/>
        public string MCSN {
            get {
                return this.mCSNField;
            }
            set {
                this.mCSNField = value;
            }
        }
        
        /// <remarks/>
        public string MCSC {
            get {
                return this.mCSCField;
            }
            set {
                this.mCSCField = value;
            }
        }
        
        /// <remarks/>
        public MOTOIndicatorType MOTOIndicator {
            get {
                return this.mOTOIndicatorField;
            }
            set {
                this.mOTOIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MOTOIndicatorSpecified {
            get {
                return this.mOTOIndicatorFieldSpecified;
            }
            set {
                this.mOTOIndicatorFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class UnionPayGrp {
        
        private AcctTypeType acctTypeField;
        
        private bool acctTypeFieldSpecified;
        
        /// <remarks/>
        public AcctTypeType AcctType {
            get {
                return this.acctTypeField;
            }
            set {
                this.acctTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AcctTypeSpecified {
            get {
                return this.acctTypeFieldSpecified;
            }
            set {
                this.acctTypeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class SAGrp {
        
        private string sATranSeqField;
        
        private string sACondCodeField;
        
        private string sAEntryModeField;
        
        private string sASysTraceField;
        
        private string sARRNField;
        
        private SAACIType sAACIField;
        
        private bool sAACIFieldSpecified;
        
        private SAMrktSpecificDataIndType sAMrktSpecificDataIndField;
        
        private bool sAMrktSpecificDataIndFieldSpecified;
        
        /// <remarks/>
        public string SATranSeq {
            get {
                return this.sATranSeqField;
            }
            set {
                this.sATranSeqField = value;
            }
        }
        
        /// <remarks/>
        public string SACondCode {
            get {
                return this.sACondCodeField;
            }
            set {
                this.sACondCodeField = value;
            }
        }
        
        /// <remarks/>
        public string SAEntryMode {
            get {
                return this.sAEntryModeField;
            }
            set {
                this.sAEntryModeField = value;
            }
        }
        
        /// <remarks/>
        public string SASysTrace {
            get {
                return this.sASysTraceField;
            }
            set {
                this.sASysTraceField = value;
            }
        }
        
        /// <remarks/>
        public string SARRN {
            get {
                return this.sARRNField;
            }
            set {
                this.sARRNField = value;
            }
        }
        
        /// <remarks/>
        public SAACIType SAACI {
            get {
                return this.sAACIField;
            }
            set {
                this.sAACIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SAACISpecified {
            get {
                return this.sAACIFieldSpecified;
            }
            set {
                this.sAACIFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SAMrktSpecificDataIndType SAMrktSpecificDataInd {
            get {
                return this.sAMrktSpecificDataIndField;
            }
            set {
                this.sAMrktSpecificDataIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SAMrktSpecificDataIndSpecified {
            get {
                return this.sAMrktSpecificDataIndFieldSpecified;
            }
            set {
                this.sAMrktSpecificDataIndFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class MTRequestDetails {
        
        private CommonGrp commonGrpField;
        
        private AltMerchNameAndAddrGrp altMerchNameAndAddrGrpField;
        
        private PFGrp pFGrpField;
        
        private CardGrp cardGrpField;
        
        private TAGrp tAGrpField;
        
        private TknGrp tknGrpField;
        
        private EcommGrp ecommGrpField;
        
        private SecrTxnGrp secrTxnGrpField;
        
        private object itemField;
        
        private CustInfoGrp custInfoGrpField;
        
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
        public AltMerchNameAndAddrGrp AltMerchNameAndAddrGrp {
            get {
                return this.altMerchNameAndAddrGrpField;
            }
            set {
                this.altMerchNameAndAddrGrpField = value;
            }
        }
        
        /// <remarks/>
        public PFGrp PFGrp {
            get {
                return this.pFGrpField;
            }
            set {
                this.pFGrpField = value;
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
        public EcommGrp EcommGrp {
            get {
                return this.ecommGrpField;
            }
            set {
                this.ecommGrpField = value;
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
        public CustInfoGrp CustInfoGrp {
            get {
                return this.custInfoGrpField;
            }
            set {
                this.custInfoGrpField = value;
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
    public class PFGrp {
        
        private PFIndType pFIndField;
        
        private bool pFIndFieldSpecified;
        
        private string sellerIDField;
        
        private string subMerchIDField;
        
        private string pFPhoneNumberField;
        
        /// <remarks/>
        public PFIndType PFInd {
            get {
                return this.pFIndField;
            }
            set {
                this.pFIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PFIndSpecified {
            get {
                return this.pFIndFieldSpecified;
            }
            set {
                this.pFIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string SellerID {
            get {
                return this.sellerIDField;
            }
            set {
                this.sellerIDField = value;
            }
        }
        
        /// <remarks/>
        public string SubMerchID {
            get {
                return this.subMerchIDField;
            }
            set {
                this.subMerchIDField = value;
            }
        }
        
        /// <remarks/>
        public string PFPhoneNumber {
            get {
                return this.pFPhoneNumberField;
            }
            set {
                this.pFPhoneNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class AltCNPRequestDetails {
        
        private CommonGrp commonGrpField;
        
        private AltMerchNameAndAddrGrp altMerchNameAndAddrGrpField;
        
        private CardGrp cardGrpField;
        
        private TAGrp tAGrpField;
        
        private EcommGrp ecommGrpField;
        
        private CustInfoGrp custInfoGrpField;
        
        private ShipGrp shipGrpField;
        
        private FraudMitGrp fraudMitGrpField;
        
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
        public TAGrp TAGrp {
            get {
                return this.tAGrpField;
            }
            set {
                this.tAGrpField = value;
            }
        }
        
        /// <remarks/>
        public EcommGrp EcommGrp {
            get {
                return this.ecommGrpField;
            }
            set {
                this.ecommGrpField = value;
            }
        }
        
        /// <remarks/>
        public CustInfoGrp CustInfoGrp {
            get {
                return this.custInfoGrpField;
            }
            set {
                this.custInfoGrpField = value;
            }
        }
        
        /// <remarks/>
        public ShipGrp ShipGrp {
            get {
                return this.shipGrpField;
            }
            set {
                this.shipGrpField = value;
            }
        }
        
        /// <remarks/>
        public FraudMitGrp FraudMitGrp {
            get {
                return this.fraudMitGrpField;
            }
            set {
                this.fraudMitGrpField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class ShipGrp {
        
        private string shipToFirstNmField;
        
        private string shipToLastNmField;
        
        private string shipToAddr1Field;
        
        private string shipToAddr2Field;
        
        private string shipToCityField;
        
        private string shipToStateField;
        
        private string shipToCtryField;
        
        private string shipToPostalCodeField;
        
        private string shipToTelNumField;
        
        private ShipToTelTypeType shipToTelTypeField;
        
        private bool shipToTelTypeFieldSpecified;
        
        private DelivTypeType delivTypeField;
        
        private bool delivTypeFieldSpecified;
        
        private ShippingCarrierType shippingCarrierField;
        
        private bool shippingCarrierFieldSpecified;
        
        private ShippingMthdType shippingMthdField;
        
        private bool shippingMthdFieldSpecified;
        
        /// <remarks/>
        public string ShipToFirstNm {
            get {
                return this.shipToFirstNmField;
            }
            set {
                this.shipToFirstNmField = value;
            }
        }
        
        /// <remarks/>
        public string ShipToLastNm {
            get {
                return this.shipToLastNmField;
            }
            set {
                this.shipToLastNmField = value;
            }
        }
        
        /// <remarks/>
        public string ShipToAddr1 {
            get {
                return this.shipToAddr1Field;
            }
            set {
                this.shipToAddr1Field = value;
            }
        }
        
        /// <remarks/>
        public string ShipToAddr2 {
            get {
                return this.shipToAddr2Field;
            }
            set {
                this.shipToAddr2Field = value;
            }
        }
        
        /// <remarks/>
        public string ShipToCity {
            get {
                return this.shipToCityField;
            }
            set {
                this.shipToCityField = value;
            }
        }
        
        /// <remarks/>
        public string ShipToState {
            get {
                return this.shipToStateField;
            }
            set {
                this.shipToStateField = value;
            }
        }
        
        /// <remarks/>
        public string ShipToCtry {
            get {
                return this.shipToCtryField;
            }
            set {
                this.shipToCtryField = value;
            }
        }
        
        /// <remarks/>
        public string ShipToPostalCode {
            get {
                return this.shipToPostalCodeField;
            }
            set {
                this.shipToPostalCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ShipToTelNum {
            get {
                return this.shipToTelNumField;
            }
            set {
                this.shipToTelNumField = value;
            }
        }
        
        /// <remarks/>
        public ShipToTelTypeType ShipToTelType {
            get {
                return this.shipToTelTypeField;
            }
            set {
                this.shipToTelTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShipToTelTypeSpecified {
            get {
                return this.shipToTelTypeFieldSpecified;
            }
            set {
                this.shipToTelTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DelivTypeType DelivType {
            get {
                return this.delivTypeField;
            }
            set {
                this.delivTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DelivTypeSpecified {
            get {
                return this.delivTypeFieldSpecified;
            }
            set {
                this.delivTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ShippingCarrierType ShippingCarrier {
            get {
                return this.shippingCarrierField;
            }
            set {
                this.shippingCarrierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShippingCarrierSpecified {
            get {
                return this.shippingCarrierFieldSpecified;
            }
            set {
                this.shippingCarrierFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ShippingMthdType ShippingMthd {
            get {
                return this.shippingMthdField;
            }
            set {
                this.shippingMthdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShippingMthdSpecified {
            get {
                return this.shippingMthdFieldSpecified;
            }
            set {
                this.shippingMthdFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class FraudMitGrp {
        
        private CustMatIndType custMatIndField;
        
        private bool custMatIndFieldSpecified;
        
        private AddChgIndType addChgIndField;
        
        private bool addChgIndFieldSpecified;
        
        private FrdScoreIndType frdScoreIndField;
        
        private bool frdScoreIndFieldSpecified;
        
        private string numAttemptsField;
        
        private MembIndType membIndField;
        
        private bool membIndFieldSpecified;
        
        private string custIDField;
        
        private string custStartDateField;
        
        private string loyIDField;
        
        private string loyStartDateField;
        
        private string frdTxtField;
        
        private string frdPacketField;
        
        /// <remarks/>
        public CustMatIndType CustMatInd {
            get {
                return this.custMatIndField;
            }
            set {
                this.custMatIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustMatIndSpecified {
            get {
                return this.custMatIndFieldSpecified;
            }
            set {
                this.custMatIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public AddChgIndType AddChgInd {
            get {
                return this.addChgIndField;
            }
            set {
                this.addChgIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddChgIndSpecified {
            get {
                return this.addChgIndFieldSpecified;
            }
            set {
                this.addChgIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public FrdScoreIndType FrdScoreInd {
            get {
                return this.frdScoreIndField;
            }
            set {
                this.frdScoreIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FrdScoreIndSpecified {
            get {
                return this.frdScoreIndFieldSpecified;
            }
            set {
                this.frdScoreIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NumAttempts {
            get {
                return this.numAttemptsField;
            }
            set {
                this.numAttemptsField = value;
            }
        }
        
        /// <remarks/>
        public MembIndType MembInd {
            get {
                return this.membIndField;
            }
            set {
                this.membIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MembIndSpecified {
            get {
                return this.membIndFieldSpecified;
            }
            set {
                this.membIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string CustID {
            get {
                return this.custIDField;
            }
            set {
                this.custIDField = value;
            }
        }
        
        /// <remarks/>
        public string CustStartDate {
            get {
                return this.custStartDateField;
            }
            set {
                this.custStartDateField = value;
            }
        }
        
        /// <remarks/>
        public string LoyID {
            get {
                return this.loyIDField;
            }
            set {
                this.loyIDField = value;
            }
        }
        
        /// <remarks/>
        public string LoyStartDate {
            get {
                return this.loyStartDateField;
            }
            set {
                this.loyStartDateField = value;
            }
        }
        
        /// <remarks/>
        public string FrdTxt {
            get {
                return this.frdTxtField;
            }
            set {
                this.frdTxtField = value;
            }
        }
        
        /// <remarks/>
        public string FrdPacket {
            get {
                return this.frdPacketField;
            }
            set {
                this.frdPacketField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class BatchRequestDetails {
        
        private CommonGrp commonGrpField;
        
        private BillPayGrp billPayGrpField;
        
        private CardGrp cardGrpField;
        
        private InstallPaySvcGrp installPaySvcGrpField;
        
        private AddtlAmtGrp[] addtlAmtGrpField;
        
        private EMVGrp eMVGrpField;
        
        private TAGrp tAGrpField;
        
        private TknGrp tknGrpField;
        
        private EcommGrp ecommGrpField;
        
        private SecrTxnGrp secrTxnGrpField;
        
        private object itemField;
        
        private EbtGrp ebtGrpField;
        
        private PurchCardlvl2Grp purchCardlvl2GrpField;
        
        private PurchCardlvl3Grp[] purchCardlvl3GrpField;
        
        private CustInfoGrp custInfoGrpField;
        
        private OrderGrp orderGrpField;
        
        private SAGrp sAGrpField;
        
        private OrigAuthGrp origAuthGrpField;
        
        private DCCGrp dCCGrpField;
        
        private LodgingGrp lodgingGrpField;
        
        private AutoRentalGrp autoRentalGrpField;
        
        private BatchGrp batchGrpField;
        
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
        public BillPayGrp BillPayGrp {
            get {
                return this.billPayGrpField;
            }
            set {
                this.billPayGrpField = value;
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
        public InstallPaySvcGrp InstallPaySvcGrp {
            get {
                return this.installPaySvcGrpField;
            }
            set {
                this.installPaySvcGrpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AddtlAmtGrp")]
        public AddtlAmtGrp[] AddtlAmtGrp {
            get {
                return this.addtlAmtGrpField;
            }
            set {
                this.addtlAmtGrpField = value;
            }
        }
        
        /// <remarks/>
        public EMVGrp EMVGrp {
            get {
                return this.eMVGrpField;
            }
            set {
                this.eMVGrpField = value;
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
        public EcommGrp EcommGrp {
            get {
                return this.ecommGrpField;
            }
            set {
                this.ecommGrpField = value;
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
        
        /// <remarks/>
        public EbtGrp EbtGrp {
            get {
                return this.ebtGrpField;
            }
            set {
                this.ebtGrpField = value;
            }
        }
        
        /// <remarks/>
        public PurchCardlvl2Grp PurchCardlvl2Grp {
            get {
                return this.purchCardlvl2GrpField;
            }
            set {
                this.purchCardlvl2GrpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PurchCardlvl3Grp")]
        public PurchCardlvl3Grp[] PurchCardlvl3Grp {
            get {
                return this.purchCardlvl3GrpField;
            }
            set {
                this.purchCardlvl3GrpField = value;
            }
        }
        
        /// <remarks/>
        public CustInfoGrp CustInfoGrp {
            get {
                return this.custInfoGrpField;
            }
            set {
                this.custInfoGrpField = value;
            }
        }
        
        /// <remarks/>
        public OrderGrp OrderGrp {
            get {
                return this.orderGrpField;
            }
            set {
                this.orderGrpField = value;
            }
        }
        
        /// <remarks/>
        public SAGrp SAGrp {
            get {
                return this.sAGrpField;
            }
            set {
                this.sAGrpField = value;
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
        public DCCGrp DCCGrp {
            get {
                return this.dCCGrpField;
            }
            set {
                this.dCCGrpField = value;
            }
        }
        
        /// <remarks/>
        public LodgingGrp LodgingGrp {
            get {
                return this.lodgingGrpField;
            }
            set {
                this.lodgingGrpField = value;
            }
        }
        
        /// <remarks/>
        public AutoRentalGrp AutoRentalGrp {
            get {
                return this.autoRentalGrpField;
            }
            set {
                this.autoRentalGrpField = value;
            }
        }
        
        /// <remarks/>
        public BatchGrp BatchGrp {
            get {
                return this.batchGrpField;
            }
            set {
                this.batchGrpField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class PurchCardlvl3Grp {
        
        private string l3ItemSeqNumField;
        
        private string l3ItemCodeField;
        
        private string l3ItemDescField;
        
        private string l3QtyField;
        
        private L3ItemQtyExpType l3ItemQtyExpField;
        
        private bool l3ItemQtyExpFieldSpecified;
        
        private string l3UnitOfMsureField;
        
        private string l3UnitCostField;
        
        private string l3UnitCostExpField;
        
        private string l3ItemTotField;
        
        private string l3DiscntAmtField;
        
        private string l3TaxAmtField;
        
        private string l3TaxRtField;
        
        private string l3ProdCodeField;
        
        private string l3ExtItemAmtField;
        
        private L3TaxIndType l3TaxIndField;
        
        private bool l3TaxIndFieldSpecified;
        
        private string l3TaxRateField;
        
        private L3TaxRtExpType l3TaxRtExpField;
        
        private bool l3TaxRtExpFieldSpecified;
        
        private string l3NatTaxField;
        
        private string l3NatTaxRtField;
        
        private string l3MerchVATRegField;
        
        private string l3OtherTaxAmtField;
        
        private string l3TaxTypeAppField;
        
        private string l3TaxAmountField;
        
        private L3DbCrIndType l3DbCrIndField;
        
        private bool l3DbCrIndFieldSpecified;
        
        private L3LineItmDtlIndType l3LineItmDtlIndField;
        
        private bool l3LineItmDtlIndFieldSpecified;
        
        private string l3SumComCdField;
        
        private string l3ProdDescField;
        
        private L3TaxTypeIdType l3TaxTypeIdField;
        
        private bool l3TaxTypeIdFieldSpecified;
        
        /// <remarks/>
        public string L3ItemSeqNum {
            get {
                return this.l3ItemSeqNumField;
            }
            set {
                this.l3ItemSeqNumField = value;
            }
        }
        
        /// <remarks/>
        public string L3ItemCode {
            get {
                return this.l3ItemCodeField;
            }
            set {
                this.l3ItemCodeField = value;
            }
        }
        
        /// <remarks/>
        public string L3ItemDesc {
            get {
                return this.l3ItemDescField;
            }
            set {
                this.l3ItemDescField = value;
            }
        }
        
        /// <remarks/>
        public string L3Qty {
            get {
                return this.l3QtyField;
            }
            set {
                this.l3QtyField = value;
            }
        }
        
        /// <remarks/>
        public L3ItemQtyExpType L3ItemQtyExp {
            get {
                return this.l3ItemQtyExpField;
            }
            set {
                this.l3ItemQtyExpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool L3ItemQtyExpSpecified {
            get {
                return this.l3ItemQtyExpFieldSpecified;
            }
            set {
                this.l3ItemQtyExpFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string L3UnitOfMsure {
            get {
                return this.l3UnitOfMsureField;
            }
            set {
                this.l3UnitOfMsureField = value;
            }
        }
        
        /// <remarks/>
        public string L3UnitCost {
            get {
                return this.l3UnitCostField;
            }
            set {
                this.l3UnitCostField = value;
            }
        }
        
        /// <remarks/>
        public string L3UnitCostExp {
            get {
                return this.l3UnitCostExpField;
            }
            set {
                this.l3UnitCostExpField = value;
            }
        }
        
        /// <remarks/>
        public string L3ItemTot {
            get {
                return this.l3ItemTotField;
            }
            set {
                this.l3ItemTotField = value;
            }
        }
        
        /// <remarks/>
        public string L3DiscntAmt {
            get {
                return this.l3DiscntAmtField;
            }
            set {
                this.l3DiscntAmtField = value;
            }
        }
        
        /// <remarks/>
        public string L3TaxAmt {
            get {
                return this.l3TaxAmtField;
            }
            set {
                this.l3TaxAmtField = value;
            }
        }
        
        /// <remarks/>
        public string L3TaxRt {
            get {
                return this.l3TaxRtField;
            }
            set {
                this.l3TaxRtField = value;
            }
        }
        
        /// <remarks/>
        public string L3ProdCode {
            get {
                return this.l3ProdCodeField;
            }
            set {
                this.l3ProdCodeField = value;
            }
        }
        
        /// <remarks/>
        public string L3ExtItemAmt {
            get {
                return this.l3ExtItemAmtField;
            }
            set {
                this.l3ExtItemAmtField = value;
            }
        }
        
        /// <remarks/>
        public L3TaxIndType L3TaxInd {
            get {
                return this.l3TaxIndField;
            }
            set {
                this.l3TaxIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool L3TaxIndSpecified {
            get {
                return this.l3TaxIndFieldSpecified;
            }
            set {
                this.l3TaxIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string L3TaxRate {
            get {
                return this.l3TaxRateField;
            }
            set {
                this.l3TaxRateField = value;
            }
        }
        
        /// <remarks/>
        public L3TaxRtExpType L3TaxRtExp {
            get {
                return this.l3TaxRtExpField;
            }
            set {
                this.l3TaxRtExpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool L3TaxRtExpSpecified {
            get {
                return this.l3TaxRtExpFieldSpecified;
            }
            set {
                this.l3TaxRtExpFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string L3NatTax {
            get {
                return this.l3NatTaxField;
            }
            set {
                this.l3NatTaxField = value;
            }
        }
        
        /// <remarks/>
        public string L3NatTaxRt {
            get {
                return this.l3NatTaxRtField;
            }
            set {
                this.l3NatTaxRtField = value;
            }
        }
        
        /// <remarks/>
        public string L3MerchVATReg {
            get {
                return this.l3MerchVATRegField;
            }
            set {
                this.l3MerchVATRegField = value;
            }
        }
        
        /// <remarks/>
        public string L3OtherTaxAmt {
            get {
                return this.l3OtherTaxAmtField;
            }
            set {
                this.l3OtherTaxAmtField = value;
            }
        }
        
        /// <remarks/>
        public string L3TaxTypeApp {
            get {
                return this.l3TaxTypeAppField;
            }
            set {
                this.l3TaxTypeAppField = value;
            }
        }
        
        /// <remarks/>
        public string L3TaxAmount {
            get {
                return this.l3TaxAmountField;
            }
            set {
                this.l3TaxAmountField = value;
            }
        }
        
        /// <remarks/>
        public L3DbCrIndType L3DbCrInd {
            get {
                return this.l3DbCrIndField;
            }
            set {
                this.l3DbCrIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool L3DbCrIndSpecified {
            get {
                return this.l3DbCrIndFieldSpecified;
            }
            set {
                this.l3DbCrIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public L3LineItmDtlIndType L3LineItmDtlInd {
            get {
                return this.l3LineItmDtlIndField;
            }
            set {
                this.l3LineItmDtlIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool L3LineItmDtlIndSpecified {
            get {
                return this.l3LineItmDtlIndFieldSpecified;
            }
            set {
                this.l3LineItmDtlIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string L3SumComCd {
            get {
                return this.l3SumComCdField;
            }
            set {
                this.l3SumComCdField = value;
            }
        }
        
        /// <remarks/>
        public string L3ProdDesc {
            get {
                return this.l3ProdDescField;
            }
            set {
                this.l3ProdDescField = value;
            }
        }
        
        /// <remarks/>
        public L3TaxTypeIdType L3TaxTypeId {
            get {
                return this.l3TaxTypeIdField;
            }
            set {
                this.l3TaxTypeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool L3TaxTypeIdSpecified {
            get {
                return this.l3TaxTypeIdFieldSpecified;
            }
            set {
                this.l3TaxTypeIdFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class DCCGrp {
        
        private DCCIndType dCCIndField;
        
        private bool dCCIndFieldSpecified;
        
        private string dCCTimeZnField;
        
        private string dCCAmtField;
        
        private string dCCRateField;
        
        private string dCCCrncyField;
        
        /// <remarks/>
        public DCCIndType DCCInd {
            get {
                return this.dCCIndField;
            }
            set {
                this.dCCIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DCCIndSpecified {
            get {
                return this.dCCIndFieldSpecified;
            }
            set {
                this.dCCIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string DCCTimeZn {
            get {
                return this.dCCTimeZnField;
            }
            set {
                this.dCCTimeZnField = value;
            }
        }
        
        /// <remarks/>
        public string DCCAmt {
            get {
                return this.dCCAmtField;
            }
            set {
                this.dCCAmtField = value;
            }
        }
        
        /// <remarks/>
        public string DCCRate {
            get {
                return this.dCCRateField;
            }
            set {
                this.dCCRateField = value;
            }
        }
        
        /// <remarks/>
        public string DCCCrncy {
            get {
                return this.dCCCrncyField;
            }
            set {
                this.dCCCrncyField = value;
            }
        }
    }
    
}
