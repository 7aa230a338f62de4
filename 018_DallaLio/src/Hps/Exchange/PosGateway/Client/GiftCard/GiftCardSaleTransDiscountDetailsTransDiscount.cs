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
    public class GiftCardSaleTransDiscountDetailsTransDiscount {
        
        private string transDiscountNameField;
        
        private decimal transDiscountAmountField;
        
        private decimal transDiscountPercentageField;
        
        private bool transDiscountPercentageFieldSpecified;
        
        private string priorityField;
        
        private GiftCardSaleTransDiscountDetailsTransDiscountStackable stackableField;
        
        private bool stackableFieldSpecified;
        
        public string transDiscountName {
            get {
                return this.transDiscountNameField;
            }
            set {
                this.transDiscountNameField = value;
            }
        }
        
        public decimal transDiscountAmount {
            get {
                return this.transDiscountAmountField;
            }
            set {
                this.transDiscountAmountField = value;
            }
        }
        
        public decimal transDiscountPercentage {
            get {
                return this.transDiscountPercentageField;
            }
            set {
                this.transDiscountPercentageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transDiscountPercentageSpecified {
            get {
                return this.transDiscountPercentageFieldSpecified;
            }
            set {
                this.transDiscountPercentageFieldSpecified = value;
            }
        }
        
        public string priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        public GiftCardSaleTransDiscountDetailsTransDiscountStackable stackable {
            get {
                return this.stackableField;
            }
            set {
                this.stackableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stackableSpecified {
            get {
                return this.stackableFieldSpecified;
            }
            set {
                this.stackableFieldSpecified = value;
            }
        }
    }
}
