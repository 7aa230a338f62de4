using com.fiserv.Merchant.gmfV10_02;
using com.fiserv.ipg.ElementTypes_r13_0;
/// <remarks/>
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public class BatchResponseDetails {

	private CommonGrp commonGrpField;

	private TAGrp tAGrpField;

	private RespGrp respGrpField;

	private BatchGrp batchGrpField;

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
	public BatchGrp BatchGrp {
		get {
			return this.batchGrpField;
		}
		set {
			this.batchGrpField = value;
		}
	}
}

/// <remarks/>
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public class BatchGrp {

	private string batchIDField;

	private SettleTxnTypeType settleTxnTypeField;

	private bool settleTxnTypeFieldSpecified;

	private string batchProdCdField;

	private string batchSeqNumField;

	private string batchL3CntField;

	private string batchTktNumField;

	private RPSType rPSField;

	private bool rPSFieldSpecified;

	private string instSeqCtField;

	private string instSeqNumField;

	private PrintIndType printIndField;

	private bool printIndFieldSpecified;

	private string batchCtField;

	private string batchAmtField;

	/// <remarks/>
	public string BatchID {
		get {
			return this.batchIDField;
		}
		set {
			this.batchIDField = value;
		}
	}

	/// <remarks/>
	public SettleTxnTypeType SettleTxnType {
		get {
			return this.settleTxnTypeField;
		}
		set {
			this.settleTxnTypeField = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool SettleTxnTypeSpecified {
		get {
			return this.settleTxnTypeFieldSpecified;
		}
		set {
			this.settleTxnTypeFieldSpecified = value;
		}
	}

	/// <remarks/>
	public string BatchProdCd {
		get {
			return this.batchProdCdField;
		}
		set {
			this.batchProdCdField = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
	public string BatchSeqNum {
		get {
			return this.batchSeqNumField;
		}
		set {
			this.batchSeqNumField = value;
		}
	}

	/// <remarks/>
	public string BatchL3Cnt {
		get {
			return this.batchL3CntField;
		}
		set {
			this.batchL3CntField = value;
		}
	}

	/// <remarks/>
	public string BatchTktNum {
		get {
			return this.batchTktNumField;
		}
		set {
			this.batchTktNumField = value;
		}
	}

	/// <remarks/>
	public RPSType RPS {
		get {
			return this.rPSField;
		}
		set {
			this.rPSField = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool RPSSpecified {
		get {
			return this.rPSFieldSpecified;
		}
		set {
			this.rPSFieldSpecified = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
	public string InstSeqCt {
		get {
			return this.instSeqCtField;
		}
		set {
			this.instSeqCtField = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
	public string InstSeqNum {
		get {
			return this.instSeqNumField;
		}
		set {
			this.instSeqNumField = value;
		}
	}

	/// <remarks/>
	public PrintIndType PrintInd {
		get {
			return this.printIndField;
		}
		set {
			this.printIndField = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool PrintIndSpecified {
		get {
			return this.printIndFieldSpecified;
		}
		set {
			this.printIndFieldSpecified = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
	public string BatchCt {
		get {
			return this.batchCtField;
		}
		set {
			this.batchCtField = value;
		}
	}

	/// <remarks/>
	public string BatchAmt {
		get {
			return this.batchAmtField;
		}
		set {
			this.batchAmtField = value;
		}
	}
}
