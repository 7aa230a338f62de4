using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class VoidAdditionalAmountDetails {
    
    private VoidAdditionalAmountDetailsAdditionalAmountType additionalAmountTypeField;
    
    private bool additionalAmountTypeFieldSpecified;
    
    private decimal additionalAmountField;
    
    private bool additionalAmountFieldSpecified;
    
    private VoidAdditionalAmountDetailsAdditionalAmountSign additionalAmountSignField;
    
    private bool additionalAmountSignFieldSpecified;
    
    /// <remarks/>
    public VoidAdditionalAmountDetailsAdditionalAmountType additionalAmountType {
        get {
            return this.additionalAmountTypeField;
        }
        set {
            this.additionalAmountTypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool additionalAmountTypeSpecified {
        get {
            return this.additionalAmountTypeFieldSpecified;
        }
        set {
            this.additionalAmountTypeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public decimal additionalAmount {
        get {
            return this.additionalAmountField;
        }
        set {
            this.additionalAmountField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool additionalAmountSpecified {
        get {
            return this.additionalAmountFieldSpecified;
        }
        set {
            this.additionalAmountFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public VoidAdditionalAmountDetailsAdditionalAmountSign additionalAmountSign {
        get {
            return this.additionalAmountSignField;
        }
        set {
            this.additionalAmountSignField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool additionalAmountSignSpecified {
        get {
            return this.additionalAmountSignFieldSpecified;
        }
        set {
            this.additionalAmountSignFieldSpecified = value;
        }
    }
}
