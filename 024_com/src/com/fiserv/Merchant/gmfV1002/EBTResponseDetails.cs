namespace com.fiserv.Merchant.gmfV1002 {
    using System.Xml.Serialization;
    using com.fiserv.Merchant.gmfV10_02;
    using com.fiserv.ipg.ElementTypes_r13_0;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class EBTResponseDetails {
        
        private CommonGrp commonGrpField;
        
        private CardGrp cardGrpField;
        
        private AddtlAmtGrp[] addtlAmtGrpField;
        
        private TAGrp tAGrpField;
        
        private EbtGrp ebtGrpField;
        
        private EWICGrp eWICGrpField;
        
        private EWICBalInfoGrp[] eWICBalInfoGrpField;
        
        private EWICDetGrp[] eWICDetGrpField;
        
        private RespGrp respGrpField;
        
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
        public CardGrp CardGrp {
            get {
                return this.cardGrpField;
            }
            set {
                this.cardGrpField = value;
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
        public TAGrp TAGrp {
            get {
                return this.tAGrpField;
            }
            set {
                this.tAGrpField = value;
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
        public EWICGrp EWICGrp {
            get {
                return this.eWICGrpField;
            }
            set {
                this.eWICGrpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EWICBalInfoGrp")]
        public EWICBalInfoGrp[] EWICBalInfoGrp {
            get {
                return this.eWICBalInfoGrpField;
            }
            set {
                this.eWICBalInfoGrpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EWICDetGrp")]
        public EWICDetGrp[] EWICDetGrp {
            get {
                return this.eWICDetGrpField;
            }
            set {
                this.eWICDetGrpField = value;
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
        public FileDLGrp FileDLGrp {
            get {
                return this.fileDLGrpField;
            }
            set {
                this.fileDLGrpField = value;
            }
        }
    }
}
