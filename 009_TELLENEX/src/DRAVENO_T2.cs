using System.Text;
using System.Windows.Forms;
using System.Management;

namespace SYLEDOR.PacketCommand
{
    /// <summary>
    /// Reader commands for the E-series plus the shared getters. Setters return 0 on success and
    /// ExecFail when the reader answers with any other status. Negative transport codes pass
    /// through unchanged.
    /// </summary>
    public class DRAVENO_T2 : DRAVENO_PT
    {
        public readonly string version = "v1.0.0";

        public DRAVENO_T2()
        {
            InitInstanceof();
        }

        /// <summary>
        /// 對參數區進行簽章驗證後，寫入參數(E5)<br/>
        /// E5指令回傳 1:處理中，ASCII 0x31; 0:已拒絕 (因參數簽章驗證失敗、重複寫入參數等)
        /// </summary>
        /// <param name="signatureBuf">簽章參數區</param>
        /// <param name="bbParamBuf">黑白名單區參數區</param>
        /// <returns>0:工作完成但沒有結果資料<br/>-2:讀卡機回應拒絕 (no accepted)<br/>-3:序列化傳輸封包失敗 (fail to build packet)<br/>-4:接收封包後驗證失敗(fail to check packet)<br/>-5:讀卡機回應NAK (receive NAK)<br/>-6:timeout，或UART意外終斷，或USB轉UART意外終斷，請確認EDCLIB.DLL, libusb-1.0.dll存放路徑是否正確<br/>-7:使用者取消(取消功能未默認啟動，如需啟動請洽技術支援)</returns>
        public virtual int SetBbParam(byte[] signatureBuf, byte[] bbParamBuf)
        {
            // Payload layout is "." + signature + FS + table. The FS byte is what separates the
            // signature from the table, so neither part may contain it.
            string buf = "." + Encoding.ASCII.GetString(signatureBuf) + (char)EndCode.FS// +签章+ 0x1C 分隔符
                + Encoding.ASCII.GetString(bbParamBuf);
            int rc = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("E5"), Encoding.ASCII.GetBytes(buf));
            if (rc < 0) return rc;
            // 49 is ASCII '1', which the reader sends for "processing". Every other non-negative
            // reply, including '0' for rejected, becomes ExecFail.
            return rc == 49 ? 0 : ExecFail;
        }
        /// <summary>
        /// 無簽章驗證，寫入X509憑證
        /// </summary>
        /// <param name="CertType">憑證用途</param>
        /// <param name="x509CertBuf">x509CertBuf x509憑證EDC加密後的Binary</param>
        /// <returns>0:工作完成但沒有結果資料<br/>-2:讀卡機回應拒絕 (no accepted)<br/>-3:序列化傳輸封包失敗 (fail to build packet)<br/>-4:接收封包後驗證失敗(fail to check packet)<br/>-5:讀卡機回應NAK (receive NAK)<br/>-6:timeout，或UART意外終斷，或USB轉UART意外終斷，請確認EDCLIB.DLL, libusb-1.0.dll存放路徑是否正確<br/>-7:使用者取消(取消功能未默認啟動，如需啟動請洽技術支援)</returns>
        public virtual int SetCerts(int CertType, byte[] x509CertBuf)
        {
            byte[] ackBuf = null;
            // The certificate type travels in the command field as "E7." + type + FS. The
            // certificate body goes in the data field.
            int rc = Getter(PktType.STX, Encoding.ASCII.GetBytes("E7." + CertType + (char)EndCode.FS),
                              x509CertBuf, out ackBuf);

            if (rc < 0) return rc;

            // The third reply byte is the status. This relies on Getter filling ackBuf with at
            // least three bytes whenever rc is non-negative.
            if (ackBuf[2] == (byte)'1')
                return 0;
            else return ExecFail;
        }
        /// <summary>
        /// 設定EDC的身分識別字串。
        /// </summary>
        /// <param name="identityBuf">身分識別字串，Binary格式(勿含結束分隔字元)</param>
        /// <returns>0:工作完成但沒有結果資料<br/>-2:讀卡機回應拒絕 (no accepted)<br/>-3:序列化傳輸封包失敗 (fail to build packet)<br/>-4:接收封包後驗證失敗(fail to check packet)<br/>-5:讀卡機回應NAK (receive NAK)<br/>-6:timeout，或UART意外終斷，或USB轉UART意外終斷，請確認EDCLIB.DLL, libusb-1.0.dll存放路徑是否正確<br/>-7:使用者取消(取消功能未默認啟動，如需啟動請洽技術支援)</returns>
        public int SetIdentityStr(byte[] identityBuf)
        {
            // Up to 255 bytes are accepted. The "." prefix is added afterwards, so the sent
            // payload can reach 256 characters.
            if (identityBuf.Length > 255)
                return ExecFail;

            string buf = "." + Encoding.ASCII.GetString(identityBuf);

            int rc = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("E9"), Encoding.ASCII.GetBytes(buf));
            if (rc < 0) return rc;

            return rc == 49 ? 0 : ExecFail;
        }
        /// <summary>
        /// 讀EDC中已寫黑白名單區之雜湊值(EBFunc)
        /// </summary>
        /// <param name="buffer">參數雜湊值，Binary格式</param>
        /// <returns>0:工作完成但沒有結果資料<br/>-2:讀卡機回應拒絕 (no accepted)<br/>-3:序列化傳輸封包失敗 (fail to build packet)<br/>-4:接收封包後驗證失敗(fail to check packet)<br/>-5:讀卡機回應NAK (receive NAK)<br/>-6:timeout，或UART意外終斷，或USB轉UART意外終斷，請確認EDCLIB.DLL, libusb-1.0.dll存放路徑是否正確<br/>-7:使用者取消(取消功能未默認啟動，如需啟動請洽技術支援)</returns>
        public int GetBbParamHash(out byte[] buffer)
        {
            // Read commands send the command code with empty data. The reply bytes are returned
            // as-is in buffer.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("EB"), Encoding.ASCII.GetBytes(""), out buffer);
        }
        /// <summary>
        /// 讀EDC中已寫身分識別字串(EAFunc)
        /// </summary>
        /// <param name="buffer">身分識別字串，Binary格式</param>
        /// <returns>0:工作完成但沒有結果資料<br/>-2:讀卡機回應拒絕 (no accepted)<br/>-3:序列化傳輸封包失敗 (fail to build packet)<br/>-4:接收封包後驗證失敗(fail to check packet)<br/>-5:讀卡機回應NAK (receive NAK)<br/>-6:timeout，或UART意外終斷，或USB轉UART意外終斷，請確認EDCLIB.DLL, libusb-1.0.dll存放路徑是否正確<br/>-7:使用者取消(取消功能未默認啟動，如需啟動請洽技術支援)</returns>
        public int GetIdentityStr(out byte[] buffer)
        {
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("EA"), Encoding.ASCII.GetBytes(""), out buffer);
        }
        /// <summary>
        /// 更新卡片dp/df名單(EDFunc)
        /// </summary>
        /// <param name="signatureBuf">簽章參數區</param>
        /// <param name="tableBuf">卡片交易例外名單參數區</param>
        /// <returns>0:工作完成但沒有結果資料<br/>-2:讀卡機回應拒絕 (no accepted)<br/>-3:序列化傳輸封包失敗 (fail to build packet)<br/>-4:接收封包後驗證失敗(fail to check packet)<br/>-5:讀卡機回應NAK (receive NAK)<br/>-6:timeout，或UART意外終斷，或USB轉UART意外終斷，請確認EDCLIB.DLL, libusb-1.0.dll存放路徑是否正確<br/>-7:使用者取消(取消功能未默認啟動，如需啟動請洽技術支援)</returns>
        public int SetBinExceptionTbl(byte[] signatureBuf, byte[] tableBuf)
        {
            string buf = "." + Encoding.ASCII.GetString(signatureBuf) + (char)EndCode.FS// +签章+ 0x1C 分隔符
                        + Encoding.ASCII.GetString(tableBuf);
            int rc = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("ED"), Encoding.ASCII.GetBytes(buf));
            if (rc < 0) return rc;
            return rc == 49 ? 0 : ExecFail;
        }
        /// <summary>
        /// 讀EDC中已寫卡片交易例外名單區之雜湊值(EFFunc)
        /// </summary>
        /// <param name="buffer">卡片交易例外名單參數雜湊值，Binary格式</param>
        /// <returns>0:工作完成但沒有結果資料<br/>-2:讀卡機回應拒絕 (no accepted)<br/>-3:序列化傳輸封包失敗 (fail to build packet)<br/>-4:接收封包後驗證失敗(fail to check packet)<br/>-5:讀卡機回應NAK (receive NAK)<br/>-6:timeout，或UART意外終斷，或USB轉UART意外終斷，請確認EDCLIB.DLL, libusb-1.0.dll存放路徑是否正確<br/>-7:使用者取消(取消功能未默認啟動，如需啟動請洽技術支援)</returns>
        public virtual int GetBinExceptionTblHash(out byte[] buffer)
        {
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("EF"), Encoding.ASCII.GetBytes(""), out buffer);
        }
    }
}
