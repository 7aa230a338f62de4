namespace Data_Interface.UPE_Support.MerchantInterface {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class ProdCodeDetGrp {
        
        private string nACSProdCodeField;
        
        private UnitOfMsureType unitOfMsureField;
        
        private bool unitOfMsureFieldSpecified;
        
        private string qntyField;
        
        private string unitPriceField;
        
        private string prodAmtField;
        
        /// <remarks/>
        public string NACSProdCode {
            get {
                return this.nACSProdCodeField;
            }
            set {
                this.nACSProdCodeField = value;
            }
        }
        
        /// <remarks/>
        public UnitOfMsureType UnitOfMsure {
            get {
                return this.unitOfMsureField;
            }
            set {
                this.unitOfMsureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitOfMsureSpecified {
            get {
                return this.unitOfMsureFieldSpecified;
            }
            set {
                this.unitOfMsureFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string Qnty {
            get {
                return this.qntyField;
            }
            set {
                this.qntyField = value;
            }
        }
        
        /// <remarks/>
        public string UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        /// <remarks/>
        public string ProdAmt {
            get {
                return this.prodAmtField;
            }
            set {
                this.prodAmtField = value;
            }
        }
    }
}
