#pragma warning disable 1591

namespace PI.Engine {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class ActivateMerchantGenerateKey {
        
        private string midField;
        
        private string binField;
        
        private ActivateMerchantGenerateKeyHostInfo hostInfoField;
        
        private ActivateMerchantGenerateKeyRetrieveExistingTransactionKey retrieveExistingTransactionKeyField;

        private bool retrieveExistingTransactionKeyFieldSpecified;

        private ActivateMerchantGenerateKeyOperatorType operatorTypeField;

        private bool operatorTypeFieldSpecified;
        
        public string mid {
            get {
                return this.midField;
            }
            set {
                this.midField = value;
            }
        }
        
        public string bin {
            get {
                return this.binField;
            }
            set {
                this.binField = value;
            }
        }
        
        public ActivateMerchantGenerateKeyHostInfo hostInfo {
            get {
                return this.hostInfoField;
            }
            set {
                this.hostInfoField = value;
            }
        }
        
        public ActivateMerchantGenerateKeyRetrieveExistingTransactionKey retrieveExistingTransactionKey {
            get {
                return this.retrieveExistingTransactionKeyField;
            }
            set {
                this.retrieveExistingTransactionKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retrieveExistingTransactionKeySpecified {
            get {
                return this.retrieveExistingTransactionKeyFieldSpecified;
            }
            set {
                this.retrieveExistingTransactionKeyFieldSpecified = value;
            }
        }
        
        public ActivateMerchantGenerateKeyOperatorType operatorType {
            get {
                return this.operatorTypeField;
            }
            set {
                this.operatorTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool operatorTypeSpecified {
            get {
                return this.operatorTypeFieldSpecified;
            }
            set {
                this.operatorTypeFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591
