using com.fiserv.Merchant.gmfV10_02;
using com.fiserv.ipg.ElementTypes_r13_0;
/// <remarks/>
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public class AltCNPResponseDetails {

	private CommonGrp commonGrpField;

	private CardGrp cardGrpField;

	private TAGrp tAGrpField;

	private RespGrp respGrpField;

	private FraudMitRespGrp fraudMitRespGrpField;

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
	public TAGrp TAGrp {
		get {
			return this.tAGrpField;
		}
		set {
			this.tAGrpField = value;
		}
	}

	/// <remarks/>
	public RespGrp RespGrp {
		get {
			return this.respGrpField;
		}
		set {
			this.respGrpField = value;
		}
	}

	/// <remarks/>
	public FraudMitRespGrp FraudMitRespGrp {
		get {
			return this.fraudMitRespGrpField;
		}
		set {
			this.fraudMitRespGrpField = value;
		}
	}
}

/// <remarks/>
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public class FraudMitRespGrp {

	private string zipMtchField;

	private string strMtchField;

	private string nmMtchField;

	private string teleMtchField;

	private string emailMtchField;

	private string addrChgField;

	private string scoreResField;

	private string scoreField;

	private string revAtField;

	/// <remarks/>
	public string ZipMtch {
		get {
			return this.zipMtchField;
		}
		set {
			this.zipMtchField = value;
		}
	}

	/// <remarks/>
	public string StrMtch {
		get {
			return this.strMtchField;
		}
		set {
			this.strMtchField = value;
		}
	}

	/// <remarks/>
	public string NmMtch {
		get {
			return this.nmMtchField;
		}
		set {
			this.nmMtchField = value;
		}
	}

	/// <remarks/>
	public string TeleMtch {
		get {
			return this.teleMtchField;
		}
		set {
			this.teleMtchField = value;
		}
	}

	/// <remarks/>
	public string EmailMtch {
		get {
			return this.emailMtchField;
		}
		set {
			this.emailMtchField = value;
		}
	}

	/// <remarks/>
	public string AddrChg {
		get {
			return this.addrChgField;
		}
		set {
			this.addrChgField = value;
		}
	}

	/// <remarks/>
	public string ScoreRes {
		get {
			return this.scoreResField;
		}
		set {
			this.scoreResField = value;
		}
	}

	/// <remarks/>
	public string Score {
		get {
			return this.scoreField;
		}
		set {
			this.scoreField = value;
		}
	}

	/// <remarks/>
	public string RevAt {
		get {
			return this.revAtField;
		}
		set {
			this.revAtField = value;
		}
	}
}
