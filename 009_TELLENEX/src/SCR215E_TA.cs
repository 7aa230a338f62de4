/*
 * Wraps a card reader's command set on top of Packagebase. Each public command method builds an
 * ASCII command code and payload, hands them with a packet type to Getter or SetParameters, and
 * turns the status into 0, a negative code or ExecFail. Payload fields are joined with the ASCII
 * control characters 0x1C and 0x1A. SetPublicKeys sends three packets in a fixed order and stops
 * at the first rejection. ParseTrkData is static and does no I/O: it turns a raw track reply in
 * one of three layouts into a TrackData and, when IsTDES is set, splits a trailing 16-character
 * MAC off each encrypted track.
 */
using Microsoft.Win32;
using System;
using System.IO.Ports;
using System.IO;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;

namespace SYLEDOR.PacketCommand
{
    /// <summary>
    /// Command class for this reader model; GetReaderPID, GetReaderTime and SetEmvAppConf override
    /// Packagebase, and the other commands are added here.
    /// </summary>
    public class SCR215E_TA : Packagebase
    {
        /// <summary>
        /// Static, so callers can read it without creating an instance.
        /// </summary>
        public static readonly string version = "v2.0.0";


        //建構子
        public SCR215E_TA() :
            base()
        {
            InitInstanceof();
        }

        /// <summary>
        /// 查詢裝置PID
        /// </summary>
        /// <param name="PID"></param>
        /// <returns></returns>
        public override int GetReaderPID(out byte[] PID)
        {
            int port;
            // The base result is tried first; a nonzero code is returned as is and no port lookup
            // happens.
            int iRet = base.GetReaderPID(out PID);

            if (iRet != 0)
                return iRet;

            // A two-byte PID of '.' followed by '[' or '\\' is returned unchanged; any other value
            // falls through to the port lookup.
            if (PID != null && PID.Length == 2 && PID[0] == '.' && (PID[1] == '[' || PID[1] == '\\'))
                return iRet;

            // On success PID is replaced by the port name, so port 4 yields the ASCII bytes
            // "COM4".
            iRet = GetReaderPort("6352", "274A", out port);

            if (iRet != 0)
                return iRet;

            PID = Encoding.ASCII.GetBytes("COM" + port.ToString());
            return iRet;
        }

        /// <summary>
        /// 取得裝置日期時間
        /// </summary>
        /// <param name="time">輸出日期/時間</param>
        /// <returns>0 執行成功</returns>
        public override int GetReaderTime(out byte[] time)
        {
            // Code "18" under the SI packet type with an empty payload; the reply comes back
            // through time.
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("18"), Encoding.ASCII.GetBytes(""), out time);
        }

        /// <summary>
        /// 取得公鑰雜碼
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public int GetPublicKeyHash(out byte[] buffer)
        {
            // Same query pattern as GetReaderTime, but with code "R15" under STX.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("R15"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        /// <summary>
        /// 取得裝置公司名稱代號
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public int GetTerminalID(out byte[] buffer)
        {
            // Uses code "1T", the same code SetTerminalID writes with.
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("1T"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        /// <summary>
        /// 設定公鑰函式
        /// </summary>
        /// <param name="KeyType">公鑰類別 (0 以 3 送出)</param>
        /// <param name="modulus">公鑰模數</param>
        /// <param name="exponent">公鑰指數</param>
        /// <param name="signature">數位簽章</param>
        /// <returns></returns>
        public int SetPublicKeys(int KeyType, byte[] modulus, byte[] exponent, byte[] signature)
        {
            // Each packet payload is "11", the key type digit, a part number 1 to 3, then 0x1C and
            // the data. KeyType 0 is sent as 3, so KeyType 0 gives "1131" + 0x1C + signature here,
            // then "1132" for the exponent and "1133" for the modulus.
            string TempData = "11" + ((KeyType == 0) ? 3 : KeyType) + "1" + (char)0x1C + Encoding.ASCII.GetString(signature); //公鑰認證資料                            
            int iRet = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("R11"), Encoding.ASCII.GetBytes(TempData));

            // Negative codes pass straight through; the signature must be accepted before the
            // exponent is sent.
            if (iRet < 0)
                return iRet;

            // A reply of 0x31 (ASCII '1') means rejection, and the remaining parts are not sent.
            if (iRet == 0x31)
                return ExecFail;

            TempData = "11" + ((KeyType == 0) ? 3 : KeyType) + "2" + (char)0x1C + Encoding.ASCII.GetString(exponent); //公鑰指數
            iRet = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("R11"), Encoding.ASCII.GetBytes(TempData));

            if (iRet < 0)
                return iRet;

            if (iRet == 0x31)
                return ExecFail;

            TempData = "11" + ((KeyType == 0) ? 3 : KeyType) + "3" + (char)0x1C + Encoding.ASCII.GetString(modulus); //公鑰模數
            iRet = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("R11"), Encoding.ASCII.GetBytes(TempData));

            if (iRet < 0)
                return iRet;

            // The last part succeeds only on 0x46 (ASCII 'F'). Any other non-negative reply, 0x31
            // included, becomes ExecFail.
            return (iRet == 0x46) ? 0 : ExecFail;
        }

        /// <summary>
        /// 設定公司名稱代碼
        /// </summary>
        /// <param name="idBuf"></param>
        /// <returns></returns>
        public int SetTerminalID(byte[] idBuf)
        {
            // idBuf is sent as the payload unchanged; the length and content checks are left to
            // the device.
            int iRet = SetParameters(PktType.SI, Encoding.ASCII.GetBytes("1T"), idBuf);
            if (iRet < 0)
                return iRet;

            // Only a reply of 0x30 (ASCII '0') counts as success.
            return (iRet == 0x30) ? 0 : ExecFail;
        }

        public bool EmvCheckCardPresence()
        {
            byte[] buffer = null;

            // A negative status or a null reply both count as no card.
            if (Getter(PktType.STX, Encoding.ASCII.GetBytes("I00"), Encoding.ASCII.GetBytes(""), out buffer) < 0 || buffer == null)
                return false;

            // Presence is judged by the fourth reply byte alone, so the reply must hold at least
            // four bytes.
            return (buffer[3] == 'F') ? true : false;
        }

        public int EmvGetTransArmorTrackData(int TrkNo, out byte[] buffer)
        {
            buffer = null;

            // Only 0 and 1 are accepted, and they go out as the payload "0" or "1".
            if (TrkNo != 0 && TrkNo != 1)
                return ExecFail;

            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T43"), Encoding.ASCII.GetBytes((TrkNo == 0) ? "0" : "1"), out buffer);
        }

        public override int SetEmvAppConf(string path, out byte[] buffer)
        {
            buffer = null;
            // The payload starts with "11"; then each record is prefixed with 0x1A, the header
            // line first.
            string formatted_Data = "11";
            using (StreamReader sr = new StreamReader(path))
            {
                if (sr == null)
                    throw new FileNotFoundException();

                formatted_Data += Convert.ToChar(0x1A) + sr.ReadLine(); // header

                // Blank lines are skipped, and reading stops at the first line whose first
                // character is not a digit, so any trailing text is never sent.
                while (!sr.EndOfStream)
                {
                    String data_set = sr.ReadLine();
                    if (data_set.Trim() == "")
                    {
                        continue;//ignore blank line
                    }
                    else if (Convert.ToChar(data_set.Substring(0, 1)) < '0' || Convert.ToChar(data_set.Substring(0, 1)) > '9') //stop at first non-data line 
                        break;
                    // A data line needs at least two space-separated fields. The first must have
                    // an even length of at most 8, and the second is replaced by what Check_val
                    // outputs.
                    String[] sp = data_set.Split(' ');
                    if (sp[0].Length % 2 != 0 || sp[0].Length > 8)
                        return ExecFail;

                    string format = Check_val(sp[1], out sp[1]);
                    if (format == "Format_Err")
                        return ExecFail;

                    // The fields are rejoined with 0x1C in place of spaces. For example "9F1A v w"
                    // is sent as 0x1A "9F1A" 0x1C v' 0x1C "w", where v' is the Check_val output.
                    formatted_Data += Convert.ToChar(0x1A) + String.Join(Convert.ToChar(0x1C).ToString(), sp);
                }
            }
            // Sent as one T05 packet only after the whole file has been read; a format error
            // returns ExecFail before anything is sent.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T05"), Encoding.ASCII.GetBytes(formatted_Data), out buffer);
        }

        /// <summary>
        /// Maps a format name to a digit: A 1, B 2, AN 3, ANS 4, CN 5, N 6; any other input gives
        /// null.
        /// </summary>
        private void change_format(String input, out String output)
        {
            switch (input)
            {
                case "A":
                    output = "1";
                    break;
                case "B":
                    output = "2";
                    break;
                case "AN":
                    output = "3";
                    break;
                case "ANS":
                    output = "4";
                    break;
                case "CN":
                    output = "5";
                    break;
                case "N":
                    output = "6";
                    break;
                default:
                    output = null;
                    break;
            }
        }

        /// <summary>
        /// Returns 0 only when field 0 has an even length of at most 8, fields 2 and 3 are two
        /// characters each and field 4 is one character. For example {"9F1A", x, "01", "04", "N"}
        /// passes. The array needs at least five elements.
        /// </summary>
        private int check_format_len(String[] tempStringArray)
        {
            int len = 0;
            len = tempStringArray[0].Length;
            if (len <= 8 && len % 2 == 0)
            {
                len = tempStringArray[2].Length; //Min
                if (len == 2)
                {
                    len = tempStringArray[3].Length; //Max
                    if (len == 2)
                    {
                        len = tempStringArray[4].Length; //Format
                        if (len == 1)
                            return 0;
                    }
                }
            }
            return -1; //error
        }

        /// <summary>
        /// Selects which reply layout ParseTrkData decodes.
        /// </summary>
        public enum MSRDataType
        {
            Format1,
            Format2,
            Pkt81
        }

        public static void ParseTrkData(bool IsTDES, MSRDataType type, byte[] data, out TrackData trk)
        {
            // Every string starts empty rather than null, so the += reads and the == "" tests
            // below work; the per-track arrays hold three entries, and the layout holds two bytes.
            trk = new TrackData();
            trk.TrkDataLayout = new byte[2];
            trk.TrkDecodeResult = new byte[3];
            trk.TrkLuhnResult = new byte[3];
            trk.ObfuscatedTrks = new String[3];
            trk.EncryptedTrks = new String[3];
            trk.TrkMACs = new String[3];
            trk.KSN = "";
            trk.DualTrk = "";
            trk.DualTrkMAC = "";
            for (int i = 0; i < 3; i++)
            {
                trk.ObfuscatedTrks[i] = "";
                trk.EncryptedTrks[i] = "";
                trk.TrkMACs[i] = "";
            }

            switch (type)
            {
                case MSRDataType.Format1:
                    {
                        // Shorter or null input leaves trk in its empty initial state.
                        if (data == null || data.Length < 1714)
                        {
                            System.Diagnostics.Debug.WriteLine("ParseTrkData: MSRDataType.Format1: data length < 1715 or data is null");
                            break;
                        }

                        // A 1714-byte reply is shifted right by one byte so that parsing can start
                        // at index 1. Longer input is used as is, and its byte 0 is ignored.
                        if (data.Length == 1714)
                        {
                            byte[] padded = new byte[1715];
                            Array.Copy(data, 0, padded, 1, 1714);
                            data = padded;
                        }

                        // Fixed offsets in the 1715-byte frame: decode results at 1 to 3, four
                        // skipped bytes, the byte at 8, Luhn results at 9 to 11, layout at 12 and
                        // 13, then encrypted track 1 from 14.
                        int p = 1;
                        trk.TrkDecodeResult[0] = data[p++];
                        trk.TrkDecodeResult[1] = data[p++];
                        trk.TrkDecodeResult[2] = data[p++];
                        p++;
                        p++;
                        p++;
                        p++;
                        byte EncryptMethod = data[p++];
                        trk.TrkLuhnResult[0] = data[p++];
                        trk.TrkLuhnResult[1] = data[p++];
                        trk.TrkLuhnResult[2] = data[p++];
                        trk.TrkDataLayout[0] = data[p++];
                        trk.TrkDataLayout[1] = data[p++];
                        // Each text field is read up to its first zero byte or its width,
                        // whichever comes first, and p then jumps to the field's end, so a short
                        // value never shifts later fields. Here the two 400-byte encrypted fields
                        // span 14 to 813.
                        int i = p;
                        while (data[p] != 0 && p < i + 400)
                            trk.EncryptedTrks[0] += Convert.ToChar(data[p++]).ToString();
                        p = (i + 400);
                        i = p;
                        while (data[p] != 0 && p < i + 400)
                            trk.EncryptedTrks[1] += Convert.ToChar(data[p++]).ToString();
                        p = (i + 400);
                        p++;
                        p++;
                        p++;
                        i = p;
                        while (data[p] != 0 && p < i + 160)
                            trk.ObfuscatedTrks[0] += Convert.ToChar(data[p++]).ToString();
                        p = (i + 160);
                        i = p;
                        while (data[p] != 0 && p < i + 160)
                            trk.ObfuscatedTrks[1] += Convert.ToChar(data[p++]).ToString();
                        p = (i + 160);
                        i = p;
                        while (data[p] != 0 && p < i + 160)
                            trk.ObfuscatedTrks[2] += Convert.ToChar(data[p++]).ToString();
                        p = (i + 160);
                        // Only in TDES mode: two bytes are skipped, a 20-byte KSN sits at 1299,
                        // and a 396-byte dual-track field runs from 1319 to the last byte, 1714.
                        if (IsTDES)
                        {
                            p++;
                            p++;
                            i = p;
                            while (data[p] != 0 && p < i + 20)
                                trk.KSN += Convert.ToChar(data[p++]).ToString();
                            p = (i + 20);
                            i = p;
                            while (data[p] != 0 && p < i + 396)
                                trk.DualTrk += Convert.ToChar(data[p++]).ToString();
                            //取出MAC
                            for (i = 0; i < 3; i++)
                            {
                                // Only encrypted tracks 1 and 2 are filled in this layout, so the
                                // empty third entry is skipped.
                                if (trk.EncryptedTrks[i] == "")
                                    continue;

                                trk.TrkMACs[i] = trk.EncryptedTrks[i].Substring(trk.EncryptedTrks[i].Length - 16, 16); //16byte
                                trk.EncryptedTrks[i] = trk.EncryptedTrks[i].Substring(0, trk.EncryptedTrks[i].Length - 16);
                            }
                            // The dual track is split only when it is longer than 16 characters;
                            // exactly 16 or fewer stays whole with no MAC.
                            if (trk.DualTrk.Length > 16)
                            {
                                trk.DualTrkMAC = trk.DualTrk.Substring(trk.DualTrk.Length - 16, 16); //16byte
                                trk.DualTrk = trk.DualTrk.Substring(0, trk.DualTrk.Length - 16);
                            }
                        }
                    }
                    break;
                case MSRDataType.Format2:
                    // The reply is split on '|'. Field 0 must start with '<', and the last field
                    // must start with '>'.
                    string[] temp = System.Text.Encoding.ASCII.GetString(data).Split('|');
                    // TDES layout with 8 fields: 0 track-1 header, 1 encrypted track 1, 2 track-2
                    // info, 3 encrypted track 2, 4 track-3 info, 5 KSN, 6 dual track plus MAC, 7
                    // closing. A TDES reply with only 6 fields falls to the next branch.
                    if (IsTDES && temp.Length == 8 && temp[0][0] == '<' && temp[7][0] == '>')
                    {
                        if (temp[0].Length != 0)
                        {
                            trk.TrkDataLayout[0] = Convert.ToByte(temp[0][1]);
                            trk.TrkDataLayout[1] = Convert.ToByte(temp[0][2]);
                            trk.TrkDecodeResult[0] = Convert.ToByte(temp[0][7]);
                            trk.TrkLuhnResult[0] = Convert.ToByte(temp[0][8]);
                            trk.ObfuscatedTrks[0] = temp[0].Substring(9);
                        }
                        trk.EncryptedTrks[0] = temp[1];
                        if (temp[2].Length != 0)
                        {
                            trk.TrkDecodeResult[1] = Convert.ToByte(temp[2][0]);
                            trk.TrkLuhnResult[1] = Convert.ToByte(temp[2][1]);
                            trk.ObfuscatedTrks[1] = temp[2].Substring(2);
                        }
                        trk.EncryptedTrks[1] = temp[3];
                        if (temp[4].Length != 0)
                        {
                            trk.TrkDecodeResult[2] = Convert.ToByte(temp[4][0]);
                            trk.TrkLuhnResult[2] = Convert.ToByte(temp[4][1]);
                            trk.ObfuscatedTrks[2] = temp[4].Substring(2);
                        }
                        trk.KSN = temp[5];
                        //取出MAC
                        for (int i = 0; i < 3; i++)
                        {
                            if (trk.EncryptedTrks[i] == "")
                                continue;

                            trk.TrkMACs[i] = trk.EncryptedTrks[i].Substring(trk.EncryptedTrks[i].Length - 16, 16); //16byte
                            trk.EncryptedTrks[i] = trk.EncryptedTrks[i].Substring(0, trk.EncryptedTrks[i].Length - 16);
                        }
                        if (temp[6].Length > 16)
                        {
                            trk.DualTrkMAC = temp[6].Substring(temp[6].Length - 16, 16); //16byte
                            trk.DualTrk = temp[6].Substring(0, temp[6].Length - 16);
                        }
                    }
                    else if (temp.Length == 6 && temp[0][0] == '<' && temp[5][0] == '>')
                    {
                        if (temp[0].Length != 0)
                        {
                            trk.TrkDataLayout[0] = Convert.ToByte(temp[0][1]);
                            trk.TrkDataLayout[1] = Convert.ToByte(temp[0][2]);
                            trk.TrkDecodeResult[0] = Convert.ToByte(temp[0][7]);
                            trk.TrkLuhnResult[0] = Convert.ToByte(temp[0][8]);
                            trk.ObfuscatedTrks[0] = temp[0].Substring(9);
                        }
                        trk.EncryptedTrks[0] = temp[1];
                        if (temp[2].Length != 0)
                        {
                            trk.TrkDecodeResult[1] = Convert.ToByte(temp[2][0]);
                            trk.TrkLuhnResult[1] = Convert.ToByte(temp[2][1]);
                            trk.ObfuscatedTrks[1] = temp[2].Substring(2);
                        }
                        trk.EncryptedTrks[1] = temp[3];
                        if (temp[4].Length != 0)
                        {
                            trk.TrkDecodeResult[2] = Convert.ToByte(temp[4][0]);
                            trk.TrkLuhnResult[2] = Convert.ToByte(temp[4][1]);
                            trk.ObfuscatedTrks[2] = temp[4].Substring(2);
                        }
                    }
                    else if (PackageBase_Protocol._DebugMode)
                    {
                        System.Diagnostics.Debug.WriteLine("ParseTrkData: MSRDataType.Format2: Format Error");
                    }
                    break;
                case MSRDataType.Pkt81:
                    string[] temp2 = new string[1] { Encoding.ASCII.GetString(data) };
                    // The reply must be at least 4 characters and begin with "81"; otherwise trk
                    // stays empty.
                    if (temp2[0].Length < 4 || temp2[0].Substring(0, 2) != "81")
                        break;
                    temp2 = null;
                    // The first three characters are dropped and only the remainder is parsed.
                    temp2 = new string[2] { Encoding.ASCII.GetString(data).Substring(0, 3), Encoding.ASCII.GetString(data).Substring(3) };
                    if (temp2.Length < 2)
                    {
                        System.Diagnostics.Debug.WriteLine("ParseTrkData: MSRDataType.Pkt81: Format Error");
                        break;
                    }
                    else if (temp2.Length > 2)
                    {
                        var data_temp = new string[temp2.Length - 1];
                        for (int i = 0; i < temp2.Length - 1; i++)
                            data_temp[i] = temp2[i + 1];
                        temp2 = new string[2];
                        temp2[1] = string.Join("", data_temp);
                    }
                    temp2 = temp2[temp2.Length - 1].Split((char)0x1C);
                    if (temp2.Length == 1)
                    {
                        if (temp2[0] == "" || temp2[0] == null)
                            break; //error
                        if (temp2[0].Length < 2)
                            break; //error
                        string[] temp1 = temp2[0].Split('|');
                        if (temp1.Length < 2)
                            break; //error
                        trk.TrkDecodeResult[1] = Convert.ToByte(temp1[0][0]);
                        trk.TrkLuhnResult[1] = Convert.ToByte(temp1[0][1]);
                        trk.ObfuscatedTrks[1] = temp1[0].Substring(2);
                        trk.EncryptedTrks[1] = temp1[1];
                    }
                    else
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            if (temp2[i].Length < 2)
                                break; //error
                            string[] temp1 = temp2[i].Split('|');
                            if (temp1.Length < 2)
                                continue; //error
                            trk.TrkDecodeResult[i] = Convert.ToByte(temp1[0][0]);
                            trk.TrkLuhnResult[i] = Convert.ToByte(temp1[0][1]);
                            trk.ObfuscatedTrks[i] = temp1[0].Substring(2);
                            trk.EncryptedTrks[i] = temp1[1];
                        }
                        if (temp2[2] != "")
                        {
                            if (temp2[2].Length < 2)
                                break; //error
                            trk.TrkDecodeResult[2] = Convert.ToByte(temp2[2][0]);
                            trk.TrkLuhnResult[2] = Convert.ToByte(temp2[2][1]);
                            trk.ObfuscatedTrks[2] = temp2[2].Substring(2);
                        }
                        // In TDES mode field 3 is the dual track with its MAC, and the KSN is
                        // taken from field 4 only when there are exactly five fields.
                        if (IsTDES)
                        {
                            if (temp2.Length == 5)
                                trk.KSN = temp2[4];
                            //取出MAC
                            for (int g = 0; g < 3; g++)
                            {
                                if (trk.EncryptedTrks[g] == "")
                                    continue;

                                trk.TrkMACs[g] = trk.EncryptedTrks[g].Substring(trk.EncryptedTrks[g].Length - 16, 16); //16byte
                                trk.EncryptedTrks[g] = trk.EncryptedTrks[g].Substring(0, trk.EncryptedTrks[g].Length - 16);
                            }
                            if (temp2[3].Length > 16)
                            {
                                trk.DualTrkMAC = temp2[3].Substring(temp2[3].Length - 16, 16); //16byte
                                trk.DualTrk = temp2[3].Substring(0, temp2[3].Length - 16);
                            }
                        }
                    }
                    break;
            }
        }

        public int CheckDUKPTKeySet(int KeySet, bool QueryInfo, out byte[] buffer)
        {
            buffer = null;
            // The payload is the key set number, followed by "1" when QueryInfo is set, so set 3
            // with a query sends "31".
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("98"), Encoding.ASCII.GetBytes(KeySet + ((QueryInfo) ? "1" : "")), out buffer);
        }

        public int CheckMasterKey(bool QueryInfo, out byte[] buffer)
        {
            buffer = null;
            // The payload is "0", or "01" when QueryInfo is set.
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("04"), Encoding.ASCII.GetBytes("0" + ((QueryInfo) ? "1" : "")), out buffer);
        }

        //檢查目前裝置是使用何種加密模式訊息加密
        public int GetEncryptingMode(out bool IsTDES)
        {
            byte[] buffer = null;
            IsTDES = false;
            // Any nonzero status is returned and IsTDES stays false.
            int iRet = Getter(PktType.STX, Encoding.ASCII.GetBytes("Q7"), Encoding.ASCII.GetBytes(""), out buffer);
            if (iRet != 0)
                return iRet;
            // IsTDES is set only for a 3-byte reply whose third byte is '1'. Any other reply still
            // returns 0, and IsTDES reads false.
            if (buffer != null && buffer.Length == 3)
                IsTDES = (buffer[2] == '1');
            return 0;
        }

        public int SelectDUKPTKeySet(int KeySet)
        {
            byte[] buffer = null;
            int iRet = Getter(PktType.STX, Encoding.ASCII.GetBytes("96"), Encoding.ASCII.GetBytes(KeySet + ""), out buffer);

            // A rejected packet becomes ExecFail; other codes fall through to the echo check.
            if (iRet == PacketNotAccepted)
                return ExecFail;

            // Success needs the reply to echo "96" followed by the set number exactly, for example
            // "962" for set 2.
            if (string.Compare(Encoding.ASCII.GetString(buffer), "96" + KeySet) == 0)
                return 0;
            return ExecFail;
        }

        public int SetDUKPTInitialKey(int KeySet, string tr31bundle, out byte[] buffer)
        {
            buffer = null;
            // Valid key sets are 0 to 7.
            if (KeySet < 0 || KeySet > 7)
                return ExecFail;
            // Set 0 uses code "90" with the bundle alone. Sets 1 to 7 use "94" and add 0x1C and
            // the set digit, so set 5 sends the bundle + 0x1C + "5".
            return Getter(PktType.STX, Encoding.ASCII.GetBytes((KeySet == 0) ? "90" : "94"), Encoding.ASCII.GetBytes(tr31bundle + ((KeySet == 0) ? "" : ((char)0x1C + "" + KeySet))), out buffer);

        }

        public int SetEncryptingMode(bool IsTDES, out byte[] buffer)
        {
            buffer = null;
            // The payload is "." and then "1" for TDES or "0" otherwise.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("Q6"), Encoding.ASCII.GetBytes("." + ((IsTDES) ? "1" : "0")), out buffer);
        }

        public int SetMasterKey(string tr31bundle, out byte[] buffer)
        {
            buffer = null;
            // The payload is "0" followed by the bundle text.
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("02"), Encoding.ASCII.GetBytes("0" + tr31bundle), out buffer);
        }

        public int TestDUKPT(bool IsDebit, string Account, string Amount, out byte[] buffer)
        {
            buffer = null;
            // The account must be 8 to 19 characters, all decimal digits; the amount is checked
            // for length only, 4 to 8 characters.
            if (Account.Length < 8 || Account.Length > 19 || !System.Text.RegularExpressions.Regex.IsMatch(Account, "^\\d+$"))
                return ExecFail;
            if (Amount.Length < 4 || Amount.Length > 8)
                return ExecFail;
            // The payload is the account, 0x1C, 'D' for debit or 'C' otherwise, then the amount;
            // "12345678", credit, "1000" sends "12345678" 0x1C "C1000".
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("76"), Encoding.ASCII.GetBytes(Account + (char)0x1C + ((IsDebit) ? 'D' : 'C') + Amount), out buffer);
        }
    }

}
