namespace com.fiserv.Merchant.gmfV1002 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class EWICBalInfoGrp {
        
        private string pBCatCdField;
        
        private string pBSubCatCdField;
        
        private string pBQtyField;
        
        /// <remarks/>
        public string PBCatCd {
            get {
                return this.pBCatCdField;
            }
            set {
                this.pBCatCdField = value;
            }
        }
        
        /// <remarks/>
        public string PBSubCatCd {
            get {
                return this.pBSubCatCdField;
            }
            set {
                this.pBSubCatCdField = value;
            }
        }
        
        /// <remarks/>
        public string PBQty {
            get {
                return this.pBQtyField;
            }
            set {
                this.pBQtyField = value;
            }
        }
    }
}
