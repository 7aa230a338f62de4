namespace com.fiserv.Merchant.gmfV1002 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class EWICGrp {
        
        private string eBenExDtField;
        
        /// <remarks/>
        public string EBenExDt {
            get {
                return this.eBenExDtField;
            }
            set {
                this.eBenExDtField = value;
            }
        }
    }
}
