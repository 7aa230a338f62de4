namespace Data_Interface.UPE_Support.MerchantInterface {
    using System.Xml.Serialization;
    using com.fiserv.Merchant.gmfV10_02;
    using com.fiserv.ipg.ElementTypes_r13_0;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class TARequestDetails {
        
        private CommonGrp commonGrpField;
        
        private AltMerchNameAndAddrGrp altMerchNameAndAddrGrpField;
        
        private CardGrp cardGrpField;
        
        private TAGrp tAGrpField;
        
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
    }
}
