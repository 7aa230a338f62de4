using System;
using System.Data;
using System.IO;
using com.fiserv.ipg.ElementTypes_r13_0;
using com.fiserv.Merchant.gmfV1002;
using com.fiserv.Merchant.gmfV10_02;
using Data_Interface.UPE_Support.MerchantInterface;
using SysInfo;
using UPE_SysInfo.biz.fdcnet.us.dw.prod;
using XML_Command_Message;
using Xunit;

namespace UPE100.Tests
{
    public class DbCtrlTests
    {
        // The store's files, named as DbCtrl names them (base directory + name); each run starts
        // from fresh files.
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        static DbCtrlTests()
        {
            // Runs once per process, before any store opens, so every run starts from fresh files.
            // HostStandInTests forces this constructor to run before it opens the store.
            foreach (string name in new[] { "V-UPE_HL.db", "V-UPE_FD.db", "V-UPE_TS.db" })
                File.Delete(Dir + name);
        }

        /// <summary>
        /// The stored request and response carry the GMF message as XML text inside their payload.
        /// </summary>
        private static string PayloadOf(object gmfItem)
        {
            return new UPE_XML.Convert().ToXML(new GMFMessageVariants { Item = gmfItem });
        }

        /// <summary>
        /// Stores a Visa sale as Payment_FirstData does after the host approved it.
        /// </summary>
        private static void StoreSale(string stan, string track2)
        {
            var credit = new CreditRequestDetails
            {
                CommonGrp = new CommonGrp
                {
                    TxnType = TxnTypeType.Sale, TxnTypeSpecified = true,
                    STAN = stan, TxnAmt = "1250", POSEntryMode = "901",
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

            Info.db.AddTxn_FirstData(req, request, response, "", track2, "", false);
        }

        [Fact]
        public void FirstDataTxnIsStoredWithTrack2EncryptedAndReadBackDecryptedFromTheFile()
        {
            Info.PaymentType = ePaymentType.FirstData;
            Info.CardReaderType = eCardReaderType.A10P;

            // Track 2 goes in with its 'D' separator and discretionary data. It is read back as
            // card number and expiry only, joined by '=': 4111111111111111=2712.
            StoreSale("000123", ";4111111111111111D27121011234567890F?");

            // At rest: track 2 (card number and expiry only) is not in the file in plain text.
            var raw = new DataTable();
            // Reads the file directly, bypassing DbCtrl, to see the column as stored.
            using (var conn = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + Dir + "V-UPE_FD.db;Version=3;"))
            using (var cmd = new Mono.Data.Sqlite.SqliteCommand("Select Track2Data From Tbl_TxnData Where STAN = @stan", conn))
            {
                conn.Open();
                cmd.Parameters.AddWithValue("@stan", "000123");
                raw.Load(cmd.ExecuteReader());
            }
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

        [Fact]
        public void DemoReaderTxnKeepsNoTrack2AndReadsBackEmpty()
        {
            Info.PaymentType = ePaymentType.FirstData;
            // None is the demo reader: the track 2 handed in is not kept.
            Info.CardReaderType = eCardReaderType.None;

            StoreSale("000124", ";4111111111111111=27121011234567890?");

            DataTable row = Info.db.QueryTxn("000124");
            Assert.Equal(1, row.Rows.Count);
            Assert.Equal("", row.Rows[0]["Track2Data"].ToString());
        }
    }
}
