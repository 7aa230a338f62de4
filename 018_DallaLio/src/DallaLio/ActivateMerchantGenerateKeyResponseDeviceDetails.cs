namespace DallaLio{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ActivateMerchantGenerateKeyResponseDeviceDetails {
        
        private string deviceIDField;
        
        private ActivateMerchantGenerateKeyResponseDeviceDetailsDeviceType deviceTypeField;
        
        private string deviceCreationDateField;
        
        private string vNumberField;
        
        private ActivateMerchantGenerateKeyResponseDeviceDetailsDeviceStatus deviceStatusField;
        
        public string deviceID {
            get {
                return this.deviceIDField;
            }
            set {
                this.deviceIDField = value;
            }
        }
        
        public ActivateMerchantGenerateKeyResponseDeviceDetailsDeviceType deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
        
        public string deviceCreationDate {
            get {
                return this.deviceCreationDateField;
            }
            set {
                this.deviceCreationDateField = value;
            }
        }
        
        public string vNumber {
            get {
                return this.vNumberField;
            }
            set {
                this.vNumberField = value;
            }
        }
        
        public ActivateMerchantGenerateKeyResponseDeviceDetailsDeviceStatus deviceStatus {
            get {
                return this.deviceStatusField;
            }
            set {
                this.deviceStatusField = value;
            }
        }
    }
}
