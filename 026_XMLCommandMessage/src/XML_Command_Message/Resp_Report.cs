/*
 * Report response node made of plain strings, including a record count, a total and a record
 * number. The three-argument constructor sets only Id, RecordCount and TotalAmt and leaves the
 * rest null.
 */
namespace XML_Command_Message
{
    public class Resp_Report
    {
        public string Id { set; get; }
        public string RecordCount { set; get; }
        public string TotalAmt { set; get; }
        public string InvoiceId { set; get; }
        public string TxnAmt { set; get; }

        /// <summary>
        /// Record number
        /// </summary>
        public string NO { set; get; }
        public string Data { set; get; }

        public Resp_Report() { }

        public Resp_Report(string mId, string mRecordCount, string mTotalAmt)
        {
            this.Id = mId;
            this.RecordCount = mRecordCount;
            this.TotalAmt = mTotalAmt;
        }
    }
}
