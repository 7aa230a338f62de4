// Types the generated XmlSerializer classes beside this file name but no file held: written from their
// uses only. Item*ChoiceType enums hold the element names of the [XmlElement] list of their choice field;
// the other enums and classes appear only as field types, with no member used, so they are declared empty.

namespace DallaLio.PayAPI {

    [System.SerializableAttribute()]
    public partial class SearchTransactionResponseTransactionDetailsAccountDetails {
    }

    [System.SerializableAttribute()]
    public partial class SearchTransactionResponseTransactionDetailsBalanceAmount {
    }

    [System.SerializableAttribute()]
    public partial class SearchTransactionResponseTransactionDetailsProductDetailsProductModifierDetails {
    }

    [System.SerializableAttribute()]
    public partial class SearchTransactionResponseTransactionDetailsProductDetailsProductTaxDetails {
    }

    [System.SerializableAttribute()]
    public enum SearchTransactionResponseTransactionDetailsAchSecCode {
    }

    [System.SerializableAttribute()]
    public enum SearchTransactionResponseTransactionDetailsAdditionalAmountDetailsAdditionalAmountSign {
    }

    [System.SerializableAttribute()]
    public enum SearchTransactionResponseTransactionDetailsAdditionalAmountDetailsAdditionalAmountType {
    }

    [System.SerializableAttribute()]
    public enum SearchTransactionResponseTransactionDetailsCavvResponseCode {
    }

    [System.SerializableAttribute()]
    public enum SearchTransactionResponseTransactionDetailsCommercialCard {
    }

    [System.SerializableAttribute()]
    public enum SearchTransactionResponseTransactionDetailsCommercialCardLevel {
    }

    [System.SerializableAttribute()]
    public enum SearchTransactionResponseTransactionDetailsHealthCareAccountType {
    }

    [System.SerializableAttribute()]
    public enum SearchTransactionResponseTransactionDetailsIsQualifiedIIAS {
    }

    [System.SerializableAttribute()]
    public enum SearchTransactionResponseTransactionDetailsProductDetailsCreditIndicator {
    }

    [System.SerializableAttribute()]
    public enum SearchTransactionResponseTransactionDetailsProductDetailsProductDiscountDetailsStackable {
    }
}
