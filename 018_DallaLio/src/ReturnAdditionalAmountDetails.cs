[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class ReturnAdditionalAmountDetails {
    
    private ReturnAdditionalAmountDetailsAdditionalAmountType additionalAmountTypeField;
    
    private bool additionalAmountTypeFieldSpecified;
    
    private decimal additionalAmountField;
    
    private bool additionalAmountFieldSpecified;
    
    private ReturnAdditionalAmountDetailsAdditionalAmountSign additionalAmountSignField;
    
    private bool additionalAmountSignFieldSpecified;
    
    /// <remarks/>
    public ReturnAdditionalAmountDetailsAdditionalAmountType additionalAmountType {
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
    public ReturnAdditionalAmountDetailsAdditionalAmountSign additionalAmountSign {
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
