using System;

namespace XML_Command_Message
{
    /// <summary>
    /// mandatory for non 0000/1000 error code
    /// </summary>
    public class Resp_Error
    {
        /// <summary>
        /// N/A or Empty String: To be defined in the future
        /// </summary>
        public string CurrState { set; get; }

        /// <summary>
        /// int format stringData, e.g. "0"
        /// 1000	Remote Function
        /// 1001	Input Timeout
        /// 1003	Host Timeout
        /// 1004	Processing Timeout
        /// 1005	User Cancel
        /// 1006	- 
        /// 1007	- 
        /// 1008	- 
        /// 1009	Batch No Match
        /// 1010	Call Center
        /// 1011	Declined
        /// 1012	Insert Card
        /// 1013	No Sign
        /// 1014	Declined Exec. Decline
        /// 1015	Field Maxlen Exceed
        /// 1016	EBTCard Refund
        /// 1017	SavingsCard Refund
        /// 2000	No CAPK Found
        /// 2001	No App Supported
        /// 2002	Card Blocked at App
        /// 2003	Card Blocked at Issuer
        /// 2004	Card Reading Fail
        /// 2005	Select App Fail
        /// 2006	Processing Time Out
        /// 2007	No Same Aid
        /// 2008	Ev Post Error
        /// 2009	Power On ICC Error
        /// 2010	Select PPSE Error
        /// 2011	Pin Timeout
        /// 2012	Amt zero
        /// 2013	FDList Missing EMV Tag
        /// 2014	Card Eject Fail
        /// 2015	Dolset22 Empty
        /// 2016	Cand list over
        /// 2017	Goset22 Empty
        /// 2018	Transaction Cancelled
        /// 2019	Acquired Account Timeout
        /// 2020	Host Timeout
        /// 2021	Decline
        /// 2022	Payment Interface Fail
        /// 2023	Wrong Account Type
        /// </summary>
        public string ErrCode { set; get; }

        /// <summary>
        /// Payment Engine has to provide a text string corresponding to the error code field to indicate exactly what the error is like
        /// </summary>
        public string ErrText { set; get; }

        public Resp_Error() { }

        public Resp_Error(string mCurrState, string mErrCode, string mErrText)
        {
            this.CurrState = mCurrState;
            this.ErrCode = mErrCode;
            this.ErrText = mErrText;
        }
    }
}
