using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Management;

namespace SYLEDOR.PacketCommand
{
    /// <summary>
    /// Extends T2 with R-, Q- and numbered commands and replaces the certificate write with R13.
    /// This version field hides the base one, so which value is read depends on the static type of
    /// the reference.
    /// </summary>
    public class DRAVENO_TA : DRAVENO_T2
    {
        public readonly string version = "v1.0.0";

        public DRAVENO_TA()
        {
            InitInstanceof();
        }
        /// <summary>
        /// 無簽章驗證，寫入X509憑證(R13Func) <br/>
        /// </summary>
        /// <param name="CertType">憑證用途</param>
        /// <param name="x509CertBuf">x509憑證EDC加密後的Binary</param>
        /// <returns>0:工作完成但沒有結果資料<br/>-2:讀卡機回應拒絕 (no accepted)<br/>-3:序列化傳輸封包失敗 (fail to build packet)<br/>-4:接收封包後驗證失敗(fail to check packet)<br/>-5:讀卡機回應NAK (receive NAK)<br/>-6:timeout，或UART意外終斷，或USB轉UART意外終斷，請確認EDCLIB.DLL, libusb-1.0.dll存放路徑是否正確<br/>-7:使用者取消(取消功能未默認啟動，如需啟動請洽技術支援)</returns>
        public override int SetCerts(int CertType, byte[] x509CertBuf)
        {
            // CertType 0 is sent as 3. For example, CertType 2 gives "112" + FS + certificate.
            // Unlike the E-series, success here is reply code 70.
            string buf = "11" + (CertType == 0 ? 3 : CertType) + (char)EndCode.FS + Encoding.ASCII.GetString(x509CertBuf);

            int rc = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("R13"), Encoding.ASCII.GetBytes(buf));
            if (rc < 0) return rc;

            return rc == 70 ? 0 : ExecFail;
        }
        /// <summary>
        /// 讀EDC中已寫公鑰的雜湊值(R15Func)<br/>
        /// </summary>
        /// <param name="buffer">公鑰雜湊值，Binary格式</param>
        /// <returns>0:工作完成但沒有結果資料<br/>-2:讀卡機回應拒絕 (no accepted)<br/>-3:序列化傳輸封包失敗 (fail to build packet)<br/>-4:接收封包後驗證失敗(fail to check packet)<br/>-5:讀卡機回應NAK (receive NAK)<br/>-6:timeout，或UART意外終斷，或USB轉UART意外終斷，請確認EDCLIB.DLL, libusb-1.0.dll存放路徑是否正確<br/>-7:使用者取消(取消功能未默認啟動，如需啟動請洽技術支援)</returns>
        public int GetPublicKeyHash(out byte[] buffer)
        {
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("R15"), Encoding.ASCII.GetBytes(""), out buffer);
        }
        /// <summary>
        /// 讀EDC端終端機號碼<br/>
        /// SCH-001須於W23指令中完成收單行代碼(W23Func)寫入後，本指令方成功<br/>
        /// </summary>
        /// <param name="buffer">終端機號碼</param>
        /// <returns>0:工作完成但沒有結果資料<br/>-2:讀卡機回應拒絕 (no accepted)<br/>-3:序列化傳輸封包失敗 (fail to build packet)<br/>-4:接收封包後驗證失敗(fail to check packet)<br/>-5:讀卡機回應NAK (receive NAK)<br/>-6:timeout，或UART意外終斷，或USB轉UART意外終斷，請確認EDCLIB.DLL, libusb-1.0.dll存放路徑是否正確<br/>-7:使用者取消(取消功能未默認啟動，如需啟動請洽技術支援)</returns>
        public int GetTerminalID(out byte[] buffer)
        {
            // Sent as an SI packet with the same "1T" code that SetTerminalID writes. It only
            // succeeds after the acquirer code has been written.
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("1T"), Encoding.ASCII.GetBytes(""), out buffer);
        }
        /// <summary>
        /// 對政府公鑰進行簽章驗證後，寫入公鑰(<R11 Func>)。<br/>
        /// 政府公鑰(CA)區為無操作權限之接觸端子終端機保留廠商公鑰(01)的權限，一旦寫入後，後續寫入或覆寫皆不被允許。<br/>
        /// 商店公鑰(MA)區為無操作權限之接觸端子終端機保留收單行政府公鑰(02)/收單行公鑰(03)的權限，一旦寫入後，後續寫入或覆寫皆不被允許。<br/>
        /// 特店公鑰為收單行政府公鑰(02)/收單行公鑰(03)的權限時，商店公鑰(MA)寫入成功後方可進行寫入。<br/>
        /// 當收單行政府公鑰(02)/收單行公鑰(03)重新覆寫時，政府公鑰(CA)/商店公鑰(MA)需重新進行簽章驗證後方可放行。<br/>
        /// </summary>
        /// <param name="KeyType">公鑰用途<br/>0:不限制,<br/>1:EDC廠商,<br/>2:收單行政府公鑰,<br/>3:收單行自有公鑰,<br/>4:連線端子政府公鑰,<br/>5:連線端子自有公鑰</param>
        /// <param name="modulus">模數</param>
        /// <param name="exponent">指數</param>
        /// <param name="signature">簽章</param>
        /// <returns>0:工作完成但沒有結果資料<br/>-2:讀卡機回應拒絕 (no accepted)<br/>-3:序列化傳輸封包失敗 (fail to build packet)<br/>-4:接收封包後驗證失敗(fail to check packet)<br/>-5:讀卡機回應NAK (receive NAK)<br/>-6:timeout，或UART意外終斷，或USB轉UART意外終斷，請確認EDCLIB.DLL, libusb-1.0.dll存放路徑是否正確<br/>-7:使用者取消(取消功能未默認啟動，如需啟動請洽技術支援)</returns>
        public int SetPublicKeys(int KeyType, byte[] modulus, byte[] exponent, byte[] signature)
        {
            // 先寫簽名
            string buf = "11" + (KeyType == 0 ? 3 : KeyType) + "1" + (char)EndCode.FS + Encoding.ASCII.GetString(signature);
            // The key is written in three R11 steps in fixed order: sub-field 1 for the signature,
            // 2 for the exponent, 3 for the modulus. KeyType 0 becomes 3, so the headers are
            // "1131", "1132" and "1133".
            int rc = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("R11"), Encoding.ASCII.GetBytes(buf));

            if (rc < 0) return rc;
            // A reply of 49 on either of the first two steps stops the sequence. Parts already
            // sent stay on the reader. Any other non-negative reply moves on to the next part.
            if (rc == 49) return ExecFail;

            // 再寫 exponent
            buf = "11" + (KeyType == 0 ? 3 : KeyType) + "2" + (char)EndCode.FS + Encoding.ASCII.GetString(exponent);
            rc = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("R11"), Encoding.ASCII.GetBytes(buf));

            if (rc < 0) return rc;
            if (rc == 49) return ExecFail;

            // 再寫 modulus
            buf = "11" + (KeyType == 0 ? 3 : KeyType) + "3" + (char)EndCode.FS + Encoding.ASCII.GetString(modulus);
            rc = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("R11"), Encoding.ASCII.GetBytes(buf));

            if (rc < 0) return rc;

            // Only the reply to the final modulus step decides success, and it must be 70.
            return rc == 70 ? 0 : ExecFail;
        }
        /// <summary>
        /// 設定EDC端終端機號碼<br/>
        /// 設定後預計讀回相同數值<br/>
        /// </summary>
        /// <param name="idBuf">終端機號碼</param>
        /// <returns>0:工作完成但沒有結果資料<br/>-2:讀卡機回應拒絕 (no accepted)<br/>-3:序列化傳輸封包失敗 (fail to build packet)<br/>-4:接收封包後驗證失敗(fail to check packet)<br/>-5:讀卡機回應NAK (receive NAK)<br/>-6:timeout，或UART意外終斷，或USB轉UART意外終斷，請確認EDCLIB.DLL, libusb-1.0.dll存放路徑是否正確<br/>-7:使用者取消(取消功能未默認啟動，如需啟動請洽技術支援)</returns>
        public int SetTerminalID(byte[] idBuf)
        {
            int rc = SetParameters(PktType.SI, Encoding.ASCII.GetBytes("1T"), idBuf);
            if ( rc < 0 ) return rc;
            else return rc == 48 ? 0 : ExecFail;
        }
        /// <summary>
        /// 查詢連線端子主程式UDF、設備識別連接埠、接觸端子主程式UDF是否已有寫入DUKPT金鑰 (CheckBDKFunc、EDC DUKPT Function) <br/>
        /// </summary>
        /// <param name="KeySet">DUKPT key index, 0 ~ 7</param>
        /// <param name="QueryInfo">負責查詢指定的金鑰集是否已有寫入查詢DUKPT key index目前的count, ksn</param>
        /// <param name="buffer">SN，長度10.或 SN(10bytes)，DF KSN(10bytes)，EC KSN(10bytes)(Binary 格式)</param>
        /// <returns>0:工作完成但沒有結果資料<br/>-2:讀卡機回應拒絕 (no accepted)<br/>-3:序列化傳輸封包失敗 (fail to build packet)<br/>-4:接收封包後驗證失敗(fail to check packet)<br/>-5:讀卡機回應NAK (receive NAK)<br/>-6:timeout，或UART意外終斷，或USB轉UART意外終斷，請確認EDCLIB.DLL, libusb-1.0.dll存放路徑是否正確<br/>-7:使用者取消(取消功能未默認啟動，如需啟動請洽技術支援)</returns>
        public int CheckDUKPTKeySet(int KeySet, bool QueryInfo, out byte[] buffer)
        {
            buffer = null;
            // KeySet is sent as decimal text, with "1" appended for QueryInfo. For example, KeySet
            // 3 with QueryInfo sends "31". No range check is made here.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("98"), Encoding.ASCII.GetBytes(KeySet + (QueryInfo ? "1" : "")), out buffer);
        }
        /// <summary>
        /// 查詢設備識別連接埠是否已有寫入主金鑰(W25Func)
        /// </summary>
        /// <param name="QueryInfo">負責查詢指定的金鑰集是否已有寫入</param>
        /// <param name="buffer">回傳骨卡的SN，長度10</param>
        /// <returns>0:工作完成但沒有結果資料<br/>-2:讀卡機回應拒絕 (no accepted)<br/>-3:序列化傳輸封包失敗 (fail to build packet)<br/>-4:接收封包後驗證失敗(fail to check packet)<br/>-5:讀卡機回應NAK (receive NAK)<br/>-6:timeout，或UART意外終斷，或USB轉UART意外終斷，請確認EDCLIB.DLL, libusb-1.0.dll存放路徑是否正確<br/>-7:使用者取消(取消功能未默認啟動，如需啟動請洽技術支援)</returns>
        public int CheckMasterKey(bool QueryInfo, out byte[] buffer)
        {
            buffer = null;
            // Sends "0" for a plain check and "01" when QueryInfo is set.
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("04"), Encoding.ASCII.GetBytes("0" + (QueryInfo ? "1" : "")), out buffer);
        }
        /// <summary>
        /// 讀取設備識別連接埠切換加密模式<br/>
        /// 讀取設備識別連接埠與連線端子(含天線區塊)交易時所使用之DUKPT金鑰類型(現多為3DES)<br/>
        /// </summary>
        /// <param name="IsTDES">加密模式，3DES或AES</param>
        /// <returns>0:工作完成但沒有結果資料<br/>-2:讀卡機回應拒絕 (no accepted)<br/>-3:序列化傳輸封包失敗 (fail to build packet)<br/>-4:接收封包後驗證失敗(fail to check packet)<br/>-5:讀卡機回應NAK (receive NAK)<br/>-6:timeout，或UART意外終斷，或USB轉UART意外終斷，請確認EDCLIB.DLL, libusb-1.0.dll存放路徑是否正確<br/>-7:使用者取消(取消功能未默認啟動，如需啟動請洽技術支援)</returns>
        public int GetEncryptingMode(out bool IsTDES)
        {
            byte[] buffer = null;
            IsTDES = false;

            int rc = Getter(PktType.STX, Encoding.ASCII.GetBytes("Q7"), Encoding.ASCII.GetBytes(""), out buffer);
            if ( rc != 0 ) return rc;
            // IsTDES is set only from a reply of exactly three bytes, whose third byte '1' means
            // 3DES. Any other length leaves it false while rc is still 0.
            if (buffer != null && buffer.Length == 3)
                IsTDES = buffer[2] == '1';

            return rc;
        }
        /// <summary>
        /// 至EDC中切換應使用之DUKPT金鑰，並開始傳輸交易(Func 96)<br/>
        /// </summary>
        /// <param name="KeySet">DUKPT金鑰集，0~7)</param>
        /// <returns>0:工作完成但沒有結果資料<br/>-2:讀卡機回應拒絕 (no accepted)<br/>-3:序列化傳輸封包失敗 (fail to build packet)<br/>-4:接收封包後驗證失敗(fail to check packet)<br/>-5:讀卡機回應NAK (receive NAK)<br/>-6:timeout，或UART意外終斷，或USB轉UART意外終斷，請確認EDCLIB.DLL, libusb-1.0.dll存放路徑是否正確<br/>-7:使用者取消(取消功能未默認啟動，如需啟動請洽技術支援)</returns>
        public int SelectDUKPTKeySet(int KeySet)
        {
            byte[] Buf = null;
            int rc = Getter(PktType.STX, Encoding.ASCII.GetBytes("96"), Encoding.ASCII.GetBytes(KeySet + ""), out Buf);

            // Success requires the reply to echo "96" followed by the key set number. For example,
            // KeySet 5 must come back as "965".
            if (rc == PacketNotAccepted) return ExecFail;

            // 回傳結果為傳送值 
            if (string.Compare(Encoding.ASCII.GetString(Buf), ("96"+ KeySet)) == 0 )
                return 0;
            else return ExecFail;
        }
        /// <summary>
        /// 建構連線端子對應之DUKPT初始金鑰、寫入授權、(傳輸數量)，同等於W12/W26一次性完成W10/W24/W25/W27，在連線端子主模組驗證完成後，一次完成寫入(FuncAreaOp)<br/>
        /// 需等待【W96/W98】完成後，交易才可進入【W76傳送交易明細資料】啟動交易流程<br/>
        /// </summary>
        /// <param name="KeySet">DUKPT金鑰集，TA系列0~7；T2系列0</param>
        /// <param name="tr31bundle">kk: KeyKernelPrivacy的Header，請向EFT取得，載入時必須將高低位反轉，如下表</param>
        /// <returns>0:工作完成但沒有結果資料<br/>-2:讀卡機回應拒絕 (no accepted)<br/>-3:序列化傳輸封包失敗 (fail to build packet)<br/>-4:接收封包後驗證失敗(fail to check packet)<br/>-5:讀卡機回應NAK (receive NAK)<br/>-6:timeout，或UART意外終斷，或USB轉UART意外終斷，請確認EDCLIB.DLL, libusb-1.0.dll存放路徑是否正確<br/>-7:使用者取消(取消功能未默認啟動，如需啟動請洽技術支援)</returns>
        public int SetDUKPTInitialKey(int KeySet, string tr31bundle, out byte[] buffer)
        {
            buffer = null;

            // Key sets outside 0..7 are refused before anything is sent. Set 0 uses command "90"
            // with the bundle alone. Sets 1..7 use "94" with FS and the digit appended, for
            // example bundle + FS + "3".
            if (KeySet < 0 || KeySet > 7)
                return ExecFail;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes(KeySet == 0 ? "90" : "94"),
                Encoding.ASCII.GetBytes(tr31bundle + (KeySet == 0 ? "" : ((char)EndCode.FS + "" + KeySet))), out buffer);
        }
        /// <summary>
        /// 切換連線端子主程式及設備識別連接埠與連線端子(含天線區塊)交易時需使用之DUKPT金鑰類型(W3E/W98/W9A)<br/>
        /// </summary>
        /// <param name="IsTDES">加密模式，0=3TDES, 1=AES</param>
        /// <returns>0:工作完成但沒有結果資料<br/>-2:讀卡機回應拒絕 (no accepted)<br/>-3:序列化傳輸封包失敗 (fail to build packet)<br/>-4:接收封包後驗證失敗(fail to check packet)<br/>-5:讀卡機回應NAK (receive NAK)<br/>-6:timeout，或UART意外終斷，或USB轉UART意外終斷，請確認EDCLIB.DLL, libusb-1.0.dll存放路徑是否正確<br/>-7:使用者取消(取消功能未默認啟動，如需啟動請洽技術支援)</returns>
        public int SetEncryptingMode(bool IsTDES, out byte[] buffer)
        {
            buffer = null;
            // true sends "1" and false sends "0". This matches GetEncryptingMode, which reads '1'
            // as 3DES.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("Q6"), Encoding.ASCII.GetBytes("." + (IsTDES ? "1" : "0")), out buffer);
        }
        /// <summary>
        /// 建構連線端子對應之DUKPT初始金鑰、寫入授權、(傳輸數量)，同等於W10/W24/W25/W27，在連線端子主模組驗證完成後，一次完成寫入(AreaDUKPT)<br/>
        /// 需等待【W96/W98】完成後，交易才可進入【W76傳送交易明細資料】啟動交易流程<br/>
        /// </summary>
        /// <param name="tr31bundle">TR31, kdd: Key Bundle/kk: KeyKernelPrivacy的Header，請向EFT取得</param>
        /// <returns>0:工作完成但沒有結果資料<br/>-2:讀卡機回應拒絕 (no accepted)<br/>-3:序列化傳輸封包失敗 (fail to build packet)<br/>-4:接收封包後驗證失敗(fail to check packet)<br/>-5:讀卡機回應NAK (receive NAK)<br/>-6:timeout，或UART意外終斷，或USB轉UART意外終斷，請確認EDCLIB.DLL, libusb-1.0.dll存放路徑是否正確<br/>-7:使用者取消(取消功能未默認啟動，如需啟動請洽技術支援)</returns>
        public int SetMasterKey(string tr31bundle, out byte[] buffer)
        {
            buffer = null;
            // The bundle is prefixed with "0" and sent as SI command "02".
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("02"),
                Encoding.ASCII.GetBytes("0" + tr31bundle), out buffer);
        }
        /// <summary>
        /// 依測試矩陣進行DUKPT PAN/track加密測試(Func 76)<br/>
        /// </summary>
        /// <param name="IsDebit">是否借記卡，false=>credit, true=>debit</param>
        /// <param name="Account">模擬測試卡號，8 to 19 digits numeric</param>
        /// <param name="Amount">模擬交易金額，啟動時長度限制4 to 8</param>
        /// <param name="buffer">加密內容</param>
        /// <returns>0:工作完成但沒有結果資料<br/>-2:讀卡機回應拒絕 (no accepted)<br/>-3:序列化傳輸封包失敗 (fail to build packet)<br/>-4:接收封包後驗證失敗(fail to check packet)<br/>-5:讀卡機回應NAK (receive NAK)<br/>-6:timeout，或UART意外終斷，或USB轉UART意外終斷，請確認EDCLIB.DLL, libusb-1.0.dll存放路徑是否正確<br/>-7:使用者取消(取消功能未默認啟動，如需啟動請洽技術支援)</returns>
        public int TestDUKPT(bool IsDebit, string Account, string Amount, out byte[] buffer)
        {
            // Account must be 8 to 19 characters, all digits. Amount is checked for length 4 to 8
            // only, not for digits.
            buffer = null;
            // 驗證卡號為數字
            if(!(Account.Length >= 8 && Account.Length <= 19) || !Regex.IsMatch(Account, @"^\d+$"))
                return ExecFail;
            // 驗證交易金額
            if (Amount.Length < 4 || Amount.Length > 8)
                return ExecFail;
            // Payload is Account + FS + 'D' or 'C' + Amount. For example, "12345678", debit,
            // "1000" gives "12345678" FS "D1000".
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("76"),
                Encoding.ASCII.GetBytes(Account + (char)EndCode.FS + (IsDebit ? "D" : "C") + Amount), out buffer);
        }
    }
}
