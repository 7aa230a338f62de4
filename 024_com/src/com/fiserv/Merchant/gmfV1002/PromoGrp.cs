namespace com.fiserv.Merchant.gmfV1002 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class PromoGrp {
        
        private SplFinIndType splFinIndField;
        
        private bool splFinIndFieldSpecified;
        
        private string promoCdField;
        
        private string promoPlanCodeField;
        
        private string promoPlanExpDateField;
        
        private string promoAPRFlagField;
        
        private string promoAPRField;
        
        private string afterPromoFlagField;
        
        private string afterPromoAPRField;
        
        private string promoDurationField;
        
        private string promoDescField;
        
        /// <remarks/>
        public SplFinIndType SplFinInd {
            get {
                return this.splFinIndField;
            }
            set {
                this.splFinIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SplFinIndSpecified {
            get {
                return this.splFinIndFieldSpecified;
            }
            set {
                this.splFinIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string PromoCd {
            get {
                return this.promoCdField;
            }
            set {
                this.promoCdField = value;
            }
        }
        
        /// <remarks/>
        public string PromoPlanCode {
            get {
                return this.promoPlanCodeField;
            }
            set {
                this.promoPlanCodeField = value;
            }
        }
        
        /// <remarks/>
        public string PromoPlanExpDate {
            get {
                return this.promoPlanExpDateField;
            }
            set {
                this.promoPlanExpDateField = value;
            }
        }
        
        /// <remarks/>
        public string PromoAPRFlag {
            get {
                return this.promoAPRFlagField;
            }
            set {
                this.promoAPRFlagField = value;
            }
        }
        
        /// <remarks/>
        public string PromoAPR {
            get {
                return this.promoAPRField;
            }
            set {
                this.promoAPRField = value;
            }
        }
        
        /// <remarks/>
        public string AfterPromoFlag {
            get {
                return this.afterPromoFlagField;
            }
            set {
                this.afterPromoFlagField = value;
            }
        }
        
        /// <remarks/>
        public string AfterPromoAPR {
            get {
                return this.afterPromoAPRField;
            }
            set {
                this.afterPromoAPRField = value;
            }
        }
        
        /// <remarks/>
        public string PromoDuration {
            get {
                return this.promoDurationField;
            }
            set {
                this.promoDurationField = value;
            }
        }
        
        /// <remarks/>
        public string PromoDesc {
            get {
                return this.promoDescField;
            }
            set {
                this.promoDescField = value;
            }
        }
    }
}
