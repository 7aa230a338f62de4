using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class StoreDeviceProfile {
    
    private string deviceIDField;
    
    private string itemField;
    
    private ItemChoiceType65 itemElementNameField;
    
    private string userIDField;
    
    private string profileNameField;
    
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
    
    private string paramName1Field;
    
    private string paramValue1Field;
    
    private string paramName2Field;
    
    private string paramValue2Field;
    
    private string paramName3Field;
    
    private string paramValue3Field;
    
    private string paramName4Field;
    
    private string paramValue4Field;
    
    private string paramName5Field;
    
    private string paramValue5Field;
    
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
    public ItemChoiceType65 ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }
    
    public string userID {
        get {
            return this.userIDField;
        }
        set {
            this.userIDField = value;
        }
    }
    
    public string profileName {
        get {
            return this.profileNameField;
        }
        set {
            this.profileNameField = value;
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
    
    public string paramName1 {
        get {
            return this.paramName1Field;
        }
        set {
            this.paramName1Field = value;
        }
    }
    
    public string paramValue1 {
        get {
            return this.paramValue1Field;
        }
        set {
            this.paramValue1Field = value;
        }
    }
    
    public string paramName2 {
        get {
            return this.paramName2Field;
        }
        set {
            this.paramName2Field = value;
        }
    }
    
    public string paramValue2 {
        get {
            return this.paramValue2Field;
        }
        set {
            this.paramValue2Field = value;
        }
    }
    
    public string paramName3 {
        get {
            return this.paramName3Field;
        }
        set {
            this.paramName3Field = value;
        }
    }
    
    public string paramValue3 {
        get {
            return this.paramValue3Field;
        }
        set {
            this.paramValue3Field = value;
        }
    }
    
    public string paramName4 {
        get {
            return this.paramName4Field;
        }
        set {
            this.paramName4Field = value;
        }
    }
    
    public string paramValue4 {
        get {
            return this.paramValue4Field;
        }
        set {
            this.paramValue4Field = value;
        }
    }
    
    public string paramName5 {
        get {
            return this.paramName5Field;
        }
        set {
            this.paramName5Field = value;
        }
    }
    
    public string paramValue5 {
        get {
            return this.paramValue5Field;
        }
        set {
            this.paramValue5Field = value;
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
