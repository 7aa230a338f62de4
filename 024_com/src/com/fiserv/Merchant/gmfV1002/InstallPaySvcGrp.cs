namespace com.fiserv.Merchant.gmfV1002 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class InstallPaySvcGrp {
        
        private InstallTypeType installTypeField;
        
        private bool installTypeFieldSpecified;
        
        private InstallPymtOptionsType installPymtOptionsField;
        
        private bool installPymtOptionsFieldSpecified;
        
        private string noOfInstallField;
        
        private string installIntRateField;
        
        private string installFeeField;
        
        private string installAPRField;
        
        private string firstInstallAmtField;
        
        private string subInstallAmtField;
        
        private string totInstallAmtDueField;
        
        /// <remarks/>
        public InstallTypeType InstallType {
            get {
                return this.installTypeField;
            }
            set {
                this.installTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InstallTypeSpecified {
            get {
                return this.installTypeFieldSpecified;
            }
            set {
                this.installTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public InstallPymtOptionsType InstallPymtOptions {
            get {
                return this.installPymtOptionsField;
            }
            set {
                this.installPymtOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InstallPymtOptionsSpecified {
            get {
                return this.installPymtOptionsFieldSpecified;
            }
            set {
                this.installPymtOptionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string NoOfInstall {
            get {
                return this.noOfInstallField;
            }
            set {
                this.noOfInstallField = value;
            }
        }
        
        /// <remarks/>
        public string InstallIntRate {
            get {
                return this.installIntRateField;
            }
            set {
                this.installIntRateField = value;
            }
        }
        
        /// <remarks/>
        public string InstallFee {
            get {
                return this.installFeeField;
            }
            set {
                this.installFeeField = value;
            }
        }
        
        /// <remarks/>
        public string InstallAPR {
            get {
                return this.installAPRField;
            }
            set {
                this.installAPRField = value;
            }
        }
        
        /// <remarks/>
        public string FirstInstallAmt {
            get {
                return this.firstInstallAmtField;
            }
            set {
                this.firstInstallAmtField = value;
            }
        }
        
        /// <remarks/>
        public string SubInstallAmt {
            get {
                return this.subInstallAmtField;
            }
            set {
                this.subInstallAmtField = value;
            }
        }
        
        /// <remarks/>
        public string TotInstallAmtDue {
            get {
                return this.totInstallAmtDueField;
            }
            set {
                this.totInstallAmtDueField = value;
            }
        }
    }
}
