namespace Data_Interface.UPE_Support.MerchantInterface {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class DebtRepayGrp {
        
        private string rcptLastNmField;
        
        private string rcptPostalCodeField;
        
        private string rcptDateOfBirthField;
        
        private string rcptAcctNumField;
        
        /// <remarks/>
        public string RcptLastNm {
            get {
                return this.rcptLastNmField;
            }
            set {
                this.rcptLastNmField = value;
            }
        }
        
        /// <remarks/>
        public string RcptPostalCode {
            get {
                return this.rcptPostalCodeField;
            }
            set {
                this.rcptPostalCodeField = value;
            }
        }
        
        /// <remarks/>
        public string RcptDateOfBirth {
            get {
                return this.rcptDateOfBirthField;
            }
            set {
                this.rcptDateOfBirthField = value;
            }
        }
        
        /// <remarks/>
        public string RcptAcctNum {
            get {
                return this.rcptAcctNumField;
            }
            set {
                this.rcptAcctNumField = value;
            }
        }
    }
}
