/*
 * Drives a PIN-pad style device through the packet layer inherited from Packagebase. Each public
 * method turns one device command into an ASCII command code and payload. It then either calls
 * Getter for a request-and-reply exchange, or calls WritePacket and reads single control bytes
 * itself, and maps the outcome to a bool or an int status. The constructor must create the HID and
 * VirtualCom instances first, because GetReaderPort and AdjustBaudRate use InstanceofVC directly.
 * The private CombomBinaryArray overloads only concatenate bytes, for the PIN entry payload.
 */
using System;
using System.IO.Ports;
using System.Management;
using System.Text;

namespace SYLEDOR.PacketCommand
{
    /// <summary>
    /// Every command here chooses a packet type (SI or STX), a command code and a payload, and
    /// works out success from the reply.
    /// </summary>
    public class PP100 : Packagebase
    {
		//建構函式
        public PP100()
        {
            // Must run before any other member touches InstanceofVC, since several methods
            // dereference it without a null check.
            InitInstanceof(); //實體化HID類別和VirtualCom類別
			WritePackDelay = 30;//寫入封包的時間設定為30毫秒
        }

        //找VirtualCom2Serial的COM埠號
        public int GetReaderPort(out byte[] Comport)
        {
            int portnumber;
            Comport = null;
            // The two strings are passed unchanged to VirtualCom.GetReaderPort as the identifiers
            // to search for.
            portnumber = InstanceofVC.GetReaderPort("6352", "293A");
            Comport = System.Text.Encoding.ASCII.GetBytes("COM" + portnumber.ToString());
            // Returns 0 when the lookup gives a positive port and -1 otherwise; for example, port
            // 5 fills Comport with the ASCII bytes of "COM5" and returns 0.
            if (portnumber <= 0) return -1;
            return 0;
        }

        /// <summary>
        /// 調整baudrate和parity
        /// </summary>
        /// <param name="baudrate"></param> 1-8 8個選項
        /// <param name="parity"></param> 1-3 3個選項
        /// <returns></returns>
        public bool AdjustBaudRate(int baudrate, int parity)
        {
            byte[] RcvData = null;
            // Both arguments become single digits, so baudrate 3 and parity 2 send the payload
            // "32" under code "13"; out-of-range values are refused before any I/O.
            if (baudrate < 1 || baudrate > 8) return false;
            if (parity < 1 || parity > 3) return false;

            InstanceofVC.SerialPort.StopBits = System.IO.Ports.StopBits.One;//將虛擬COM埠的停止位改為One
            int status = Getter(PktType.SI, Encoding.ASCII.GetBytes("13"), Encoding.ASCII.GetBytes(baudrate.ToString() + parity.ToString()), out RcvData);
            if (status == 0)
            {
                // Only an exact 0 status from Getter counts here, and a valid reply is exactly
                // three bytes whose third byte is the ASCII status digit, where '0' means
                // accepted.
                if (RcvData != null && RcvData.Length == 3)
                {
                    return RcvData[2] == '0';
                }
                else return false;
            }
            else return false;
        }



        /// <summary>
        /// Overrides the base hook; calling it again replaces both the HID and the VirtualCom
        /// instance.
        /// </summary>
        public override void InitInstanceof()
        {
            InstanceofHID = new HID(25426);
            InstanceofVC = new VirtualCom();
        }

        public bool SetSerialNumber(string serial)
        {
            // A null, empty or non-12-character serial is rejected without sending anything.
            if ((String.IsNullOrEmpty(serial) || serial.Length != 12))
            {
                return false;
            }
            else
            {
                byte[] RcvData = null;

                int status = Getter(PktType.SI, Encoding.ASCII.GetBytes("05"), Encoding.ASCII.GetBytes(serial), out RcvData);
                // The device must echo the command code followed by the same serial, so a valid
                // reply is 2 + 12 = 14 bytes, e.g. "05" + "ABCDEF123456".
                if (status == 0 && RcvData != null && RcvData.Length == 14 && Encoding.ASCII.GetString(RcvData) == "05" + serial)
                {
                    return true;
                }
                else return false;
            }
        }

        public bool GetSerialNumber(out string serial)
        {
            serial = "";
            byte[] RcvData = null;
            int status = Getter(PktType.SI, Encoding.ASCII.GetBytes("06"), Encoding.ASCII.GetBytes(""), out RcvData);

            if (status == 0 && RcvData != null && System.Text.Encoding.ASCII.GetString(RcvData).Substring(0, 2) == "06")
            {
                // The whole reply, including its leading "06", is returned as serial.
                serial = System.Text.Encoding.ASCII.GetString(RcvData);
                return true;
            }
            else return false;
        }


        #region "金鑰相關"
        public int LoadSecITMK(string tr31bundle, out byte[] buffer)
        {
            buffer = null;
            // The bundle string is sent unmodified as ASCII under STX code "94"; the status and
            // buffer are whatever Getter yields, with no local checking.
            return Getter(PktType.STX, System.Text.Encoding.ASCII.GetBytes("94"), System.Text.Encoding.ASCII.GetBytes(tr31bundle), out buffer);
        }

        public bool SelectDUKPTKeySet(string KeySet)
        {
            // Only the strings "0" and "1" are accepted; anything else, including null, returns
            // false without writing.
            if (KeySet == "0" || KeySet == "1")
            {
                int st = WritePacket(true, PktType.STX, System.Text.Encoding.ASCII.GetBytes("96"), System.Text.Encoding.ASCII.GetBytes(KeySet));
                if (st != 0) return false;
                st = ReadByte();
                if (st == ReadEOTTimeOut)
                    return true;
            }
            return false;
        }

        public bool TransactionCancel()
        {
            // The three-character code is the only argument, so no separate payload is sent.
            int st = WritePacket(true, PktType.STX, System.Text.Encoding.ASCII.GetBytes("T1C")); ;
            if (st < 0)
                return false;
            else
            {
                // An EOT reply counts as failure, and any other byte read counts as success.
                if (ReadByte() == EOT)
                    return false;
                else
                    return true;
            }
        }

        public int TransactionCompleted()
        {
            // Returns the WritePacket status directly; no reply is read.
            return WritePacket(true, PktType.STX, System.Text.Encoding.ASCII.GetBytes("Q2"), System.Text.Encoding.ASCII.GetBytes(""));
        }

        public int SetMasterKey(string tr31bundle, out byte[] buffer)
        {
            buffer = null;
            // Same pattern as LoadSecITMK, but as an SI packet with code "02".
            return Getter(PktType.SI, System.Text.Encoding.ASCII.GetBytes("02"), System.Text.Encoding.ASCII.GetBytes(tr31bundle), out buffer);
        }

        public int CheckMasterKey(string KeyID, bool query_key_info, out byte[] buffer)
        {
            buffer = null;
            // KeyID is appended to the command code instead of the payload, so KeyID "3" with
            // query_key_info true sends code "043" and payload "1"; false sends an empty payload.
            return Getter(PktType.SI, System.Text.Encoding.ASCII.GetBytes("04" + KeyID), System.Text.Encoding.ASCII.GetBytes(query_key_info ? "1" : ""), out buffer);
        }

        public bool TestDESImplentation(byte[] data)
        {
            byte[] RcvData = null;
            int status = Getter(PktType.SI, Encoding.ASCII.GetBytes("07"), data, out RcvData);
            // Any non-negative status with a three-byte reply is examined, and '0' in the third
            // byte means success.
            if (!(status < 0 || RcvData == null || RcvData.Length != 3))
            {
                return RcvData[2] == '0';
            }
            else return false;
        }

        public int SelectMasterKey(int KeyID, out byte[] buffer)
        {
            buffer = null;
            // The int overload sends the decimal text, so KeyID 2 sends "2"; the string overload
            // below sends its argument as given.
            return Getter(PktType.SI, System.Text.Encoding.ASCII.GetBytes("08"), System.Text.Encoding.ASCII.GetBytes(KeyID.ToString()), out buffer);
        }

        public int SelectMasterKey(string KeyID, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.SI, System.Text.Encoding.ASCII.GetBytes("08"), Encoding.ASCII.GetBytes(KeyID), out buffer);
        }
        #endregion

        public bool SelectPromptLanguage(int index)
        {
            byte[] RcvData = null;

            int status = Getter(PktType.SI, System.Text.Encoding.ASCII.GetBytes("12"), System.Text.Encoding.ASCII.GetBytes(index.ToString()), out RcvData);
            if (status < 0) return false;

            // The reply must begin with the echoed code "12" before its third byte is read as the
            // status digit.
            if (RcvData != null && System.Text.Encoding.ASCII.GetString(RcvData).IndexOf("12") == 0)
            {
                return RcvData[2] == '0';
            }
            else return false;
        }


        public int GetFWVersion(int data, out byte[] version)
        {
            version = null;
            // Selectors outside 1–6 return ExecFail without any I/O.
            if (data < 1 || data > 6) return ExecFail;
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("19"), Encoding.ASCII.GetBytes(data.ToString()), out version);
        }

        public int QueryUsablePromptTable(out byte[] buffer)
        {
            // buffer is assigned only through Getter's out argument.
            return Getter(PktType.SI, System.Text.Encoding.ASCII.GetBytes("1F"), System.Text.Encoding.ASCII.GetBytes(""), out buffer);
        }

        #region "Scan a barcode" "Operator PIN Key Entry"Test

        public int ppCheckDukptKey(string KeyID_GetKeyInfo, out byte[] RcvData)
        {
            // Starts as an empty array so a caller never sees null when the method returns early
            // on EOT.
            RcvData = new byte[0];
            int iRet = WritePacket(true, PktType.STX, System.Text.Encoding.ASCII.GetBytes("98"), System.Text.Encoding.ASCII.GetBytes(KeyID_GetKeyInfo));
            iRet = ReadByte();
            // An EOT right after the write means the device refused the packet.
            if (iRet == EOT)
            {
                return PacketNotAccepted;
            }
            iRet = ReadPacket(out RcvData, PktType.STX);
            if (iRet < 0)
            {
                // On a read failure the port is cleared through ErasePort(1) before the negative
                // code is returned.
                ErasePort(1);
                return iRet;
            }
            // On success the method returns the reply length, after acknowledging the packet by
            // writing ACK.
            iRet = RcvData.Length;
            SioPutc(ACK);
            return iRet;
        }
        /// <summary>
        /// Declared virtual so a subclass can replace the reboot exchange.
        /// </summary>
        public virtual int DeviceReboot(out byte[] buffer)
        {
            return Getter(PktType.STX, System.Text.Encoding.ASCII.GetBytes("U8"), System.Text.Encoding.ASCII.GetBytes(""), out buffer);
        }
        public bool ResetState()
        {
            // Only the write status is checked; nothing is read back.
            int iRet = WritePacket(true, PktType.STX, System.Text.Encoding.ASCII.GetBytes("Z1"), System.Text.Encoding.ASCII.GetBytes(""));
            if (iRet < 0) return false;
            else return true;
        }
        #endregion

        public bool MoveDisplayCursor(string Ycoordinate)
        {
            // The Y coordinate must be exactly two characters.
            if (Ycoordinate.Length != 2) return false;
            int st = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z0"), Encoding.ASCII.GetBytes(Ycoordinate));
            if (st < 0) return false;
            st = ReadByte();
            if (st == EOT) return false;
            else return true;
        }
        public int DisplayString(string data, out byte[] buffer)
        {
            buffer = null;
            if (String.IsNullOrEmpty(data)) return ExecFail;
            int st = WritePacket(true, PktType.STX, System.Text.Encoding.ASCII.GetBytes("Z2"), System.Text.Encoding.ASCII.GetBytes(data));
            if (st < 0) return ExecFail;
            // The first byte of data selects the flow: 28, 29 or 30 lead to reading a reply
            // packet, and any other first byte returns 0 right after the write.
            switch (System.Text.Encoding.ASCII.GetBytes(data)[0])
            {
                case 28: case 29: case 30:
                    {
                        st = ReadByte();
                        if (st == EOT) return PacketNotAccepted;
                        if (st == ACK) buffer = new byte[] { System.Convert.ToByte(ACK) };
                        if (st == NAK) buffer = new byte[] { System.Convert.ToByte(NAK) };
                        st = ReadPacket(out buffer, PktType.STX);
                        // After the reply packet, CheckEOT(2000) must see the closing EOT,
                        // otherwise ReadEOTTimeOut is returned.
                        if (CheckEOT(2000) == false) return ReadEOTTimeOut;
                        // A positive ReadPacket result maps to 0, and anything else passes
                        // through; e.g. 5 gives 0 and -3 gives -3.
                        return st>0? 0:st;
                    }
                default: return 0;
            }
        }

        public int DisplayLinePrompts(byte[]data, out byte[] buffer)
        {
            buffer = null;
            if (data == null || data.Length == 0) return ExecFail;
            int st = WritePacket(true, PktType.STX, System.Text.Encoding.ASCII.GetBytes("Z3"), data);
            if (st < 0) return ExecFail;
            // Unlike DisplayString, the control byte is read for every first byte of data, and
            // only 28, 29 or 30 go on to read a reply packet.
            st = ReadByte();
            if (st == EOT) return PacketNotAccepted;
            if (data[0] == 28 || data[0] == 29 || data[0] == 30)
            {
                st = ReadPacket(out buffer, PktType.STX);
                if (CheckEOT(2000) == false) return ReadEOTTimeOut;
                return st > 0 ? 0 : st;
            }
            return 0;
        }

        public int ReadKeyCode(int time)
        {
            // time must be 1–255 and is sent as decimal text, e.g. 45 becomes "45" after "Z42";
            // the method reads nothing back itself.
            if (time< 1 || time > 255) return ExecFail;
            return WritePacket(false, PktType.STX, System.Text.Encoding.ASCII.GetBytes("Z42"), System.Text.Encoding.ASCII.GetBytes(time.ToString()));
        }

        public int EntryRequest(byte[] data)
        {
            // data is passed through unchecked, and only the write status is returned.
            return WritePacket(false, PktType.STX, System.Text.Encoding.ASCII.GetBytes("Z50"), data);
        }
        public bool TurnON_OFFCancelMsgDisplay(bool ON_OFF)
        {
            int flag;
            if (ON_OFF == true)  flag = 1;
            else flag = 0;

            // The flag is appended to the code, forming "Z71" or "Z70", with no separate payload.
            int st = WritePacket(true, PktType.STX, System.Text.Encoding.ASCII.GetBytes("Z7" + flag.ToString()));
            if (st < 0) return false;
            st = ReadByte();
            if (st == EOT) return false;
            else return true;
        }

        public bool SetIdlePrompt(string Prompt)
        {
            // The prompt is appended to "Z8"; a null Prompt concatenates as an empty string,
            // sending just "Z8".
            int st = WritePacket(true, PktType.STX, System.Text.Encoding.ASCII.GetBytes("Z8" + Prompt));
            if (st < 0) return false;
            st = ReadByte();
            if (st == EOT) return false;
            else return true;
        }
        
        public bool SetKeypadBeeper(int ON_OFF)
        {
            if (ON_OFF == 0 || ON_OFF == 1)
            {
                byte[] RcvData = null;

                int status = Getter(PktType.SI, System.Text.Encoding.ASCII.GetBytes("1M"), System.Text.Encoding.ASCII.GetBytes(ON_OFF.ToString()), out RcvData);
                if (status < 0) return false;

                // The reply must be three bytes starting with "1M", and its third byte must equal
                // the requested digit, e.g. ON_OFF 1 expects "1M1".
                if (RcvData != null && RcvData.Length == 3 && System.Text.Encoding.ASCII.GetString(RcvData).IndexOf("1M") == 0)
                    return (System.Convert.ToChar(RcvData[2]).ToString() == ON_OFF.ToString());
                else
                    return false;
            }
            else
                return false;
        }
        #region "加密交易"
        public int LoadFirstITMK(string tr31bundle, out byte[] buffer)
        {
            buffer = null;
            // Same pattern as LoadSecITMK, but with STX code "90".
            return Getter(PktType.STX, System.Text.Encoding.ASCII.GetBytes("90"), System.Text.Encoding.ASCII.GetBytes(tr31bundle), out buffer);
        }

        public int ppPINEntryRequest(byte[] Acc, byte[] Amount, byte[] SessionKey, int TimeoutCode, out byte[] RcvData)
        {
            byte[] Send_Data = null;


            int CountSecend = 0;
            RcvData = new byte[2048];
            // A null session key is treated as an empty one, selecting the keyless layout below.
            if (SessionKey == null)
            {
                SessionKey = new byte[0];
            }
            // Account must be 8–19 bytes and amount 4–8 bytes; violations return -10 before any
            // I/O.
            if (Acc.Length > 19 || Acc.Length < 8) return -10;
            if (Amount.Length < 4 || Amount.Length > 8) return -10;
            // Without a session key the payload starts with the account; with one it starts with
            // byte 46 followed by the account.
            if (SessionKey.Length == 0)
            {
                Send_Data = new byte[Acc.Length];
                Send_Data = Acc;
            }
            else
            {
                // A session key must be 16 or 32 bytes.
                if (SessionKey.Length != 16 && SessionKey.Length != 32) return -10;
                Send_Data = CombomBinaryArray((byte)46, Acc);     // 46 == "." 
            }
            int len = TimeoutCode;
            // TimeoutCode must be a single digit from 1 to 9, because it is later sent as its
            // decimal text.
            if (len < 1 || len > 9) return -10;

            CountSecend = len * 30 * 1010;
            // Example with no key, Acc "12345678", Amount "1000" and TimeoutCode 3: the payload
            // becomes "12345678", FS, "C", "1000", FS, "3".
            Send_Data = CombomBinaryArray(Send_Data, (byte)FS);
            if (SessionKey.Length != 0)
            {
                // With a key, the key bytes take the place of the 'C' marker, directly before the
                // amount.
                Send_Data = CombomBinaryArray(Send_Data, SessionKey);
            }
            else
            {
                Send_Data = CombomBinaryArray(Send_Data, (byte)67);   //67 == C
            }

            Send_Data = CombomBinaryArray(Send_Data, Amount);
            Send_Data = CombomBinaryArray(Send_Data, (byte)FS);

            string aa = System.Convert.ToString(TimeoutCode);
            byte[] output = Encoding.ASCII.GetBytes(aa);

            Send_Data = CombomBinaryArray(Send_Data, output);
            if (SessionKey.Length == 0) ReadByte();

            // Sent under STX code "70"; RcvData ends up as whatever Getter returns, replacing the
            // earlier 2048-byte array.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("70"), Send_Data, out RcvData);
        }


        public bool PINEntryCancel()
        {
            // Only the write status matters; no reply is read.
            int st = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("72"), Encoding.ASCII.GetBytes(""));
            if (st < 0)
                return false;
            else return true;
        }

        // 將兩組Byte陣列合併
        private byte[] CombomBinaryArray(byte[] srcArray1, byte[] srcArray2)
        {
            // The result length is the sum of both inputs, with the first array's bytes first;
            // neither input is modified.
            byte[] destArray = new byte[srcArray1.Length + srcArray2.Length];
            Array.Copy(srcArray1, 0, destArray, 0, srcArray1.Length);
            Array.Copy(srcArray2, 0, destArray, srcArray1.Length, srcArray2.Length);
            return destArray;
        }

        // 將兩組Byte陣列合併
        private byte[] CombomBinaryArray(byte[] srcArray1, byte srcbyte)
        {
            // Wraps the single byte in a one-element array and appends it, so {1,2} plus 3 gives
            // {1,2,3}.
            byte[] srcbytearray = new byte[1];
            srcbytearray[0] = srcbyte;

            byte[] destArray = new byte[srcArray1.Length + srcbytearray.Length];
            Array.Copy(srcArray1, 0, destArray, 0, srcArray1.Length);
            Array.Copy(srcbytearray, 0, destArray, srcArray1.Length, srcbytearray.Length);
            return destArray;
        }

        // 將兩組Byte陣列合併
        private byte[] CombomBinaryArray(byte srcbyte, byte[] srcArray2)
        {
            // Same as above, but puts the single byte in front, so 46 plus {1,2} gives {46,1,2}.
            byte[] srcbytearray = new byte[1];
            srcbytearray[0] = srcbyte;

            byte[] destArray = new byte[srcbytearray.Length + srcArray2.Length];
            Array.Copy(srcbytearray, 0, destArray, 0, srcbytearray.Length);
            Array.Copy(srcArray2, 0, destArray, srcbytearray.Length, srcArray2.Length);
            return destArray;
        }

        // 將兩組Byte陣列合併
        private byte[] CombomBinaryArray(byte srcbyte1, byte srcbyte2)
        {
            // Produces a two-byte array holding srcbyte1 then srcbyte2.
            byte[] srcbyte1array = new byte[1];
            byte[] srcbyte2array = new byte[1];
            srcbyte1array[0] = srcbyte1;
            srcbyte2array[0] = srcbyte2;

            byte[] destArray = new byte[srcbyte1array.Length + srcbyte2array.Length];
            Array.Copy(srcbyte1array, 0, destArray, 0, srcbyte1array.Length);
            Array.Copy(srcbyte2array, 0, destArray, srcbyte1array.Length, srcbyte2array.Length);
            return destArray;
        }
        #endregion


        public int TestDUKPT(bool IsDebit, string Account, string Amount, out byte[] buffer)
        {
            buffer = null;
            // The account must be 8–19 characters and contain only digits.
            if (Account.Length < 8 || Account.Length > 19 || System.Text.RegularExpressions.Regex.IsMatch(Account, @"^\d+$") == false)
                return ExecFail;

            if (Amount.Length < 4 || Amount.Length > 8) return ExecFail;

            // The payload is the account, byte 0x1C, 'D' for debit or 'C' otherwise, then the
            // amount; e.g. debit, "12345678" and "0500" give "12345678\x1CD0500".
            return Getter(PktType.STX, System.Text.Encoding.ASCII.GetBytes("76"), Encoding.ASCII.GetBytes(Account + "\x1C" + (IsDebit ? "D" : "C") + Amount), out buffer);
        }

        #region "OEM_Menu"

        public int MessageAuthCodeMAC(byte[] data, out byte[] buffer)
        {
            buffer = null;
            // data is sent unchanged under code "Z66", with Getter's status and reply returned as
            // they are.
            return Getter(PktType.STX, System.Text.Encoding.ASCII.GetBytes("Z66"), data, out buffer);
        }
        #endregion
    }
}
