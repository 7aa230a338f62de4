using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public partial class CapturePartialShipmentData
{

    private string currentPaymentSequenceNumberField;

    private string totalPaymentCountField;

    /// <remarks/>
    public string currentPaymentSequenceNumber
    {
        get
        {
            return this.currentPaymentSequenceNumberField;
        }
        set
        {
            this.currentPaymentSequenceNumberField = value;
        }
    }

    /// <remarks/>
    public string totalPaymentCount
    {
        get
        {
            return this.totalPaymentCountField;
        }
        set
        {
            this.totalPaymentCountField = value;
        }
    }
}
