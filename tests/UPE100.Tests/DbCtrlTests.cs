using System;
using System.Data;
using System.IO;
using com.fiserv.ipg.ElementTypes_r13_0;
using com.fiserv.Merchant.gmfV1002;
using com.fiserv.Merchant.gmfV10_02;
using Data_Interface.UPE_Support.MerchantInterface;
using FileIO;
using SysInfo;
using UPE_SysInfo.biz.fdcnet.us.dw.prod;
using XML_Command_Message;
using Xunit;

namespace UPE100.Tests
{
    public class DbCtrlTests
    {
        private static string PayloadOf(object gmfItem)
        {
            return new UPE_XML.Convert().ToXML(new GMFMessageVariants { Item = gmfItem });
        }

        [Fact]
        public void FirstDataTxnIsStoredWithTrack2EncryptedAndReadBackDecryptedFromTheFile()
        {
            // The store's files, named as DbCtrl names them (base directory + name).
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string name in new[] { "V-UPE_HL.db", "V-UPE_FD.db", "V-UPE_TS.db" })
                File.Delete(dir + name);

            Info.PaymentType = ePaymentType.FirstData;
            Info.CardReaderType = eCardReaderType.A10P;

            // The Datawire request and response that Payment_FirstData hands to the store.
            var credit = new CreditRequestDetails
            {
                CommonGrp = new CommonGrp
                {
                    TxnType = TxnTypeType.Sale, TxnTypeSpecified = true,
                    STAN = "000123", TxnAmt = "1250", POSEntryMode = "802",
                    LocalDateTime = "20261213101500", TrnmsnDateTime = "20261213101500"
                },
                CardGrp = new CardGrp { CardType = CardTypeType.Visa, CardTypeSpecified = true },
                Item = new VisaGrp()
            };
            var request = new RequestType { Item = new TransactionType { Payload = new PayloadType { Value = PayloadOf(credit) } } };
            var reply = new CreditResponseDetails { RespGrp = new RespGrp { RespCode = "000", AuthID = "A12345" } };
            var response = new ResponseType
            {
                Status = new StatusType { StatusCode = "OK" },
                Item = new TransactionResponseType { ReturnCode = "000", Payload = new PayloadType { Value = PayloadOf(reply) } }
            };
            var req = new Req("Sale", "T1");
            req.Param.Txn.InvoiceId = "INV1";
            Info.db.AddTxn_FirstData(req, request, response, "", ";4111111111111111D27121011234567890F?", "", false);
            // At rest: track 2 (card number and expiry only) is not in the file in plain text.
            var file = new clsDbCtrl(dir + "V-UPE_FD");
            file.OpenDB();
            DataTable raw = file.RunQueryCommand("Select STAN, Track2Data From Tbl_TxnData");
            file.CloseDB();
            Assert.Equal(1, raw.Rows.Count);
            Assert.DoesNotContain("4111", raw.Rows[0]["Track2Data"].ToString());

            // A new store on the same file loads the keys and gives track 2 back.
            DataTable row = new DbCtrl().QueryTxn("000123");
            Assert.Equal(1, row.Rows.Count);
            Assert.Equal("4111111111111111=2712", row.Rows[0]["Track2Data"].ToString());
            Assert.Equal("1250", row.Rows[0]["TxnAmt"].ToString());
            Assert.Equal("A12345", row.Rows[0]["AuthID"].ToString());
            Assert.Contains("000123", Info.db.QueryList_STAN());
        }
    }
}
