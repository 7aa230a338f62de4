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
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System;
    using Hps.Exchange.PosGateway.Client;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class GiftCardLoadFundsResponse {
        
        private SetTaxCategoryResponseStatus statusField;
        
        private string responseCodeField;
        
        private string responseMessageField;
        
        private string taskIDField;
        
        private string transactionIDField;
        
        private System.DateTime transactionTimestampField;
        
        private string orderNumberField;
        
        private string externalReferenceIDField;
        
        private string transactionAmountField;
        
        private string processedAmountField;
        
        private string totalAmountField;
        
        private GiftCardActivateResponseCardType cardTypeField;
        
        private string maskedCardNumberField;
        
        private string tokenField;
        
        private object expirationDateField;
        
        private string hostTransactionIDField;
        
        public SetTaxCategoryResponseStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string responseCode {
            get {
                return this.responseCodeField;
            }
            set {
                this.responseCodeField = value;
            }
        }
        
        public string responseMessage {
            get {
                return this.responseMessageField;
            }
            set {
                this.responseMessageField = value;
            }
        }
        
        public string taskID {
            get {
                return this.taskIDField;
            }
            set {
                this.taskIDField = value;
            }
        }
        
        public string transactionID {
            get {
                return this.transactionIDField;
            }
            set {
                this.transactionIDField = value;
            }
        }
        
        public System.DateTime transactionTimestamp {
            get {
                return this.transactionTimestampField;
            }
            set {
                this.transactionTimestampField = value;
            }
        }
        
        public string orderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        public string externalReferenceID {
            get {
                return this.externalReferenceIDField;
            }
            set {
                this.externalReferenceIDField = value;
            }
        }
        
        public string transactionAmount {
            get {
                return this.transactionAmountField;
            }
            set {
                this.transactionAmountField = value;
            }
        }
        
        public string processedAmount {
            get {
                return this.processedAmountField;
            }
            set {
                this.processedAmountField = value;
            }
        }
        
        public string totalAmount {
            get {
                return this.totalAmountField;
            }
            set {
                this.totalAmountField = value;
            }
        }
        
        public GiftCardActivateResponseCardType cardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }
        
        public string maskedCardNumber {
            get {
                return this.maskedCardNumberField;
            }
            set {
                this.maskedCardNumberField = value;
            }
        }
        
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        public object expirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        public string hostTransactionID {
            get {
                return this.hostTransactionIDField;
            }
            set {
                this.hostTransactionIDField = value;
            }
        }
    }
}
