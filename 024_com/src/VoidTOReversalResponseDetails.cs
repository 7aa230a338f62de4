using com.fiserv.Merchant.gmfV10_02;
using com.fiserv.ipg.ElementTypes_r13_0;
/// <remarks/>
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public class VoidTOReversalResponseDetails {

	private CommonGrp commonGrpField;

	private AltMerchNameAndAddrGrp altMerchNameAndAddrGrpField;

	private CardGrp cardGrpField;

	private TeleCheckECAGrp teleCheckECAGrpField;

	private TCNFTFGrp tCNFTFGrpField;

	private AddtlAmtGrp[] addtlAmtGrpField;

	private EMVGrp eMVGrpField;

	private TAGrp tAGrpField;

	private TknGrp tknGrpField;

	private object itemField;

	private PrvLblGrp prvLblGrpField;

	private EbtGrp[] ebtGrpField;

	private EWICDetGrp[] eWICDetGrpField;

	private DebitGrp debitGrpField;

	private CanDebitGrp canDebitGrpField;

	private PurchCardlvl2Grp purchCardlvl2GrpField;

	private CustInfoGrp custInfoGrpField;

	private OrderGrp orderGrpField;

	private StoredValueGrp storedValueGrpField;

	private RespGrp respGrpField;

	private OrigAuthGrp origAuthGrpField;

	private FileDLGrp fileDLGrpField;

	private FltGrp fltGrpField;

	private WexOTRGrp wexOTRGrpField;

	private LodgingGrp lodgingGrpField;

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
	public AltMerchNameAndAddrGrp AltMerchNameAndAddrGrp {
		get {
			return this.altMerchNameAndAddrGrpField;
		}
		set {
			this.altMerchNameAndAddrGrpField = value;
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
	public TeleCheckECAGrp TeleCheckECAGrp {
		get {
			return this.teleCheckECAGrpField;
		}
		set {
			this.teleCheckECAGrpField = value;
		}
	}

	/// <remarks/>
	public TCNFTFGrp TCNFTFGrp {
		get {
			return this.tCNFTFGrpField;
		}
		set {
			this.tCNFTFGrpField = value;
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
	public TknGrp TknGrp {
		get {
			return this.tknGrpField;
		}
		set {
			this.tknGrpField = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute("AmexGrp", typeof(AmexGrp))]
	[System.Xml.Serialization.XmlElementAttribute("DSGrp", typeof(DSGrp))]
	[System.Xml.Serialization.XmlElementAttribute("MCGrp", typeof(MCGrp))]
	[System.Xml.Serialization.XmlElementAttribute("VisaGrp", typeof(VisaGrp))]
	public object Item {
		get {
			return this.itemField;
		}
		set {
			this.itemField = value;
		}
	}

	/// <remarks/>
	public PrvLblGrp PrvLblGrp {
		get {
			return this.prvLblGrpField;
		}
		set {
			this.prvLblGrpField = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute("EbtGrp")]
	public EbtGrp[] EbtGrp {
		get {
			return this.ebtGrpField;
		}
		set {
			this.ebtGrpField = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute("EWICDetGrp")]
	public EWICDetGrp[] EWICDetGrp {
		get {
			return this.eWICDetGrpField;
		}
		set {
			this.eWICDetGrpField = value;
		}
	}

	/// <remarks/>
	public DebitGrp DebitGrp {
		get {
			return this.debitGrpField;
		}
		set {
			this.debitGrpField = value;
		}
	}

	/// <remarks/>
	public CanDebitGrp CanDebitGrp {
		get {
			return this.canDebitGrpField;
		}
		set {
			this.canDebitGrpField = value;
		}
	}

	/// <remarks/>
	public PurchCardlvl2Grp PurchCardlvl2Grp {
		get {
			return this.purchCardlvl2GrpField;
		}
		set {
			this.purchCardlvl2GrpField = value;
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
	public OrderGrp OrderGrp {
		get {
			return this.orderGrpField;
		}
		set {
			this.orderGrpField = value;
		}
	}

	/// <remarks/>
	public StoredValueGrp StoredValueGrp {
		get {
			return this.storedValueGrpField;
		}
		set {
			this.storedValueGrpField = value;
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
	public OrigAuthGrp OrigAuthGrp {
		get {
			return this.origAuthGrpField;
		}
		set {
			this.origAuthGrpField = value;
		}
	}

	/// <remarks/>
	public FileDLGrp FileDLGrp {
		get {
			return this.fileDLGrpField;
		}
		set {
			this.fileDLGrpField = value;
		}
	}

	/// <remarks/>
	public FltGrp FltGrp {
		get {
			return this.fltGrpField;
		}
		set {
			this.fltGrpField = value;
		}
	}

	/// <remarks/>
	public WexOTRGrp WexOTRGrp {
		get {
			return this.wexOTRGrpField;
		}
		set {
			this.wexOTRGrpField = value;
		}
	}

	/// <remarks/>
	public LodgingGrp LodgingGrp {
		get {
			return this.lodgingGrpField;
		}
		set {
			this.lodgingGrpField = value;
		}
	}
}

/// <remarks/>
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public class AltMerchNameAndAddrGrp {

	private string merchNameField;

	private string merchAddrField;

	private string merchCityField;

	private string merchStateField;

	private string merchCntyField;

	private string merchPostalCodeField;

	private string merchCtryField;

	private string merchEmailField;

	/// <remarks/>
	public string MerchName {
		get {
			return this.merchNameField;
		}
		set {
			this.merchNameField = value;
		}
	}

	/// <remarks/>
	public string MerchAddr {
		get {
			return this.merchAddrField;
		}
		set {
			this.merchAddrField = value;
		}
	}

	/// <remarks/>
	public string MerchCity {
		get {
			return this.merchCityField;
		}
		set {
			this.merchCityField = value;
		}
	}

	/// <remarks/>
	public string MerchState {
		get {
			return this.merchStateField;
		}
		set {
			this.merchStateField = value;
		}
	}

	/// <remarks/>
	public string MerchCnty {
		get {
			return this.merchCntyField;
		}
		set {
			this.merchCntyField = value;
		}
	}

	/// <remarks/>
	public string MerchPostalCode {
		get {
			return this.merchPostalCodeField;
		}
		set {
			this.merchPostalCodeField = value;
		}
	}

	/// <remarks/>
	public string MerchCtry {
		get {
			return this.merchCtryField;
		}
		set {
			this.merchCtryField = value;
		}
	}

	/// <remarks/>
	public string MerchEmail {
		get {
			return this.merchEmailField;
		}
		set {
			this.merchEmailField = value;
		}
	}
}

/// <remarks/>
[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="com/fiserv/Merchant/gmfV10.02")]
public class TeleCheckECAGrp {

	private ChkTypeType chkTypeField;

	private bool chkTypeFieldSpecified;

	private string eCAProdCdField;

	private string dnlRecNumField;

	private string eCAPhnNumField;

	private string eCATrcIDField;

	private string eCABCNField;

	private string respChkNumField;

	private string retChkFeeField;

	private string retChkNoteField;

	private ECAStatusType eCAStatusField;

	private bool eCAStatusFieldSpecified;

	/// <remarks/>
	public ChkTypeType ChkType {
		get {
			return this.chkTypeField;
		}
		set {
			this.chkTypeField = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool ChkTypeSpecified {
		get {
			return this.chkTypeFieldSpecified;
		}
		set {
			this.chkTypeFieldSpecified = value;
		}
	}

	/// <remarks/>
	public string ECAProdCd {
		get {
			return this.eCAProdCdField;
		}
		set {
			this.eCAProdCdField = value;
		}
	}

	/// <remarks/>
	public string DnlRecNum {
		get {
			return this.dnlRecNumField;
		}
		set {
			this.dnlRecNumField = value;
		}
	}

	/// <remarks/>
	public string ECAPhnNum {
		get {
			return this.eCAPhnNumField;
		}
		set {
			this.eCAPhnNumField = value;
		}
	}

	/// <remarks/>
	public string ECATrcID {
		get {
			return this.eCATrcIDField;
		}
		set {
			this.eCATrcIDField = value;
		}
	}

	/// <remarks/>
	public string ECABCN {
		get {
			return this.eCABCNField;
		}
		set {
			this.eCABCNField = value;
		}
	}

	/// <remarks/>
	public string RespChkNum {
		get {
			return this.respChkNumField;
		}
		set {
			this.respChkNumField = value;
		}
	}

	/// <remarks/>
	public string RetChkFee {
		get {
			return this.retChkFeeField;
		}
		set {
			this.retChkFeeField = value;
		}
	}

	/// <remarks/>
	public string RetChkNote {
		get {
			return this.retChkNoteField;
		}
		set {
			this.retChkNoteField = value;
		}
	}

	/// <remarks/>
	public ECAStatusType ECAStatus {
		get {
			return this.eCAStatusField;
		}
		set {
			this.eCAStatusField = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool ECAStatusSpecified {
		get {
			return this.eCAStatusFieldSpecified;
		}
		set {
			this.eCAStatusFieldSpecified = value;
		}
	}
}
