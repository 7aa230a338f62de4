// Types the generated XmlSerializer classes beside this file name but no file held: written from their
// uses only. Item*ChoiceType enums hold the element names of the [XmlElement] list of their choice field;
// the other enums and classes appear only as field types, with no member used, so they are declared empty.

namespace DallaLio.Communication.VTGateway.Hps_Gateway {

    [System.SerializableAttribute()]
    public enum UpdateDiscountDiscountDetailsApplicableToProduct {
    }

    [System.SerializableAttribute()]
    public enum UpdateDiscountDiscountDetailsApplicableToTransaction {
    }

    [System.SerializableAttribute()]
    public enum UpdateDiscountDiscountDetailsDiscountStatus {
    }

    [System.SerializableAttribute()]
    public enum UpdateDiscountDiscountDetailsStackable {
    }
}
