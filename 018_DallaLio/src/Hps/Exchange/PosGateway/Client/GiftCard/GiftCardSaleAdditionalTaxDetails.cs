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
    public class GiftCardSaleAdditionalTaxDetails {
        
        private string taxTypeField;
        
        private decimal taxAmountField;
        
        private decimal taxRateField;
        
        private bool taxRateFieldSpecified;
        
        private GiftCardSaleAdditionalTaxDetailsTaxCategory taxCategoryField;
        
        private bool taxCategoryFieldSpecified;
        
        public string taxType {
            get {
                return this.taxTypeField;
            }
            set {
                this.taxTypeField = value;
            }
        }
        
        public decimal taxAmount {
            get {
                return this.taxAmountField;
            }
            set {
                this.taxAmountField = value;
            }
        }
        
        public decimal taxRate {
            get {
                return this.taxRateField;
            }
            set {
                this.taxRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxRateSpecified {
            get {
                return this.taxRateFieldSpecified;
            }
            set {
                this.taxRateFieldSpecified = value;
            }
        }
        
        public GiftCardSaleAdditionalTaxDetailsTaxCategory taxCategory {
            get {
                return this.taxCategoryField;
            }
            set {
                this.taxCategoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxCategorySpecified {
            get {
                return this.taxCategoryFieldSpecified;
            }
            set {
                this.taxCategoryFieldSpecified = value;
            }
        }
    }
}
