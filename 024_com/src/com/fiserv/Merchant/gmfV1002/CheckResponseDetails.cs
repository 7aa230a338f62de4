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
    public class CheckResponseDetails {
        
        private CommonGrp commonGrpField;
        
        private TeleCheckECAGrp teleCheckECAGrpField;
        
        private TCNFTFGrp tCNFTFGrpField;
        
        private AddtlAmtGrp[] addtlAmtGrpField;
        
        private TAGrp tAGrpField;
        
        private RespGrp respGrpField;
        
        private FileDLGrp fileDLGrpField;
        
        private EnhdFltGrp enhdFltGrpField;
        
        private WexOTRGrp wexOTRGrpField;
        
        private FraudMitRespGrp fraudMitRespGrpField;
        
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
        public TeleCheckECAGrp TeleCheckECAGrp {
            get {
                return this.teleCheckECAGrpField;
            }
            set {
                this.teleCheckECAGrpField = value;
            }
        }
        
        /// <remarks/>
        public TCNFTFGrp TCNFTFGrp {
            get {
                return this.tCNFTFGrpField;
            }
            set {
                this.tCNFTFGrpField = value;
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
        
        /// <remarks/>
        public EnhdFltGrp EnhdFltGrp {
            get {
                return this.enhdFltGrpField;
            }
            set {
                this.enhdFltGrpField = value;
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
        public FraudMitRespGrp FraudMitRespGrp {
            get {
                return this.fraudMitRespGrpField;
            }
            set {
                this.fraudMitRespGrpField = value;
            }
        }
    }
}
