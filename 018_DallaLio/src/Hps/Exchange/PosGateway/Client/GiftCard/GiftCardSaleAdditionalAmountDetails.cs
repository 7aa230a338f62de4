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
    public class GiftCardSaleAdditionalAmountDetails {
        
        private GiftCardSaleAdditionalAmountDetailsAdditionalAmountType additionalAmountTypeField;
        
        private bool additionalAmountTypeFieldSpecified;
        
        private decimal additionalAmountField;
        
        private bool additionalAmountFieldSpecified;
        
        private GiftCardSaleAdditionalAmountDetailsAdditionalAmountSign additionalAmountSignField;
        
        private bool additionalAmountSignFieldSpecified;
        
        public GiftCardSaleAdditionalAmountDetailsAdditionalAmountType additionalAmountType {
            get {
                return this.additionalAmountTypeField;
            }
            set {
                this.additionalAmountTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additionalAmountTypeSpecified {
            get {
                return this.additionalAmountTypeFieldSpecified;
            }
            set {
                this.additionalAmountTypeFieldSpecified = value;
            }
        }
        
        public decimal additionalAmount {
            get {
                return this.additionalAmountField;
            }
            set {
                this.additionalAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additionalAmountSpecified {
            get {
                return this.additionalAmountFieldSpecified;
            }
            set {
                this.additionalAmountFieldSpecified = value;
            }
        }
        
        public GiftCardSaleAdditionalAmountDetailsAdditionalAmountSign additionalAmountSign {
            get {
                return this.additionalAmountSignField;
            }
            set {
                this.additionalAmountSignField = value;
            }
        }
        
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
}
