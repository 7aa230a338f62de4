namespace com.fiserv.Merchant.gmfV1002 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class MEXCardGrp {
        
        private CHIDMethodType cHIDMethodField;
        
        private bool cHIDMethodFieldSpecified;
        
        private DfrdPymtPlanType dfrdPymtPlanField;
        
        private bool dfrdPymtPlanFieldSpecified;
        
        private string numDfrdPymtsField;
        
        private string dfrdPymtMonthsField;
        
        private string rctTxtRespField;
        
        private string pymtPlnCntrtNumField;
        
        /// <remarks/>
        public CHIDMethodType CHIDMethod {
            get {
                return this.cHIDMethodField;
            }
            set {
                this.cHIDMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHIDMethodSpecified {
            get {
                return this.cHIDMethodFieldSpecified;
            }
            set {
                this.cHIDMethodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DfrdPymtPlanType DfrdPymtPlan {
            get {
                return this.dfrdPymtPlanField;
            }
            set {
                this.dfrdPymtPlanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DfrdPymtPlanSpecified {
            get {
                return this.dfrdPymtPlanFieldSpecified;
            }
            set {
                this.dfrdPymtPlanFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NumDfrdPymts {
            get {
                return this.numDfrdPymtsField;
            }
            set {
                this.numDfrdPymtsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string DfrdPymtMonths {
            get {
                return this.dfrdPymtMonthsField;
            }
            set {
                this.dfrdPymtMonthsField = value;
            }
        }
        
        /// <remarks/>
        public string RctTxtResp {
            get {
                return this.rctTxtRespField;
            }
            set {
                this.rctTxtRespField = value;
            }
        }
        
        /// <remarks/>
        public string PymtPlnCntrtNum {
            get {
                return this.pymtPlnCntrtNumField;
            }
            set {
                this.pymtPlnCntrtNumField = value;
            }
        }
    }
}
