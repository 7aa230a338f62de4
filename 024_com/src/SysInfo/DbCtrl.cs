/*
 * Stores payment transactions for three processor back ends in three local databases, using
 * SQLite-dialect SQL, and picks the database for most calls from Info.PaymentType. The constructor
 * opens all three databases and creates any missing tables for transactions, pending requests and
 * error responses. In the FD database only, it also creates a settlement batch table and KEK/DEK
 * key tables. AddTxn_FirstData encrypts card track 2 with a data key; CreateNewKey stores that key
 * wrapped by a key-encryption key, Get_AES_List loads it, and CheckChangeKeySetting rotates it
 * every ChangeKeyMonth months. When an insert or query throws, Rename_DB_File moves the database
 * file aside and re-runs the matching Init method, and the statement is retried once. Statements
 * are built by string concatenation, with most text values escaped by SqlText.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

using SysInfo.Encrypt;
using UPE_XML;
using XML_Command_Message;

using System.Security.Cryptography;
using FileIO;
using com.fiserv.Merchant.gmfV10_02;
using com.fiserv.Merchant.gmfV1002;
using com.fiserv.ipg.ElementTypes_r13_0;
using Data_Interface.UPE_Support.MerchantInterface;

namespace SysInfo
{
    /// <summary>
    /// Holds one open connection per back end, plus the key list used for track 2. Every public
    /// method works on the connection chosen by Info.PaymentType, or by its name suffix (_HL, _FD,
    /// _TS).
    /// </summary>
    public class DbCtrl
    {
        #region 屬性變數

        /// <summary>
        /// Key store shared by encryption and decryption. Get_AES_List fills its AES_Key_List with
        /// one entry per stored DEK, and each entry is keyed by a time interval.
        /// </summary>
        private clsAES_UPE AES = new clsAES_UPE();
        /// <summary>
        /// Creation time of the newest key pair, set by Get_AES_List. CheckChangeKeySetting counts
        /// the rotation period from the first day of this time's month.
        /// </summary>
        private DateTime AES_LastTime { get; set; }
        /// <summary>
        /// Number of months between key rotations. The constructor sets it to 1; a caller may
        /// change it afterwards.
        /// </summary>
        public int ChangeKeyMonth { get; set; }

        // 檔案Lock物件
        private static Object LockDbFile = new object();

        #region 資料庫相關

        /// <summary>
        /// One connection per back end. The Init method for each back end replaces its connection,
        /// and Rename_DB_File runs that Init method again after moving the file.
        /// </summary>
        private clsDbCtrl db_HL { get; set; }
        private clsDbCtrl db_FD { get; set; }
        private clsDbCtrl db_TS { get; set; }

        /// <summary>
        /// Base names of the database files in the application directory. Rename_DB_File appends
        /// ".db" to these when it moves a file.
        /// </summary>
        private string DbName_HL = AppDomain.CurrentDomain.BaseDirectory + "V-UPE_HL";
        private string DbName_FD = AppDomain.CurrentDomain.BaseDirectory + "V-UPE_FD";
        private string DbName_TS = AppDomain.CurrentDomain.BaseDirectory + "V-UPE_TS";

        private UPE_XML.Convert XmlConvert = new UPE_XML.Convert();

        /// <summary>
        /// Table names are the same in every database. Each back end's file has its own copy of the
        /// Txn, Pending and Error tables. Only the FD file gets the BatchTxn, KEK and DEK tables.
        /// </summary>
        private string TableName_Txn        = "Tbl_TxnData";
        private string TableName_Pending    = "Tbl_TxnData_Pending";
        private string TableName_Error      = "Tbl_TxnData_Error";
        private string TableName_KEK        = "Tbl_Key_KEK";
        private string TableName_DEK        = "Tbl_Key_DEK";
        private string TableName_BatchTxn = "Tbl_BatchTxnData";

        // KEK = Key Encryption Key
        private string[] ColumnList_KEK = new string[] { "K_Key", "K_IV" };
        // DEK = Data Encryption Key
        private string[] ColumnList_DEK = new string[] { "KEKID", "D_Key", "D_IV" };
        /// <summary>
        /// Comma-joined forms of the column arrays, built once by the Init methods. The insert
        /// statements use them as the column list.
        /// </summary>
        private string ColumnString_KEK { get; set; }
        private string ColumnString_DEK { get; set; }

        // 交易資料
        private string[] ColList_Txn_HL = new string[] { "TxnType", "TxnAmt", "TipAmt", "InvoiceId",
            "TxnId_UPE", "CardType" };
        /// <summary>
        /// The insert statements supply values by position, so each ColList array fixes both the
        /// table layout and the order in which values must be concatenated.
        /// </summary>
        private string ColListTxn_HL { get; set; }

        // 交易送出暫存
        private string[] ColList_Pending_HL = new string[] { "OnlineTime", "Deleted", "TxnType", "TxnId_UPE", "InvoiceId",
            "TxnAmt", "TipAmt", "ReqXML", "CardInsertMode", "Track2", "ETB", "EmvData"};
        private string ColListPending_HL { get; set; }

        // 交易回應錯誤
        private string[] ColList_Error_HL = new string[] { "OnlineTime", "Deleted", "TxnType", "TxnId_UPE", "InvoiceId",
            "TxnAmt", "TipAmt", "ReqXML", "TxnId_Gateway", "RspCode", "RspCodeText"};
        private string ColListError_HL { get; set; }


        // 交易資料
        private string[] ColList_Txn_FD = new string[] { "TxnType", "LocalDateTime", "STAN", "InvoiceId", "TxnAmt",
            "RefNum", "OrderNum", "CardType", "AddAmt", "TrnmsnDateTime", "AuthID", "RespCode",
            "Track1Data", "Track2Data", "EmvData",
            "Tkn", "RejectReversal", "TimeoutReversal", "ReversalTime", "ResponseDate",
            "AmExPOSData", "AmExTranID", "TransID", "CardLevelResult", "BanknetData", "CCVErrorCode",
            "POSEntryMode", "DiscNRID", "DiscPOSData", "DiscPOSEntry", "DiscProcCode", "DiscRespCode", "DiscTransQualifier",
            "PLPOSDebitFlg", "ACI", "NetAccInd", "IsClearText",
            "SATranSeq", "SACondCode", "SAEntryMode", "SASysTrace", "SARRN", "SAMrktSpecificDataInd",
            "OrigSTAN", "IsFallback", "EmvData_Resp" };

        private string ColListTxn_FD { get; set; }

        // 交易送出暫存
        private string[] ColList_Pending_FD = new string[] { "OnlineTime", "Deleted", "TxnType", "TxnId_UPE", "InvoiceId",
            "TxnAmt", "TipAmt", "ReqXML",           
            "CardType", "CardInsertMode",
            "Track1Data", "Track2Data", "EmvData", "IsFallback" };
        private string ColListPending_FD { get; set; }

        // 交易回應錯誤
        private string[] ColList_Error_FD = new string[] { "OnlineTime", "Deleted", "TxnType", "TxnId_UPE", "InvoiceId",
            "TxnAmt", "TipAmt", "ReqXML",
            "CardType", "STAN", "RespCode", "RspCodeText" };
        private string ColListError_FD { get; set; }


        // 交易資料
        private string[] ColList_Txn_TS = new string[] { "TxnType", "TxnAmt", "TipAmt", "InvoiceId", "TxnId",
            "cardDataSource",
            "RejectReversal", "ReversalTime", "TimeoutReversal", "CardType" };
        private string ColListTxn_TS { get; set; }

        // 交易送出暫存
        private string[] ColList_Pending_TS = new string[] { "TxnType", "TxnAmt", "TipAmt", "InvoiceId", "TxnId",
            "cardDataSource" };
        private string ColListPending_TS { get; set; }

        // 交易回應錯誤
        private string[] ColList_Error_TS = new string[] { "TxnType", "TxnAmt", "TipAmt", "InvoiceId", "TxnId",
            "cardDataSource" };
        private string ColListError_TS { get; set; }
        #endregion

        #endregion
        #region 公用函數

        public DbCtrl()
        {
            // The rotation period is set before Init_FD runs, because Init_FD may create the first
            // key.
            ChangeKeyMonth = 1;
            // All three databases are opened and prepared whatever Info.PaymentType is. As a
            // result, switching the payment type later needs no new instance.
            Init_HL();
            Init_FD();
            Init_TS();
        }

        /// <summary>
        /// Opens the HL database and makes sure its three tables exist. Rename_DB_File calls it
        /// again to rebuild the database from scratch after the old file is moved aside.
        /// </summary>
        private void Init_HL()
        {
            // 開啟資料庫
            db_HL = new clsDbCtrl(DbName_HL);
            // Tables are checked and created only after the connection is open, because
            // CreateTable_* queries the schema through it.
            db_HL.OpenDB();
            
            //////////////////////////////////////交易
            // 取得欄位文字
            ColListTxn_HL = GetColumnNameListString(ColList_Txn_HL);

            // 若無表格則建立表格
            CreateTable_AutoTxnTime(db_HL, TableName_Txn, ColList_Txn_HL);


            //////////////////////////////////////交易送出暫存
            // 取得欄位文字
            ColListPending_HL = GetColumnNameListString(ColList_Pending_HL);

            // 若無表格則建立表格
            CreateTable_AutoTxnTime(db_HL, TableName_Pending, ColList_Pending_HL);


            //////////////////////////////////////交易回應錯誤
            // 取得欄位文字
            ColListError_HL = GetColumnNameListString(ColList_Error_HL);

            // 若無表格則建立表格
            CreateTable_ManualTxnTime(db_HL, TableName_Error, ColList_Error_HL);
        }

        /// <summary>
        /// Prepares the FD database. This is the only database with the settlement batch table and
        /// the key tables. It ends by loading the stored keys and creating a first key pair when
        /// none exist. A freshly renamed database therefore always leaves here with a usable key.
        /// </summary>
        private void Init_FD()
        {
            // 開啟資料庫
            db_FD = new clsDbCtrl(DbName_FD);
            // The database must be open before the key tables can be read, because Get_AES_List
            // and CreateNewKey both use db_FD.
            db_FD.OpenDB();


            //////////////////////////////////////交易
            // 取得欄位文字
            ColListTxn_FD = GetColumnNameListString(ColList_Txn_FD);

            // 若無表格則建立表格
            CreateTable_AutoTxnTime(db_FD, TableName_Txn, ColList_Txn_FD);
            //////////////////////////////////////

            
            //Table for settlementxn             
            ColListTxn_FD = GetColumnNameListString(ColList_Txn_FD);            
            // The batch table gets exactly the same columns as Tbl_TxnData. This lets
            // AddTxn_FirstData reuse one value string for both inserts.
            CreateTable_AutoTxnTime(db_FD, TableName_BatchTxn, ColList_Txn_FD);
            




            //////////////////////////////////////交易送出暫存
            // 取得欄位文字
            ColListPending_FD = GetColumnNameListString(ColList_Pending_FD);

            // 若無表格則建立表格
            CreateTable_AutoTxnTime(db_FD, TableName_Pending, ColList_Pending_FD);
            //////////////////////////////////////


            //////////////////////////////////////交易回應錯誤
            // 取得欄位文字
            ColListError_FD = GetColumnNameListString(ColList_Error_FD);

            // 若無表格則建立表格
            CreateTable_ManualTxnTime(db_FD, TableName_Error, ColList_Error_FD);
            //////////////////////////////////////


            //////////////////////////////////////KEK/DEK 相關
            //============（一）KEK處理
            // 取得欄位文字
            ColumnString_KEK = GetColumnNameListString(ColumnList_KEK);

            // 若無表格則建立表格
            CreateTable_AutoTxnTime(db_FD, TableName_KEK, ColumnList_KEK);
            //============


            //============（二）DEK處理
            // 取得欄位文字
            ColumnString_DEK = GetColumnNameListString(ColumnList_DEK);

            // 若無表格則建立表格
            CreateTable_AutoTxnTime(db_FD, TableName_DEK, ColumnList_DEK);
            //============


            // 讀取
            Get_AES_List();

            // 檢查是否已存在金鑰
            if (AES.AES_Key_List.Count == 0)
            {
                // 若無則則產生新的
                CreateNewKey();
            }
            //////////////////////////////////////
        }

        /// <summary>
        /// Prepares the TS database the same way as Init_HL. It has no key tables, so track data is
        /// never encrypted here.
        /// </summary>
        private void Init_TS()
        {
            // 開啟資料庫
            db_TS = new clsDbCtrl(DbName_TS);
            db_TS.OpenDB();


            //////////////////////////////////////交易
            // 取得欄位文字
            ColListTxn_TS = GetColumnNameListString(ColList_Txn_TS);

            // 若無表格則建立表格
            CreateTable_AutoTxnTime(db_TS, TableName_Txn, ColList_Txn_TS);
            //////////////////////////////////////

            //////////////////////////////////////交易送出暫存
            // 取得欄位文字
            ColListPending_TS = GetColumnNameListString(ColList_Pending_TS);

            // 若無表格則建立表格
            CreateTable_AutoTxnTime(db_TS, TableName_Pending, ColList_Pending_TS);
            //////////////////////////////////////


            //////////////////////////////////////交易回應錯誤
            // 取得欄位文字
            ColListError_TS = GetColumnNameListString(ColList_Error_TS);

            // 若無表格則建立表格
            CreateTable_ManualTxnTime(db_TS, TableName_Error, ColList_Error_TS);
            //////////////////////////////////////
        }


        // 取得欄位名稱
        private string GetColumnNameListString(string[] ColumnNameList)
        {
            // Joins names with commas and no spaces, for example {"K_Key","K_IV"} becomes
            // "K_Key,K_IV". An empty array throws IndexOutOfRangeException on element 0.
            string ResultString = ColumnNameList[0];
            // Starting at index 1 avoids a leading comma, because the first name was already taken
            // before the loop.
            for(int i = 1; i < ColumnNameList.Length; i++)
            {
                ResultString = ResultString + ',' + ColumnNameList[i];
            }

            return ResultString;
        }
        
        // 建立時間自動新增的表格
        private void CreateTable_AutoTxnTime(clsDbCtrl db, string TableName, string[] ColumnNameList, bool Forced = false)
        {
            // 先檢查Table是否存在
            bool bTableExist = db.TableExist(TableName);
            
            // 若表格已存在則無需建立
            if (bTableExist && !Forced)
                return;
                                        
            // 組成建立表格Table命令
            string mSQL_CreateTable = " Create Table " + TableName + " (";
            // Every table starts with ID and TxnTime ahead of the listed columns. Because of this,
            // index 0 of a Select * row is ID, which DelTxn_Pending relies on.
            mSQL_CreateTable += "ID integer PRIMARY KEY autoincrement, ";
            // SQLite fills TxnTime with local time as "yyyy-MM-dd HH:mm:ss" when an insert omits
            // it. DelTxnByDay and Get_AES_List depend on this format.
            mSQL_CreateTable += "TxnTime datetime default (datetime('now', 'localtime'))";
            
            // 建立欄位       
            for (int i = 0; i < ColumnNameList.Length; i++)
            {
                // Every listed column is created as text. Amounts, flags and IDs are therefore
                // stored and compared as strings.
                mSQL_CreateTable = mSQL_CreateTable + ", " + ColumnNameList[i] + " text";
            }
            // For the KEK table the finished statement is " Create Table Tbl_Key_KEK (ID integer
            // PRIMARY KEY autoincrement, TxnTime datetime default (datetime('now', 'localtime')),
            // K_Key text, K_IV text)".
            mSQL_CreateTable = mSQL_CreateTable + ")";

            // 送出SQL命令
            db.RunCommand(mSQL_CreateTable);
        }

        // 建立時間手動新增的表格
        private void CreateTable_ManualTxnTime(clsDbCtrl db, string TableName, string[] ColumnNameList, bool Forced = false)
        {
            // 先檢查Table是否存在
            bool bTableExist = db.TableExist(TableName);

            // 若表格已存在則無需建立
            if (bTableExist && !Forced)
                return;

            // 組成建立表格Table命令
            string mSQL_CreateTable = " Create Table " + TableName + " (";
            // Same layout as the auto-time table, except that TxnTime has no default.
            mSQL_CreateTable += "ID integer PRIMARY KEY autoincrement, ";
            // No default value is given here. The AddTxn_Error_* inserts do not name TxnTime, so
            // it stays NULL in error rows unless some other statement sets it.
            mSQL_CreateTable += "TxnTime datetime ";

            // 建立欄位
            for (int i = 0; i < ColumnNameList.Length; i++)
            {
                // Columns are appended in array order, matching the value order used by
                // AddTxn_Error_HL and AddTxn_Error_FD.
                mSQL_CreateTable = mSQL_CreateTable + ", " + ColumnNameList[i] + " text";
            }
            mSQL_CreateTable = mSQL_CreateTable + ")";

            // 送出SQL命令
            db.RunCommand(mSQL_CreateTable);
        }

        // 刪除過期時間交易
        private void DelTxnByDay(clsDbCtrl db, string TableName, int KeepDay)
        {
            // Failures are logged and swallowed, so a failed cleanup never interrupts the add
            // method that called it.
            try
            {
                // For KeepDay 10, the cutoff is the current local time minus ten days. Rows older
                // than that are removed.
                DateTime RemoveDay = System.DateTime.Now.AddDays(KeepDay * -1);
                // This uses the same text format that the TxnTime default writes, so the string
                // comparison in the WHERE clause orders rows by time.
                string DateString = RemoveDay.ToString("yyyy-MM-dd HH:mm:ss");

                // TxnTime is compared as a quoted string. Rows with a NULL TxnTime never satisfy
                // "<" and are kept.
                string mSQL = "Delete From "
                + TableName
                + " Where TxnTime < " + "'" + DateString + "'";

                // VACUUM runs only after the delete has succeeded. If the delete throws, control
                // goes straight to the catch.
                db.RunCommand(mSQL);

                // 刪除完畢後進行空缺回位
                db.RunCommand("VACUUM");
            }
            catch (Exception e)
            {
                // Only the exception text is logged; no value is returned to signal the failure.
                LogLib.Log.Error(e.ToString());
            }
            finally
            {
            }
        }

        /// <summary>
        /// Normalises a possibly null string to "" so that concatenation and SqlText always get a
        /// value. A non-empty input is returned unchanged.
        /// </summary>
        private string GetStringData(string InputData)
        {
            try
            {
                if (string.IsNullOrEmpty(InputData))
                    return "";
                else
                    return InputData;
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
            }
        }

        // SQL字串跳脫
        private string SqlText(string InputData)
        {
            // Null becomes "" rather than the word null, so the stored field is an empty string.
            if (string.IsNullOrEmpty(InputData))
                return "";

            // Doubles each single quote so a value stays inside its '...' literal. For example
            // O'Neil becomes O''Neil.
            return InputData.Replace("'", "''");
        }




        // 加入交易待送出資料
        public void AddTxn_Pending(Req Txn_Req, string ReqXML, string TxnId_UPE, bool IsFallback)
        {
            // Only Heartland and FirstData are routed. For any other payment type nothing is
            // stored.
            if (Info.PaymentType == ePaymentType.Heartland)
            {
                AddTxn_Pending_HL(Txn_Req, ReqXML, TxnId_UPE);
            }
            else if (Info.PaymentType == ePaymentType.FirstData)
            {
                AddTxn_Pending_FD(Txn_Req, ReqXML, TxnId_UPE, IsFallback);
            }
        }
        /// <summary>
        /// Writes one pending row to the HL database. The row holds the request fields, the raw
        /// request XML and the card data currently held in BrataLio.CardInfo.
        /// </summary>
        public void AddTxn_Pending_HL(Req Txn_Req, string ReqXML, string TxnId_UPE)
        {
            // OnlineTime is left empty here; DelTxn_Pending fills it when the row is marked as
            // sent. Deleted starts at "N" so QueryTxn_Pending picks the row up.
            string OnlineTime = "";
            string Deleted = "N";

            string TxnType      = "";
            string TxnAmt       = "";
            string TipAmt       = "";
            string InvoiceId    = "";

            // A request without Param or Param.Txn is still stored, with the four transaction
            // fields empty.
            if (Txn_Req.Param != null)
            {
                if (Txn_Req.Param.Txn != null)
                {
                    TxnType     = GetStringData(Txn_Req.Param.Txn.TxnType);
                    InvoiceId   = GetStringData(Txn_Req.Param.Txn.InvoiceId);
                    TxnAmt      = GetStringData(Txn_Req.Param.Txn.TxnAmt);
                    TipAmt      = GetStringData(Txn_Req.Param.Txn.TipAmt);
                }
            }

            // The values follow ColList_Pending_HL position by position. Adding a column needs a
            // matching value at the same place.
            string ColumnValue = "'" + OnlineTime + "'";
            ColumnValue = ColumnValue + ",'" + Deleted + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(TxnType) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(TxnId_UPE) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(InvoiceId) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(TxnAmt) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(TipAmt) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(ReqXML) + "'";
            // The card insert mode is stored as the enum's integer value in text form.
            ColumnValue = ColumnValue + ",'" + ((int)(BrataLio.CardInfo.CardInsertMode)).ToString() + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(BrataLio.CardInfo.Track2_2_Encrypted_Track) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(BrataLio.CardInfo.ETB) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(BrataLio.CardInfo.EmvData) + "'";

            string mSQL = " Insert into " + TableName_Pending +
                " (" + ColListPending_HL + " ) values (" + ColumnValue + ") ";

            // Strips NUL characters from the whole statement, including those inside card or XML
            // data, before it is sent.
            mSQL = mSQL.Replace("\0", "");

            db_HL.RunCommand(mSQL);
        }
        /// <summary>
        /// The FD version of the pending insert adds CardType, track 1 and the fallback flag,
        /// following ColList_Pending_FD.
        /// </summary>
        public void AddTxn_Pending_FD(Req Txn_Req, string ReqXML, string TxnId_UPE, bool bIsFallback)
        {
            string OnlineTime = "";
            string Deleted      = "N";
            string TxnType      = "";
            string TxnAmt       = "";
            string TipAmt       = "";
            string InvoiceId    = "";
            string CardType     = GetStringData(BrataLio.CardInfo.CardType);
            // The fallback flag is stored as the text "1" or "0".
            string IsFallback = (bIsFallback ? "1" : "0");
            
            if (Txn_Req.Param != null)
            {
                if (Txn_Req.Param.Txn != null)
                {
                    TxnType     = GetStringData(Txn_Req.Param.Txn.TxnType);
                    InvoiceId   = GetStringData(Txn_Req.Param.Txn.InvoiceId);
                    TxnAmt      = GetStringData(Txn_Req.Param.Txn.TxnAmt);
                    TipAmt      = GetStringData(Txn_Req.Param.Txn.TipAmt);
                }
            }

            string ColumnValue = "'" + OnlineTime + "'";
            ColumnValue = ColumnValue + ",'" + Deleted + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(TxnType) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(TxnId_UPE) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(InvoiceId) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(TxnAmt) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(TipAmt) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(ReqXML) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(CardType) + "'";
            ColumnValue = ColumnValue + ",'" + ((int)(BrataLio.CardInfo.CardInsertMode)).ToString() + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(BrataLio.CardInfo.Track1_2_Encrypted_Track) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(BrataLio.CardInfo.Track2_2_Encrypted_Track) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(BrataLio.CardInfo.EmvData) + "'";
            // IsFallback is the last value, matching the last entry of ColList_Pending_FD.
            ColumnValue = ColumnValue + ",'" + IsFallback + "'";

            string mSQL = " Insert into " + TableName_Pending +
                " (" + ColListPending_FD + " ) values (" + ColumnValue + ") ";

            mSQL = mSQL.Replace("\0", "");

            db_FD.RunCommand(mSQL);
        }


        // 刪除交易資料為刪除狀態
        public void DelTxn_Pending(DataRow Row, string OnlineTime)
        {
            // This is a soft delete. It sets Deleted to 'Y' and records OnlineTime, so the row
            // drops out of QueryTxn_Pending and QueryTxn_PendingCnt but stays in the table.
            string mSQL = " Update " + TableName_Pending + 
                " Set Deleted = 'Y', OnlineTime = '" + SqlText(OnlineTime) + "'" +
                " Where ID = " + Row.ItemArray[0].ToString() + "" ;   // 0: ID

            if (Info.PaymentType == ePaymentType.Heartland)
            {
                db_HL.RunCommand(mSQL);
            }
            else if (Info.PaymentType == ePaymentType.FirstData)
            {
                db_FD.RunCommand(mSQL);
            }
            else if (Info.PaymentType == ePaymentType.TSYS)
            {
            }
        }

        // 刪除所有交易資料
        public void DelTxn_Pending_ALL()
        {
            // Dropping and recreating the table clears every pending row at once, including
            // soft-deleted ones. It also restarts the autoincrement IDs.
            string mSQL = " DROP TABLE " + TableName_Pending;

            if (Info.PaymentType == ePaymentType.Heartland)
            {
                db_HL.RunCommand(mSQL);
                // Forced = true skips the existence check. The table still appears to exist until
                // the drop has taken effect.
                CreateTable_AutoTxnTime(db_HL, TableName_Pending, ColList_Pending_HL, true);
                // VACUUM after the drop gives the freed pages back to the file system.
                db_HL.RunCommand("VACUUM");
            }
            else if (Info.PaymentType == ePaymentType.FirstData)
            {
                db_FD.RunCommand(mSQL);
                CreateTable_AutoTxnTime(db_FD, TableName_Pending, ColList_Pending_FD, true);
                db_FD.RunCommand("VACUUM");
            }
            else if (Info.PaymentType == ePaymentType.TSYS)
            {
            }
        }

        public void DelTxn_settlement(string STAN)
        {
            // Removes every batch row whose STAN matches. Rows with that STAN in Tbl_TxnData are
            // left untouched.
            string mSQL = "DELETE FROM " + TableName_BatchTxn + " Where STAN = '" + SqlText(STAN) + "'";
            if (Info.PaymentType == ePaymentType.Heartland)
            {                
                db_HL.RunCommand(mSQL);
            }
            else if (Info.PaymentType == ePaymentType.FirstData)
            {
                db_FD.RunCommand(mSQL);
            }
        }



        // 查詢尚未送出的交易數量
        public int QueryTxn_PendingCnt()
        {
            // Only rows with Deleted = 'N' are counted, which matches what QueryTxn_Pending
            // returns.
            string mSQL = " Select Count(1) From " + TableName_Pending + " Where Deleted = 'N' ";
            DataTable mResultDataTable = null;

            if (Info.PaymentType == ePaymentType.Heartland)
            {
                mResultDataTable = db_HL.RunQueryCommand(mSQL);
            }
            else if (Info.PaymentType == ePaymentType.FirstData)
            {
                mResultDataTable = db_FD.RunQueryCommand(mSQL);
            }
            else if (Info.PaymentType == ePaymentType.TSYS)
            {
            }

            // When the payment type matches neither branch, the table stays null and the count is
            // 0. Otherwise the single Count cell is parsed as an integer.
            if (mResultDataTable == null || mResultDataTable.Rows.Count == 0)
                return 0;
            else
                return Int32.Parse(mResultDataTable.Rows[0][0].ToString());
        }
        // 取得交易待送出資料
        public DataTable QueryTxn_Pending()
        {
            // Returns the unsent rows in the table's default order. Callers pass each row back to
            // DelTxn_Pending or AddTxn_Error.
            string mSQL = " Select * From " + TableName_Pending + " Where Deleted = 'N' ";
            DataTable mResultDataTable = null;

            if (Info.PaymentType == ePaymentType.Heartland)
            {
                mResultDataTable = db_HL.RunQueryCommand(mSQL);
            }
            else if (Info.PaymentType == ePaymentType.FirstData)
            {
                mResultDataTable = db_FD.RunQueryCommand(mSQL);
            }
            else if (Info.PaymentType == ePaymentType.TSYS)
            {
            }

            // The result is null for payment types other than Heartland and FirstData.
            return mResultDataTable;
        }




        /// <summary>
        /// Moves a failed pending row into the error table. Row is a pending-table row, and
        /// Txn_Resp supplies the processor's reply.
        /// </summary>
        public void AddTxn_Error(DataRow Row, Resp Txn_Resp, string OnlineTime)
        {
            if (Info.PaymentType == ePaymentType.Heartland)
            {
                AddTxn_Error_HL(Row, Txn_Resp, OnlineTime);
            }
            else if (Info.PaymentType == ePaymentType.FirstData)
            {
                AddTxn_Error_FD(Row, Txn_Resp, OnlineTime);
            }
        }
        /// <summary>
        /// Copies the request fields out of the pending row and adds the response id, code and text
        /// when the response carries them.
        /// </summary>
        public void AddTxn_Error_HL(DataRow Row, Resp Txn_Resp, string OnlineTime)
        {
            string Deleted = "N";
            // Columns are read by name, so Row must contain the pending-table columns listed in
            // ColList_Pending_HL.
            string TxnType      = Row["TxnType"].ToString();
            string TxnAmt       = Row["TxnAmt"].ToString();
            string TipAmt       = Row["TipAmt"].ToString();
            string InvoiceId    = Row["InvoiceId"].ToString();
            string TxnId_UPE    = Row["TxnId_UPE"].ToString();
            string ReqXML = Row["ReqXML"].ToString();
            string TxnId = "";
            string RspCode = "";
            string RspCodeText = "";

            // When the response has no Data.Txn, the error row is still written, with
            // TxnId_Gateway, RspCode and RspCodeText empty.
            if (Txn_Resp.Data != null)
            {
                if (Txn_Resp.Data.Txn != null)
                {
                    TxnId = GetStringData(Txn_Resp.Data.Txn.TxnId);
                    RspCode = GetStringData(Txn_Resp.Data.Txn.RspCode);
                    RspCodeText = GetStringData(Txn_Resp.Data.Txn.RspText);
                }
            }


            // OnlineTime is given by the caller here, unlike the pending insert, which leaves it
            // empty.
            string ColumnValue = "'" + SqlText(OnlineTime) + "'";
            ColumnValue = ColumnValue + ",'" + Deleted + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(TxnType) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(TxnId_UPE) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(InvoiceId) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(TxnAmt) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(TipAmt) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(ReqXML) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(TxnId) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(RspCode) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(RspCodeText) + "'";

            string mSQL = " Insert into " + TableName_Error +
                " (" + ColListError_HL + " ) values (" + ColumnValue + ") ";

            mSQL = mSQL.Replace("\0", "");

            db_HL.RunCommand(mSQL);
        }
        /// <summary>
        /// The FD error row stores the card type from the pending row and uses the response TxnId
        /// as its STAN.
        /// </summary>
        public void AddTxn_Error_FD(DataRow Row, Resp Txn_Resp, string OnlineTime)
        {                
            string Deleted      = "N";
            string TxnType      = Row["TxnType"].ToString();
            string TxnAmt       = Row["TxnAmt"].ToString();
            string TipAmt       = Row["TipAmt"].ToString();
            string InvoiceId    = Row["InvoiceId"].ToString();
            string TxnId_UPE    = Row["TxnId_UPE"].ToString();
            string ReqXML       = Row["ReqXML"].ToString();
            string CardType     = Row["CardType"].ToString();
            
            string STAN         = "";
            string RespCode     = "";
            string RspCodeText  = "";

            if (Txn_Resp.Data != null)
            {
                if (Txn_Resp.Data.Txn != null)
                {
                    // The response's TxnId is written into the STAN column of the error table.
                    STAN = GetStringData(Txn_Resp.Data.Txn.TxnId);
                    RespCode = GetStringData(Txn_Resp.Data.Txn.RspCode);
                    RspCodeText = GetStringData(Txn_Resp.Data.Txn.RspText);
                }
            }
                        
            // Value order follows ColList_Error_FD: the eight pending fields, then CardType, STAN,
            // RespCode and RspCodeText.
            string ColumnValue = "'" + SqlText(OnlineTime) + "'";
            ColumnValue = ColumnValue + ",'" + Deleted + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(TxnType) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(TxnId_UPE) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(InvoiceId) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(TxnAmt) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(TipAmt) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(ReqXML) + "'";            
            ColumnValue = ColumnValue + ",'" + SqlText(CardType) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(STAN) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(RespCode) + "'";
            ColumnValue = ColumnValue + ",'" + SqlText(RspCodeText) + "'";

            string mSQL = " Insert into " + TableName_Error +
                " (" + ColListError_FD + " ) values (" + ColumnValue + ") ";

            mSQL = mSQL.Replace("\0", "");

            db_FD.RunCommand(mSQL);
        }




        public int QueryTxn_ErrorCnt()
        {
            // Counts only error rows not yet marked deleted. Nothing in this class sets Deleted to
            // 'Y' in the error table.
            string mSQL = " Select Count(1) From " + TableName_Error + " Where Deleted = 'N' ";
            DataTable mResultDataTable = null;

            if (Info.PaymentType == ePaymentType.Heartland)
            {
                mResultDataTable = db_HL.RunQueryCommand(mSQL);
            }
            else if (Info.PaymentType == ePaymentType.FirstData)
            {
                mResultDataTable = db_FD.RunQueryCommand(mSQL);
            }
            else if (Info.PaymentType == ePaymentType.TSYS)
            {
            }

            // As with the pending count, a missing or empty result gives 0.
            if (mResultDataTable == null || mResultDataTable.Rows.Count == 0)
                return 0;
            else
                return Int32.Parse(mResultDataTable.Rows[0][0].ToString());
        }
        // 取得交易錯誤資料
        public DataTable QueryTxn_Error()
        {
            // Returns every error row still marked 'N'. The result is null for payment types other
            // than Heartland and FirstData.
            string mSQL = " Select * From " + TableName_Error + " Where Deleted = 'N' ";
            DataTable mResultDataTable = null;

            if (Info.PaymentType == ePaymentType.Heartland)
            {
                mResultDataTable = db_HL.RunQueryCommand(mSQL);
            }
            else if (Info.PaymentType == ePaymentType.FirstData)
            {
                mResultDataTable = db_FD.RunQueryCommand(mSQL);
            }
            else if (Info.PaymentType == ePaymentType.TSYS)
            {
            }

            return mResultDataTable;
        }

        // 刪除所有交易資料
        public void DelTxn_Error_ALL()
        {
            // Clears the error table the same way DelTxn_Pending_ALL clears the pending table.
            string mSQL = " DROP TABLE " + TableName_Error;

            if (Info.PaymentType == ePaymentType.Heartland)
            {
                db_HL.RunCommand(mSQL);
                // The table is rebuilt with CreateTable_ManualTxnTime, so TxnTime again has no
                // default.
                CreateTable_ManualTxnTime(db_HL, TableName_Error, ColList_Error_HL, true);
                db_HL.RunCommand("VACUUM");
            }
            else if (Info.PaymentType == ePaymentType.FirstData)
            {
                db_FD.RunCommand(mSQL);
                CreateTable_ManualTxnTime(db_FD, TableName_Error, ColList_Error_FD, true);
                db_FD.RunCommand("VACUUM");
            }
            else if (Info.PaymentType == ePaymentType.TSYS)
            {
            }
        }




        // 加入交易資料
        public void AddTxn_FirstData(Req Txn_Req, 
            UPE_SysInfo.biz.fdcnet.us.dw.prod.RequestType ReqTxn, UPE_SysInfo.biz.fdcnet.us.dw.prod.ResponseType RespTxn,
            string Track1Data, string Track2Data, string EmvData,
            bool bTxnTimeout)
        {
            // Any exception from parsing or casting is logged by the outer catch. When the method
            // returns normally, the 10-day cleanup at the end still runs.
            try
            {
                Console.WriteLine("!!!!!!!!!!!!!!!!AddTxn_FirstData = ");
                String Temp_EmvData_Resp = "";
                // These early returns leave the try, so they also skip the DelTxnByDay call at the
                // end of the method.
                if (ReqTxn == null)
                    return;

                if (ReqTxn.Item == null)
                    return;

                // 計算TxnId_UPE
                string TxnId_UPE = "";

                if (Txn_Req.Param != null)
                {
                    if (Txn_Req.Param.Txn != null)
                    {
                        // The UPE transaction id is taken from the request's InvoiceId. It is
                        // later stored in the InvoiceId column of the FD transaction table.
                        TxnId_UPE = GetStringData(Txn_Req.Param.Txn.InvoiceId);
                    }
                }


                // The request payload is XML text, deserialised into a GMF message. Only the
                // credit variant is stored; any other variant skips the insert.
                GMFMessageVariants variant = XmlConvert.ToObject<GMFMessageVariants>(
                        ((UPE_SysInfo.biz.fdcnet.us.dw.prod.TransactionType)ReqTxn.Item).Payload.Value
                    );
                Console.WriteLine("!!!!!!!!!!!!!!!!AddTxn_FirstData1 = ");

                // The variant is told apart by the runtime type name of its Item, so renaming the
                // generated class would stop the match.
                if (variant.Item.GetType().Name == "CreditRequestDetails")
                {
                    #region 1.定義變數

                    // for CommonGrp
                    CreditRequestDetails Grp = (CreditRequestDetails)variant.Item;
                    // Request-side values are taken first. A successful credit response may then
                    // overwrite TxnAmt and fill the response fields.
                    string TxnType      = Grp.CommonGrp.TxnType.ToString();
                    string LocalDateTime= GetStringData(Grp.CommonGrp.LocalDateTime);
                    string STAN         = GetStringData(Grp.CommonGrp.STAN);
                    string OrigSTAN = "";
                    string TxnAmt       = GetStringData(Grp.CommonGrp.TxnAmt);
                    string RefNum       = GetStringData(Grp.CommonGrp.RefNum);
                    string OrderNum     = GetStringData(Grp.CommonGrp.OrderNum);

                    // for CardGrp
                    string CardType     = "";

                    // for AddtlAmtGrp
                    string AddAmt       = "";

                    // for RespGrp
                    string TrnmsnDateTime   = GetStringData(Grp.CommonGrp.TrnmsnDateTime);
                    string AuthID           = "";
                    string RespCode         = "";
                    string ResponseDate = "";

                    // for TAGrp
                    string Tkn = "";

                    // for 下面四個
                    string AmexPOSdata      = "";
                    string AmExTranID       = "";
                    string TransID          = "";
                    string CardLevelResult  = "";
                    string Banknetdata      = "";
                    string CCVErrorCode     = "";
                    string POSEntryMode = GetStringData(Grp.CommonGrp.POSEntryMode);
                    // IsClearText becomes "1" only when POSEntryMode equals "802", and "0"
                    // otherwise.
                    string IsClearText = ((POSEntryMode == "802") ? "1" : "0");
                    // REnt starts at "0". Both card-reader branches below set it to "1" before the
                    // insert.
                    string REnt = "0";

                    string DiscNRID         = "";
                    string DiscPOSData      = "";
                    string DiscPOSEntry     = "";
                    string DiscProcCode     = "";
                    string DiscRespCode     = "";
                    string DiscTransQualifier = "";

                    // Discover
                    string PLPOSDebitFlg    = "";
                    string NetAccInd        = "";

                    // CCV
                    string ACI              = "";

                    // SA
                    string SATranSeq        = "";
                    string SACondCode       = "";
                    string SAEntryMode      = "";
                    string SASysTrace       = "";
                    string SARRN            = "";
                    string SAMrktSpecificDataInd = "";
                    #endregion
                    #region 2.組成卡別
                    // 卡別
                    if (Grp.CardGrp != null)
                    {
                        // The card type is stored as the upper-case name of the enum value.
                        CardType        = Grp.CardGrp.CardType.ToString().ToUpper();
                    }
                    #endregion
                    #region 3.組成AddAmt
                    // 組成AddtlAmtGrp
                    if (Grp.AddtlAmtGrp != null)
                    {
                        // Multiple additional amounts are joined with commas. For example, groups
                        // with AddAmt "100" and "50" store "100,50".
                        if (Grp.AddtlAmtGrp.Count() > 0)
                        {
                            AddAmt = Grp.AddtlAmtGrp[0].AddAmt;
                        }
                        // 可能會有大於一個Item
                        for (int i = 1; i < Grp.AddtlAmtGrp.Count(); i++)
                        {
                            AddAmt = AddAmt + "," + Grp.AddtlAmtGrp[i].AddAmt;
                        }
                    }
                    #endregion
                    #region 4.組成交易回應
                    // 組成RespGrp

                    // 需要回應的四個欄位
                    TrnmsnDateTime  = GetStringData(Grp.CommonGrp.TrnmsnDateTime);
                    // The response fields are reset to empty, so a missing or failed response
                    // leaves them blank in the stored row.
                    AuthID          = "";
                    ResponseDate        = "";
                    RespCode        = "";

                    Console.WriteLine("!!!!!!!!!!!!!!!!AddTxn_FirstData2 = ");

                    if (RespTxn != null)
                    {                        
                        UPE_SysInfo.biz.fdcnet.us.dw.prod.TransactionResponseType Resp = 
                            (UPE_SysInfo.biz.fdcnet.us.dw.prod.TransactionResponseType)RespTxn.Item;

                        // 判斷交易是否成功
                        if (RespTxn.Status.StatusCode == "OK" && Resp.ReturnCode == "000")
                        {
                            GMFMessageVariants RespGMF = XmlConvert.ToObject<GMFMessageVariants>(Resp.Payload.Value);

                            // 判斷是否為信用卡交易
                            if (RespGMF.Item.GetType().Name == "CreditResponseDetails")
                            {
                                // 解析交易回應
                                CreditResponseDetails RespGrp = (CreditResponseDetails)RespGMF.Item;


                                //Replace TxnAmt with response value
                                if (RespGrp.CommonGrp != null)
                                {
                                    string RespTxnAmt = GetStringData(RespGrp.CommonGrp.TxnAmt);
                                    if (!string.IsNullOrEmpty(RespTxnAmt))
                                    {
                                        // The processor's amount replaces the request amount and
                                        // is left-padded to 12 digits. For example, "1234" becomes
                                        // "000000001234".
                                        TxnAmt = RespTxnAmt.PadLeft(12, '0');
                                    }
                                                                        
                                    // Optional enum fields are read only when their *Specified
                                    // flag is set, because otherwise the enum holds its default
                                    // value.
                                    if (RespGrp.CommonGrp.PLPOSDebitFlgSpecified)
                                    {
                                        PLPOSDebitFlg = RespGrp.CommonGrp.PLPOSDebitFlg.ToString();
                                    }

                                    if (RespGrp.CommonGrp.NetAccIndSpecified)
                                    {
                                        NetAccInd = RespGrp.CommonGrp.NetAccInd.ToString();
                                    }
                                }

                                // 解析交易回應
                                if (RespGrp.RespGrp != null)
                                {                                    
                                    RespCode        = GetStringData(RespGrp.RespGrp.RespCode);
                                    AuthID          = GetStringData(RespGrp.RespGrp.AuthID);
                                    ResponseDate    = GetStringData(RespGrp.RespGrp.ResponseDate);
                                }

                                if (RespGrp.EMVGrp != null)
                                {
                                    // The response's EMV data is kept separately and stored in the
                                    // EmvData_Resp column. The EmvData column keeps the caller's
                                    // EMV data.
                                    Temp_EmvData_Resp = GetStringData(RespGrp.EMVGrp.EMVData);
                                }

                                // 解析TAGrp
                                if (RespGrp.TAGrp != null)
                                {
                                    Tkn = GetStringData(RespGrp.TAGrp.Tkn);
                                }

                                // 解析SA
                                if (RespGrp.SAGrp != null)
                                {
                                    SATranSeq       = GetStringData(RespGrp.SAGrp.SATranSeq);
                                    SACondCode      = GetStringData(RespGrp.SAGrp.SACondCode);
                                    SAEntryMode     = GetStringData(RespGrp.SAGrp.SAEntryMode);
                                    SASysTrace      = GetStringData(RespGrp.SAGrp.SASysTrace);
                                    SARRN           = GetStringData(RespGrp.SAGrp.SARRN);

                                    if (RespGrp.SAGrp.SAMrktSpecificDataIndSpecified)
                                    {
                                        SAMrktSpecificDataInd = GetStringData(RespGrp.SAGrp.SAMrktSpecificDataInd.ToString());
                                    }
                                }

                                // 解析卡別回應
                                if (RespGrp.Item != null)
                                {
                                    if (RespGrp.Item is AmexGrp)
                                    {
                                        AmexGrp Amex_Grp = (AmexGrp)RespGrp.Item;
                                        AmexPOSdata = GetStringData(Amex_Grp.AmExPOSData);
                                        AmExTranID = GetStringData(Amex_Grp.AmExTranID);
                                    }
                                    else if (RespGrp.Item is VisaGrp)
                                    {
                                        VisaGrp Visa_Grp = (VisaGrp)RespGrp.Item;
                                        TransID = GetStringData(Visa_Grp.TransID);
                                        CardLevelResult = GetStringData(Visa_Grp.CardLevelResult);
                                                                                
                                        if (Visa_Grp.ACISpecified)
                                        {
                                            ACI = GetStringData(Visa_Grp.ACI.ToString());
                                        }
                                        
                                        Console.WriteLine("!!!!!!!Visa_Grp.ACISpecified = " + Visa_Grp.ACISpecified.ToString());
                                        Console.WriteLine("!!!!!!!ACI = " + ACI);

                                    }
                                    else if (RespGrp.Item is MCGrp)
                                    {
                                        MCGrp MC_Grp = (MCGrp)RespGrp.Item;
                                        Banknetdata = GetStringData(MC_Grp.BanknetData);
                                        if (MC_Grp.CCVErrorCodeSpecified)
                                        {
                                            CCVErrorCode = GetStringData(MC_Grp.CCVErrorCode.ToString());
                                        }                                        
                                    }
                                    else if (RespGrp.Item is DSGrp)
                                    {
                                        DSGrp DS_Grp = (DSGrp)RespGrp.Item;
                                        DiscNRID = GetStringData(DS_Grp.DiscNRID);
                                        DiscPOSData = GetStringData(DS_Grp.DiscPOSData);
                                        DiscPOSEntry = GetStringData(DS_Grp.DiscPOSEntry);
                                        DiscProcCode = GetStringData(DS_Grp.DiscProcCode);
                                        DiscRespCode = GetStringData(DS_Grp.DiscRespCode);
                                        DiscTransQualifier = GetStringData(DS_Grp.DiscTransQualifier);
                                    }
                                }
                            }
                            else
                            {
                                // 解析交易回應
                                RejectResponseDetails RespGrp = (RejectResponseDetails)RespGMF.Item;

                                // 解析交易回應
                                if (RespGrp.RespGrp != null)
                                {                                
                                    RespCode = GetStringData(RespGrp.RespGrp.RespCode);
                                }
                            }
                        }
                    }

                    #endregion
                    Console.WriteLine("!!!!!!!ACI = "+ ACI);

                    Console.WriteLine("!!!!!!!!!!!!!!!!AddTxn_FirstData3 = ");

                    #region 以下為一般交易攔下請求補交易回應資料之處理
                    // Null track or EMV inputs become "", so the string operations and SqlText
                    // below work on a real string.
                    if (string.IsNullOrEmpty(Track1Data))
                    {
                        Track1Data = "";
                    }

                    if (string.IsNullOrEmpty(Track2Data))
                    {
                        Track2Data = "";
                    }

                    if (string.IsNullOrEmpty(EmvData))
                    {
                        EmvData = "";
                    }

                    if (string.IsNullOrEmpty(Tkn))
                    {
                        Tkn = "";
                    }
                    #endregion
                    Console.WriteLine("!!!!!!!!!!!!!!!!AddTxn_FirstData4 = ");

                    // 以下為交易取消時要讀取資料
                    if (bTxnTimeout)
                    {
                        // Discover
                        if (Grp.CommonGrp.NetAccIndSpecified)
                        {
                            NetAccInd = Grp.CommonGrp.NetAccInd.ToString();
                        }
                        if (Grp.Item is VisaGrp)
                        {
                            VisaGrp Visa_Grp = (VisaGrp)Grp.Item;
                            // CCV
                            if (Visa_Grp.ACISpecified)
                            {
                                ACI = GetStringData(Visa_Grp.ACI.ToString());
                            }
                            TransID = GetStringData(Visa_Grp.TransID);
                            CardLevelResult = GetStringData(Visa_Grp.CardLevelResult);
                        }
                        if (Grp.CommonGrp.PLPOSDebitFlgSpecified)
                        {
                            PLPOSDebitFlg = Grp.CommonGrp.PLPOSDebitFlg.ToString();
                        }

                        // 解析TAGrp
                        if (Grp.TAGrp != null)
                        {
                            Tkn = GetStringData(Grp.TAGrp.Tkn);
                        }

                        /////
                        if (Grp.CommonGrp.TxnType == TxnTypeType.Completion)
                        {
                            // 解析取消交易
                            OrigSTAN = GetStringData(Grp.OrigAuthGrp.OrigSTAN);
                        }
                    }
                    
                    Console.WriteLine("!!!!!!!!!!!!!!!!AddTxn_FirstData5 = ");
                    // Track2Plain keeps the unencrypted track. The retry path uses it to encrypt
                    // again under the key of a rebuilt database.
                    string Track2Plain = "";

                    // For the listed card readers, track 2 is reduced to card number and expiry
                    // and then encrypted. For every other reader, track 2 is stored empty.
                    if (Info.CardReaderType == eCardReaderType.DRAVENO_PT_MCH200 || 
                        Info.CardReaderType == eCardReaderType.SPAD001_MSR || 
                        Info.CardReaderType == eCardReaderType.A10P ||
                        Info.CardReaderType == eCardReaderType.SCR215E_PT_A10P || 
                        Info.CardReaderType == eCardReaderType.SCR215_PT)
                    {
                        Console.WriteLine("!!!!!!!!!!!!!!!!AddTxn_FirstData6 = ");
                        REnt = "1";
                        // Removes ';', '?' and every 'F' from the track. For example,
                        // ";1234567890123456=2512101?" becomes "1234567890123456=2512101".
                        Track2Data = Track2Data.Replace(";", "");
                        Console.WriteLine("!!!!!!!!!!!!!!!!AddTxn_FirstData61 = ");
                        Track2Data = Track2Data.Replace("?", "");
                        Console.WriteLine("!!!!!!!!!!!!!!!!AddTxn_FirstData62 = ");
                        Track2Data = Track2Data.Replace("F", "");
                        Console.WriteLine("!!!!!!!!!!!!!!!!AddTxn_FirstData63 = ");
                        // The track is split at 'D' or '='. Element 0 is the card number and
                        // element 1 begins with YYMM, here "2512101".
                        string[] DateData = Track2Data.Split('D', '=');
                        Console.WriteLine("!!!!!!!!!!!!!!!!AddTxn_FirstData64 = ");
                        string CardNo = DateData[0];
                        Console.WriteLine("!!!!!!!!!!!!!!!!AddTxn_FirstData65 = ");

                        int year = System.DateTime.Now.Year;
                        // The century digits of the current year are combined with the two-digit
                        // expiry year. In year 2095 with "25", this gives 2025.
                        int ExpYear = int.Parse((year.ToString().Substring(0, year.ToString().Length - 2)) + DateData[1].Substring(0, 2));
                        Console.WriteLine("!!!!!!!!!!!!!!!!AddTxn_FirstData66 = " + ExpYear);
                        // If that year is in the past and adding 100 would land within 10 years,
                        // the next century is used. In year 2095, expiry "03" gives 2003;
                        // 2003+100-2095 = 8, so it becomes 2103.
                        if (ExpYear < year && (ExpYear + 100 - year) < 10)
                        {
                            ExpYear = ExpYear + 100;
                        }
                        Console.WriteLine("!!!!!!!!!!!!!!!!AddTxn_FirstData7 = ");
                        string ExpValue = (ExpYear.ToString().Substring(0, ExpYear.ToString().Length - 2)) + DateData[1].Substring(0, 4);
                        // The stored track keeps only the card number and the four YYMM digits.
                        // The example gives "1234567890123456=2512".
                        Track2Data = CardNo + "=" + DateData[1].Substring(0, 4);
                        Console.WriteLine("!!!!!!!!!!!!!!!!AddTxn_FirstData8 = ");

                        // A key rotation may happen here, just before encrypting, so the new track
                        // is encrypted under the newest key.
                        CheckChangeKeySetting();
                        Console.WriteLine("!!!!!!!!!!!!!!!!AddTxn_FirstData9 = ");

                        Track2Plain = Track2Data;
                        // Encrypt is given the current time, and QueryTxn_FirstData later decrypts
                        // with the row's TxnTime. Each DEK is tied to a time interval by
                        // Get_AES_List.
                        Track2Data = AES.Encrypt(Track2Data, System.DateTime.Now);
                        Console.WriteLine("!!!!!!!!!!!!!!!!AddTxn_FirstData10 = ");
                    }
                    else
                    {
                        REnt = "1";
                        Track2Data = "";                        
                    }

                    Console.WriteLine("!!!!!!!!!!!!!!!!AddTxn_FirstData11 = ");

                    #region 組成需要存入的資料

                    // Values are positional against ColList_Txn_FD. By position, REnt fills the
                    // IsClearText column and the IsClearText local fills IsFallback.
                    // QueryTxn_FirstData decrypts Track2Data when IsClearText is "1".
                    string Columnvalue = "'" + SqlText(TxnType) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(LocalDateTime) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(STAN) + "'";
                    // This puts the UPE transaction id into the fourth column of ColList_Txn_FD,
                    // which is InvoiceId.
                    Columnvalue = Columnvalue + ",'" + SqlText(TxnId_UPE) + "'";                             // 2017/2/9, 新增customerRefere
                    Columnvalue = Columnvalue + ",'" + SqlText(TxnAmt) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(RefNum) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(OrderNum) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(CardType) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(AddAmt) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(TrnmsnDateTime) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(AuthID) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(RespCode) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(Track1Data) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(Track2Data) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(EmvData) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(Tkn) + "'";
                    // New rows start with neither reversal flag set, and with an empty reversal
                    // time. UpdateTxn_NeedReversal changes these later.
                    Columnvalue = Columnvalue + ",'" + "0" + "'";               // RejectReversal 初始值為0
                    Columnvalue = Columnvalue + ",'" + "0" + "'";               // TimeoutReversal 初始值為0
                    Columnvalue = Columnvalue + ",'" + "" + "'";                // ReversalTime
                    Columnvalue = Columnvalue + ",'" + SqlText(ResponseDate) + "'";          
                    Columnvalue = Columnvalue + ",'" + SqlText(AmexPOSdata) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(AmExTranID) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(TransID) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(CardLevelResult) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(Banknetdata) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(CCVErrorCode) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(POSEntryMode) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(DiscNRID) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(DiscPOSData) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(DiscPOSEntry) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(DiscProcCode) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(DiscRespCode) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(DiscTransQualifier) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(PLPOSDebitFlg) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(ACI) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(NetAccInd) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(REnt) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(SATranSeq) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(SACondCode) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(SAEntryMode) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(SASysTrace) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(SARRN) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(SAMrktSpecificDataInd) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(OrigSTAN) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(IsClearText) + "'";
                    Columnvalue = Columnvalue + ",'" + SqlText(Temp_EmvData_Resp) + "'";
                    string mSQL = " Insert into " + TableName_Txn +
                        " (" + ColListTxn_FD + " ) values (" + Columnvalue + ") ";

                    mSQL = mSQL.Replace("\0", "");

                    Console.WriteLine("!!!!!!!!!!!!!!!!AddTxn = " + TableName_Txn);
                    #endregion
                    
                    //讀取交易回應STAN前

                    List<string> List_STAN = Info.db.QueryList_STAN();

                    for (int i = 0; i < List_STAN.Count; i++)
                    {
                        Console.WriteLine("List_STAN = " + List_STAN[i]);
                    }

                    bool bError = false;
                    try
                    {
                        // The transaction row is always written. A copy goes to the batch table
                        // only when the processor approved the transaction.
                        db_FD.RunCommand(mSQL);

                        if (RespTxn != null)
                        {
                            UPE_SysInfo.biz.fdcnet.us.dw.prod.TransactionResponseType Resp =
                                (UPE_SysInfo.biz.fdcnet.us.dw.prod.TransactionResponseType)RespTxn.Item;

                            //Mark down for settlemnt
                            if (RespTxn.Status.StatusCode == "OK" && Resp.ReturnCode == "000")
                            {                            
                                // The batch table has the same columns as the transaction table,
                                // so the same value string is reused unchanged.
                                string mSQL_Batch = " Insert into " + TableName_BatchTxn +
                                    " (" + ColListTxn_FD + " ) values (" + Columnvalue + ") ";
                                mSQL_Batch = mSQL_Batch.Replace("\0", "");
                                db_FD.RunCommand(mSQL_Batch);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception from either insert lands here. If the first insert
                        // succeeded and the batch insert failed, the retry below writes the
                        // transaction row again into the new file.
                        bError = true;
                        LogLib.Log.Error(e.ToString());
                    }

                    Console.WriteLine("!!!!!!!!!!!!!!!!bError = " + bError.ToString());
                    if (bError)
                    {
                        // 重新命名資料庫檔案
                        Rename_DB_File();
                        // The fresh file holds a new key, so track 2 is encrypted again under it.
                        if (Track2Plain != "")
                        {
                            // The quoted old ciphertext is replaced inside both the value string
                            // and the statement, so the retried transaction and batch inserts
                            // carry the same new ciphertext.
                            string Track2Old = "'" + SqlText(Track2Data) + "'";
                            string Track2New = "'" + SqlText(AES.Encrypt(Track2Plain, System.DateTime.Now)) + "'";
                            Columnvalue = Columnvalue.Replace(Track2Old, Track2New);
                            mSQL = mSQL.Replace(Track2Old, Track2New);
                        }
                        // The retry runs outside any try, so a second failure goes to the outer
                        // catch and is only logged.
                        db_FD.RunCommand(mSQL);

                        if (RespTxn != null)
                        {
                            UPE_SysInfo.biz.fdcnet.us.dw.prod.TransactionResponseType Resp =
                                (UPE_SysInfo.biz.fdcnet.us.dw.prod.TransactionResponseType)RespTxn.Item;

                            //Mark down for settlemnt
                            if (RespTxn.Status.StatusCode == "OK" && Resp.ReturnCode == "000")
                            {                            
                                string mSQL_Batch = " Insert into " + TableName_BatchTxn +
                                    " (" + ColListTxn_FD + " ) values (" + Columnvalue + ") ";
                                Console.WriteLine("!!!!!!!!!!!!mSQL_Batch = " + TableName_BatchTxn);
                                mSQL_Batch = mSQL_Batch.Replace("\0", "");
                                db_FD.RunCommand(mSQL_Batch);
                            }
                        }

                    }

                    // The batch STANs are listed again after the insert, for console output only.
                    List<string> List_STAN2 = Info.db.QueryList_STAN();

                    for (int i = 0; i < List_STAN2.Count; i++)
                    {
                        Console.WriteLine("List_STAN = " + List_STAN2[i]);
                    }
                }
            }
            catch (Exception e)
            {
                // Parsing, cast or retry failures end here. The row may be missing, but the
                // cleanup below still runs.
                LogLib.Log.Error(e.ToString());
            }
            finally
            {
            }

            // 刪除10天前交易
            DelTxnByDay(db_FD, TableName_Txn, 10);
        }


        /// <summary>
        /// Stores one TS transaction with both reversal flags cleared, and retries once in a new
        /// database file if the insert throws.
        /// </summary>
        public void AddTxn_TSYS(string TxnType, float TxnAmt, float TipAmt, string InvoiceId, string TxnId,
            string cardDataSource, string CardType)
        {
            string RejectReversal       = "0";
            string TimeoutReversal      = "0";
            string ReversalTime         = "";
                        
            // 組成需要存入的資料
            string Columnvalue = "'" + SqlText(TxnType) + "'";
            // The amounts are float values converted with ToString, so the stored text follows the
            // current culture's number format.
            Columnvalue = Columnvalue + ",'" + TxnAmt.ToString() + "'";
            Columnvalue = Columnvalue + ",'" + TipAmt.ToString() + "'";
            Columnvalue = Columnvalue + ",'" + SqlText(InvoiceId) + "'";
            Columnvalue = Columnvalue + ",'" + SqlText(TxnId) + "'";
            Columnvalue = Columnvalue + ",'" + SqlText(cardDataSource) + "'";
            // These three values match the order of RejectReversal, ReversalTime and
            // TimeoutReversal in ColList_Txn_TS.
            Columnvalue = Columnvalue + ",'" + RejectReversal + "'";   // RejectReversal 初始值為0
            Columnvalue = Columnvalue + ",'" + ReversalTime + "'";     // ReversalTime 初始值為空白
            Columnvalue = Columnvalue + ",'" + TimeoutReversal + "'";   // TimeoutReversal 初始值為0
            Columnvalue = Columnvalue + ",'" + SqlText(CardType) + "'";


            string mSQL = " Insert into " + TableName_Txn +
                " (" + ColListTxn_TS + " ) values (" + Columnvalue + ") ";

            mSQL = mSQL.Replace("\0", "");

            bool bError = false;
            try
            {
                db_TS.RunCommand(mSQL);
            }
            catch (Exception e)
            {
                bError = true;
                LogLib.Log.Error(e.ToString());
            }

            // Rename_DB_File uses Info.PaymentType to choose which file to move. This retry only
            // rebuilds db_TS when the payment type is TSYS.
            if (bError)
            {
                // 重新命名資料庫檔案
                Rename_DB_File();
                // A second failure is not caught here and passes to the caller.
                db_TS.RunCommand(mSQL);
            }

            // 刪除10天前交易
            DelTxnByDay(db_TS, TableName_Txn, 10);
        }


        // 加入交易資料
        public void AddTxn_HL(string TxnType, float TxnAmt, float TipAmt, string InvoiceId, string TxnId, 
            string CardType)
        {
            // 組成需要存入的資料
            string Columnvalue = "'" + SqlText(TxnType) + "'";
            Columnvalue = Columnvalue + ",'" + TxnAmt.ToString() + "'";
            Columnvalue = Columnvalue + ",'" + TipAmt.ToString() + "'";
            Columnvalue = Columnvalue + ",'" + SqlText(InvoiceId) + "'";
            Columnvalue = Columnvalue + ",'" + SqlText(TxnId) + "'";
            Columnvalue = Columnvalue + ",'" + SqlText(CardType) + "'";

            string mSQL = " Insert into " + TableName_Txn + 
                " (" + ColListTxn_HL + " ) values (" + Columnvalue + ") ";

            mSQL = mSQL.Replace("\0", "");

            bool bError = false;
            try
            {
                db_HL.RunCommand(mSQL);
            }
            catch (Exception e)
            {
                bError = true;
                LogLib.Log.Error(e.ToString());
            }

            // Same single-retry scheme as AddTxn_TSYS. Here db_HL is rebuilt only when the payment
            // type is Heartland.
            if (bError)
            {
                // 重新命名資料庫檔案
                Rename_DB_File();
                db_HL.RunCommand(mSQL);
            }

            // 刪除10天前交易
            DelTxnByDay(db_HL, TableName_Txn, 10);
        }

        


        /// <summary>
        /// Looks up stored rows by the back end's transaction key: STAN for FirstData, and the id
        /// column for the others. Any other payment type returns null.
        /// </summary>
        public DataTable QueryTxn(string TxID)
        {
            if (Info.PaymentType == ePaymentType.FirstData)
            {
                return QueryTxn_FirstData(TxID);
            }
            else if (Info.PaymentType == ePaymentType.TSYS)
            {
                return QueryTxn_TSYS(TxID);
            }
            else if (Info.PaymentType == ePaymentType.Heartland)
            {
                return QueryTxn_HL(TxID);
            }
            else
            {
                return null;
            }
            
           
        }

        private DataTable QueryTxn_HL(string TxnID)
        {
            string mSQL = " Select * From " + TableName_Txn
                + " Where TxnID = " + "'" + SqlText(TxnID) + "'"
                + " Order By ID Desc ";

            // Copy returns a separate DataTable, so changes by the caller do not affect the table
            // returned by the query.
            return db_HL.RunQueryCommand(mSQL).Copy();
        }

        /// <summary>
        /// Returns the FD rows for one STAN, newest first, with Track2Data decrypted in the copy
        /// wherever IsClearText is "1".
        /// </summary>
        private DataTable QueryTxn_FirstData(string STAN)
        {
            string mSQL = " Select * From " + TableName_Txn
                + " Where STAN = " + "'" + SqlText(STAN) + "'"
                + " Order By ID Desc ";

            DataTable CryptoData = db_FD.RunQueryCommand(mSQL);
            // Decrypting into a copy leaves CryptoData, the result of the query, holding the
            // stored ciphertext.
            DataTable PlainData = CryptoData.Copy();

            for (int i = 0; i < CryptoData.Rows.Count; i++)
            {
                if (CryptoData.Rows[i]["IsClearText"].ToString() == "1")
                {
                    // The row's TxnTime is passed to Decrypt, pairing with the time the key list
                    // entries cover. A NULL or malformed TxnTime makes DateTime.Parse throw.
                    DateTime TxnTime = DateTime.Parse(CryptoData.Rows[i]["TxnTime"].ToString());
                    string PlainText = CryptoData.Rows[i]["Track2Data"].ToString();
                    PlainText = AES.Decrypt(PlainText, TxnTime);
                    PlainData.Rows[i]["Track2Data"] = PlainText;
                }
            }

            return PlainData;
        }

        private DataTable QueryTxn_TSYS(string TxnID)
        {
            string mSQL = " Select * From " + TableName_Txn
                + " Where TxnID = " + "'" + SqlText(TxnID) + "'"
                + " Order By ID Desc ";

            return db_TS.RunQueryCommand(mSQL).Copy();
        }
        
        // RejectReversal
        public List<string> QueryTxId_RejectReversal()
        {
            // Returns the ids of rows whose RejectReversal flag is "1".
            return QueryTxId_Reversal("RejectReversal");
        }
        
        // RejectReversal
        public void UpdateTxn_NeedRejectReversal(string TxId, string SetData)
        {
            // Sets the RejectReversal flag for one transaction; see UpdateTxn_NeedReversal.
            UpdateTxn_NeedReversal("RejectReversal", TxId, SetData);                
        }

        // TimeoutReversal
        public List<string> QueryTxId_TimeoutReversal()
        {
            return QueryTxId_Reversal("TimeoutReversal");
        }
        
        // TimeoutReversal
        public void UpdateTxn_NeedTimeoutReversal(string TxId, string SetData)
        {
            UpdateTxn_NeedReversal("TimeoutReversal", TxId, SetData);                
        }




        /// <summary>
        /// Lists the key values of rows whose given flag column equals '1'. FirstData uses STAN and
        /// TSYS uses TxnId; any other type returns an empty list.
        /// </summary>
        private List<string> QueryTxId_Reversal(string ReversalFieldName)
        {
            DataTable dt_NeedReversal = null;   // 需要沖銷交易
            List<string> li_TxId = new List<string>();

            // 依照銀行種類決定要找什麼欄位
            string TxIdFieldName = "";
            if (Info.PaymentType == ePaymentType.FirstData)
            {
                TxIdFieldName = "STAN";
            }
            else if (Info.PaymentType == ePaymentType.TSYS)
            {
                TxIdFieldName = "TxnId";
            }

            // 如果沖銷欄位為空, 則返回空列表
            if (string.IsNullOrEmpty(TxIdFieldName))
                return li_TxId;

            // 建立要沖銷交易的TxId查詢命令
            string mSQL =
                " Select " + TxIdFieldName +
                " From " + TableName_Txn +
                " Where " + ReversalFieldName + " = '1'";
                   
            // 依照銀行類別不同取出交易資料
            if (Info.PaymentType == ePaymentType.FirstData)
            {
                // The query goes through QueryData_To_DataTable, so a failure moves the database
                // aside and retries once.
                dt_NeedReversal = QueryData_To_DataTable(mSQL, db_FD);
            }
            else if (Info.PaymentType == ePaymentType.TSYS)
            {
                dt_NeedReversal = QueryData_To_DataTable(mSQL, db_TS);
            }
            
            // 將交易列表存入List中
            if (dt_NeedReversal != null)
            {
                for (int i = 0; i < dt_NeedReversal.Rows.Count; i++)
                {
                    li_TxId.Add(dt_NeedReversal.Rows[i][TxIdFieldName].ToString());
                }
            }

            return li_TxId;
        }

        

        /// <summary>
        /// Runs a query and, if it throws, moves the current payment type's database aside,
        /// rebuilds it and runs the query once more. The second attempt is not caught.
        /// </summary>
        private DataTable QueryData_To_DataTable(string QuerySQL, clsDbCtrl db)
        {
            bool bError = false;
            DataTable QueryResult = null;
            try
            {                
                QueryResult = db.RunQueryCommand(QuerySQL);
            }
            catch (Exception e)
            {
                bError = true;
                LogLib.Log.Error(e.ToString());
            }

            if (bError)
            {
                // 重新命名資料庫檔案
                Rename_DB_File();
                // After a rename the query runs against fresh, empty tables, so it returns no
                // rows.
                QueryResult = db.RunQueryCommand(QuerySQL);
            }

            return QueryResult;
        }

        /// <summary>
        /// Sets a reversal flag column for every row with the given id. For FirstData the id is the
        /// STAN; for TSYS it is TxnId.
        /// </summary>
        private void UpdateTxn_NeedReversal(string ReversalFieldName, string TxId, string SetData)
        {
            // 依照銀行種類決定要找什麼欄位
            string TxIdFieldName = "";
            if (Info.PaymentType == ePaymentType.FirstData)
            {
                TxIdFieldName = "STAN";
            }
            else if (Info.PaymentType == ePaymentType.TSYS)
            {
                TxIdFieldName = "TxnId";
            }

            // 如果沖銷欄位為空, 則返回
            if (string.IsNullOrEmpty(TxIdFieldName))
                return;

            // 建立要沖銷交易的更新命令
            string mSQL =
                " Update " + TableName_Txn +
                " Set " + ReversalFieldName + " = '" + SqlText(SetData) + "'";
            // Setting the flag to "1" marks the row as needing reversal. Any other value also
            // stamps ReversalTime with the current local time.
            if (SetData != "1")
                mSQL = mSQL + ", ReversalTime = '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            
            // For SetData "0" and STAN "000123", the statement becomes "Update Tbl_TxnData Set
            // RejectReversal = '0', ReversalTime = '…' Where STAN = '000123'".
            mSQL = mSQL +                 
                " Where " + TxIdFieldName + " = '" + SqlText(TxId) + "'";
            
            // 依照銀行類別不同更新交易資料
            if (Info.PaymentType == ePaymentType.FirstData)
            {
                db_FD.RunCommand(mSQL);
            }
            else if (Info.PaymentType == ePaymentType.TSYS)
            {
                db_TS.RunCommand(mSQL);
            }
        }


        /// <summary>
        /// Rewrites the amount of one FD transaction, chosen by STAN, in both the transaction and
        /// batch tables. It uses the 12-digit format that AddTxn_FirstData stores.
        /// </summary>
        public void UpdateSettleTxn_Amt_FirstData(string TxId, string Amt)
        {
            string TxIdFieldName = "STAN";

            // 如果欄位為空, 則返回
            if (string.IsNullOrEmpty(TxIdFieldName))
                return;
            string formatedAmt = GetStringData(Amt) ;
            // Amt is expected to contain a decimal point. Without one, amtArr has a single element
            // and indexing [1] throws IndexOutOfRangeException.
            string[] amtArr = formatedAmt.Split('.');
            Console.WriteLine("RespTxnAmtRespTxnAmtRespTxnAmt = " + formatedAmt);
            // The point is removed by joining the first two parts, so "12.34" becomes "1234". Any
            // digits after a second point are dropped.
            formatedAmt = amtArr[0] + amtArr[1];
            Console.WriteLine("RespTxnAmtRespTxnAmtRespTxnAmt = " + formatedAmt);
            if (!string.IsNullOrEmpty(formatedAmt))
            {
                // "1234" is padded to "000000001234".
                formatedAmt = formatedAmt.PadLeft(12, '0');
            }
            Console.WriteLine("RespTxnAmtRespTxnAmtRespTxnAmt = " + formatedAmt);
            
            string mSQL =
                " Update " + TableName_Txn +
                " Set TxnAmt = '" + SqlText(formatedAmt) + "'";
            mSQL = mSQL +                 
                " Where " + TxIdFieldName + " = '" + SqlText(TxId) + "'";            
            
            // The transaction table is updated first, then the batch table, with the same value
            // and STAN.
            db_FD.RunCommand(mSQL);

            mSQL =
                " Update " + TableName_BatchTxn +
                " Set TxnAmt = '" + SqlText(formatedAmt) + "'";
            mSQL = mSQL +
                " Where " + TxIdFieldName + " = '" + SqlText(TxId) + "'";

            db_FD.RunCommand(mSQL);
        }

        /// <summary>
        /// Rotates keys on a month boundary. The period starts on the first day of AES_LastTime's
        /// month at midnight and lasts ChangeKeyMonth months. For a key made on the 17th and
        /// ChangeKeyMonth 1, a new key is created once the current time passes the 1st of the next
        /// month.
        /// </summary>
        private void CheckChangeKeySetting()
        {
            DateTime LastTempKeyDay = new DateTime(AES_LastTime.Year, AES_LastTime.Month, 1, 0, 0, 0);
            DateTime NextTempKeyDay = LastTempKeyDay.AddMonths(ChangeKeyMonth);

            if (DateTime.Now > NextTempKeyDay)                
            {
                CreateNewKey();
            }
        }

        /// <summary>
        /// Generates a new random KEK and DEK, stores the KEK, stores the DEK encrypted under it,
        /// and reloads the key list so that the new DEK becomes the newest entry.
        /// </summary>
        private void CreateNewKey()
        {
            try
            {
                #region (一)KEK, 存放在Table_KEK
                // A new AesCryptoServiceProvider comes with a randomly generated Key and IV, which
                // are taken here as Base64 text.
                AesCryptoServiceProvider Aes_KEK = new AesCryptoServiceProvider();
                String KEK_KeyBase64 = System.Convert.ToBase64String(Aes_KEK.Key);
                String KEK_IVBase64 = System.Convert.ToBase64String(Aes_KEK.IV);
                #endregion

                #region (二)DEK, 存放在Table_DEK
                AesCryptoServiceProvider Aes_DEK = new AesCryptoServiceProvider();
                String DEK_KeyBase64 = System.Convert.ToBase64String(Aes_DEK.Key);
                String DEK_IVBase64 = System.Convert.ToBase64String(Aes_DEK.IV);
                #endregion
                
                clsAES AES_KEK = new clsAES(KEK_KeyBase64, KEK_IVBase64);
                // The DEK key and IV are encrypted as Base64 strings under the KEK. Get_AES_List
                // reverses this with Decrypt_Base64.
                DEK_KeyBase64 = AES_KEK.Encrypt_Base64(DEK_KeyBase64);
                DEK_IVBase64 = AES_KEK.Encrypt_Base64(DEK_IVBase64);

                //////////////////////////////////////KEK：
                string mSQL_InsertKEK = "'" + KEK_KeyBase64 + "'";
                mSQL_InsertKEK = mSQL_InsertKEK + ",'" + KEK_IVBase64 + "'";


                // KEK存進資料庫
                string mSQL = " Insert into " + TableName_KEK +
                    " (" + ColumnString_KEK + " ) values (" + mSQL_InsertKEK + ") ";
                mSQL = mSQL.Replace("\0", "");
                db_FD.RunCommand(mSQL);                                

                //////////////////////////////////////DEK
                // 取出剛存進去的KEK
                string NewKeyID = QueryLastKEKID();
                
                string mSQL_InsertDEK = "'" + NewKeyID + "'";
                mSQL_InsertDEK = mSQL_InsertDEK + ",'" + DEK_KeyBase64 + "'";
                mSQL_InsertDEK = mSQL_InsertDEK + ",'" + DEK_IVBase64 + "'";

                // DEK存進資料庫
                mSQL = " Insert into " + TableName_DEK +
                    " (" + ColumnString_DEK + " ) values (" + mSQL_InsertDEK + ") ";
                mSQL = mSQL.Replace("\0", "");
                db_FD.RunCommand(mSQL);




                // 讀取剛才的金鑰
                Get_AES_List();
            }
            catch (Exception)
            {                
                // Errors are rethrown unchanged. A failure during Init_FD therefore propagates out
                // of the constructor or out of Rename_DB_File.
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returns the highest KEK ID, which is the row just inserted. An empty table makes Rows[0]
        /// throw.
        /// </summary>
        private string QueryLastKEKID()
        {
            string mSQL = " Select * From " + TableName_KEK + " Order By ID Desc ";

            return db_FD.RunQueryCommand(mSQL).Rows[0]["ID"].ToString();
        }

        /// <summary>
        /// Rebuilds the in-memory key list from every KEK/DEK pair, newest DEK first. Each pair
        /// covers the time from its creation up to the next newer pair's creation.
        /// </summary>
        private bool Get_AES_List()
        {
            AES.AES_Key_List.Clear();

            string mSQL = " Select " +
                TableName_KEK + ".K_Key, " + 
                TableName_KEK + ".K_IV, " + 
                TableName_DEK+ ".D_Key, " + 
                TableName_DEK+ ".D_IV, " +
                TableName_KEK + ".TxnTime " +
                " From " + TableName_KEK + " Inner Join " + TableName_DEK +
                " On " + TableName_KEK + ".ID = " + TableName_DEK + ".KEKID" +
                " Order By " + TableName_DEK + ".TxnTime Desc ";

            DataTable dt_Key = db_FD.RunQueryCommand(mSQL);

            // With no stored keys, the list stays empty and AES_LastTime is left unchanged.
            // Init_FD then calls CreateNewKey.
            if (dt_Key.Rows.Count == 0)
                return true;

            // 第1筆
            DateTime StartTime = DateTime.Parse(dt_Key.Rows[0]["TxnTime"].ToString());
            // The newest pair's KEK creation time becomes the base for CheckChangeKeySetting.
            AES_LastTime = StartTime;
            // The newest key has an open end, so it covers every time from its start onward.
            DateTime? EndTime = null;
            
            clsAES AES_KEK = new clsAES(dt_Key.Rows[0]["K_Key"].ToString(),
                dt_Key.Rows[0]["K_IV"].ToString());
            string DEK_Key = AES_KEK.Decrypt_Base64(dt_Key.Rows[0]["D_Key"].ToString());
            string DEK_IV = AES_KEK.Decrypt_Base64(dt_Key.Rows[0]["D_IV"].ToString());
            
            clsAES AES_DEK = new clsAES(DEK_Key, DEK_IV);
            AES.AES_Key_List.Add(new KeyValuePair<clsTimeInterval, clsAES>(
                                    new clsTimeInterval(StartTime, EndTime), AES_DEK));
            
            // 第2以後
            for (int i = 1; i < dt_Key.Rows.Count; i++)
            {
                // Each older key ends where the newer one starts. For keys made in months M1 and
                // M2, the list holds (M2, open) and then (M1, M2).
                EndTime = StartTime;
                StartTime = DateTime.Parse(dt_Key.Rows[i]["TxnTime"].ToString());

                AES_KEK = new clsAES(dt_Key.Rows[i]["K_Key"].ToString(),
                    dt_Key.Rows[i]["K_IV"].ToString());
                DEK_Key = AES_KEK.Decrypt_Base64(dt_Key.Rows[i]["D_Key"].ToString());
                DEK_IV = AES_KEK.Decrypt_Base64(dt_Key.Rows[i]["D_IV"].ToString());

                
                AES_DEK = new clsAES(DEK_Key, DEK_IV);
                AES.AES_Key_List.Add(new KeyValuePair<clsTimeInterval, clsAES>(
                                    new clsTimeInterval(StartTime, EndTime), AES_DEK));
            }


            return true;
        }




        /// <summary>
        /// Lists the STAN of every row in the FD batch table. It reads db_FD whatever
        /// Info.PaymentType is.
        /// </summary>
        public List<string> QueryList_STAN()
        {
            string mSQL = " Select STAN From " + TableName_BatchTxn;            

            DataTable queryList = db_FD.RunQueryCommand(mSQL);
            List<string> list = new List<string>();
            if (queryList != null)
            {
                for (int i = 0; i < queryList.Rows.Count; i++)
                {
                    list.Add(queryList.Rows[i]["STAN"].ToString());
                }
                
            }

            return list;
        }

        /// <summary>
        /// Closes the current payment type's database, moves its file to a name with a
        /// _yyyy_MMdd_HHmmss suffix, and runs the Init method again, which creates a new empty file
        /// with fresh tables.
        /// </summary>
        private void Rename_DB_File()
        {
            // The lock is static, so instances of this class never move database files at the same
            // time.
            lock (LockDbFile)
            {
                if (Info.PaymentType == ePaymentType.Heartland)
                {
                    db_HL.CloseDB();

                    string SourceFile = DbName_HL + ".db";
                    string DestFile = DbName_HL + DateTime.Now.ToString("_yyyy_MMdd_HHmmss") + ".db";
                    // File.Move throws if the destination exists, for example when two renames
                    // happen within the same second. The exception passes to the caller.
                    System.IO.File.Move(SourceFile, DestFile);

                    Init_HL();
                }
                else if (Info.PaymentType == ePaymentType.FirstData)
                {
                    db_FD.CloseDB();

                    string SourceFile = DbName_FD + ".db";
                    string DestFile = DbName_FD + DateTime.Now.ToString("_yyyy_MMdd_HHmmss") + ".db";
                    System.IO.File.Move(SourceFile, DestFile);

                    // For FD, a fresh database has no keys, so Init_FD creates a new key pair.
                    // Data encrypted under older keys stays in the moved file.
                    Init_FD();
                }
                else if (Info.PaymentType == ePaymentType.TSYS)
                {
                    db_TS.CloseDB();

                    string SourceFile = DbName_TS + ".db";
                    string DestFile = DbName_TS + DateTime.Now.ToString("_yyyy_MMdd_HHmmss") + ".db";
                    System.IO.File.Move(SourceFile, DestFile);

                    Init_TS();
                }
            }
        }
    }
        #endregion

}
