namespace Request
{
    using Data_Interface.UPE_Support.MerchantInterface;
    using com.fiserv.Merchant.gmfV10_02;
    using com.fiserv.ipg.ElementTypes_r13_0;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public partial class GenPrepaidRequestDetails {
        
        private CommonGrp commonGrpField;
        
        private AltMerchNameAndAddrGrp altMerchNameAndAddrGrpField;
        
        private CardGrp cardGrpField;
        
        private AddtlAmtGrp[] addtlAmtGrpField;
        
        private TAGrp tAGrpField;
        
        private CustInfoGrp custInfoGrpField;
        
        private OrigAuthGrp origAuthGrpField;
        
        private ProdCodeGrp prodCodeGrpField;
        
        private ProdCodeDetGrp[] prodCodeDetGrpField;
        
        public CommonGrp CommonGrp {
            get {
                return this.commonGrpField;
            }
            set {
                this.commonGrpField = value;
            }
        }
        
        public AltMerchNameAndAddrGrp AltMerchNameAndAddrGrp {
            get {
                return this.altMerchNameAndAddrGrpField;
            }
            set {
                this.altMerchNameAndAddrGrpField = value;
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
        
        public TAGrp TAGrp {
            get {
                return this.tAGrpField;
            }
            set {
                this.tAGrpField = value;
            }
        }
        
        public CustInfoGrp CustInfoGrp {
            get {
                return this.custInfoGrpField;
            }
            set {
                this.custInfoGrpField = value;
            }
        }
        
        public OrigAuthGrp OrigAuthGrp {
            get {
                return this.origAuthGrpField;
            }
            set {
                this.origAuthGrpField = value;
            }
        }
        
        public ProdCodeGrp ProdCodeGrp {
            get {
                return this.prodCodeGrpField;
            }
            set {
                this.prodCodeGrpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProdCodeDetGrp")]
        public ProdCodeDetGrp[] ProdCodeDetGrp {
            get {
                return this.prodCodeDetGrpField;
            }
            set {
                this.prodCodeDetGrpField = value;
            }
        }
    }
}
