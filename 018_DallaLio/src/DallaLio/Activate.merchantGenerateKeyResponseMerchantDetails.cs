namespace DallaLio{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ActivateMerchantGenerateKeyResponseMerchantDetails {
        
        private object merchantNameField;
        
        private object merchantAddressLine1Field;
        
        private object merchantAddressLine2Field;
        
        private object merchantCityField;
        
        private object merchantStateField;
        
        private object merchantZipCodeField;
        
        private object merchantPhoneField;
        
        private object merchantContactFirstNameField;
        
        private object merchantContactLastNameField;
        
        private object merchantEmailIDField;
        
        private object sicCodeField;
        
        public object merchantName {
            get {
                return this.merchantNameField;
            }
            set {
                this.merchantNameField = value;
            }
        }
        
        public object merchantAddressLine1 {
            get {
                return this.merchantAddressLine1Field;
            }
            set {
                this.merchantAddressLine1Field = value;
            }
        }
        
        public object merchantAddressLine2 {
            get {
                return this.merchantAddressLine2Field;
            }
            set {
                this.merchantAddressLine2Field = value;
            }
        }
        
        public object merchantCity {
            get {
                return this.merchantCityField;
            }
            set {
                this.merchantCityField = value;
            }
        }
        
        public object merchantState {
            get {
                return this.merchantStateField;
            }
            set {
                this.merchantStateField = value;
            }
        }
        
        public object merchantZipCode {
            get {
                return this.merchantZipCodeField;
            }
            set {
                this.merchantZipCodeField = value;
            }
        }
        
        public object merchantPhone {
            get {
                return this.merchantPhoneField;
            }
            set {
                this.merchantPhoneField = value;
            }
        }
        
        public object merchantContactFirstName {
            get {
                return this.merchantContactFirstNameField;
            }
            set {
                this.merchantContactFirstNameField = value;
            }
        }
        
        public object merchantContactLastName {
            get {
                return this.merchantContactLastNameField;
            }
            set {
                this.merchantContactLastNameField = value;
            }
        }
        
        public object merchantEmailID {
            get {
                return this.merchantEmailIDField;
            }
            set {
                this.merchantEmailIDField = value;
            }
        }
        
        public object sicCode {
            get {
                return this.sicCodeField;
            }
            set {
                this.sicCodeField = value;
            }
        }
    }
}
