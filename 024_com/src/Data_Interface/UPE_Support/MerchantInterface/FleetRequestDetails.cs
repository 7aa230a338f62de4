namespace Data_Interface.UPE_Support.MerchantInterface {
    using System.Xml.Serialization;
    using PaymentServices.FiservAPI.LPS;
    using com.fiserv.Merchant.gmfV10_02;
    using com.fiserv.ipg.ElementTypes_r13_0;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class FleetRequestDetails {
        
        private CommonGrp commonGrpField;
        
        private AltMerchNameAndAddrGrp altMerchNameAndAddrGrpField;
        
        private CardGrp cardGrpField;
        
        private PINGrp pINGrpField;
        
        private AddtlAmtGrp[] addtlAmtGrpField;
        
        private EMVGrp eMVGrpField;
        
        private TAGrp tAGrpField;
        
        private EcommGrp ecommGrpField;
        
        private object itemField;
        
        private PrvLblGrp prvLblGrpField;
        
        private CustInfoGrp custInfoGrpField;
        
        private OrigAuthGrp origAuthGrpField;
        
        private ProdCodeGrp prodCodeGrpField;
        
        private ProdCodeDetGrp[] prodCodeDetGrpField;
        
        private FltGrp fltGrpField;
        
        private EnhdFltPromptGrp[] enhdFltPromptGrpField;
        
        private WexOTRGrp wexOTRGrpField;
        
        private OTRProdDetGrp[] oTRProdDetGrpField;
        
        private OTRPromptGrp[] oTRPromptGrpField;
        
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
        public EcommGrp EcommGrp {
            get {
                return this.ecommGrpField;
            }
            set {
                this.ecommGrpField = value;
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
        public PrvLblGrp PrvLblGrp {
            get {
                return this.prvLblGrpField;
            }
            set {
                this.prvLblGrpField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("EnhdFltPromptGrp")]
        public EnhdFltPromptGrp[] EnhdFltPromptGrp {
            get {
                return this.enhdFltPromptGrpField;
            }
            set {
                this.enhdFltPromptGrpField = value;
            }
        }
        
        /// <remarks/>
        public WexOTRGrp WexOTRGrp {
            get {
                return this.wexOTRGrpField;
            }
            set {
                this.wexOTRGrpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OTRProdDetGrp")]
        public OTRProdDetGrp[] OTRProdDetGrp {
            get {
                return this.oTRProdDetGrpField;
            }
            set {
                this.oTRProdDetGrpField = value;
            }
        }
        
        /// <remarks/>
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
}
