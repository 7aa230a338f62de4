namespace Data_Interface.UPE_Support.MerchantInterface {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class ProdCodeGrp {
        
        private ServLvlType servLvlField;
        
        private bool servLvlFieldSpecified;
        
        private NumOfProdsType numOfProdsField;
        
        private bool numOfProdsFieldSpecified;
        
        /// <remarks/>
        public ServLvlType ServLvl {
            get {
                return this.servLvlField;
            }
            set {
                this.servLvlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServLvlSpecified {
            get {
                return this.servLvlFieldSpecified;
            }
            set {
                this.servLvlFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public NumOfProdsType NumOfProds {
            get {
                return this.numOfProdsField;
            }
            set {
                this.numOfProdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumOfProdsSpecified {
            get {
                return this.numOfProdsFieldSpecified;
            }
            set {
                this.numOfProdsFieldSpecified = value;
            }
        }
    }
}
