using System;
using System.Xml.Serialization;
using Hps.Exchange.PosGateway.Client;
using Hps.Exchange.PosGateway.Client.GiftCard;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Web.Services;
namespace Hps.Exchange.PosGateway.Client.GiftCard {
    using System.Xml.Serialization;
    using System;
    using Hps.Exchange.PosGateway.Client;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class GiftCardSaleTransDiscountDetails {
        
        private decimal transTotalDiscountAmountField;
        
        private GiftCardSaleTransDiscountDetailsTransDiscount[] transDiscountField;
        
        public decimal transTotalDiscountAmount {
            get {
                return this.transTotalDiscountAmountField;
            }
            set {
                this.transTotalDiscountAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("transDiscount")]
        public GiftCardSaleTransDiscountDetailsTransDiscount[] transDiscount {
            get {
                return this.transDiscountField;
            }
            set {
                this.transDiscountField = value;
            }
        }
    }
}
