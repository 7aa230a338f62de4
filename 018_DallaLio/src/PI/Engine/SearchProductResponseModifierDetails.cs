#pragma warning disable 1591

namespace PI.Engine {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SearchProductResponseModifierDetails {
        
        private string modifierCodeField;
        
        private SearchProductResponseModifierDetailsModifierDefault modifierDefaultField;

        private bool modifierDefaultFieldSpecified;

        private SearchProductResponseModifierDetailsModifierNoPrice modifierNoPriceField;

        private bool modifierNoPriceFieldSpecified;
        
        private SearchProductResponseModifierDetailsModifierOptionDetails[] modifierOptionDetailsField;
        
        public string modifierCode {
            get {
                return this.modifierCodeField;
            }
            set {
                this.modifierCodeField = value;
            }
        }
        
        public SearchProductResponseModifierDetailsModifierDefault modifierDefault {
            get {
                return this.modifierDefaultField;
            }
            set {
                this.modifierDefaultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modifierDefaultSpecified {
            get {
                return this.modifierDefaultFieldSpecified;
            }
            set {
                this.modifierDefaultFieldSpecified = value;
            }
        }
        
        public SearchProductResponseModifierDetailsModifierNoPrice modifierNoPrice {
            get {
                return this.modifierNoPriceField;
            }
            set {
                this.modifierNoPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modifierNoPriceSpecified {
            get {
                return this.modifierNoPriceFieldSpecified;
            }
            set {
                this.modifierNoPriceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("modifierOptionDetails")]
        public SearchProductResponseModifierDetailsModifierOptionDetails[] modifierOptionDetails {
            get {
                return this.modifierOptionDetailsField;
            }
            set {
                this.modifierOptionDetailsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SearchProductResponseModifierDetailsModifierOptionDetails {
        
        private string modifierOptionNameField;
        
        private SearchProductResponseModifierDetailsModifierOptionDetailsModifierOptionDefault modifierOptionDefaultField;

        private bool modifierOptionDefaultFieldSpecified;

        private SearchProductResponseModifierDetailsModifierOptionDetailsModifierOptionNoPrice modifierOptionNoPriceField;

        private bool modifierOptionNoPriceFieldSpecified;
        
        public string modifierOptionName {
            get {
                return this.modifierOptionNameField;
            }
            set {
                this.modifierOptionNameField = value;
            }
        }
        
        public SearchProductResponseModifierDetailsModifierOptionDetailsModifierOptionDefault modifierOptionDefault {
            get {
                return this.modifierOptionDefaultField;
            }
            set {
                this.modifierOptionDefaultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modifierOptionDefaultSpecified {
            get {
                return this.modifierOptionDefaultFieldSpecified;
            }
            set {
                this.modifierOptionDefaultFieldSpecified = value;
            }
        }
        
        public SearchProductResponseModifierDetailsModifierOptionDetailsModifierOptionNoPrice modifierOptionNoPrice {
            get {
                return this.modifierOptionNoPriceField;
            }
            set {
                this.modifierOptionNoPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modifierOptionNoPriceSpecified {
            get {
                return this.modifierOptionNoPriceFieldSpecified;
            }
            set {
                this.modifierOptionNoPriceFieldSpecified = value;
            }
        }
    }
}
#pragma warning restore 1591
