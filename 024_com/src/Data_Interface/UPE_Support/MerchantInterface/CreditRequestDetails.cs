/*
 * Describes a credit request so that XmlSerializer can write and read it. Each public property
 * becomes one child element in the GMF namespace set on the class, written in the order the
 * properties are declared. Reading fills the same properties back. The private fields only back
 * the properties, and the class holds no logic, so what is sent depends wholly on which groups the
 * caller sets. A property left null is written as no element at all.
 */
namespace Data_Interface.UPE_Support.MerchantInterface {
    using System.Xml.Serialization;
    using PaymentServices.FiservAPI.LPS;
    using com.fiserv.Merchant.gmfV10_02;
    using com.fiserv.ipg.ElementTypes_r13_0;

    /// <remarks>
    /// A credit request of GMFMessageVariants (CreditRequest), with the groups the payment code
    /// fills and DbCtrl reads back.
    /// </remarks>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class CreditRequestDetails {

        private CommonGrp commonGrpField;
        
        private CardGrp cardGrpField;
        
        /// <summary>
        /// Written as repeated AddtlAmtGrp elements directly under the request, with no wrapping
        /// element. An array of two amounts gives two sibling elements, and a null or empty array
        /// gives none.
        /// </summary>
        private AddtlAmtGrp[] addtlAmtGrpField;
        
        private EMVGrp eMVGrpField;
        
        private TAGrp tAGrpField;
        
        /// <summary>
        /// Holds at most one card-brand group. Its runtime type picks the element name from the
        /// four XmlElement attributes on Item.
        /// </summary>
        private object itemField;
        
        private CustInfoGrp custInfoGrpField;
        
        private SAGrp sAGrpField;
        
        private OrigAuthGrp origAuthGrpField;
        
        /// <remarks/>
        public CommonGrp CommonGrp {
            get {
                return this.commonGrpField;
            }
            set {
                this.commonGrpField = value;
            }
        }
        
        /// <remarks/>
        public CardGrp CardGrp {
            get {
                return this.cardGrpField;
            }
            set {
                this.cardGrpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AddtlAmtGrp")]
        public AddtlAmtGrp[] AddtlAmtGrp {
            get {
                return this.addtlAmtGrpField;
            }
            set {
                this.addtlAmtGrpField = value;
            }
        }
        
        /// <remarks/>
        public EMVGrp EMVGrp {
            get {
                return this.eMVGrpField;
            }
            set {
                this.eMVGrpField = value;
            }
        }
        
        /// <remarks/>
        public TAGrp TAGrp {
            get {
                return this.tAGrpField;
            }
            set {
                this.tAGrpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AmexGrp", typeof(AmexGrp))]
        [System.Xml.Serialization.XmlElementAttribute("DSGrp", typeof(DSGrp))]
        [System.Xml.Serialization.XmlElementAttribute("MCGrp", typeof(MCGrp))]
        [System.Xml.Serialization.XmlElementAttribute("VisaGrp", typeof(VisaGrp))]
        public object Item {
            // On writing, a VisaGrp object comes out as a VisaGrp element. On reading, whichever
            // of AmexGrp, DSGrp, MCGrp or VisaGrp appears is made as that type, so callers test
            // the type of Item to learn the brand. An object of any other type set here makes
            // serialization fail.
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public CustInfoGrp CustInfoGrp {
            get {
                return this.custInfoGrpField;
            }
            set {
                this.custInfoGrpField = value;
            }
        }
        
        /// <remarks/>
        public SAGrp SAGrp {
            get {
                return this.sAGrpField;
            }
            set {
                this.sAGrpField = value;
            }
        }
        
        /// <remarks/>
        public OrigAuthGrp OrigAuthGrp {
            get {
                return this.origAuthGrpField;
            }
            set {
                this.origAuthGrpField = value;
            }
        }
    }
}
