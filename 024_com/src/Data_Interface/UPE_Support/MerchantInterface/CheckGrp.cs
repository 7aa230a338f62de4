namespace Data_Interface.UPE_Support.MerchantInterface {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class CheckGrp {
        
        private string mICRField;
        
        private string drvLicField;
        
        private string stateCodeField;
        
        private string dLDateOfBirthField;
        
        private ChkSvcPvdrType chkSvcPvdrField;
        
        private bool chkSvcPvdrFieldSpecified;
        
        private ChkEntryMethodType chkEntryMethodField;
        
        private bool chkEntryMethodFieldSpecified;
        
        /// <remarks/>
        public string MICR {
            get {
                return this.mICRField;
            }
            set {
                this.mICRField = value;
            }
        }
        
        /// <remarks/>
        public string DrvLic {
            get {
                return this.drvLicField;
            }
            set {
                this.drvLicField = value;
            }
        }
        
        /// <remarks/>
        public string StateCode {
            get {
                return this.stateCodeField;
            }
            set {
                this.stateCodeField = value;
            }
        }
        
        /// <remarks/>
        public string DLDateOfBirth {
            get {
                return this.dLDateOfBirthField;
            }
            set {
                this.dLDateOfBirthField = value;
            }
        }
        
        /// <remarks/>
        public ChkSvcPvdrType ChkSvcPvdr {
            get {
                return this.chkSvcPvdrField;
            }
            set {
                this.chkSvcPvdrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChkSvcPvdrSpecified {
            get {
                return this.chkSvcPvdrFieldSpecified;
            }
            set {
                this.chkSvcPvdrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ChkEntryMethodType ChkEntryMethod {
            get {
                return this.chkEntryMethodField;
            }
            set {
                this.chkEntryMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChkEntryMethodSpecified {
            get {
                return this.chkEntryMethodFieldSpecified;
            }
            set {
                this.chkEntryMethodFieldSpecified = value;
            }
        }
    }
}
