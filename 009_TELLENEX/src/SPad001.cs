/*
 * Drives a card-reading terminal over a packet link. Most public instance methods turn one device
 * command into an ASCII command code plus a payload, pass them to the inherited Getter,
 * SetParameters or WritePacket helpers, and map the reply or status to an int result. The
 * pp-prefixed methods run the exchange themselves: write a packet, treat an EOT byte as rejection,
 * read the reply packet, then send ACK. The two key-file upload methods split the file text into
 * 512-character T03 chunks and raise the shared ReadTimeout only while waiting for each reply. The
 * static ParseTrkData and SPadParserTrkData need no instance; they cut magnetic-stripe reply
 * buffers into TrackData or SPadTrackData objects, using fixed offsets or separator characters
 * chosen by MSRDataType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using TELLENEX;

namespace TELLENEX
{
    /// <summary>
    /// Device command wrapper built on Packagebase. It keeps no per-instance fields of its own, so
    /// every exchange depends on the connection state held by the base class. Most instance methods
    /// return a negative or ExecFail-style int on failure.
    /// </summary>
    public class SPad001 : Packagebase
    {
        public static readonly string version = "v2.0.0";
        #region PackageBase_Protocol覆寫的虛擬函式宣告
        /// <summary>
        /// 建構式.啟始化點對點雙向透通通訊
        /// </summary>
        public SPad001()
        {
            // The constructor's only step is the inherited InitInstanceof call, so any setup the
            // command methods rely on happens there.
            this.InitInstanceof();
        }
        #endregion

        #region Controll API
        /// <summary>
        /// 讀取該設備終端識別碼(TID)
        /// </summary>
        /// <param name="buffer">回傳的SI格式封包</param>
        /// <returns></returns>
        public int GetTerminalID(out byte[] buffer)
        {
            // Reads and writes of the terminal ID share the SI command code "1T". The read sends
            // an empty payload and SetTerminalID sends the ID bytes. The Getter result is returned
            // as is, and the reply packet comes back in buffer.
            return this.Getter(PktType.SI, Encoding.ASCII.GetBytes("1T"), Encoding.ASCII.GetBytes(""), out buffer);
        }
        /// <summary>
        /// 讀取SCR(刷卡機)PublicKey 的Hash value值
        /// </summary>
        /// <param name="buffer">回傳的STX格式封包</param>
        /// <returns></returns>
        public int GetPublicKeyHash(out byte[] buffer)
        {
            // Sends command "R15" as an STX packet with no payload. The reply holding the hash is
            // returned raw in buffer for the caller to compare before calling SetPublicKeys.
            return this.Getter(PktType.STX, Encoding.ASCII.GetBytes("R15"), Encoding.ASCII.GetBytes(""), out buffer);
        }
        /// <summary>
        /// 設定RSA public key，可覆蓋或儲存checking值，儲存前請先執行GetPublicKeyHash比對hash，如果一致則不需儲存
        /// </summary>
        /// <param name="KeyType">0=Power-on key; 0x30=checking key 0; 0x31=checking key 1; 0x32=checking key 2; 0x33=checking key 3=main key</param>
        /// <param name="modulus">模數值欄位</param>
        /// <param name="exponent">模逆數欄位</param>
        /// <param name="signature"></param>
        /// <returns>小於0為錯誤，其他參考API說明文件</returns>
        public int SetPublicKeys(int KeyType, byte[] modulus, byte[] exponent, byte[] signature)
        {
            int r;
            string msg;
            // The key goes out in three R11 messages, always in this order: signature (part digit
            // 1), exponent (2), modulus (3). Each message is "11", then the key number as decimal
            // text, then the part digit, the 0x1C character (char 28) and the field's bytes
            // decoded as ASCII. KeyType 0 is sent as 3, so KeyType 0 with a signature gives "1131"
            // + FS + signature text. ASCII decoding turns bytes above 0x7F into '?'.
            msg = "11" + (KeyType == 0 ? 3 : KeyType) + "1" + (char)28 + Encoding.ASCII.GetString(signature);
            r = this.SetParameters(PktType.STX, Encoding.ASCII.GetBytes("R11"), Encoding.ASCII.GetBytes(msg));
            // A negative SetParameters result is a transport error and is passed straight back.
            // The code reads a non-negative result as the device's status value.
            if (r < 0)
                return r;
            // Status 49 after the signature or exponent part stops the sequence with ExecFail, and
            // the later parts are not sent. Any other non-negative status lets the next part go
            // out.
            if (r == 49)
                return this.ExecFail;

            // Second part: the exponent, with the same key number and part digit 2.
            msg = "11" + (KeyType == 0 ? 3 : KeyType) + "2" + (char)28 + Encoding.ASCII.GetString(exponent);
            r = this.SetParameters(PktType.STX, Encoding.ASCII.GetBytes("R11"), Encoding.ASCII.GetBytes(msg));
            if (r < 0)
                return r;
            if (r == 49)
                return this.ExecFail;

            // Final part: the modulus, with part digit 3. Only this step's status decides success.
            msg = "11" + (KeyType == 0 ? 3 : KeyType) + "3" + (char)28 + Encoding.ASCII.GetString(modulus);
            r = this.SetParameters(PktType.STX, Encoding.ASCII.GetBytes("R11"), Encoding.ASCII.GetBytes(msg));
            if (r < 0)
                return r;
            // Only status 70 on the modulus part counts as success and returns 0. Every other
            // non-negative status, including 49, becomes ExecFail.
            if (r == 70)
                return 0;
            return this.ExecFail;
        }
        /// <summary>
        /// 設定該設備終端識別碼(TID)
        /// </summary>
        /// <param name="idBuf">8 or 9 bytes terminal id, 前面補0成9碼</param>
        /// <returns>回傳值取回傳封包64=Device failure (HW issue);0x31=Invalid constraint (e.g. has been configured , or the command is related to auto-adjusting TID);0x30=OK status</returns>
        public int SetTerminalID(byte[] idBuf)
        {
            int r;

            // idBuf is sent unchanged as the SI "1T" payload, so any zero-padding to 9 characters
            // must already be in it.
            r = this.SetParameters(PktType.SI, Encoding.ASCII.GetBytes("1T"), idBuf);
            if (r < 0)
                return r;
            // The non-negative SetParameters result is read as the device status. 0x30 maps to 0,
            // and every other status maps to ExecFail, so the specific device status is not passed
            // to the caller.
            if (r == 0x30)
                return 0;
            return this.ExecFail;
        }
        #endregion

        #region Smart Card API

        /// <summary>
        /// EMV檢查是否已插卡
        /// </summary>
        /// <returns>true=插卡; false=沒插卡</returns>
        public bool EmvCheckCardPresence()
        {
            byte[] RecData = null;
            int r;
            // Asks for card presence with STX command "I00" and no payload. A negative Getter
            // result or a null reply is reported as no card rather than as an error.
            r = this.Getter(PktType.STX, Encoding.ASCII.GetBytes("I00"), Encoding.ASCII.GetBytes(""), out RecData);
            if (r < 0 || RecData == null) return false;
            // Presence is decided only by the byte at index 3 of the reply being 0x46, so the
            // reply must be at least four bytes long.
            return RecData[3] == 0x46 ? true : false;
        }
        /// <summary>
        /// 讀取指定一軌道的Transit armored明碼資料
        /// </summary>
        /// <param name="TrkNo">要讀取的Track編號</param>
        /// <param name="buffer">回傳的STX封包</param>
        /// <returns></returns>
        public int EmvGetTransArmorTrackData(int TrkNo, out byte[] buffer)
        {
            buffer = null;
            // Only track numbers 0 and 1 are accepted. Any other value returns ExecFail without
            // sending anything, and buffer stays null.
            if (TrkNo != 0 && TrkNo != 1) return this.ExecFail;
            return this.Getter(PktType.STX, Encoding.ASCII.GetBytes("T43"), Encoding.ASCII.GetBytes(TrkNo == 0 ? "0" : "1"), out buffer);
        }
        /// <summary>
        /// 設定EMV configuration set
        /// </summary>
        /// <param name="msg">Tag + Length + Value, refer EMV configuration set document</param>
        /// <param name="buffer">回傳的STX格式封包</param>
        /// <returns></returns>
        public int SetEmvAppConfT05(string msg, out byte[] buffer)
        {
            // msg is sent verbatim as the T05 payload, so the caller must already have built the
            // tag, length and value text. The raw reply is returned in buffer.
            return this.Getter(PktType.STX, Encoding.ASCII.GetBytes("T05"), Encoding.ASCII.GetBytes(msg), out buffer);
        }
        /// <summary>
        /// 設定EMV CAPK，為了測試需求，先輸入CA key的路徑，待開發程式會傳入資料
        /// </summary>
        /// <param name="path">CA key 路徑</param>
        /// <param name="receive_buf">EMV key Respond</param>
        /// <returns></returns>
        public int SetEmvCapkTest(string path, out byte[] receive_buf)
        {
            // The key file is opened before any header check, so a missing file throws from the
            // StreamReader constructor rather than returning -1.
            System.IO.StreamReader file = new System.IO.StreamReader(path);
            string line;
            string str_buf = null, sPKI = null, sKey = null;
            // receive_buf is set to an empty array first, so every early return still hands back a
            // non-null buffer.
            receive_buf = new byte[0];
            if (file == null)
                return -1;
            //讀取檔名與檔案資料長度
            string RID_PKI;
            int mod = 0;
            RID_PKI = null;
            // The tail of the path sets the upload header. A path that contains "EMV Intermediate
            // Key.pem" and is at least 24 characters long keeps its last 12 characters. Any other
            // path of 16 or more characters keeps its last 16. A shorter path leaves RID_PKI null
            // and ends in the -1 return below.
            if (path.IndexOf("EMV Intermediate Key.pem") >= 0 && path.Length >= (24))
                RID_PKI = path.Substring(path.Length - 12, 12);
            else if (path.Length >= (16))
                RID_PKI = path.Substring(path.Length - 16, 16);
            // A 12-character tail means the intermediate-key case: the header fields are filled
            // with zero characters ("0000000000" and "00"), and mod starts at 2 instead of 0.
            if (RID_PKI != null && RID_PKI.Length == 12)
            {
                str_buf = "0000000000";
                sPKI = "00";
                mod = 2;
            }
            else if (RID_PKI != null && RID_PKI.Length == 16)
            {
                // A 16-character tail is used only if it ends in ".pem". For a file named
                // "0123456789AB.pem", str_buf becomes "0123456789", sPKI becomes "AB", and mod
                // stays 0.
                if (RID_PKI.Substring(12, 4) == ".pem")
                {
                    str_buf = RID_PKI.Substring(0, 10);
                    sPKI = RID_PKI.Substring(10, 2);
                }
            }
            // Both header fields must be set. A 16-character tail without ".pem", or no usable
            // tail at all, ends here with -1 before anything is sent.
            if (str_buf == null || sPKI == null)
            {
                if (_DebugMode) Debug.WriteLine("RID or PKI is null");
                return -1;
            }

            line = null;
            //剩餘部分
            while (!file.EndOfStream)
            {
                // ReadToEnd consumes the whole stream, so this loop runs at most once and sKey
                // holds the entire file text. An empty file leaves sKey null.
                line = file.ReadToEnd();
                sKey += line;
            }
            file.Close();

            //資料長度計算,大於512要拆成兩封包
            if (sKey != null)
            {
                // sLen is the number of 512-character chunks, rounded up. A 1200-character key
                // gives 1200 / 512 = 2 with remainder 176, so sLen is 3 and the chunks carry 512,
                // 512 and 176 characters.
                int sLen = sKey.Length / 512;
                if (sKey.Length % 512 > 0)
                    sLen++;
                // mod is the first header digit and marks the last chunk. A single-chunk upload
                // gets mod + 1 straight away. In a multi-chunk upload only the final chunk is
                // bumped, so with mod starting at 0 the 1200-character example sends 0, 0, 1.
                if (sLen == 1)
                    mod++;
                for (int i = 0; i < sLen; i++)
                {
                    if (sLen > 1 && i == (sLen - 1))
                        mod++;

                    // Every chunk starts with the mod digit, the chunk index as decimal text and
                    // the 0x1A character from charStr. Only chunk 0 also carries str_buf, sPKI and
                    // a 0x1C separator before its key text. The last chunk takes whatever remains,
                    // which may be shorter than 512.
                    string str = mod.ToString() + i.ToString() + charStr(0x1a);
                    if (i == 0)
                        str = str + str_buf + sPKI + charStr(0x1c);
                    //短的部分寫後半段
                    if (i == (sLen - 1))
                        str = str + sKey.Substring(i * 512, sKey.Length - (i * 512));
                    else
                        str = str + sKey.Substring(i * 512, 512);
                    // Each chunk goes out as a T03 STX packet and is answered before the next one
                    // is sent. A negative write result ends the upload with -1, and any earlier
                    // chunks have already been sent.
                    if (this.WritePacket(true,
                                         PktType.STX,
                                         Encoding.ASCII.GetBytes("T03"),
                                         Encoding.ASCII.GetBytes(str)) < 0)
                    {
                        return -1;
                    }

                    // The reply wait is raised to 100000 only for this read and is then set to
                    // 250, not restored to whatever ReadTimeout held before the call. An rLen of 0
                    // or less ends the upload with -1.
                    this.ReadTimeout = 100000;
                    int rLen = this.ReadPacket(out receive_buf, PktType.STX);
                    this.ReadTimeout = 250;

                    if (rLen <= 0)
                    {
                        return -1;
                    }
                    //Key Response
                    string str_respond = Encoding.UTF8.GetString(receive_buf);
                    // The reply must be at least 5 bytes long and start with "T04" followed by the
                    // chunk index just sent, for example "T041" for chunk 1. A fifth character of
                    // "0" lets the loop continue; any other value returns -1. The bytes are
                    // decoded as UTF-8 for this check.
                    if (rLen >= 5 && str_respond.Substring(0, 4) == "T04" + i)
                    {
                        //0x0:Emv conifg loaded
                        //0x31:Command not accept
                        //0x32:Communcation failure
                        //0x33:Hardware issue
                        if (str_respond.Substring(4, 1) == "0")
                        {
                            if (_DebugMode) Debug.WriteLine("Load CAPK: Success.");
                        }
                        else
                        {
                            if (_DebugMode) Debug.WriteLine(str_respond);
                            return -1;
                        }
                    }
                    else
                    {
                        if (_DebugMode) Debug.WriteLine("T03 no response");
                        return -1;
                    }
                }
            }
            else
            {
                // With an empty file nothing is sent, and the method still reaches the return 0
                // below.
                if (_DebugMode) Debug.WriteLine("File context error");
            }
            return 0;
        }
        /// <summary>
        /// 設定 Intermediate CAPK
        /// </summary>
        /// <param name="path"></param>
        /// <param name="receive_buf"></param>
        /// <returns></returns>
        public int SetEmvIntermediate(string path, out byte[] receive_buf)
        {
            // Uploads a key file through the same T03 chunk exchange and reply check as
            // SetEmvCapkTest. Only the way the header fields are taken from the path differs.
            System.IO.StreamReader file = new System.IO.StreamReader(path);
            string line;
            string str_buf = null, sPKI = null, sKey = null;
            receive_buf = new byte[0];
            if (file == null)
                return -1;
            //讀取檔名與檔案資料長度
            string RID_PKI;
            int mod = 0;
            RID_PKI = null;
            // The tail is always the path's last 12 characters, so the 12-character branch is
            // taken: str_buf is ten '0' characters, sPKI is "00" and mod starts at 2. A path
            // shorter than 12 characters makes Substring throw ArgumentOutOfRangeException before
            // any packet is sent.
            RID_PKI = path.Substring(path.Length - 12, 12);
            if (RID_PKI != null && RID_PKI.Length == 12)
            {
                str_buf = "0000000000";
                sPKI = "00";
                mod = 2;
            }
            else if (RID_PKI != null && RID_PKI.Length == 16)
            {
                if (RID_PKI.Substring(12, 4) == ".pem")
                {
                    str_buf = RID_PKI.Substring(0, 10);
                    sPKI = RID_PKI.Substring(10, 2);
                }
            }
            if (str_buf == null || sPKI == null)
            {
                if (_DebugMode) Debug.WriteLine("RID or PKI is null");
                return -1;
            }
            line = null;
            //剩餘部分
            while (!file.EndOfStream)
            {
                line = file.ReadToEnd();
                sKey += line;
            }
            file.Close();

            //資料長度計算,大於512要拆成兩封包
            if (sKey != null)
            {
                // With mod starting at 2, a single-chunk key is tagged 3. A 600-character key goes
                // out as a 512-character chunk tagged 2, then an 88-character chunk tagged 3.
                int sLen = sKey.Length / 512;
                if (sKey.Length % 512 > 0)
                    sLen++;
                if (sLen == 1)
                    mod++;
                for (int i = 0; i < sLen; i++)
                {
                    if (sLen > 1 && i == (sLen - 1))
                        mod++;

                    string str = mod.ToString() + i.ToString() + charStr(0x1a);
                    if (i == 0)
                        str = str + str_buf + sPKI + charStr(0x1c);
                    //短的部分寫後半段
                    if (i == (sLen - 1))
                        str = str + sKey.Substring(i * 512, sKey.Length - (i * 512));
                    else
                        str = str + sKey.Substring(i * 512, 512);
                    if (this.WritePacket(true,
                                         PktType.STX,
                                         Encoding.ASCII.GetBytes("T03"),
                                         Encoding.ASCII.GetBytes(str)) < 0)
                    {
                        return -1;
                    }

                    // Same timeout handling as the other uploader: 100000 for this read, then 250.
                    this.ReadTimeout = 100000;
                    int rLen = this.ReadPacket(out receive_buf, PktType.STX);
                    this.ReadTimeout = 250;

                    if (rLen <= 0)
                    {
                        return -1;
                    }
                    //Key Response
                    string str_respond = Encoding.UTF8.GetString(receive_buf);
                    // Each reply must echo "T04" plus the chunk index and carry "0" as its fifth
                    // character, or the upload stops with -1.
                    if (rLen >= 5 && str_respond.Substring(0, 4) == "T04" + i)
                    {
                        //0x0:Emv conifg loaded
                        //0x31:Command not accept
                        //0x32:Communcation failure
                        //0x33:Hardware issue
                        if (str_respond.Substring(4, 1) == "0")
                        {
                            if (_DebugMode) Debug.WriteLine("Load CAPK: Success.");
                        }
                        else
                        {
                            if (_DebugMode) Debug.WriteLine(str_respond);
                            return -1;
                        }
                    }
                    else
                    {
                        if (_DebugMode) Debug.WriteLine("T03 no response");
                        return -1;
                    }
                }
            }
            else
            {
                if (_DebugMode) Debug.WriteLine("File context error");
            }
            return 0;
        }
        #endregion

        #region MSR API
        /// <summary>
        /// Selects the reply layout for the two static parsers. Format1, Format2 and Pkt81 are
        /// handled by ParseTrkData, and the six SPad values by SPadParserTrkData. Passing a value
        /// to the other parser leaves its output at the defaults that parser sets up.
        /// </summary>
        public enum MSRDataType
        {
            //標準磁條卡，OTA PAD TDES Format 1
            Format1,
            //標準磁條卡，OTA PAD TDES Format 2
            Format2,
            //標準磁條卡，無加密/真實PAD規格，Format 3
            Pkt81,
            //SPad使用TDES Master Key加密, ISO7813 Format
            SPadISO,
            //SPad非TDES方式, ISO7813 Format
            OriginalSPadISO,
            //SPad使用TDES Master Key加密, Non-ISO7813 Format
            SPadnon,
            //SPad非TDES方式, Non-ISO7813 Format
            OriginalSPadnon,
            //SPad使用KBD輸出, TDES Master Key加密方式
            SPadKBD,
            //SPad使用KBD輸出, 非TDES方式
            OriginalSPadKBD
        }
        /// <summary>
        /// 解析磁條機三軌資料
        /// </summary>
        /// <param name="IsTDES"></param>
        /// <param name="type"></param>
        /// <param name="data"></param>
        /// <param name="a"></param>
        public static void ParseTrkData(bool IsTDES, MSRDataType type, byte[] data, out TrackData a)
        {
            // Every array and string member is created and emptied before parsing, so callers get
            // non-null, empty fields even when the input is rejected. Track arrays have three
            // slots and the layout array has two.
            a = new TrackData();
            a.TrkDataLayout = new byte[2];
            a.TrkDecodeResult = new byte[3];
            a.TrkLuhnResult = new byte[3];
            a.ObfuscatedTrks = new string[3];
            a.EncryptedTrks = new string[3];
            a.TrkMACs = new string[3];
            a.KSN = "";
            a.DualTrk = "";
            a.DualTrkMAC = "";
            for (int i = 0; i < 3; i++)
            {
                a.ObfuscatedTrks[i] = "";
                a.EncryptedTrks[i] = "";
                a.TrkMACs[i] = "";
            }
            switch (type)
            {
                case MSRDataType.Format1:
                    // Format1 is a fixed-width binary record: anything null or shorter than 1714
                    // bytes leaves the empty result.
                    if (data == null || data.Length < 1714)
                    {
                        if (_DebugMode) Debug.WriteLine("ParseTrkData: MSRDataType.Format1: data length < 1715 or data is null");
                        break;
                    }
                    // A 1714-byte buffer is copied one position to the right into a 1715-byte
                    // buffer, so the offsets below always start at index 1. A longer buffer is
                    // used as is, and its byte 0 is skipped.
                    if (data.Length == 1714)
                    {
                        byte[] tmp = new Byte[1715];
                        Array.Copy(data, 0, tmp, 1, 1714);
                        data = tmp;
                    }
                    // Offsets 1 to 3 hold the three decode results, and offsets 4 to 7 are stepped
                    // over unread.
                    int anchor = 1;
                    a.TrkDecodeResult[0] = data[anchor++];
                    a.TrkDecodeResult[1] = data[anchor++];
                    a.TrkDecodeResult[2] = data[anchor++];
                    ++anchor;
                    ++anchor;
                    ++anchor;
                    ++anchor;
                    // Offset 8 is read into Status. Luhn results follow at 9 to 11 and the two
                    // layout bytes at 12 and 13.
                    byte Status = data[anchor++];
                    a.TrkLuhnResult[0] = data[anchor++];
                    a.TrkLuhnResult[1] = data[anchor++];
                    a.TrkLuhnResult[2] = data[anchor++];
                    a.TrkDataLayout[0] = data[anchor++];
                    a.TrkDataLayout[1] = data[anchor++];

                    // Each text field is read byte by byte as characters until a zero byte or the
                    // field width is reached. Encrypted track 1 occupies offsets 14 to 413, so a
                    // track of 48 characters stops at its terminating zero.
                    int aTmp = anchor;
                    while (data[anchor] != 0 && anchor < (aTmp + 400))
                        a.EncryptedTrks[0] += Convert.ToChar(data[anchor++]);
                    // The anchor always jumps to the fixed end of the field, whatever length was
                    // actually read, so later fields keep their offsets. The second encrypted
                    // field occupies 414 to 813, and no third encrypted track is read.
                    anchor = aTmp + 400;

                    aTmp = anchor;
                    while (data[anchor] != 0 && anchor < (aTmp + 400))
                        a.EncryptedTrks[1] += Convert.ToChar(data[anchor++]);
                    anchor = aTmp + 400;

                    // Three bytes (814 to 816) are skipped before the masked track fields.
                    ++anchor;
                    ++anchor;
                    ++anchor;
                    // The three masked track fields are 160 bytes each, at offsets 817, 977 and
                    // 1137.
                    aTmp = anchor;
                    while (data[anchor] != 0 && anchor < (aTmp + 160))
                        a.ObfuscatedTrks[0] += Convert.ToChar(data[anchor++]);
                    anchor = aTmp + 160;

                    aTmp = anchor;
                    while (data[anchor] != 0 && anchor < (aTmp + 160))
                        a.ObfuscatedTrks[1] += Convert.ToChar(data[anchor++]);
                    anchor = aTmp + 160;

                    aTmp = anchor;
                    while (data[anchor] != 0 && anchor < (aTmp + 160))
                        a.ObfuscatedTrks[2] += Convert.ToChar(data[anchor++]);

                    // Only in TDES mode are the trailing fields read. Two bytes after the last
                    // masked field are skipped, so the key serial number starts at 1299.
                    if (IsTDES)
                    {
                        anchor = aTmp + 160;
                        ++anchor;
                        ++anchor;

                        // KSN occupies offsets 1299 to 1318, 20 bytes.
                        aTmp = anchor;
                        while (data[anchor] != 0 && anchor < (aTmp + 20))
                            a.KSN += Convert.ToChar(data[anchor++]);
                        anchor = aTmp + 20;

                        // DualTrk fills the rest of the 1715-byte record, offsets 1319 to 1714,
                        // 396 bytes.
                        aTmp = anchor;
                        while (data[anchor] != 0 && anchor < (aTmp + 396))
                            a.DualTrk += Convert.ToChar(data[anchor++]);

                        // In TDES mode the last 16 characters of each non-empty encrypted track
                        // are its MAC. A 48-character track yields a 16-character MAC and 32
                        // characters of encrypted data, so each non-empty track must hold at least
                        // 16 characters.
                        for (int i = 0; i < 3; i++)
                        {
                            if (a.EncryptedTrks[i] == "") continue;
                            a.TrkMACs[i] = a.EncryptedTrks[i].Substring(a.EncryptedTrks[i].Length - 16, 16);
                            a.EncryptedTrks[i] = a.EncryptedTrks[i].Substring(0, a.EncryptedTrks[i].Length - 16);
                        }
                        // A dual-track string of 16 characters or fewer keeps no MAC split, and
                        // this break leaves the whole switch.
                        if (a.DualTrk.Length <= 16) break;
                        a.DualTrkMAC = a.DualTrk.Substring(a.DualTrk.Length - 16, 16);
                        a.DualTrk = a.DualTrk.Substring(0, a.DualTrk.Length - 16);
                    }
                    break;
                case MSRDataType.Format2:
                    if (_DebugMode) Debug.WriteLine("All Data=" + Encoding.ASCII.GetString(data));
                    // Format2 is one ASCII string of fields separated by '|'. The first field must
                    // start with '<' and the closing field with '>'.
                    string[] trkdata = Encoding.ASCII.GetString(data).Split('|');
                    // The TDES layout needs exactly 8 fields, with field 5 the key serial number
                    // and field 6 the dual track. With IsTDES true but only 6 fields, the non-TDES
                    // branch below still parses the data.
                    if (IsTDES && trkdata.Length == 8 && trkdata[0][0] == '<' && trkdata[7][0] == '>')
                    {
                        #region TDES and (0<3 && ==8)

                        //資料內容是 ASCII資料 表示, 長度是ASCII code的bytes數
                        if (trkdata[0].Length != 0)
                        {
                            // The layout, decode and Luhn values are stored as the character codes
                            // of single characters, so a '1' is kept as 0x31. Field 0 uses
                            // characters 1 and 2 for layout, skips 3 to 6, and takes 7 and 8 for
                            // decode and Luhn.
                            a.TrkDataLayout[0] = Convert.ToByte(trkdata[0][1]);
                            if (_DebugMode) Debug.WriteLine("a.TrkDataLayout[0] =" + Convert.ToChar(a.TrkDataLayout[0]));
                            a.TrkDataLayout[1] = Convert.ToByte(trkdata[0][2]);
                            if (_DebugMode) Debug.WriteLine("a.TrkDataLayout[1] =" + Convert.ToChar(a.TrkDataLayout[1]));
                            // Field 0 must be at least 9 characters long: everything from index 9
                            // on is the masked first track, and exactly 9 characters gives an
                            // empty track.
                            a.TrkDecodeResult[0] = Convert.ToByte(trkdata[0][7]);
                            if (_DebugMode) Debug.WriteLine("a.TrkDecodeResult[0] =" + Convert.ToChar(a.TrkDecodeResult[0]));
                            a.TrkLuhnResult[0] = Convert.ToByte(trkdata[0][8]);
                            if (_DebugMode) Debug.WriteLine("a.TrkLuhnResult[0] =" + Convert.ToChar(a.TrkLuhnResult[0]));
                            a.ObfuscatedTrks[0] = trkdata[0].Substring(9);
                            if (_DebugMode) Debug.WriteLine("a.ObfuscatedTrks[0] =" + a.ObfuscatedTrks[0]);
                        }
                        // The odd-numbered fields 1 and 3 hold the encrypted tracks as text. The
                        // MAC split below removes their last 16 characters.
                        a.EncryptedTrks[0] = trkdata[1];
                        if (_DebugMode) Debug.WriteLine("a.EncryptedTrks[0] =" + a.EncryptedTrks[0]);
                        // Fields 2 and 4 start with the decode and Luhn characters, and the rest
                        // is the masked track. "01abc" gives decode 0x30, Luhn 0x31 and track
                        // "abc". An empty field leaves that track's defaults.
                        if (trkdata[2].Length != 0)
                        {
                            a.TrkDecodeResult[1] = Convert.ToByte(trkdata[2][0]);
                            if (_DebugMode) Debug.WriteLine("a.TrkDecodeResult[1] = " + Convert.ToChar(a.TrkDecodeResult[1]));
                            a.TrkLuhnResult[1] = Convert.ToByte(trkdata[2][1]);
                            if (_DebugMode) Debug.WriteLine("a.TrkLuhnResult[1] = " + Convert.ToChar(a.TrkLuhnResult[1]));
                            a.ObfuscatedTrks[1] = trkdata[2].Substring(2);
                            if (_DebugMode) Debug.WriteLine("a.ObfuscatedTrks[1] =" + a.ObfuscatedTrks[1]);
                        }
                        a.EncryptedTrks[1] = trkdata[3];
                        if (_DebugMode) Debug.WriteLine("a.EncryptedTrks[1] =" + a.EncryptedTrks[1]);
                        if (trkdata[4].Length != 0)
                        {
                            a.TrkDecodeResult[2] = Convert.ToByte(trkdata[4][0]);
                            if (_DebugMode) Debug.WriteLine("a.TrkDecodeResult[2] =" + Convert.ToChar(a.TrkDecodeResult[2]));
                            a.TrkLuhnResult[2] = Convert.ToByte(trkdata[4][1]);
                            if (_DebugMode) Debug.WriteLine("a.TrkLuhnResult[2] =" + Convert.ToChar(a.TrkLuhnResult[2]));
                            a.ObfuscatedTrks[2] = trkdata[4].Substring(2);
                            if (_DebugMode) Debug.WriteLine("a.ObfuscatedTrks[2] =" + a.ObfuscatedTrks[2]);
                        }
                        // Field 5 is copied whole into KSN; nothing checks its length.
                        a.KSN = trkdata[5];
                        if (_DebugMode) Debug.WriteLine("a.KSN =" + a.KSN);
                        // Same MAC rule as Format1: each non-empty encrypted track loses its last
                        // 16 characters into TrkMACs.
                        for (int i = 0; i < 3; i++)
                        {
                            if (a.EncryptedTrks[i] == "") continue;
                            a.TrkMACs[i] = a.EncryptedTrks[i].Substring(a.EncryptedTrks[i].Length - 16, 16);
                            if (_DebugMode) Debug.WriteLine("a.TrkMACs[" + i + "] = " + a.TrkMACs[i]);
                            a.EncryptedTrks[i] = a.EncryptedTrks[i].Substring(0, a.EncryptedTrks[i].Length - 16);
                            if (_DebugMode) Debug.WriteLine(" a.EncryptedTrks[" + i + "] =" + a.EncryptedTrks[i]);
                        }
                        // Field 6 is split into dual-track data and a 16-character MAC only when
                        // it is longer than 16 characters; otherwise the break leaves the switch
                        // with DualTrk empty.
                        if (trkdata[6].Length <= 16) break;
                        a.DualTrkMAC = trkdata[6].Substring(trkdata[6].Length - 16, 16);
                        if (_DebugMode) Debug.WriteLine("a.DualTrkMAC" + a.DualTrkMAC);
                        a.DualTrk = trkdata[6].Substring(0, trkdata[6].Length - 16);
                        if (_DebugMode) Debug.WriteLine("a.DualTrk" + a.DualTrk);
                        #endregion
                    }
                    else if (trkdata.Length == 6 && trkdata[0][0] == '<' && trkdata[5][0] == '>')
                    {
                        #region Not TDES and 6
                        // The 6-field layout repeats fields 0 to 4 of the TDES form, but field 5
                        // is the closing '>' field. No key serial number, MAC split or dual track
                        // is read here.
                        if (trkdata[0].Length != 0)
                        {
                            a.TrkDataLayout[0] = Convert.ToByte(trkdata[0][1]);
                            if (_DebugMode) Debug.WriteLine("a.TrkDataLayout[0]" + Convert.ToChar(a.TrkDataLayout[0]));
                            a.TrkDataLayout[1] = Convert.ToByte(trkdata[0][2]);
                            if (_DebugMode) Debug.WriteLine("a.TrkDataLayout[1]" + Convert.ToChar(a.TrkDataLayout[1]));
                            a.TrkDecodeResult[0] = Convert.ToByte(trkdata[0][7]);
                            if (_DebugMode) Debug.WriteLine("a.TrkDecodeResult[0]" + Convert.ToChar(a.TrkDecodeResult[0]));
                            a.TrkLuhnResult[0] = Convert.ToByte(trkdata[0][8]);
                            if (_DebugMode) Debug.WriteLine("a.TrkLuhnResult[0]" + Convert.ToChar(a.TrkLuhnResult[0]));
                            a.ObfuscatedTrks[0] = trkdata[0].Substring(9);
                            if (_DebugMode) Debug.WriteLine("a.ObfuscatedTrks[0]" + a.ObfuscatedTrks[0]);
                        }
                        a.EncryptedTrks[0] = trkdata[1];
                        if (_DebugMode) Debug.WriteLine(" a.EncryptedTrks[0]" + a.EncryptedTrks[0]);
                        if (trkdata[2].Length != 0)
                        {
                            a.TrkDecodeResult[1] = Convert.ToByte(trkdata[2][0]);
                            if (_DebugMode) Debug.WriteLine("a.TrkDecodeResult[1]" + Convert.ToChar(a.TrkDecodeResult[1]));
                            a.TrkLuhnResult[1] = Convert.ToByte(trkdata[2][1]);
                            if (_DebugMode) Debug.WriteLine("a.TrkLuhnResult[1]" + Convert.ToChar(a.TrkLuhnResult[1]));
                            a.ObfuscatedTrks[1] = trkdata[2].Substring(2);
                            if (_DebugMode) Debug.WriteLine("a.ObfuscatedTrks[1]" + a.ObfuscatedTrks[1]);
                        }
                        a.EncryptedTrks[1] = trkdata[3];
                        if (_DebugMode) Debug.WriteLine("a.EncryptedTrks[1]" + a.EncryptedTrks[1]);
                        if (trkdata[4].Length != 0)
                        {
                            a.TrkDecodeResult[2] = Convert.ToByte(trkdata[4][0]);
                            if (_DebugMode) Debug.WriteLine("a.TrkDecodeResult[2]" + Convert.ToChar(a.TrkDecodeResult[2]));
                            a.TrkLuhnResult[2] = Convert.ToByte(trkdata[4][1]);
                            if (_DebugMode) Debug.WriteLine("a.TrkLuhnResult[2]" + Convert.ToChar(a.TrkLuhnResult[2]));
                            a.ObfuscatedTrks[2] = trkdata[4].Substring(2);
                            if (_DebugMode) Debug.WriteLine("a.ObfuscatedTrks[2]" + a.ObfuscatedTrks[2]);
                        }
                        #endregion
                    }
                    else
                    {
                        // Any other field count or missing '<' and '>' markers leaves the empty
                        // result.
                        if (_DebugMode) Debug.WriteLine("ParseTrkData: MSRDataType.Format2: Format Error");
                    }
                    break;
                case MSRDataType.Pkt81:
                    // Pkt81 data is split on '^'. Only the text after the first '^' is parsed.
                    trkdata = Encoding.ASCII.GetString(data).Split('^');
                    // Without any '^' the input is rejected and the defaults stay.
                    if (trkdata.Length < 2)
                    {
                        if (_DebugMode) Debug.WriteLine("ParseTrkData: MSRDataType.Pkt81: Format Error");
                        break;
                    }
                    // With more than one '^', all parts after the first are joined without the '^'
                    // characters. "h^a^b" becomes "ab", and that joined text is what is parsed
                    // further.
                    if (trkdata.Length != 2)
                    {
                        string[] atmptrk = new string[trkdata.Length - 1];
                        for (int i = 0; i < (trkdata.Length - 1); i++)
                            atmptrk[i] = trkdata[i + 1];
                        trkdata = new string[2];
                        trkdata[1] = string.Join("", atmptrk);

                    }
                    // The remaining text is split on the 0x1C separator (char 28) into per-track
                    // parts.
                    trkdata = trkdata[trkdata.Length - 1].Split((char)28);
                    #region ascFormat
                    // A single part is treated as one track stored at index 1. It must hold at
                    // least 2 characters and a '|'. "01abc|DEF" gives decode 0x30, Luhn 0x31,
                    // masked track "abc" and encrypted track "DEF".
                    if (trkdata.Length == 1)
                    {
                        if (trkdata[0] == "" || trkdata[0] == null) break;
                        if (trkdata[0].Length < 2) break;

                        string[] str1 = trkdata[0].Split('|');
                        if (str1.Length < 2) break;
                        a.TrkDecodeResult[1] = Convert.ToByte(str1[0][0]);
                        a.TrkLuhnResult[1] = Convert.ToByte(str1[0][1]);
                        a.ObfuscatedTrks[1] = str1[0].Substring(2);
                        a.EncryptedTrks[1] = str1[1];
                    }
                    else
                    {
                        // With several parts, parts 0 and 1 each hold a masked section and an
                        // encrypted section separated by '|'. This branch also reads part 2, and
                        // under IsTDES part 3, so it expects at least three or four parts.
                        for (int i = 0; i < 2; i++)
                        {
                            // A part shorter than 2 characters stops the track loop. A part
                            // without '|' is skipped, and the next part is still tried.
                            if (trkdata[i].Length < 2)
                                break;
                            string[] str2 = trkdata[i].Split('|');
                            if (str2.Length < 2) continue;
                            a.TrkDecodeResult[i] = Convert.ToByte(str2[0][0]);
                            a.TrkLuhnResult[i] = Convert.ToByte(str2[0][1]);
                            a.ObfuscatedTrks[i] = str2[0].Substring(2);
                            a.EncryptedTrks[i] = str2[1];
                        }
                        // Part 2 holds the third track with no encrypted section, only decode,
                        // Luhn and masked text. An empty part leaves it at the defaults.
                        if (trkdata[2] != "")
                        {
                            // A one-character third part leaves the whole switch here, so the TDES
                            // steps below are not run.
                            if (trkdata[2].Length < 2) break;
                            a.TrkDecodeResult[2] = Convert.ToByte(trkdata[2][0]);
                            a.TrkLuhnResult[2] = Convert.ToByte(trkdata[2][1]);
                            a.ObfuscatedTrks[2] = trkdata[2].Substring(2);
                        }
                        // TDES tails: the key serial number, the per-track MAC split and the dual
                        // track in part 3.
                        if (IsTDES)
                        {
                            // KSN is taken only when there are exactly five parts. Otherwise it
                            // stays empty while the MAC split still runs.
                            if (trkdata.Length == 5)
                                a.KSN = trkdata[4];

                            for (int i = 0; i < 3; i++)
                            {
                                if (a.EncryptedTrks[i] == "") continue;
                                a.TrkMACs[i] = a.EncryptedTrks[i].Substring(a.EncryptedTrks[i].Length - 16, 16);
                                a.EncryptedTrks[i] = a.EncryptedTrks[i].Substring(0, a.EncryptedTrks[i].Length - 16);
                            }

                            // Part 3 must be longer than 16 characters to be split. Its last 16
                            // characters become DualTrkMAC and the rest becomes DualTrk.
                            if (trkdata[3].Length <= 16) break;

                            a.DualTrkMAC = trkdata[3].Substring(trkdata[3].Length - 16, 16);
                            a.DualTrk = trkdata[3].Substring(0, trkdata[3].Length - 16);
                        }
                    }
                    #endregion
                    break;
            }
        }
        /// <summary>
        /// Parses SPad replies where the header holds two-character ASCII hex fields and the track
        /// data follows at offsets computed from those lengths. Each case allocates only the
        /// SPadTrackData fields it fills, so the remaining fields stay as the constructor leaves
        /// them.
        /// </summary>
        public static void SPadParserTrkData(bool IsTDES, MSRDataType type, byte[] data, out SPadTrackData SPada)
        {
            SPada = new SPadTrackData();
            byte[] LenTr = new byte[0];
            int LenTr1 = 0;
            int LenTr2 = 0;
            int LenTr3 = 0;
            int totalLen = 0;
            int EncryptedLenTr1 = 0;
            int EncryptedLenTr2 = 0;
            int EncryptedLenTr3 = 0;
            int totalEncryptedLen = 0;
            // Format1, Format2 and Pkt81 have no case here, and the new SPadTrackData is returned
            // without any field set by this method.
            switch (type)
            {
                case MSRDataType.SPadISO: //標準磁條卡，ISO 7813，OTA PAD TDES Format 1
                    SPada.Field3 = new byte[2];
                    SPada.Field5 = new byte[2];
                    SPada.Field6 = new byte[2];
                    SPada.Field7 = new byte[2];
                    SPada.Field8 = new byte[2];
                    SPada.Field9 = new byte[2];
                    // The header is read from fixed positions: Field3 at 6, the three track
                    // lengths at 10, 12 and 14, and two status fields at 16 and 18. Clear track
                    // data begins at 20.
                    Array.Copy(data, 6, SPada.Field3, 0, 2);
                    Array.Copy(data, 10, SPada.Field5, 0, 2);
                    Array.Copy(data, 12, SPada.Field6, 0, 2);
                    Array.Copy(data, 14, SPada.Field7, 0, 2);
                    Array.Copy(data, 16, SPada.Field8, 0, 2);
                    Array.Copy(data, 18, SPada.Field9, 0, 2);

                    // A length field is two hex characters turned into one byte and then into an
                    // int. "25" gives 0x25, which is 37. A non-hex character makes
                    // HexStringToByteArray throw FormatException.
                    LenTr = HexStringToByteArray(Encoding.ASCII.GetString(SPada.Field5));
                    LenTr1 = int.Parse(Convert.ToString(LenTr[0], 10));
                    // The encrypted length rounds the clear length up to a multiple of 8 and
                    // doubles it, one hex pair per byte. 37 gives (37 + 3) * 2 = 80, 40 gives 80,
                    // and 0 gives 0.
                    if (LenTr1 % 8 != 0)
                        EncryptedLenTr1 = (LenTr1 + (8 - LenTr1 % 8)) * 2;
                    else
                        EncryptedLenTr1 = LenTr1 * 2;
                    LenTr = HexStringToByteArray(Encoding.ASCII.GetString(SPada.Field6));
                    LenTr2 = int.Parse(Convert.ToString(LenTr[0], 10));
                    if (LenTr2 % 8 != 0)
                        EncryptedLenTr2 = (LenTr2 + (8 - LenTr2 % 8)) * 2;
                    else
                        EncryptedLenTr2 = LenTr2 * 2;
                    LenTr = HexStringToByteArray(Encoding.ASCII.GetString(SPada.Field7));
                    LenTr3 = int.Parse(Convert.ToString(LenTr[0], 10));
                    if (LenTr3 % 8 != 0)
                        EncryptedLenTr3 = (LenTr3 + (8 - LenTr3 % 8)) * 2;
                    else
                        EncryptedLenTr3 = LenTr3 * 2;

                    // Only the second character of Field8 is used, as a hex digit whose low three
                    // bits keep the clear lengths of tracks 1, 2 and 3. "05" keeps tracks 1 and 3
                    // and sets LenTr2 to 0.
                    string status1 = Encoding.ASCII.GetString(SPada.Field8).Substring(1, 1);
                    byte[] b1 = HexStringToByteArray("0" + status1);

                    if (!((b1[0] & 0x01) == 0x01))
                        LenTr1 = 0;
                    if (!((b1[0] & 0x02) == 0x02))
                        LenTr2 = 0;
                    if (!((b1[0] & 0x04) == 0x04))
                        LenTr3 = 0;


                    // Field9's second character masks the encrypted lengths the same way. The
                    // encrypted lengths were computed before the clear lengths were masked, so
                    // each kind of data is kept or dropped only by its own status bit.
                    string status2 = Encoding.ASCII.GetString(SPada.Field9).Substring(1, 1);
                    byte[] b2 = HexStringToByteArray("0" + status2);

                    if (!((b2[0] & 0x01) == 0x01))
                    {
                        EncryptedLenTr1 = 0;
                        if (_DebugMode) Debug.WriteLine("EncryptedLenTr1 = 0");
                    }
                    if (!((b2[0] & 0x02) == 0x02))
                    {
                        EncryptedLenTr2 = 0;
                        if (_DebugMode) Debug.WriteLine("EncryptedLenTr2 = 0");
                    }
                    if (!((b2[0] & 0x04) == 0x04))
                    {
                        EncryptedLenTr3 = 0;
                        if (_DebugMode) Debug.WriteLine("EncryptedLenTr3 = 0");
                    }

                    // The clear tracks sit back to back from offset 20, using the masked lengths.
                    // A dropped track takes no space, and the next track starts right after the
                    // previous one.
                    SPada.Field10 = new byte[LenTr1];
                    SPada.Field11 = new byte[LenTr2];
                    SPada.Field12 = new byte[LenTr3];
                    Array.Copy(data, 20, SPada.Field10, 0, LenTr1);
                    Array.Copy(data, 20 + LenTr1, SPada.Field11, 0, LenTr2);
                    Array.Copy(data, 20 + LenTr1 + LenTr2, SPada.Field12, 0, LenTr3);

                    if (_DebugMode) Debug.WriteLine("Field10 = " + Encoding.ASCII.GetString(SPada.Field10));
                    if (_DebugMode) Debug.WriteLine("Field11 = " + Encoding.ASCII.GetString(SPada.Field11));
                    if (_DebugMode) Debug.WriteLine("Field12 = " + Encoding.ASCII.GetString(SPada.Field12));

                    SPada.Field13 = new byte[EncryptedLenTr1];
                    SPada.Field14 = new byte[EncryptedLenTr2];
                    SPada.Field15 = new byte[EncryptedLenTr3];

                    if (_DebugMode) Debug.WriteLine("LenTr1 = " + LenTr1);
                    if (_DebugMode) Debug.WriteLine("LenTr2 = " + LenTr2);
                    if (_DebugMode) Debug.WriteLine("LenTr3 = " + LenTr3);
                    if (_DebugMode) Debug.WriteLine("EncryptedLenTr1 = " + EncryptedLenTr1);
                    if (_DebugMode) Debug.WriteLine("EncryptedLenTr2 = " + EncryptedLenTr2);
                    if (_DebugMode) Debug.WriteLine("EncryptedLenTr3 = " + EncryptedLenTr3);

                    totalLen = LenTr1 + LenTr2 + LenTr3;
                    // Encrypted tracks follow the clear data in the same order, again back to
                    // back, starting at 20 plus the total clear length.
                    Array.Copy(data, 20 + totalLen, SPada.Field13, 0, EncryptedLenTr1);
                    Array.Copy(data, 20 + totalLen + EncryptedLenTr1, SPada.Field14, 0, EncryptedLenTr2);
                    Array.Copy(data, 20 + totalLen + EncryptedLenTr1 + EncryptedLenTr2, SPada.Field15, 0, EncryptedLenTr3);

                    totalEncryptedLen = EncryptedLenTr1 + EncryptedLenTr2 + EncryptedLenTr3;
                    SPada.Field19 = new byte[20];
                    SPada.Field20 = new byte[20];
                    
                    if (_DebugMode) Debug.WriteLine("Data total = " + data.Length);
                    if (_DebugMode) Debug.WriteLine("totalLen = " + totalLen);
                    if (_DebugMode) Debug.WriteLine("totalEncryptedLen = " + totalEncryptedLen);
                    if (_DebugMode) Debug.WriteLine("KSN start = " + (20 + totalLen + totalEncryptedLen + 140));
                    // Field19 and Field20 are counted from the end of the buffer, not from the
                    // track data. In a 300-byte buffer they cover 253 to 272 and 273 to 292, and
                    // the last 7 bytes are not read.
                    Array.Copy(data, data.Length - 47, SPada.Field19, 0, 20);
                    Array.Copy(data, data.Length - 27, SPada.Field20, 0, 20);
                    break;
                case MSRDataType.OriginalSPadISO: //標準磁條卡，ISO 7813，非TDES方式
                    SPada.Field3 = new byte[2];
                    SPada.Field4 = new byte[2];
                    SPada.Field5 = new byte[2];
                    SPada.Field6 = new byte[2];
                    SPada.Field7 = new byte[2];
                    // This layout has no status fields: Field4 takes offset 8, the lengths stay at
                    // 10, 12 and 14, and the track data starts earlier, at 16.
                    Array.Copy(data, 6, SPada.Field3, 0, 2);
                    Array.Copy(data, 8, SPada.Field4, 0, 2);
                    Array.Copy(data, 10, SPada.Field5, 0, 2);
                    Array.Copy(data, 12, SPada.Field6, 0, 2);
                    Array.Copy(data, 14, SPada.Field7, 0, 2);
                    Debug.WriteLine("SPada.Field4 = " + Encoding.ASCII.GetString(SPada.Field4));
                    LenTr = HexStringToByteArray(Encoding.ASCII.GetString(SPada.Field5));
                    LenTr1 = int.Parse(Convert.ToString(LenTr[0], 10));
                    if (LenTr1 % 8 != 0)
                        EncryptedLenTr1 = (LenTr1 + (8 - LenTr1 % 8)) * 2;
                    else
                        EncryptedLenTr1 = LenTr1 * 2;
                    LenTr = HexStringToByteArray(Encoding.ASCII.GetString(SPada.Field6));
                    LenTr2 = int.Parse(Convert.ToString(LenTr[0], 10));
                    if (LenTr2 % 8 != 0)
                        EncryptedLenTr2 = (LenTr2 + (8 - LenTr2 % 8)) * 2;
                    else
                        EncryptedLenTr2 = LenTr2 * 2;
                    LenTr = HexStringToByteArray(Encoding.ASCII.GetString(SPada.Field7));
                    LenTr3 = int.Parse(Convert.ToString(LenTr[0], 10));
                    if (LenTr3 % 8 != 0)
                        EncryptedLenTr3 = (LenTr3 + (8 - LenTr3 % 8)) * 2;
                    else
                        EncryptedLenTr3 = LenTr3 * 2;
                    if (_DebugMode) Debug.WriteLine("Data total = " + data.Length);
                    if (_DebugMode) Debug.WriteLine("LenTr1 = " + LenTr1);
                    if (_DebugMode) Debug.WriteLine("LenTr2 = " + LenTr2);
                    if (_DebugMode) Debug.WriteLine("LenTr3 = " + LenTr3);
                    if (_DebugMode) Debug.WriteLine("EncryptedLenTr1 = " + EncryptedLenTr1);
                    if (_DebugMode) Debug.WriteLine("EncryptedLenTr2 = " + EncryptedLenTr2);
                    if (_DebugMode) Debug.WriteLine("EncryptedLenTr3 = " + EncryptedLenTr3);

                    SPada.Field8 = new byte[LenTr1];
                    SPada.Field9 = new byte[LenTr2];
                    SPada.Field10 = new byte[LenTr3];
                    // Clear tracks are copied back to back from 16 with their full header lengths,
                    // since no status bits mask them.
                    Array.Copy(data, 16, SPada.Field8, 0, LenTr1);
                    Array.Copy(data, 16 + LenTr1, SPada.Field9, 0, LenTr2);
                    Array.Copy(data, 16 + LenTr1 + LenTr2, SPada.Field10, 0, LenTr3);
                    if (_DebugMode) Debug.WriteLine("Field8 = " + Encoding.ASCII.GetString(SPada.Field8));
                    if (_DebugMode) Debug.WriteLine("Field9 = " + Encoding.ASCII.GetString(SPada.Field9));
                    if (_DebugMode) Debug.WriteLine("Field10 = " + Encoding.ASCII.GetString(SPada.Field10));

                    SPada.Field11 = new byte[EncryptedLenTr1];
                    SPada.Field12 = new byte[EncryptedLenTr2];
                    // Only the first two encrypted tracks are copied into Field11 and Field12.
                    // Field13 is set to an empty array.
                    SPada.Field13 = new byte[0];
                    totalLen = LenTr1 + LenTr2 + LenTr3;
                    Array.Copy(data, 16 + totalLen, SPada.Field11, 0, EncryptedLenTr1);
                    Array.Copy(data, 16 + totalLen + EncryptedLenTr1, SPada.Field12, 0, EncryptedLenTr2);
                    if (_DebugMode) Debug.WriteLine("Field11 = " + Encoding.ASCII.GetString(SPada.Field11));
                    if (_DebugMode) Debug.WriteLine("Field12 = " + Encoding.ASCII.GetString(SPada.Field12));
                    if (_DebugMode) Debug.WriteLine("Field13 = " + Encoding.ASCII.GetString(SPada.Field13));
                    SPada.Field15 = new byte[20];
                    totalEncryptedLen = EncryptedLenTr1 + EncryptedLenTr2 + EncryptedLenTr3;
                    if (_DebugMode) Debug.WriteLine("Data total = " + data.Length);
                    if (_DebugMode) Debug.WriteLine("totalLen = " + totalLen);
                    if (_DebugMode) Debug.WriteLine("totalEncryptedLen = " + totalEncryptedLen);
                    if (_DebugMode) Debug.WriteLine("KSN Start byte = " + (16 + totalLen + totalEncryptedLen + 20 * 4));
                    // Field15 is the 20 bytes starting 27 bytes before the end, the same
                    // end-relative slot as Field20 in the SPadISO case.
                    Array.Copy(data, data.Length - 27, SPada.Field15, 0, 20);
                    break;
                case MSRDataType.SPadnon: //標準磁條卡，Non-ISO7813，OTA PAD TDES Format 2
                    SPada.Field3 = new byte[2];
                    SPada.Field5 = new byte[2];
                    SPada.Field6 = new byte[2];
                    SPada.Field7 = new byte[2];
                    // Same header positions as SPadISO without the status fields. Only the clear
                    // tracks are extracted, and their lengths are used without padding.
                    Array.Copy(data, 6, SPada.Field3, 0, 2);
                    Array.Copy(data, 10, SPada.Field5, 0, 2);
                    Array.Copy(data, 12, SPada.Field6, 0, 2);
                    Array.Copy(data, 14, SPada.Field7, 0, 2);
                    LenTr = HexStringToByteArray(Encoding.ASCII.GetString(SPada.Field5));
                    LenTr1 = int.Parse(Convert.ToString(LenTr[0], 10));
                    LenTr = HexStringToByteArray(Encoding.ASCII.GetString(SPada.Field6));
                    LenTr2 = int.Parse(Convert.ToString(LenTr[0], 10));
                    LenTr = HexStringToByteArray(Encoding.ASCII.GetString(SPada.Field7));
                    LenTr3 = int.Parse(Convert.ToString(LenTr[0], 10));

                    SPada.Field10 = new byte[LenTr1];
                    SPada.Field11 = new byte[LenTr2];
                    SPada.Field12 = new byte[LenTr3];
                    // Clear tracks start at 20, leaving offsets 16 to 19 unread in this layout.
                    Array.Copy(data, 20, SPada.Field10, 0, LenTr1);
                    Array.Copy(data, 20 + LenTr1, SPada.Field11, 0, LenTr2);
                    Array.Copy(data, 20 + LenTr1 + LenTr2, SPada.Field12, 0, LenTr3);
                    break;
                case MSRDataType.OriginalSPadnon: //標準磁條卡，Non-ISO7813，非TDES方式
                    SPada.Field3 = new byte[2];
                    SPada.Field5 = new byte[2];
                    SPada.Field6 = new byte[2];
                    SPada.Field7 = new byte[2];
                    // Same header as SPadnon, but the clear tracks are stored in Field8 to Field10
                    // and start at 16.
                    Array.Copy(data, 6, SPada.Field3, 0, 2);
                    Array.Copy(data, 10, SPada.Field5, 0, 2);
                    Array.Copy(data, 12, SPada.Field6, 0, 2);
                    Array.Copy(data, 14, SPada.Field7, 0, 2);
                    LenTr = HexStringToByteArray(Encoding.ASCII.GetString(SPada.Field5));
                    LenTr1 = int.Parse(Convert.ToString(LenTr[0], 10));
                    LenTr = HexStringToByteArray(Encoding.ASCII.GetString(SPada.Field6));
                    LenTr2 = int.Parse(Convert.ToString(LenTr[0], 10));
                    LenTr = HexStringToByteArray(Encoding.ASCII.GetString(SPada.Field7));
                    LenTr3 = int.Parse(Convert.ToString(LenTr[0], 10));

                    SPada.Field8 = new byte[LenTr1];
                    SPada.Field9 = new byte[LenTr2];
                    SPada.Field10 = new byte[LenTr3];
                    // Tracks are taken back to back from 16 using the unpadded header lengths.
                    Array.Copy(data, 16, SPada.Field8, 0, LenTr1);
                    Array.Copy(data, 16 + LenTr1, SPada.Field9, 0, LenTr2);
                    Array.Copy(data, 16 + LenTr1 + LenTr2, SPada.Field10, 0, LenTr3);
                    break;
                case MSRDataType.SPadKBD: //標準磁條卡，ISO 7813，OTA PAD TDES Format 1，KBD輸出
                    SPada.Field3 = new byte[2];
                    SPada.Field5 = new byte[2];
                    SPada.Field6 = new byte[2];
                    SPada.Field7 = new byte[2];
                    // Same header and clear-track extraction as SPadISO but without status
                    // masking. From the encrypted data only the second track is kept.
                    Array.Copy(data, 6, SPada.Field3, 0, 2);
                    Array.Copy(data, 10, SPada.Field5, 0, 2);
                    Array.Copy(data, 12, SPada.Field6, 0, 2);
                    Array.Copy(data, 14, SPada.Field7, 0, 2);
                    LenTr = HexStringToByteArray(Encoding.ASCII.GetString(SPada.Field5));
                    LenTr1 = int.Parse(Convert.ToString(LenTr[0], 10));
                    if (LenTr1 % 8 != 0)
                        EncryptedLenTr1 = (LenTr1 + (8 - LenTr1 % 8)) * 2;
                    else
                        EncryptedLenTr1 = LenTr1 * 2;
                    LenTr = HexStringToByteArray(Encoding.ASCII.GetString(SPada.Field6));
                    LenTr2 = int.Parse(Convert.ToString(LenTr[0], 10));
                    if (LenTr2 % 8 != 0)
                        EncryptedLenTr2 = (LenTr2 + (8 - LenTr2 % 8)) * 2;
                    else
                        EncryptedLenTr2 = LenTr2 * 2;
                    LenTr = HexStringToByteArray(Encoding.ASCII.GetString(SPada.Field7));
                    LenTr3 = int.Parse(Convert.ToString(LenTr[0], 10));
                    if (LenTr3 % 8 != 0)
                        EncryptedLenTr3 = (LenTr3 + (8 - LenTr3 % 8)) * 2;
                    else
                        EncryptedLenTr3 = LenTr3 * 2;

                    SPada.Field10 = new byte[LenTr1];
                    SPada.Field11 = new byte[LenTr2];
                    SPada.Field12 = new byte[LenTr3];
                    Array.Copy(data, 20, SPada.Field10, 0, LenTr1);
                    Array.Copy(data, 20 + LenTr1, SPada.Field11, 0, LenTr2);
                    Array.Copy(data, 20 + LenTr1 + LenTr2, SPada.Field12, 0, LenTr3);

                    totalLen = LenTr1 + LenTr2 + LenTr3;
                    SPada.Field14 = new byte[EncryptedLenTr2];
                    // Field14 starts after all clear tracks plus the padded length of encrypted
                    // track 1, so that track's slot is skipped without being copied.
                    Array.Copy(data, 20 + totalLen + EncryptedLenTr1, SPada.Field14, 0, EncryptedLenTr2);

                    SPada.Field20 = new byte[20];
                    // Field20 uses the same end-relative position as in the other TDES layouts: 20
                    // bytes ending 7 bytes before the buffer end.
                    Array.Copy(data, data.Length - 27, SPada.Field20, 0, 20);
                    break;
                case MSRDataType.OriginalSPadKBD: //標準磁條卡，ISO 7813，非TDES方式，KBD輸出
                    SPada.Field3 = new byte[2];
                    SPada.Field9 = new byte[2];
                    // Only two header fields are read here. Field9 at offset 18 gives the single
                    // track length used.
                    Array.Copy(data, 6, SPada.Field3, 0, 2);
                    Array.Copy(data, 18, SPada.Field9, 0, 2);
                    // "13" gives 0x13, which is 19. Padding makes (19 + 5) * 2 = 48, so Field10 is
                    // data[20] through data[67].
                    LenTr = HexStringToByteArray(Encoding.ASCII.GetString(SPada.Field9));
                    LenTr2 = int.Parse(Convert.ToString(LenTr[0], 10));
                    if (LenTr2 % 8 != 0)
                        EncryptedLenTr2 = (LenTr2 + (8 - LenTr2 % 8)) * 2;
                    else
                        EncryptedLenTr2 = LenTr2 * 2;
                    if (_DebugMode) Debug.WriteLine("EncryptedLenTr2 = " + EncryptedLenTr2);

                    SPada.Field10 = new byte[EncryptedLenTr2];
                    // Field10 holds the padded hex data itself, starting directly at offset 20
                    // with no clear track before it.
                    Array.Copy(data, 20, SPada.Field10, 0, EncryptedLenTr2);
                    if (_DebugMode) Debug.WriteLine("Field10 = " + Encoding.ASCII.GetString(SPada.Field10));
                    SPada.Field15 = new byte[20];
                    if (_DebugMode) Debug.WriteLine("Data total = " + data.Length);
                    // Field15 again comes from the fixed end-relative slot 27 bytes before the
                    // end.
                    Array.Copy(data, data.Length - 27, SPada.Field15, 0, 20);
                    break;
            }
        }
        /// <summary>
        /// 讀取指定的DUKPT Key Set是否已Load key成功，並可查詢key指定資訊
        /// </summary>
        /// <param name="KeySet"></param>
        /// <param name="QueryInfo">0:只查詢指定key set是否成功load，1:查詢該key set存放key的詳細資訊</param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public int CheckDUKPTKeySet(int KeySet, bool QueryInfo, out byte[] buffer)
        {
            buffer = null;
            // The payload is the key set number as decimal text, followed by "1" when QueryInfo is
            // set. KeySet 2 with QueryInfo gives "21", and without it "2".
            return this.Getter(PktType.STX, Encoding.ASCII.GetBytes("98"), Encoding.ASCII.GetBytes(KeySet + (QueryInfo ? "1" : "")), out buffer);
        }
        /// <summary>
        /// 檢查TDES Master Key是否已Load key成功，並可查詢key指定資訊
        /// </summary>
        /// <param name="KeyID">指定的KeyID，若為空，則表示要讀取設備目前用來操作的KeyID</param>
        /// <param name="QueryInfo">0:只查詢指定key set是否成功load，1:查詢該key set存放key的詳細資訊</param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public int CheckMasterKey(string KeyID, bool QueryInfo, out byte[] buffer)
        {
            buffer = null;
            // The key ID and optional "1" go out on SI command "04". A null KeyID concatenates as
            // an empty string, which sends just "1" or nothing.
            return this.Getter(PktType.SI, Encoding.ASCII.GetBytes("04"), Encoding.ASCII.GetBytes(KeyID + (QueryInfo ? "1" : "")), out buffer);
        }
        /// <summary>
        /// 取得TDES或非TDES加密模式狀態
        /// </summary>
        /// <param name="IsTDES">True=TDES加密模式，False=single DES加密模式</param>
        /// <returns></returns>
        public int GetEncryptingMode(out bool IsTDES)
        {
            byte[] TxPackage = null;
            IsTDES = false;
            // Queries the mode with STX "Q7". Any nonzero Getter result is returned unchanged with
            // IsTDES left false.
            int r = this.Getter(PktType.STX, Encoding.ASCII.GetBytes("Q7"), Encoding.ASCII.GetBytes(""), out TxPackage);
            if (r != 0)
                return r;
            // Only a 3-byte reply whose third byte is 0x31 sets IsTDES. Any other reply shape
            // still returns 0 with IsTDES false.
            if (TxPackage != null && TxPackage.Length == 3)
                IsTDES = (TxPackage[2] == 0x31);
            return 0;
        }
        /// <summary>
        /// Check whitelist type and version
        /// </summary>
        /// <param name="RcvData"></param>
        /// <returns></returns>
        public int ppGetWhiteListMAC(out byte[] RcvData)
        {
            RcvData = new byte[0];

            // The write result is not examined here. The next byte read decides whether the device
            // accepted the "EF" packet.
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("EF"), Encoding.ASCII.GetBytes(""));

            // An EOT byte maps to PacketNotAccepted. Any other byte is passed over, and the reply
            // packet is read next.
            ret = ReadByte();
            if (ret == EOT)
                return PacketNotAccepted;

            // On a read error ErasePort(1) runs before the error code is returned, and no ACK is
            // sent.
            ret = ReadPacket(out RcvData, PktType.STX);
            if (ret < 0)
            {
                ErasePort(1);
                return ret;
            }

            // Success returns the reply's byte count, not 0, so callers must treat any
            // non-negative value as success. ACK is sent only on this path.
            ret = RcvData.Length;
            SioPutc(ACK);

            return ret;
        }

        /// <summary>
        /// Load whitelist for SPad.
        /// ♦  Packet Type,whitelist version: “.S1”
        /// ♦  Packet Type, secondary version: “.S2”
        /// ♦  Packet Type, all data are poured: “.SP” then Sequence No., MAC is set to “0”, Data(hex)
        /// </summary>
        /// <param name="pkg_type">set last packet type</param>
        /// <param name="seq_no">set last sequence no</param>
        /// <param name="strMAC">set TDES mac,if no MAC set NULL</param>
        /// <param name="strWhiteList">25 digits Data, see user guide/programming manual p7-24~p7-26</param>
        /// <param name="RcvData">set RcvData byte[],get return data info</param>
        /// <returns></returns>
        public int ppLoadWhiteList(int pkg_type, int seq_no, string strMAC, string strWhiteList, out byte[] RcvData)
        {
            RcvData = new byte[0];

            int ret;
            string tmpStr;
            // The text is ".", the packet type and the sequence number as decimal text, the MAC
            // when given, then 0x1C and the list data. pkg_type 2, seq_no 5 and strMAC "0" give
            // ".250" + FS + data.
            if (strMAC == null)
                tmpStr = "." + Convert.ToString(pkg_type) + Convert.ToString(seq_no) + charStr(0x1C) + strWhiteList;
            else
                tmpStr = "." + Convert.ToString(pkg_type) + Convert.ToString(seq_no) + strMAC + charStr(0x1C) + strWhiteList;

            // Uses the same write, EOT check, read, ACK sequence as ppGetWhiteListMAC, with
            // command "ED".
            ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("ED"), Encoding.ASCII.GetBytes(tmpStr));

            ret = ReadByte();
            if (ret == EOT)
                return PacketNotAccepted;

            ret = ReadPacket(out RcvData, PktType.STX);
            if (ret < 0)
            {
                ErasePort(1);
                return ret;
            }

            ret = RcvData.Length;
            SioPutc(ACK);

            return ret;
        }
        /// <summary>
        /// 變更目前預設操作的DUKPT key set index，
        /// </summary>
        /// <param name="KeySet"></param>
        /// <returns></returns>
        public int SelectDUKPTKeySet(int KeySet)
        {
            // The key set number is part of the command code itself, not the payload.
            byte[] TxPackage = new byte[0];

            // The reply is read into TxPackage and must echo "96" plus the key set number.
            int r = this.Getter(PktType.STX, Encoding.ASCII.GetBytes("96" + KeySet), Encoding.ASCII.GetBytes(""), out TxPackage);
            // Failure is ExecFail for a nonzero result, a null reply, or a reply that is not
            // exactly the echoed code. KeySet 3 sends "963" and needs the reply "963".
            if (r != 0 || TxPackage == null)
                return this.ExecFail;
            if (string.Compare(Encoding.ASCII.GetString(TxPackage), "96" + KeySet) == 0)
                return 0;
            return this.ExecFail;
        }
        /// <summary>
        /// LOAD DUKPT Initial key
        /// </summary>
        /// <param name="KeySet">Initial Key number 0~7</param>
        /// <param name="tr31bundle">TR31 Bundle for Initial Key, 最長128 bytes</param>
        /// <param name="buffer">回傳封包FSTX or 字串, see Data Mode Appendix Part VI, 8.x</param>
        /// <returns></returns>
        public int SetDUKPTInitialKey(int KeySet, string tr31bundle, out byte[] buffer)
        {
            buffer = null;
            // Only key sets 0 to 7 are sent. Anything else returns ExecFail with no I/O and a null
            // buffer.
            if (KeySet < 0 || KeySet > 7)
                return this.ExecFail;

            // Key set 0 uses command "90" with the bundle alone. Sets 1 to 7 use "94" with the
            // bundle, 0x1C and the set digit, so KeySet 5 sends bundle + FS + "5".
            return this.Getter(PktType.STX,
                               Encoding.ASCII.GetBytes(KeySet == 0 ? "90" : "94"),
                               Encoding.ASCII.GetBytes(tr31bundle + (KeySet == 0 ? "" : ((char)0x1c).ToString() + KeySet)),
                               out buffer);

        }
        /// <summary>
        /// 設定SPad是否TDES加密或是single DES加密模式
        /// </summary>
        /// <param name="IsTDES">True=TDES加密模式，False=single DES加密模式</param>
        /// <returns></returns>
        public int SetEncryptingMode(bool IsTDES, out byte[] buffer)
        {
            buffer = null;
            // The mode goes out on STX "Q6" as ".1" for TDES or ".0" otherwise. GetEncryptingMode
            // reads it back with "Q7".
            return this.Getter(PktType.STX, Encoding.ASCII.GetBytes("Q6"), Encoding.ASCII.GetBytes(
                                                                                                                "." + (IsTDES ? "1" : "0")), out buffer);
        }
        /// <summary>
        /// 放key
        /// </summary>
        /// <param name="tr31bundle">TR31 Bundle for Ground Key(或是 Master Key), TR31 Bundle size必須小於128 byte,若解出的key長度為32byte,則啟用TDES模式，若解出的key長度8byte,則啟用DES模式</param>
        /// <param name="buffer">回傳封包STX 或 SI Packet或string, see Data Mode Appendix Part VII</param>
        /// <returns></returns>
        public int SetMasterKey(string tr31bundle, out byte[] buffer)
        {
            buffer = null;
            // A null bundle is replaced by an empty payload on SI command "02".
            return this.Getter(PktType.SI, Encoding.ASCII.GetBytes("02"), Encoding.ASCII.GetBytes(tr31bundle ?? ""), out buffer);

        }
        /// <summary>
        /// 用來測試source接受端LRC and tr31 bundle相關資訊，回傳資料請參考Data Mode手冊Appendix Part VI section1.3 all sub-sections
        /// </summary>
        /// <param name="IsDebit">=True：Debit, False: Credit</param>
        /// <param name="Account">8~19 digits in ASCII form</param>
        /// <param name="Amount">4~8 digits in ASCII form</param>
        /// <param name="buffer">回傳的STX格式封包</param>
        /// <returns></returns>
        public int TestDUKPT(bool IsDebit, string Account, string Amount, out byte[] buffer)
        {
            buffer = null;
            // Account must be 8 to 19 characters, all decimal digits. A null Account or Amount
            // throws on the Length check.
            if (!(Account.Length >= 8 && Account.Length <= 19) ||
                !Regex.IsMatch(Account, @"^\d+$")) return this.ExecFail;
            // Amount is checked only for length, 4 to 8 characters, not for digits.
            if (Amount.Length < 4 || Amount.Length > 8) return this.ExecFail;

            // The payload is the account, 0x1C, 'D' or 'C', then the amount. Credit for "12345678"
            // and "1000" sends "12345678" + FS + "C1000".
            return this.Getter(PktType.STX, Encoding.ASCII.GetBytes("76"), Encoding.ASCII.GetBytes(Account + (char)0x1c + (IsDebit ? "D" : "C") + Amount), out buffer);
        }
        /// <summary>
        /// Convert hex string to byte[]
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static byte[] HexStringToByteArray(String hex)
        {
            // Every even index starts a two-character hex pair, so "1A0F" gives {0x1A, 0x0F}, in
            // either letter case. An odd-length string makes the last Substring throw, and a
            // non-hex pair throws FormatException.
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }
        /// <summary>
        /// Convert Byte[] to string
        /// </summary>
        /// <param name="ba"></param>
        /// <returns></returns>
        public static string ByteArrayToString(byte[] ba)
        {
            // Writes each byte as two lowercase hex digits: {0x1A, 0x0F} gives "1a0f", which
            // HexStringToByteArray turns back into the same bytes.
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:x2}", b);
            return hex.ToString();
        }
        #endregion

        #region Command List
        /// <summary>
        /// Admin Key control to reset及power-on management登入功能 .設定開啟或關閉此功能
        /// </summary>
        /// <param name="flag">=ON,Flag=0:開啟 reset key及power-on登入 = OFF,Flag=1: 關閉 reset key及power-on登入</param>
        /// <returns>回傳值Success for success, Err_UnSupported for not supported, other value for failure.</returns>
        public int ControlAdminkey(int flag, out byte[] OutputData)
        {
            OutputData = new byte[0];
            // The QM settings share one shape: STX command "QM" plus a two-digit option number
            // through Getter. An int flag is sent as its decimal text, so 1 becomes "1".
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM02"), Encoding.ASCII.GetBytes("" + flag), out OutputData);
        }

        /// <summary>
        /// 控制於display顯示之前，是否電磁捲片
        /// </summary>
        /// <param name="flag">0: disabled ,1: enabled</param>
        /// <returns></returns>
        public int DisplayExpDate(int flag, out byte[] OutputData)
        {
            OutputData = new byte[0];
            // Option "QM08": the flag is sent as its decimal text.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM08"), Encoding.ASCII.GetBytes("" + flag), out OutputData);
        }

        /// <summary>
        /// Encrypt Option Setting
        /// </summary>
        /// <param name="inputData">2 bytes data, see Data Mode document.</param>
        /// <returns>回傳值Success for success, Err_UnSupported for not supported, other value for failure.</returns>
        public int EncryptOptionSetting(byte[] inputData, out byte[] OutputData)
        {
            OutputData = new byte[0];
            // inputData goes straight to Getter as the "QM10" payload, so its two bytes must
            // already be in device form.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM10"), inputData, out OutputData);
        }

        /// <summary>
        /// Hash前軌處理
        /// </summary>
        /// <param name="flag">=Hash_Track1_Data, flag=0 :deactivate Track 1 hashing ; =Hash_Track1_Data, flag=1 :activate Track 1 hashing</param>
        /// <param name="OutputData"></param>
        /// <returns></returns>
        public int HashOption(int flag, out byte[] OutputData)
        {
            OutputData = new byte[0];
            // Option "QM09": 0 and 1 are sent as the characters "0" and "1".
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM09"), Encoding.ASCII.GetBytes("" + flag), out OutputData);
        }

        /// <summary>
        /// 設定MSR lead-in check digits after cardholder name
        /// </summary>
        /// <param name="inputData">
        /// =Track 1 = i.e. Track1 first 7 digits,Track2 = i.e. Track2 first 5 digits,Track3 = i.e. Track3 first 5 digits
        /// =range 0 to 4 : 0: None, but at least one byte of digit must be configured for the specified track.;
        /// 1: Display the 2-digit special purpose code.( The first check digit is 0xE600 and the second digit is 0x6C00. );
        /// 2~4 : Inform merchant lead-in digit for subsequent payment transaction ( This will indicate the lead-in digits after the printed cardholder name.)."
        /// </param>
        /// <param name="OutputData"></param>
        /// <returns>回傳值Success for success, Err_UnSupported for not supported, other value for failure.</returns>
        public int LeadingPANDigittoDisplay(byte[] inputData, out byte[] OutputData)
        {
            OutputData = new byte[0];
            // The caller's byte array is passed unchanged as the "QM05" payload.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM05"), inputData, out OutputData);
        }
        /// <summary>
        /// 設定Mask的字母
        /// </summary>
        /// <param name="inputData">
        /// =digit : 為ASCII 0x30~ 0x39
        /// =asterisk : 0x2A
        /// =Whitespace : 0x20
        /// </param>
        /// <param name="OutputData"></param>
        /// <returns>回傳值Success for success, Err_UnSupported for not supported, other value for failure.</returns>
        public int MaskCharacter(byte[] inputData, out byte[] OutputData)
        {
            OutputData = new byte[0];
            // The mask character bytes are passed unchanged as the "QM07" payload.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM07"), inputData, out OutputData);
        }

        /// <summary>
        /// 依Track設定mask縮寫
        /// </summary>
        /// <param name="inputData">3byte ,word對應Track1,Track2,Track3
        /// =Track 1 : 6 digits without lead-in & lead-out digits
        /// =Track 2 : All digits without lead-in & lead-out digits
        /// =Track 3 : All digits without lead-in & lead-out digits
        /// </param>
        /// <returns></returns>
        public int MaskOption(byte[] inputData, out byte[] OutputData)
        {
            OutputData = new byte[0];
            // The three per-track bytes are passed unchanged as the "QM11" payload.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM11"), inputData, out OutputData);
        }
        /// <summary>
        /// MSR Track數據輸出控制
        /// </summary>
        /// <param name="flag">=desiredOutput, 0=stop, 1=request ones, 2=continuous</param>
        /// <returns>
        /// int =Success，回傳的是Good read，有資料
        /// =Err_UnSupported,不支援
        /// 其他Error Code
        /// </returns>
        public int MsrTrkOutputCtrl(int flag)
        {
            // Only writes "Q4" with the flag's decimal text and returns the write result. No reply
            // is read here, so any track data that follows must be read by the caller.
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Q4"), Encoding.ASCII.GetBytes(flag + ""));
            return ret;
        }

        /// <summary>
        /// 自定義Track後綴
        /// </summary>
        /// <param name="inputData">3bytes ,each one character for the three track postamble,Track1,Track2,Track3</param>
        /// <returns>回傳值Success for success, Err_UnSupported for not supported, other value for failure.</returns>
        public int PostambleSetting(byte[] inputData, out byte[] OutputData)
        {
            OutputData = new byte[0];
            // The three postamble bytes are passed unchanged as the "QM04" payload.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM04"), inputData, out OutputData);
        }

        /// <summary>
        /// 檢查DUKPT Key是否有定義
        /// </summary>
        /// <param name="KeyID_GetKeyInfo">欲檢查是否已load key的KeyID</param>
        /// <param name="RcvData">set RcvData byte[],get return data info</param>
        /// <returns></returns>
        public int ppCheckDukptKey(string KeyID_GetKeyInfo, out byte[] RcvData)
        {
            RcvData = new byte[0];

            // Sends the same "98" command as CheckDUKPTKeySet, but with a caller-built payload and
            // the manual EOT, read, ACK exchange. It returns the reply length instead of the
            // Getter result.
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("98"), Encoding.ASCII.GetBytes(KeyID_GetKeyInfo));

            ret = ReadByte();
            if (ret == EOT)
                return PacketNotAccepted;

            ret = ReadPacket(out RcvData, PktType.STX);
            if (ret < 0)
            {
                ErasePort(1);
                return ret;
            }

            ret = RcvData.Length;
            SioPutc(ACK);

            return ret;
        }
        /// <summary>
        /// 檢查Master key是否已load
        /// </summary>
        /// <param name="KeyID">set key id</param>
        /// <param name="GetKeyInfo">0x30, read key info; 0x31:  get key information block.(key information, default is 0x30, will not read keyid info)</param>
        /// <param name="RcvData">set RcvData byte[],get return data info</param>
        /// <returns></returns>
        public int ppCheckMasterKey(string KeyID, int GetKeyInfo, out byte[] RcvData)
        {
            int ret;
            String tmpStr = KeyID;
            RcvData = new byte[0];

            // Any nonzero GetKeyInfo appends "1" to the key ID, and 0 sends the key ID alone.
            if (GetKeyInfo != 0)
                tmpStr = tmpStr + "1";

            // This check uses SI packets for both the write and the read, unlike the STX pp
            // methods.
            ret = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("04"), Encoding.ASCII.GetBytes(tmpStr));

            ret = ReadByte();
            if (ret == EOT)
                return PacketNotAccepted;

            ret = ReadPacket(out RcvData, PktType.SI);
            if (ret < 0)
            {
                ErasePort(1);
                return ret;
            }

            ret = RcvData.Length;
            SioPutc(ACK);

            // After the ACK the SI exchanges wait up to 2000 for the device's closing EOT. That
            // wait's result does not change the returned length.
            CheckEOT(2000);

            return ret;
        }
        /// <summary>
        /// 匯入第一個DUKPT受理key
        /// </summary>
        /// <param name="KeyData">NTR3197S專用 FIRST INITIAL KEY，長度固定為160bytes</param>
        /// <param name="RcvData">set RcvData byte[],get return data info</param>
        /// <returns></returns>
        public int ppLoadFirstInitalKey(string KeyData, out byte[] RcvData)
        {
            RcvData = new byte[0];

            // Sends KeyData unchanged on "90". Unlike SetDUKPTInitialKey, no key set suffix is
            // added, and success returns the reply length.
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("90"), Encoding.ASCII.GetBytes(KeyData));

            ret = ReadByte();
            if (ret == EOT)
                return PacketNotAccepted;

            ret = ReadPacket(out RcvData, PktType.STX);
            if (ret < 0)
            {
                ErasePort(1);
                return ret;
            }

            ret = RcvData.Length;
            SioPutc(ACK);

            return ret;
        }
        /// <summary>
        /// 匯入交易加密key
        /// </summary>
        /// <param name="KeyData">NTR3197S專用 GROUND KEY，長度固定為160bytes</param>
        /// <param name="RcvData">set RcvData byte[],get return data info</param>
        /// <returns></returns>
        public int ppLoadMasterKey(string KeyData, out byte[] RcvData)
        {
            RcvData = new byte[0];
            // The master key goes out on SI "02", the same code SetMasterKey uses through Getter.
            int ret = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("02"), Encoding.ASCII.GetBytes(KeyData));

            ret = ReadByte();
            if (ret == EOT)
                return PacketNotAccepted;

            ret = ReadPacket(out RcvData, PktType.SI);
            if (ret < 0)
            {
                ErasePort(1);
                return ret;
            }

            ret = RcvData.Length;
            SioPutc(ACK);
            // As in ppCheckMasterKey, the SI exchange finishes by waiting up to 2000 for EOT after
            // the ACK.
            CheckEOT(2000);

            return ret;
        }
        /// <summary>
        /// 匯入第二個DUKPT受理key
        /// </summary>
        /// <param name="KeyData">NTR3197S專用 SECOND INITIAL KEY，長度固定為160bytes</param>
        /// <param name="RcvData">set RcvData byte[],get return data info</param>
        /// <returns></returns>
        public int ppLoadSecondInitalKey(string KeyData, out byte[] RcvData)
        {
            RcvData = new byte[0];

            // Sends KeyData unchanged on "94" without the 0x1C and set digit that
            // SetDUKPTInitialKey appends for this code.
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("94"), Encoding.ASCII.GetBytes(KeyData));

            ret = ReadByte();
            if (ret == EOT)
                return PacketNotAccepted;

            ret = ReadPacket(out RcvData, PktType.STX);
            if (ret < 0)
            {
                ErasePort(1);
                return ret;
            }

            ret = RcvData.Length;
            SioPutc(ACK);

            return ret;
        }
        /// <summary>
        /// preamble 設定
        /// </summary>
        /// <param name="inputData">4bytes Track1管理and處理
        /// 0:TrackData is off,1: TrackData is on;2:Track Data is on withEks enabled</param>
        /// <returns></returns>
        public int PreambleSetting(byte[] inputData, out byte[] OutputData)
        {
            OutputData = new byte[0];
            // The preamble bytes are passed unchanged as the "QM03" payload.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM03"), inputData, out OutputData);
        }
        /// <summary>
        /// 提示終端機重開機
        /// </summary>
        /// <param name="inputData">=bootMode, 0x30 = now reboot</param>
        /// <returns></returns>
        public int RebootDevice(byte[] inputData)
        {
            // Write-only "U8" command: the write result is returned and no reply is read.
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("U8"), inputData);
            return ret;
        }
        /// <summary>
        /// restore device factory default
        /// </summary>
        /// <param name="RecData"></param>
        /// <returns></returns>
        public int RestoreSettings(out byte[] RecData)
        {
            RecData = new byte[0];
            // Restores defaults with "QM00" and an empty payload through Getter.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM00"), Encoding.ASCII.GetBytes(""), out RecData);
        }
        /// <summary>
        /// 回顯目前設定
        /// </summary>
        /// <param name="inputData">碼表 Option & Value, word 第一顆為Option Name，word 第二顆為Option Value</param>
        /// <returns></returns>
        public int ReviewSetting(byte[] inputData,out byte[] RecData)
        {
            // The option and value bytes are sent as the "QM01" payload, and the reply is returned
            // in RecData.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM01"), inputData, out RecData);
        }
        /// <summary>
        /// 設定KBD
        /// </summary>
        /// <param name="flag">flag=(byte)KBD_Format, 0=PAN Separator format, 1=JUST-A format 2=KB Stripe format 3=SwipeSafe format</param>
        /// <param name="OutputData"></param>
        /// <returns></returns>
        public int SetKBDFormat(int flag, out byte[] OutputData)
        {
            OutputData = new byte[0];
            // Option "QM13": the format number is sent as its decimal text.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM13"), Encoding.ASCII.GetBytes("" + flag), out OutputData);
        }
        /// <summary>
        /// 設定MSR
        /// </summary>
        /// <param name="flag">=MRS_Output_Format, =0: MSR ISO Format;=1: MSR SafeBox Format</param>
        /// <returns>回傳值Success for success, Err_UnSupported for not supported, other value for failure.</returns>
        public int SetMSRFormat(int flag, out byte[] OutputData)
        {
            OutputData = new byte[0];
            // Option "QM12": the flag is sent as its decimal text.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM12"), Encoding.ASCII.GetBytes("" + flag), out OutputData);
        }
        /// <summary>
        /// 設定是否開啟將等號藏入軌道數據的功能
        /// </summary>
        /// <param name="flag">=FS_Switch, =0: Disable FS function;=1: Turn on FS function</param>
        /// <returns></returns>
        public int SetSNfield(int flag, out byte[] OutputData)
        {
            OutputData = new byte[0];
            // Option "QM14": the flag is sent as its decimal text.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM14"), Encoding.ASCII.GetBytes("" + flag), out OutputData);
        }
        /// <summary>
        /// 設定MSR如何展示track 尾數
        /// </summary>
        /// <param name="inputData">=Track 1 = i.e. *1652 ;Track 2 = i.e. *4321 ; Track 3 = i.e. *4321
        /// =range 0 to 9
        /// =0: None, but at least one byte of digit must be configured for the specified track.
        /// =1 ~ 9:Display the last 1 ~ 9 digit(s) of specified track."</param>
        /// <returns></returns>
        public int TrailingPANDigitstoDisplay(byte[] inputData, out byte[] OutputData)
        {
            OutputData = new byte[0];
            // The per-track digit counts are passed unchanged as the "QM06" payload.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM06"), inputData, out OutputData);
        }
        /// <summary>
        /// 取得機構偵測狀況
        /// </summary>
        /// <param name="SCRorKBD">=Select device unit;=0x30 SCR;=0x31: KBD</param>
        /// <returns></returns>
        public int GetTamperEvidence(int SCRorKBD, out byte[] buffer)
        {
            // Uses the string overload of Getter with SI command "20". The int is sent as its
            // decimal text, so 1 becomes "1".
            return Getter(PktType.SI, "20", SCRorKBD.ToString(), out buffer);
        }
        public int Test_DES_Implent(string key, string clear_text, string cipher_text)
        {
            byte[] RecData;
            // Key, clear text and cipher text are joined with no separator into the SI "07"
            // payload. A nonzero result or a null reply gives -1.
            int ret = Getter(PktType.SI, "07", key + clear_text + cipher_text, out RecData);
            if (ret != 0 || RecData == null)
            {
                return -1;
            }
            // Success needs the reply text to contain "070" anywhere, not only at the start. Any
            // other reply gives -1.
            if (System.Text.Encoding.ASCII.GetString(RecData).Contains("070"))
                return 0;
            return -1;
        }
        #endregion
    }
}
