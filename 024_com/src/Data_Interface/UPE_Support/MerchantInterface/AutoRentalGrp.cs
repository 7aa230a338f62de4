namespace Data_Interface.UPE_Support.MerchantInterface {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
    public class AutoRentalGrp {
        
        private string rentalCityField;
        
        private string rentalStateField;
        
        private string rentalCtryField;
        
        private string rentalDateField;
        
        private string rentalTimeField;
        
        private string returnCityField;
        
        private string returnStateField;
        
        private string returnCtryField;
        
        private string returnDateField;
        
        private string returnTimeField;
        
        private string amtExtraChrgsField;
        
        private string renterNameField;
        
        private string autoAgreeNumField;
        
        private string rentalDurationField;
        
        private string rentalExtraChrgsField;
        
        private AutoNoShowType autoNoShowField;
        
        private bool autoNoShowFieldSpecified;
        
        private string rentalClsIDField;
        
        private RentalTaxIndType rentalTaxIndField;
        
        private bool rentalTaxIndFieldSpecified;
        
        private DelChrgIndType delChrgIndField;
        
        private bool delChrgIndFieldSpecified;
        
        /// <remarks/>
        public string RentalCity {
            get {
                return this.rentalCityField;
            }
            set {
                this.rentalCityField = value;
            }
        }
        
        /// <remarks/>
        public string RentalState {
            get {
                return this.rentalStateField;
            }
            set {
                this.rentalStateField = value;
            }
        }
        
        /// <remarks/>
        public string RentalCtry {
            get {
                return this.rentalCtryField;
            }
            set {
                this.rentalCtryField = value;
            }
        }
        
        /// <remarks/>
        public string RentalDate {
            get {
                return this.rentalDateField;
            }
            set {
                this.rentalDateField = value;
            }
        }
        
        /// <remarks/>
        public string RentalTime {
            get {
                return this.rentalTimeField;
            }
            set {
                this.rentalTimeField = value;
            }
        }
        
        /// <remarks/>
        public string ReturnCity {
            get {
                return this.returnCityField;
            }
            set {
                this.returnCityField = value;
            }
        }
        
        /// <remarks/>
        public string ReturnState {
            get {
                return this.returnStateField;
            }
            set {
                this.returnStateField = value;
            }
        }
        
        /// <remarks/>
        public string ReturnCtry {
            get {
                return this.returnCtryField;
            }
            set {
                this.returnCtryField = value;
            }
        }
        
        /// <remarks/>
        public string ReturnDate {
            get {
                return this.returnDateField;
            }
            set {
                this.returnDateField = value;
            }
        }
        
        /// <remarks/>
        public string ReturnTime {
            get {
                return this.returnTimeField;
            }
            set {
                this.returnTimeField = value;
            }
        }
        
        /// <remarks/>
        public string AmtExtraChrgs {
            get {
                return this.amtExtraChrgsField;
            }
            set {
                this.amtExtraChrgsField = value;
            }
        }
        
        /// <remarks/>
        public string RenterName {
            get {
                return this.renterNameField;
            }
            set {
                this.renterNameField = value;
            }
        }
        
        /// <remarks/>
        public string AutoAgreeNum {
            get {
                return this.autoAgreeNumField;
            }
            set {
                this.autoAgreeNumField = value;
            }
        }
        
        /// <remarks/>
        public string RentalDuration {
            get {
                return this.rentalDurationField;
            }
            set {
                this.rentalDurationField = value;
            }
        }
        
        /// <remarks/>
        public string RentalExtraChrgs {
            get {
                return this.rentalExtraChrgsField;
            }
            set {
                this.rentalExtraChrgsField = value;
            }
        }
        
        /// <remarks/>
        public AutoNoShowType AutoNoShow {
            get {
                return this.autoNoShowField;
            }
            set {
                this.autoNoShowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoNoShowSpecified {
            get {
                return this.autoNoShowFieldSpecified;
            }
            set {
                this.autoNoShowFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string RentalClsID {
            get {
                return this.rentalClsIDField;
            }
            set {
                this.rentalClsIDField = value;
            }
        }
        
        /// <remarks/>
        public RentalTaxIndType RentalTaxInd {
            get {
                return this.rentalTaxIndField;
            }
            set {
                this.rentalTaxIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RentalTaxIndSpecified {
            get {
                return this.rentalTaxIndFieldSpecified;
            }
            set {
                this.rentalTaxIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DelChrgIndType DelChrgInd {
            get {
                return this.delChrgIndField;
            }
            set {
                this.delChrgIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DelChrgIndSpecified {
            get {
                return this.delChrgIndFieldSpecified;
            }
            set {
                this.delChrgIndFieldSpecified = value;
            }
        }
    }
}
