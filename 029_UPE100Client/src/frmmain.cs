using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;

using UPE_XML;
using AsyncSocket;
using StringParser;
using XML_Command_Message;
using XML_Event;
using MessagePool;
namespace UPE100Client
{
	/// <summary>
	/// Signature for updating a grid cell in the column named ColName from another thread, via the
	/// grid's thread.
	/// </summary>
	public delegate void SetCurrentCellCallBack (string mText, string ColName, DataGridView mGrid);
 
	//Delegate declaration for the function that sets the contents of a
	//control via the control's thread.
	internal delegate void UpdateCtrlTextCallBack(Control mControl, string mText);

	/// <summary>
	/// Main form of the test POS client. Each dialog, closed with OK, becomes a Req sent to the
	/// service; an Event the service sends mid-transaction is answered with its EventResp, and the
	/// Resp is shown in the grid and the log.
	/// </summary>
	public partial class FrmMain : Form
	{
		private UPE_XML.Convert XmlConv = new UPE_XML.Convert();

		// FrmParameter's values in seconds: CmdTout goes in the Req, the others time the socket.
		private decimal CmdTout = 60, OpenTimeout = 5, SendTimeout = 5, ReadTimeout = 90;

		// One request at a time, so the grid's last row is the request being answered.
		private object SendLock = new object();

		public FrmMain()
		{
			InitializeComponent();
		}

		private void Btn_Sale_Click(object sender, EventArgs e) { OpenDialog<FrmTxnSale>(ToReq); }
		private void Btn_ManualSale_Click(object sender, EventArgs e) { OpenDialog<FrmTxnManualSale>(ToReq); }
		private void Btn_TokenSale_Click(object sender, EventArgs e) { OpenDialog<FrmTxnTokenSale>(ToReq); }
		private void Btn_Void_Click(object sender, EventArgs e) { OpenDialog<FrmTxnVoid>(ToReq); }
		private void Btn_TipAdj_Click(object sender, EventArgs e) { OpenDialog<FrmTxnTipAdj>(ToReq); }
		private void Btn_ForceSale_Click(object sender, EventArgs e) { OpenDialog<FrmTxnForceSale>(ToReq); }
		private void Btn_AdditionalAuth_Click(object sender, EventArgs e) { OpenDialog<FrmTxnAdditionalAuth>(ToReq); }
		private void Btn_ConfigMgmt_Click(object sender, EventArgs e) { OpenDialog<FrmTxnConfigMgmt>(ToReq); }
		private void Btn_Info_Click(object sender, EventArgs e) { OpenDialog<FrmTxnInfo>(ToReq); }
		private void Btn_SystemMgmt_Click(object sender, EventArgs e) { OpenDialog<FrmSystemMgmt>(ToReq); }

		private void Btn_Parameter_Click(object sender, EventArgs e)
		{
			using (FrmParameter dlg = new FrmParameter())
			{
				dlg.Num_CmdTout.Value = CmdTout;
				dlg.Num_OpenTimeout.Value = OpenTimeout;
				dlg.Num_SendTimeout.Value = SendTimeout;
				dlg.Num_ReadTimeout.Value = ReadTimeout;
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				CmdTout = dlg.Num_CmdTout.Value;
				OpenTimeout = dlg.Num_OpenTimeout.Value;
				SendTimeout = dlg.Num_SendTimeout.Value;
				ReadTimeout = dlg.Num_ReadTimeout.Value;
			}
		}

		/// <summary>
		/// Shows the dialog; when closed with OK its values become a Req, sent off the UI thread.
		/// </summary>
		private void OpenDialog<T>(Func<T, Req> toReq) where T : Form, new()
		{
			using (T dlg = new T())
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				Req req = toReq(dlg);
				string IP = Txt_IP.Text;
				int Port = (int)Num_Port.Value;
				ThreadPool.QueueUserWorkItem(o => SendReq(req, IP, Port));
			}
		}

		#region Dialog to Req

		private Req NewReq(string CmdId)
		{
			return new Req { Cmd = new Req_Cmd(CmdId, CmdTout.ToString(CultureInfo.InvariantCulture)), Param = new Req_Param() };
		}

		private Req NewTxnReq(string TxnType)
		{
			Req req = NewReq(CmdPool.Txn);
			req.Param.Txn = new Req_Txn { TxnType = TxnType };
			return req;
		}

		/// <summary>
		/// Amounts go as dollars with two decimals ("12.34"): the payment layer reads TxnAmt and
		/// TipAmt with double.TryParse and sends them on as dollars.
		/// </summary>
		private static string Amt(NumericUpDown Num)
		{
			return Num.Value.ToString("0.00", CultureInfo.InvariantCulture);
		}

		private static void SetSale(Req_Txn Txn, TextBox Currency, NumericUpDown Amount, NumericUpDown Tip, TextBox InvoiceNo)
		{
			Txn.CurrCode = Currency.Text;
			Txn.TxnAmt = Amt(Amount);
			Txn.TipAmt = Amt(Tip);
			Txn.InvoiceId = InvoiceNo.Text;
		}

		private static Req_Healthcare Healthcare(CheckBox Enable, ComboBox AccType, NumericUpDown Prescription, NumericUpDown Vision, NumericUpDown Dental, NumericUpDown Clinic, ComboBox QualifiedIIAS, TextBox CustomerID)
		{
			if (!Enable.Checked)
			{
				return null;
			}
			return new Req_Healthcare
			{
				AccType = AccType.Text,
				PrescriptionAmt = Amt(Prescription),
				VisionAmt = Amt(Vision),
				DentalAmt = Amt(Dental),
				ClinicAmt = Amt(Clinic),
				QualifiedIIAS = QualifiedIIAS.Text,
				CustomerId = CustomerID.Text
			};
		}

		public Req ToReq(FrmTxnSale f)
		{
			Req req = NewTxnReq(CmdPool.TxnType_Sale);
			SetSale(req.Param.Txn, f.Txt_Currency, f.Num_Amount, f.Num_Tip, f.Txt_InvoiceNo);
			req.Param.Txn.Healthcare = Healthcare(f.Chk_HealthCare, f.Cbo_AccType, f.Num_PrescriptionAmt, f.Num_VisionAmt, f.Num_DentalAmt, f.Num_ClinicAmt, f.Cbo_QualifiedIIAS, f.Txt_CustomerID);
			return req;
		}

		/// <summary>
		/// A keyed sale: the card number, expiry, CVV and AVS come from the dialog.
		/// </summary>
		public Req ToReq(FrmTxnManualSale f)
		{
			Req req = NewTxnReq(CmdPool.TxnType_Sale);
			Req_Txn Txn = req.Param.Txn;
			SetSale(Txn, f.Txt_Currency, f.Num_Amount, f.Num_Tip, f.Txt_InvoiceNo);
			Txn.CardDataSource = f.rb_phone.Checked ? "Phone" : f.rb_mail.Checked ? "Mail" : "Manual";
			Txn.CardNbr = f.txt_CardNo.Text;
			Txn.ExpireMonth = f.txt_ExpireMonth.Text;
			Txn.ExpireYear = f.txt_ExpireYear.Text;
			Txn.CVV = f.txt_CVV.Text;
			Txn.AVS = new Req_AVS { Addr = f.txt_Addr.Text, PostalCode = f.txt_PostalCode.Text };
			Txn.Healthcare = Healthcare(f.Chk_HealthCare, f.Cbo_AccType, f.Num_PrescriptionAmt, f.Num_VisionAmt, f.Num_DentalAmt, f.Num_ClinicAmt, f.Cbo_QualifiedIIAS, f.Txt_CustomerID);
			return req;
		}

		public Req ToReq(FrmTxnTokenSale f)
		{
			Req req = NewTxnReq(CmdPool.TxnType_Sale);
			Req_Txn Txn = req.Param.Txn;
			SetSale(Txn, f.Txt_Currency, f.Num_Amount, f.Num_Tip, f.Txt_InvoiceNo);
			Txn.Token = f.txt_Token.Text;
			Txn.ExpireMonth = f.txt_ExpireMonth.Text;
			Txn.ExpireYear = f.txt_ExpireYear.Text;
			Txn.Healthcare = Healthcare(f.Chk_HealthCare, f.Cbo_AccType, f.Num_PrescriptionAmt, f.Num_VisionAmt, f.Num_DentalAmt, f.Num_ClinicAmt, f.Cbo_QualifiedIIAS, f.Txt_CustomerID);
			return req;
		}

		public Req ToReq(FrmTxnVoid f)
		{
			Req req = NewTxnReq(CmdPool.TxnType_Void);
			req.Param.Txn.TxnId = f.Txt_TransactionID.Text;
			return req;
		}

		public Req ToReq(FrmTxnTipAdj f)
		{
			Req req = NewTxnReq(CmdPool.TxnType_TipAdj);
			req.Param.Txn.TxnId = f.Txt_TransactionID.Text;
			req.Param.Txn.TxnAmt = Amt(f.Num_Amount);
			req.Param.Txn.TipAmt = Amt(f.Num_Tip);
			req.Param.Txn.InvoiceId = f.Txt_InvoiceNo.Text;
			return req;
		}

		public Req ToReq(FrmTxnForceSale f)
		{
			Req req = NewTxnReq(CmdPool.TxnType_ForceSale);
			SetSale(req.Param.Txn, f.Txt_Currency, f.Num_Amount, f.Num_Tip, f.Txt_InvoiceNo);
			req.Param.Txn.AuthCode = f.Txt_AuthCode.Text;
			req.Param.Txn.AuthTimestamp = f.Txt_AuthTimestamp.Text;
			return req;
		}

		public Req ToReq(FrmTxnAdditionalAuth f)
		{
			Req req = NewTxnReq(CmdPool.TxnType_AdditionalAuth);
			req.Param.Txn.TxnId = f.Txt_TransactionID.Text;
			req.Param.Txn.TxnAmt = Amt(f.Num_Amount);
			req.Param.Txn.InvoiceId = f.Txt_InvoiceNo.Text;
			return req;
		}

		/// <summary>
		/// The service answers a processor-info update with CmdId "ConfigMgmtResp".
		/// </summary>
		public Req ToReq(FrmTxnConfigMgmt f)
		{
			Req req = NewReq(CmdPool.ConfigMgmt);
			req.Param.Config = new Req_Config("ProcessorInfo", new Req_FDRapidConnect(f.Txt_GroupId.Text, f.Txt_MerchantId.Text, f.Txt_TerminalId.Text, f.Txt_DatawireId.Text, f.Txt_TokenType.Text));
			return req;
		}

		/// <summary>
		/// Get asks for one item; Set time sends the client's clock.
		/// </summary>
		public Req ToReq(FrmTxnInfo f)
		{
			bool IsSet = f.RBtn_SetSysTime.Checked || f.RBtn_SetPeriTime.Checked;
			string Id = f.RBtn_GetSysVer.Checked ? CmdPool.Info_SysVer
				: f.RBtn_GetPeriVer.Checked ? CmdPool.Info_PeriVer
				: (f.RBtn_GetSysTime.Checked || f.RBtn_SetSysTime.Checked) ? CmdPool.Info_SysTime
				: (f.RBtn_GetPeriTime.Checked || f.RBtn_SetPeriTime.Checked) ? CmdPool.Info_PeriTime
				: f.RBtn_GetPayProcInfo.Checked ? CmdPool.Info_PaymentProcessorInfo : CmdPool.Info_DeviceConfig;
			Req req = NewReq(IsSet ? CmdPool.Set : CmdPool.Get);
			req.Param.Info = new Req_Info(Id, IsSet ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : null);
			return req;
		}

		public Req ToReq(FrmSystemMgmt f)
		{
			Req req = NewReq(f.RBtn_Reboot.Checked ? CmdPool.Set : CmdPool.Upd);
			req.Param.Sys = new Req_Sys { Id = f.RBtn_Reboot.Checked ? CmdPool.Sys_Reboot : f.RBtn_UpdateApp.Checked ? CmdPool.Sys_UpdateApp : CmdPool.Sys_ForceUpdateApp };
			return req;
		}

		#endregion

		/// <summary>
		/// Sends the Req to the service, answers each Event with its EventResp and shows the Resp:
		/// a new grid row per request, every message in the log.
		/// </summary>
		public void SendReq(Req req, string IP, int Port)
		{
			lock (SendLock)
			{
				string ReqXml = XmlConv.ToXML(req);
				string Item = req.Param == null ? null : req.Param.Txn != null ? req.Param.Txn.TxnType
					: req.Param.Info != null ? req.Param.Info.Id : req.Param.Sys != null ? req.Param.Sys.Id : req.Param.Config != null ? req.Param.Config.Id : null;
				SetCurrentCell(DateTime.Now.ToString("HH:mm:ss"), "Col_Time", Grid_Txn);
				SetCurrentCell(req.Cmd.CmdId + " " + Item, "Col_CmdId", Grid_Txn);
				SetCurrentCell(ReqXml, "Col_Req", Grid_Txn);

				clsStringParser_UPE Parser = new clsStringParser_UPE();
				clsSocketClient Client = new clsSocketClient((int)(OpenTimeout * 1000));
				Client.SendTimeout = (int)(SendTimeout * 1000);
				Client.ReadTimeout = (int)(ReadTimeout * 1000);
				Client.StringToByte = Parser.StringToByte;
				Client.ByteToString = Parser.ByteToString;
				Client.ErrorLog = Msg => Log("Socket: " + Msg);

				try
				{
					Log("Connect " + IP + ":" + Port);
					Log("==> " + ReqXml);
					if (!Client.Open(IP, Port) || !Client.Send(ReqXml))
					{
						SetCurrentCell("Send failed", "Col_Status", Grid_Txn);
						return;
					}

					string Buffer = "";
					Client.ReadDataList = null;
					while (Client.Receive() && Client.ReadDataList != null)
					{
						Buffer += string.Concat(Client.ReadDataList);
						Client.ReadDataList = null;

						foreach (string Msg in XmlConv.SplitXML(Buffer))
						{
							Buffer = Buffer.Substring(Msg.Length);
							Log("<== " + Msg.Trim());

							if (Msg.Trim().StartsWith("<Event>"))
							{
								string Answer = XmlConv.ToXML(AnswerEvent(XmlConv.ToObject<Event>(Msg)));
								Log("==> " + Answer);
								Client.Send(Answer);
							}
							else if (Msg.Trim().StartsWith("<Resp>"))
							{
								Resp resp = XmlConv.ToObject<Resp>(Msg);
								SetCurrentCell(resp == null || resp.Cmd == null ? "Unreadable Resp" : resp.Cmd.StatusCode + " " + resp.Cmd.StatusText, "Col_Status", Grid_Txn);
								SetCurrentCell(Msg.Trim(), "Col_Resp", Grid_Txn);
								Log(XmlConv.FormatXML(Msg.Trim()));
								return;
							}
						}
					}
					SetCurrentCell("No response", "Col_Status", Grid_Txn);
				}
				finally
				{
					Client.Close();
				}
			}
		}

		/// <summary>
		/// ReqSelectItem is answered with the item picked in FrmSelectList, ReqConfirm with its
		/// accept key when confirmed (empty when not); a display message is logged and acknowledged.
		/// </summary>
		public EventResp AnswerEvent(Event Evt)
		{
			EventResp_Type Answer = new EventResp_Type();
			Event_Type Type = Evt == null ? null : Evt.Type;

			if (Type != null && Type.ReqSelectItem != null)
			{
				Answer.SelectItem = OnUiThread(() =>
				{
					using (FrmSelectList dlg = new FrmSelectList())
					{
						dlg.ItemList = (Type.ReqSelectItem.MesgStrList ?? "").Split(',');
						return dlg.ShowDialog(this) == DialogResult.OK ? dlg.SelectItem : "";
					}
				});
			}
			else if (Type != null && Type.ReqConfirm != null)
			{
				Answer.Confirmation = OnUiThread(() =>
					MessageBox.Show(this, Type.ReqConfirm.MesgStr, "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes
					? (Type.ReqConfirm.AcceptKeyId ?? "").Split(',')[0] : "");
			}
			else if (Type != null && Type.ReqDispMesg != null)
			{
				Log("Display: " + Type.ReqDispMesg.MesgStr);
			}

			return new EventResp(Evt == null ? null : Evt.Header, Answer, Evt == null ? null : Evt.Auth);
		}

		private T OnUiThread<T>(Func<T> Work)
		{
			return InvokeRequired ? (T)Invoke(Work) : Work();
		}

		private void Log(string mText)
		{
			UpdateCtrlText(Txt_Log, DateTime.Now.ToString("HH:mm:ss.fff ") + mText);
		}

		/// <summary>
		/// Appends a line to a text box (sets any other control's text), on the control's thread.
		/// </summary>
		private void UpdateCtrlText(Control mControl, string mText)
		{
			if (mControl.InvokeRequired)
			{
				mControl.Invoke(new UpdateCtrlTextCallBack(UpdateCtrlText), mControl, mText);
				return;
			}

			TextBoxBase Box = mControl as TextBoxBase;
			if (Box != null)
			{
				Box.AppendText(mText + Environment.NewLine);
			}
			else
			{
				mControl.Text = mText;
			}
		}

		/// <summary>
		/// Sets a cell of the grid's last row, on the grid's thread; the time column opens the row
		/// of a new request.
		/// </summary>
		private void SetCurrentCell(string mText, string ColName, DataGridView mGrid)
		{
			if (mGrid.InvokeRequired)
			{
				mGrid.Invoke(new SetCurrentCellCallBack(SetCurrentCell), mText, ColName, mGrid);
				return;
			}

			if (ColName == "Col_Time")
			{
				mGrid.Rows.Add();
			}
			mGrid.Rows[mGrid.Rows.Count - 1].Cells[ColName].Value = mText;
		}
	}
}
