namespace QuataRen.GetDeviceProfile {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class GetDeviceProfileResponse {
        
        private SetTaxCategoryResponseStatus statusField;
        
        private string responseCodeField;
        
        private string responseMessageField;
        
        private GetDeviceProfileResponseProfileDetails[] profileDetailsField;
        
        private StoreDeviceProfileSalesTax salesTaxField;
        
        private bool salesTaxFieldSpecified;
        
        private float salesTaxValueField;
        
        private bool salesTaxValueFieldSpecified;
        
        private StoreDeviceProfileTip tipField;
        
        private bool tipFieldSpecified;
        
        private float tipValueField;
        
        private bool tipValueFieldSpecified;
        
        private StoreDeviceProfileSignatureOnAuth signatureOnAuthField;
        
        private bool signatureOnAuthFieldSpecified;
        
        private float signatureThresholdField;
        
        private bool signatureThresholdFieldSpecified;
        
        private string dayNightModeField;
        
        private string offlineProcessField;
        
        private string defaultCardReaderField;
        
        private string defaultPrinterField;
        
        private string pinField;
        
        private string systemNameField;
        
        private string modelNumberField;
        
        private string serialNumberField;
        
        private string systemIPField;
        
        private string systemMACField;
        
        private string cpuTypeField;
        
        private string cpuSpeedField;
        
        private string totalRAMField;
        
        private string availableRAMField;
        
        private string totalHDDField;
        
        private string availableHDDField;
        
        private string carrierNameField;
        
        private string iccidField;
        
        private string imeiField;
        
        private string osNameField;
        
        private string osVersionField;
        
        private string servicePackField;
        
        private string browserTypeField;
        
        private string browserVersionField;
        
        private string[] paramNameField;
        
        private string[] paramValueField;
        
        public SetTaxCategoryResponseStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string responseCode {
            get {
                return this.responseCodeField;
            }
            set {
                this.responseCodeField = value;
            }
        }
        
        public string responseMessage {
            get {
                return this.responseMessageField;
            }
            set {
                this.responseMessageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("profileDetails")]
        public GetDeviceProfileResponseProfileDetails[] profileDetails {
            get {
                return this.profileDetailsField;
            }
            set {
                this.profileDetailsField = value;
            }
        }
        
        public StoreDeviceProfileSalesTax salesTax {
            get {
                return this.salesTaxField;
            }
            set {
                this.salesTaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool salesTaxSpecified {
            get {
                return this.salesTaxFieldSpecified;
            }
            set {
                this.salesTaxFieldSpecified = value;
            }
        }
        
        public float salesTaxValue {
            get {
                return this.salesTaxValueField;
            }
            set {
                this.salesTaxValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool salesTaxValueSpecified {
            get {
                return this.salesTaxValueFieldSpecified;
            }
            set {
                this.salesTaxValueFieldSpecified = value;
            }
        }
        
        public StoreDeviceProfileTip tip {
            get {
                return this.tipField;
            }
            set {
                this.tipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tipSpecified {
            get {
                return this.tipFieldSpecified;
            }
            set {
                this.tipFieldSpecified = value;
            }
        }
        
        public float tipValue {
            get {
                return this.tipValueField;
            }
            set {
                this.tipValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tipValueSpecified {
            get {
                return this.tipValueFieldSpecified;
            }
            set {
                this.tipValueFieldSpecified = value;
            }
        }
        
        public StoreDeviceProfileSignatureOnAuth signatureOnAuth {
            get {
                return this.signatureOnAuthField;
            }
            set {
                this.signatureOnAuthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signatureOnAuthSpecified {
            get {
                return this.signatureOnAuthFieldSpecified;
            }
            set {
                this.signatureOnAuthFieldSpecified = value;
            }
        }
        
        public float signatureThreshold {
            get {
                return this.signatureThresholdField;
            }
            set {
                this.signatureThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signatureThresholdSpecified {
            get {
                return this.signatureThresholdFieldSpecified;
            }
            set {
                this.signatureThresholdFieldSpecified = value;
            }
        }
        
        public string dayNightMode {
            get {
                return this.dayNightModeField;
            }
            set {
                this.dayNightModeField = value;
            }
        }
        
        public string offlineProcess {
            get {
                return this.offlineProcessField;
            }
            set {
                this.offlineProcessField = value;
            }
        }
        
        public string defaultCardReader {
            get {
                return this.defaultCardReaderField;
            }
            set {
                this.defaultCardReaderField = value;
            }
        }
        
        public string defaultPrinter {
            get {
                return this.defaultPrinterField;
            }
            set {
                this.defaultPrinterField = value;
            }
        }
        
        public string pin {
            get {
                return this.pinField;
            }
            set {
                this.pinField = value;
            }
        }
        
        public string systemName {
            get {
                return this.systemNameField;
            }
            set {
                this.systemNameField = value;
            }
        }
        
        public string modelNumber {
            get {
                return this.modelNumberField;
            }
            set {
                this.modelNumberField = value;
            }
        }
        
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        public string systemIP {
            get {
                return this.systemIPField;
            }
            set {
                this.systemIPField = value;
            }
        }
        
        public string systemMAC {
            get {
                return this.systemMACField;
            }
            set {
                this.systemMACField = value;
            }
        }
        
        public string cpuType {
            get {
                return this.cpuTypeField;
            }
            set {
                this.cpuTypeField = value;
            }
        }
        
        public string cpuSpeed {
            get {
                return this.cpuSpeedField;
            }
            set {
                this.cpuSpeedField = value;
            }
        }
        
        public string totalRAM {
            get {
                return this.totalRAMField;
            }
            set {
                this.totalRAMField = value;
            }
        }
        
        public string availableRAM {
            get {
                return this.availableRAMField;
            }
            set {
                this.availableRAMField = value;
            }
        }
        
        public string totalHDD {
            get {
                return this.totalHDDField;
            }
            set {
                this.totalHDDField = value;
            }
        }
        
        public string availableHDD {
            get {
                return this.availableHDDField;
            }
            set {
                this.availableHDDField = value;
            }
        }
        
        public string carrierName {
            get {
                return this.carrierNameField;
            }
            set {
                this.carrierNameField = value;
            }
        }
        
        public string iccid {
            get {
                return this.iccidField;
            }
            set {
                this.iccidField = value;
            }
        }
        
        public string imei {
            get {
                return this.imeiField;
            }
            set {
                this.imeiField = value;
            }
        }
        
        public string osName {
            get {
                return this.osNameField;
            }
            set {
                this.osNameField = value;
            }
        }
        
        public string osVersion {
            get {
                return this.osVersionField;
            }
            set {
                this.osVersionField = value;
            }
        }
        
        public string servicePack {
            get {
                return this.servicePackField;
            }
            set {
                this.servicePackField = value;
            }
        }
        
        public string browserType {
            get {
                return this.browserTypeField;
            }
            set {
                this.browserTypeField = value;
            }
        }
        
        public string browserVersion {
            get {
                return this.browserVersionField;
            }
            set {
                this.browserVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("paramName")]
        public string[] paramName {
            get {
                return this.paramNameField;
            }
            set {
                this.paramNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("paramValue")]
        public string[] paramValue {
            get {
                return this.paramValueField;
            }
            set {
                this.paramValueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Notification {
        
        private string deviceIDField;
        
        private string itemField;
        
        private ItemChoiceType69 itemElementNameField;
        
        private string item1Field;
        
        private Item1ChoiceType18 item1ElementNameField;
        
        private string notifyEmailIDField;
        
        private string developerIDField;
        
        public string deviceID {
            get {
                return this.deviceIDField;
            }
            set {
                this.deviceIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("manifest", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("transactionKey", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType69 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("externalReferenceID", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("splitTenderID", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("transactionID", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item1ElementName")]
        public string Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item1ChoiceType18 Item1ElementName {
            get {
                return this.item1ElementNameField;
            }
            set {
                this.item1ElementNameField = value;
            }
        }
        
        public string notifyEmailID {
            get {
                return this.notifyEmailIDField;
            }
            set {
                this.notifyEmailIDField = value;
            }
        }
        
        public string developerID {
            get {
                return this.developerIDField;
            }
            set {
                this.developerIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class AddProductCategoryCategoryDetails {
        
        private string categoryNameField;
        
        private string categoryDescriptionField;
        
        private AddProductCategoryCategoryDetailsCategoryStatus categoryStatusField;
        
        private bool categoryStatusFieldSpecified;
        
        private AddProductCategoryCategoryDetailsTaxCategoryDetails[] taxCategoryInfoField;
        
        public string categoryName {
            get {
                return this.categoryNameField;
            }
            set {
                this.categoryNameField = value;
            }
        }
        
        public string categoryDescription {
            get {
                return this.categoryDescriptionField;
            }
            set {
                this.categoryDescriptionField = value;
            }
        }
        
        public AddProductCategoryCategoryDetailsCategoryStatus categoryStatus {
            get {
                return this.categoryStatusField;
            }
            set {
                this.categoryStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool categoryStatusSpecified {
            get {
                return this.categoryStatusFieldSpecified;
            }
            set {
                this.categoryStatusFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("taxCategoryDetails", IsNullable=false)]
        public AddProductCategoryCategoryDetailsTaxCategoryDetails[] taxCategoryInfo {
            get {
                return this.taxCategoryInfoField;
            }
            set {
                this.taxCategoryInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class AddProductCategoryResponseCategoryDetails {
        
        private string resultCodeField;
        
        private string resultMessageField;
        
        private string categoryCodeField;
        
        private string categoryNameField;
        
        private string taxCategoryField;
        
        public string resultCode {
            get {
                return this.resultCodeField;
            }
            set {
                this.resultCodeField = value;
            }
        }
        
        public string resultMessage {
            get {
                return this.resultMessageField;
            }
            set {
                this.resultMessageField = value;
            }
        }
        
        public string categoryCode {
            get {
                return this.categoryCodeField;
            }
            set {
                this.categoryCodeField = value;
            }
        }
        
        public string categoryName {
            get {
                return this.categoryNameField;
            }
            set {
                this.categoryNameField = value;
            }
        }
        
        public string taxCategory {
            get {
                return this.taxCategoryField;
            }
            set {
                this.taxCategoryField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class UpdateProductCategoryCategoryDetails {
        
        private string categoryCodeField;
        
        private string categoryNameField;
        
        private string categoryDescriptionField;
        
        private UpdateProductCategoryCategoryDetailsCategoryStatus categoryStatusField;

        private bool categoryStatusFieldSpecified;
        
        private UpdateProductCategoryCategoryDetailsTaxCategoryDetails[] taxCategoryInfoField;
        
        public string categoryCode {
            get {
                return this.categoryCodeField;
            }
            set {
                this.categoryCodeField = value;
            }
        }
        
        public string categoryName {
            get {
                return this.categoryNameField;
            }
            set {
                this.categoryNameField = value;
            }
        }
        
        public string categoryDescription {
            get {
                return this.categoryDescriptionField;
            }
            set {
                this.categoryDescriptionField = value;
            }
        }
        
        public UpdateProductCategoryCategoryDetailsCategoryStatus categoryStatus {
            get {
                return this.categoryStatusField;
            }
            set {
                this.categoryStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool categoryStatusSpecified {
            get {
                return this.categoryStatusFieldSpecified;
            }
            set {
                this.categoryStatusFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("taxCategoryDetails", IsNullable=false)]
        public UpdateProductCategoryCategoryDetailsTaxCategoryDetails[] taxCategoryInfo {
            get {
                return this.taxCategoryInfoField;
            }
            set {
                this.taxCategoryInfoField = value;
            }
        }
    }
}
