[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public class OrigAuthGrp {

	private string origAuthIDField;

	private string origResponseDateField;

	private string origLocalDateTimeField;

	private string origTranDateTimeField;

	private string origSTANField;

	private string origRespCodeField;

	private string origAthNtwkIDField;

	private string origDebitTraceNumField;

	/// <remarks/>
	public string OrigAuthID {
		get {
			return this.origAuthIDField;
		}
		set {
			this.origAuthIDField = value;
		}
	}

	/// <remarks/>
	public string OrigResponseDate {
		get {
			return this.origResponseDateField;
		}
		set {
			this.origResponseDateField = value;
		}
	}

	/// <remarks/>
	public string OrigLocalDateTime {
		get {
			return this.origLocalDateTimeField;
		}
		set {
			this.origLocalDateTimeField = value;
		}
	}

	/// <remarks/>
	public string OrigTranDateTime {
		get {
			return this.origTranDateTimeField;
		}
		set {
			this.origTranDateTimeField = value;
		}
	}

	/// <remarks/>
	public string OrigSTAN {
		get {
			return this.origSTANField;
		}
		set {
			this.origSTANField = value;
		}
	}

	/// <remarks/>
	public string OrigRespCode {
		get {
			return this.origRespCodeField;
		}
		set {
			this.origRespCodeField = value;
		}
	}

	/// <remarks/>
	public string OrigAthNtwkID {
		get {
			return this.origAthNtwkIDField;
		}
		set {
			this.origAthNtwkIDField = value;
		}
	}

	/// <remarks/>
	public string OrigDebitTraceNum {
		get {
			return this.origDebitTraceNumField;
		}
		set {
			this.origDebitTraceNumField = value;
		}
	}
}

/// <remarks/>
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public class MnySndGrp {

	private MTProcessIndType mTProcessIndField;

	private bool mTProcessIndFieldSpecified;

	private PmntTypeIdType pmntTypeIdField;

	private bool pmntTypeIdFieldSpecified;

	private FndSrcType fndSrcField;

	private bool fndSrcFieldSpecified;

	private string partIDField;

	private string fndRefNumField;

	private string recvFirstNmField;

	private string recvMidInitField;

	private string recvLastNmField;

	private string recvStrAddrField;

	private string recvCityField;

	private StateCodeType recvStateCodeField;

	private bool recvStateCodeFieldSpecified;

	private RecvCtryCodeType recvCtryCodeField;

	private bool recvCtryCodeFieldSpecified;

	private string recvPostalCodeField;

	private string recvPhoneNumberField;

	private string sendFirstNmField;

	private string sendMidInitField;

	private string sendLastNmField;

	private string sendBusNameField;

	private string sendStrAddrField;

	private string sendCityField;

	private StateCodeType sendStateCodeField;

	private bool sendStateCodeFieldSpecified;

	private SendCtryCodeType sendCtryCodeField;

	private bool sendCtryCodeFieldSpecified;

	private string sendPostalCodeField;

	private string sendPhoneNumField;

	private string sendDateOfBirthField;

	private string sendAcctNumField;

	private Max3ANYes fastRefundIndField;

	private bool fastRefundIndFieldSpecified;

	private TranPurposeType tranPurposeField;

	private bool tranPurposeFieldSpecified;

	/// <remarks/>
	public MTProcessIndType MTProcessInd {
		get {
			return this.mTProcessIndField;
		}
		set {
			this.mTProcessIndField = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool MTProcessIndSpecified {
		get {
			return this.mTProcessIndFieldSpecified;
		}
		set {
			this.mTProcessIndFieldSpecified = value;
		}
	}

	/// <remarks/>
	public PmntTypeIdType PmntTypeId {
		get {
			return this.pmntTypeIdField;
		}
		set {
			this.pmntTypeIdField = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool PmntTypeIdSpecified {
		get {
			return this.pmntTypeIdFieldSpecified;
		}
		set {
			this.pmntTypeIdFieldSpecified = value;
		}
	}

	/// <remarks/>
	public FndSrcType FndSrc {
		get {
			return this.fndSrcField;
		}
		set {
			this.fndSrcField = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool FndSrcSpecified {
		get {
			return this.fndSrcFieldSpecified;
		}
		set {
			this.fndSrcFieldSpecified = value;
		}
	}

	/// <remarks/>
	public string PartID {
		get {
			return this.partIDField;
		}
		set {
			this.partIDField = value;
		}
	}

	/// <remarks/>
	public string FndRefNum {
		get {
			return this.fndRefNumField;
		}
		set {
			this.fndRefNumField = value;
		}
	}

	/// <remarks/>
	public string RecvFirstNm {
		get {
			return this.recvFirstNmField;
		}
		set {
			this.recvFirstNmField = value;
		}
	}

	/// <remarks/>
	public string RecvMidInit {
		get {
			return this.recvMidInitField;
		}
		set {
			this.recvMidInitField = value;
		}
	}

	/// <remarks/>
	public string RecvLastNm {
		get {
			return this.recvLastNmField;
		}
		set {
			this.recvLastNmField = value;
		}
	}

	/// <remarks/>
	public string RecvStrAddr {
		get {
			return this.recvStrAddrField;
		}
		set {
			this.recvStrAddrField = value;
		}
	}

	/// <remarks/>
	public string RecvCity {
		get {
			return this.recvCityField;
		}
		set {
			this.recvCityField = value;
		}
	}

	/// <remarks/>
	public StateCodeType RecvStateCode {
		get {
			return this.recvStateCodeField;
		}
		set {
			this.recvStateCodeField = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool RecvStateCodeSpecified {
		get {
			return this.recvStateCodeFieldSpecified;
		}
		set {
			this.recvStateCodeFieldSpecified = value;
		}
	}

	/// <remarks/>
	public RecvCtryCodeType RecvCtryCode {
		get {
			return this.recvCtryCodeField;
		}
		set {
			this.recvCtryCodeField = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool RecvCtryCodeSpecified {
		get {
			return this.recvCtryCodeFieldSpecified;
		}
		set {
			this.recvCtryCodeFieldSpecified = value;
		}
	}

	/// <remarks/>
	public string RecvPostalCode {
		get {
			return this.recvPostalCodeField;
		}
		set {
			this.recvPostalCodeField = value;
		}
	}

	/// <remarks/>
	public string RecvPhoneNumber {
		get {
			return this.recvPhoneNumberField;
		}
		set {
			this.recvPhoneNumberField = value;
		}
	}

	/// <remarks/>
	public string SendFirstNm {
		get {
			return this.sendFirstNmField;
		}
		set {
			this.sendFirstNmField = value;
		}
	}

	/// <remarks/>
	public string SendMidInit {
		get {
			return this.sendMidInitField;
		}
		set {
			this.sendMidInitField = value;
		}
	}

	/// <remarks/>
	public string SendLastNm {
		get {
			return this.sendLastNmField;
		}
		set {
			this.sendLastNmField = value;
		}
	}

	/// <remarks/>
	public string SendBusName {
		get {
			return this.sendBusNameField;
		}
		set {
			this.sendBusNameField = value;
		}
	}

	/// <remarks/>
	public string SendStrAddr {
		get {
			return this.sendStrAddrField;
		}
		set {
			this.sendStrAddrField = value;
		}
	}

	/// <remarks/>
	public string SendCity {
		get {
			return this.sendCityField;
		}
		set {
			this.sendCityField = value;
		}
	}

	/// <remarks/>
	public StateCodeType SendStateCode {
		get {
			return this.sendStateCodeField;
		}
		set {
			this.sendStateCodeField = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool SendStateCodeSpecified {
		get {
			return this.sendStateCodeFieldSpecified;
		}
		set {
			this.sendStateCodeFieldSpecified = value;
		}
	}

	/// <remarks/>
	public SendCtryCodeType SendCtryCode {
		get {
			return this.sendCtryCodeField;
		}
		set {
			this.sendCtryCodeField = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool SendCtryCodeSpecified {
		get {
			return this.sendCtryCodeFieldSpecified;
		}
		set {
			this.sendCtryCodeFieldSpecified = value;
		}
	}

	/// <remarks/>
	public string SendPostalCode {
		get {
			return this.sendPostalCodeField;
		}
		set {
			this.sendPostalCodeField = value;
		}
	}

	/// <remarks/>
	public string SendPhoneNum {
		get {
			return this.sendPhoneNumField;
		}
		set {
			this.sendPhoneNumField = value;
		}
	}

	/// <remarks/>
	public string SendDateOfBirth {
		get {
			return this.sendDateOfBirthField;
		}
		set {
			this.sendDateOfBirthField = value;
		}
	}

	/// <remarks/>
	public string SendAcctNum {
		get {
			return this.sendAcctNumField;
		}
		set {
			this.sendAcctNumField = value;
		}
	}

	/// <remarks/>
	public Max3ANYes FastRefundInd {
		get {
			return this.fastRefundIndField;
		}
		set {
			this.fastRefundIndField = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool FastRefundIndSpecified {
		get {
			return this.fastRefundIndFieldSpecified;
		}
		set {
			this.fastRefundIndFieldSpecified = value;
		}
	}

	/// <remarks/>
	public TranPurposeType TranPurpose {
		get {
			return this.tranPurposeField;
		}
		set {
			this.tranPurposeField = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool TranPurposeSpecified {
		get {
			return this.tranPurposeFieldSpecified;
		}
		set {
			this.tranPurposeFieldSpecified = value;
		}
	}
}
