namespace Data_Interface.UPE_Support.MerchantInterface {
    using System.Xml.Serialization;
    using PaymentServices.FiservAPI.LPS;
    using com.fiserv.Merchant.gmfV1002;
    using com.fiserv.Merchant.gmfV10_02;
    using com.fiserv.ipg.ElementTypes_r13_0;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class PrivateLabelRequestDetails {
        
        private CommonGrp commonGrpField;
        
        private BillPayGrp billPayGrpField;
        
        private AltMerchNameAndAddrGrp altMerchNameAndAddrGrpField;
        
        private CardGrp cardGrpField;
        
        private MEXCardGrp mEXCardGrpField;
        
        private AddtlAmtGrp[] addtlAmtGrpField;
        
        private EMVGrp eMVGrpField;
        
        private TAGrp tAGrpField;
        
        private TknGrp tknGrpField;
        
        private EcommGrp ecommGrpField;
        
        private PrvLblGrp prvLblGrpField;
        
        private PromoGrp promoGrpField;
        
        private CustInfoGrp custInfoGrpField;
        
        private OrigAuthGrp origAuthGrpField;
        
        private ProdCodeGrp prodCodeGrpField;
        
        private ProdCodeDetGrp[] prodCodeDetGrpField;
        
        private FltGrp fltGrpField;
        
        private LodgingGrp lodgingGrpField;
        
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
        public MEXCardGrp MEXCardGrp {
            get {
                return this.mEXCardGrpField;
            }
            set {
                this.mEXCardGrpField = value;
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
        public PrvLblGrp PrvLblGrp {
            get {
                return this.prvLblGrpField;
            }
            set {
                this.prvLblGrpField = value;
            }
        }
        
        /// <remarks/>
        public PromoGrp PromoGrp {
            get {
                return this.promoGrpField;
            }
            set {
                this.promoGrpField = value;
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
        public ProdCodeGrp ProdCodeGrp {
            get {
                return this.prodCodeGrpField;
            }
            set {
                this.prodCodeGrpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProdCodeDetGrp")]
        public ProdCodeDetGrp[] ProdCodeDetGrp {
            get {
                return this.prodCodeDetGrpField;
            }
            set {
                this.prodCodeDetGrpField = value;
            }
        }
        
        /// <remarks/>
        public FltGrp FltGrp {
            get {
                return this.fltGrpField;
            }
            set {
                this.fltGrpField = value;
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
    }
}
