// Types the generated XmlSerializer classes beside this file name but no file held: written from their
// uses only. Item*ChoiceType enums hold the element names of the [XmlElement] list of their choice field;
// the other enums and classes appear only as field types, with no member used, so they are declared empty.

namespace com.uPayment.DataCarrier {

    [System.SerializableAttribute()]
    public partial class SearchInvoiceResponseInvoiceDetailsProductDetailsProductModifierDetails {
    }

    [System.SerializableAttribute()]
    public enum SearchInvoiceResponseInvoiceDetailsInvoiceDiscountDetailsInvoiceDiscountStackable {
    }

    [System.SerializableAttribute()]
    public enum SearchInvoiceResponseInvoiceDetailsInvoiceStatus {
    }

    [System.SerializableAttribute()]
    public enum SearchInvoiceResponseInvoiceDetailsInvoiceURLStatus {
    }

    [System.SerializableAttribute()]
    public enum SearchInvoiceResponseInvoiceDetailsProductDetailsCreditIndicator {
    }

    [System.SerializableAttribute()]
    public enum SearchInvoiceResponseInvoiceDetailsProductDetailsProductDiscountDetailsStackable {
    }

    [System.SerializableAttribute()]
    public enum SearchInvoiceResponseInvoiceDetailsProductDetailsProductDiscountIndicator {
    }
}
