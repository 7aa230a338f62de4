/*
 * Drives a serial or USB-attached device one command at a time, on top of the framing and port
 * handling inherited from Packagebase. Each public method builds a payload, usually an ASCII
 * command code plus fields joined by the control bytes 0x1A, 0x1C, 0x1D or 0x1E. It sends the
 * payload with WritePacket in SI or STX framing. Most reply-bearing commands then follow one
 * order: read one byte and treat EOT as refusal, read the reply packet, call ErasePort on failure
 * or send ACK through SioPutc on success, and return the reply length or a negative code. The
 * connection mode lives in a static field shared by every instance.
 */
#define DEBUG

using System;
using System.Text;

namespace SYLEDOR.PacketCommand
{
    /// <summary>
    /// Packagebase supplies WritePacket, ReadPacket, ReadByte, Getter, SetParameters and the port
    /// state; the methods here only compose payloads and sequence those calls.
    /// </summary>
    public class PackageCommand : Packagebase
    {
        /// <summary>
        /// Static readonly string; inside ppGetVersion the out parameter of the same name hides it,
        /// so that method never touches this field.
        /// </summary>
        public static readonly string version = "v2.0.0";
        /// <summary>
        /// Static backing field, so the instance property below reads and writes one value shared
        /// by every PackageCommand; setting Connect_mode on one object changes it for all of them.
        /// </summary>
        public static int _Connect_mode = 0;
        public int Connect_mode
        {
            get { return _Connect_mode; }
            set { _Connect_mode = value; }
        }
        public PackageCommand()
        {
            // Calls the base-class InitInstanceof once for each new object; no other setup is done
            // here.
            InitInstanceof();
        }
        /// <summary>
        /// 設定鮑率
        /// </summary>
        /// <param name="Buad_Mode_Parameter">鮑率參數，預設為9600</param>
        /// <returns></returns>
        public int ppSetBaudRateSetting(Byte[] Buad_Mode_Parameter)
        {
            Byte[] receive;
            // Getter sends SI command "13" with the caller's bytes as data; the reply lands in a
            // local and is dropped, so only Getter's status code reaches the caller.
            return this.Getter(PktType.SI, Encoding.ASCII.GetBytes("13"), Buad_Mode_Parameter, out receive);
        }


        public int ppSetTime(string SndData, out Byte[] RcvData)
        {
            // Preset to an empty array so the early EOT return still hands back a non-null buffer.
            RcvData = new Byte[0];


            // The write result is overwritten right away; failure is detected only through the
            // bytes read next.
            int rc = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("18"), Encoding.ASCII.GetBytes(SndData));

            rc = ReadByte();
            // A leading EOT after the write means the device refused the command, reported as
            // PacketNotAccepted.
            if (rc == Packagebase.EOT)
            {
                rc = Packagebase.PacketNotAccepted;
                return rc;
            }

            // On a read failure ErasePort(1) sends the abort command before returning the negative
            // code, so the device is not left mid-exchange.
            rc = ReadPacket(out RcvData, PktType.SI);
            if (rc < 0)
            {
                ErasePort(1);
                return rc;
            }


            // The ACK confirms receipt of the reply; the byte read after it is the closing byte
            // that SI exchanges in this file consume after the ACK.
            SioPutc(Packagebase.ACK);
            rc = ReadByte(); // Skip EOT.



            // Success returns the reply length rather than 0, so 0 means an empty reply, not an
            // error.
            rc = RcvData.Length;


            return rc;
        }



        public int ppGetVersion(Byte[] keydata, out Byte[] version)
        {
            // The key bytes are turned into an ASCII string for the string-taking Getter overload;
            // the reply is returned through the out parameter.
            return Getter(PktType.SI, "19", System.Text.Encoding.ASCII.GetString(keydata), out version);
        }



        /// <summary>
        /// Sends STX "72" with no data; success needs both a write result of 0 and EOT as the next
        /// byte. ErasePort relies on this to unwind a failed exchange.
        /// </summary>
        public override bool AbortTransaction()
        {
            if (WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("72"), Encoding.ASCII.GetBytes("")) != 0) return false;
            if (ReadByte() != Packagebase.EOT) return false;
            return true;
        }
        /// <summary>
        /// 讀取MACS SAM卡參數設定的簽章碼
        /// </summary>
        /// <param name="buffer">out，簽章碼</param>
        /// <returns></returns>
        public override int GetBbParamHash(out Byte[] buffer)
        {
            int x;
            // Same Getter pattern as the other identity queries: STX command with empty data,
            // Getter's result returned unchanged and the reply in buffer.
            x = Getter(PktType.STX, Encoding.ASCII.GetBytes("EB"), Encoding.ASCII.GetBytes(""), out buffer);
            return x;
        }
        /// <summary>
        /// 讀取設備的基本資料
        /// MITANIXId,ModelName,SerialNo,CtrlItmlVer,CtrlCertSN
        /// </summary>
        /// <param name="buffer">out，設備的基本資料</param>
        /// <returns></returns>
        public override int GetIdentityStr(out Byte[] buffer)
        {
            // STX "EA" with empty data through Getter; the reply layout is whatever the device
            // sends.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("EA"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        public override int GetMitanixStatus(out Byte[] buffer)
        {
            // STX "EC" with empty data; same flow as GetIdentityStr.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("EC"), Encoding.ASCII.GetBytes(""), out buffer);
        }
        /// <summary>
        /// 寫入憑證
        /// </summary>
        /// <param name="CertType">憑證類別：0:CA、1: Sub CA / Control Certificate、2: Enrollment Certificate</param>
        /// <param name="x509CertBuf">x.509證書</param>
        /// <returns></returns>
        public override int SetCerts(int CertType, byte[] x509CertBuf)
        {
            // Payload is "." then the decimal digits of CertType, byte 0x1C, then the certificate;
            // e.g. CertType 2 gives ".2", 0x1C, certificate text. The buffer passes through an
            // ASCII string, so only 7-bit content reaches the device unchanged.
            string tempstr = "." + CertType + Convert.ToChar(0x1C) + Encoding.ASCII.GetString(x509CertBuf);
            int rc;

            rc = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("E7"), Encoding.ASCII.GetBytes(tempstr));
            if (rc < 0)
                return rc;

            // Negative results from SetParameters pass through; a non-negative result maps to 0
            // only when it equals 0x31, any other value becomes ExecFail.
            if (rc == 0x31)
                return 0;
            else
                return Packagebase.ExecFail;
        }
        public override int SetEmvAppConf(string path, out Byte[] buffer)
        {
            // Set to null first so every early ExecFail return leaves buffer null.
            buffer = null;
            //讀取appconf
            string temp = "11";

            // The using block disposes the reader on every exit, including the early ExecFail
            // returns inside the loop.
            using (System.IO.StreamReader _StreamReader = new System.IO.StreamReader(path))
            {
                if (_StreamReader == null)
                    throw new System.IO.FileNotFoundException();

                // The first line of the file is copied unchecked after "11" and 0x1A; only the
                // lines after it are validated as tag records.
                temp += Convert.ToChar(0x1A).ToString() + _StreamReader.ReadLine();
                while (!_StreamReader.EndOfStream)
                {
                    string lineStr;

                    lineStr = _StreamReader.ReadLine();

                    // Blank or whitespace-only lines are skipped, which also keeps Substring(0, 1)
                    // below from running on an empty string.
                    if (lineStr.Trim() == "")
                        continue;

                    // Convert.ToChar turns the one-character string into a char, read here as its
                    // code; 48 to 57 are the digits '0' to '9'. A line such as "  9F02 ..." starts
                    // with a space (32), so the scan stops there and every later line is ignored.
                    int checkByte = Convert.ToChar(lineStr.Substring(0, 1));
                    if (checkByte < 48 || checkByte > 57)
                        break;

                    // Fields are split on single spaces; index 0 is the tag and index 1 the value
                    // passed to Check_val.
                    string[] newarray = lineStr.Split(' ');

                    //value長度須為雙數，且TAG的長度需小於等於8
                    //檢查TAG長度
                    if (newarray[0].Length % 2 != 0 || newarray[0].Length > 8)
                        return Packagebase.ExecFail;

                    //檢查數值內容
                    lineStr = Check_val(newarray[1], out newarray[1]);

                    if (lineStr == "Format_Err")
                        return Packagebase.ExecFail;

                    // Each record is prefixed with 0x1A and its fields, including any beyond index
                    // 1, are joined with 0x1C.
                    temp = temp + Convert.ToChar(0x1A).ToString() + String.Join(Convert.ToChar(0x1C).ToString(), newarray);

                }
            }


            // Sent as the three-character STX command "T05", with the reply returned through
            // buffer.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T05"), Encoding.ASCII.GetBytes(temp), out buffer);
        }
        private void change_format(string input, out string output)
        {
            // Exact, case-sensitive match of six format names to the digits "1" to "6"; for
            // example "AN" yields "3", while "an" or any other text yields null, which callers
            // must check.
            switch (input)
            {
                case ("A"):
                    output = "1";
                    break;
                case ("B"):
                    output = "2";
                    break;
                case ("AN"):
                    output = "3";
                    break;
                case ("ANS"):
                    output = "4";
                    break;
                case ("CN"):
                    output = "5";
                    break;
                case ("N"):
                    output = "6";
                    break;
                default:
                    // error handling
                    output = null;
                    break;
            }
        }
        private int check_format_len(string[] tempStringArray)
        {
            // Needs at least five elements, or indexing throws IndexOutOfRangeException; element 1
            // is not checked. Returns -1 at the first failing length, 0 when all pass.
            int checklen = 0;

            checklen = tempStringArray[0].Length;
            // Same tag rule as SetEmvAppConf: even length, at most 8 characters.
            if (checklen > 8 || checklen % 2 != 0)
                return -1;

            checklen = tempStringArray[2].Length;
            if (checklen != 2)
                return -1;

            checklen = tempStringArray[3].Length;
            if (checklen != 2)
                return -1;

            checklen = tempStringArray[4].Length;
            if (checklen != 1)
                return -1;

            return 0;
        }


        /// <summary>
        /// FixPrompt selects three payload forms, all sent as STX "Z3"; the WritePacket result is
        /// returned directly and no reply is read here.
        /// </summary>
        public int ppDisplayRotating(int MsgCnt, int ClearScr, int FixPrompt, Byte[] DisplayStr, Byte[] RcvData)
        {
            Byte[] temp = new Byte[1024];
            int len = DisplayStr.Length;

            if (FixPrompt == 0)
            {
                // MsgCnt must be 1 to 7; it travels as one ASCII digit, e.g. 3 + 0x30 = 0x33.
                if ((MsgCnt > 7) || (MsgCnt < 1)) return -10;

                if (ClearScr != 0)
                {
                    // When ClearScr is non-zero, 0x1A sits right after the count digit and before
                    // the text.
                    temp = CombomBinaryArray((Byte)(MsgCnt + 0x30), (Byte)0x1A);
                    temp = CombomBinaryArray(temp, DisplayStr);
                }
                else
                {
                    temp = CombomBinaryArray((Byte)(MsgCnt + 0x30), DisplayStr);
                }

                return this.WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z3"), temp);
            }
            else if (FixPrompt == 1)
            {
                // FixPrompt 1: 0x1D, the text, then a trailing 0x1A.
                temp = CombomBinaryArray((Byte)(0x1D), DisplayStr);
                temp = CombomBinaryArray(temp, (Byte)0x1A);

                return this.WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z3"), temp);
            }
            else
            {

                // Any FixPrompt other than 0 or 1: 0x1E followed by the text, with no 0x1A.
                temp = CombomBinaryArray((Byte)(0x1E), DisplayStr);


                return this.WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z3"), temp);


            }
        }

        public int ppDisplayRotatingWithMAC(int MsgCnt, int ClearScr, int InputMode, Byte[] KeyID, Byte[] MAC, Byte[] DisplayStr, out Byte[] RcvData)
        {
            int ret;
            Byte[] temp = null;
            RcvData = new Byte[0] { };
            // The MAC must be exactly 8 bytes and MsgCnt 1 to 7, else -10 before anything is
            // written.
            if (MAC.Length != 8) return -10;
            if ((MsgCnt > 7) || (MsgCnt < 1)) return -10;
            

            // The constant 0x1C fits in a byte, so the (Byte, Byte[]) overload is chosen; layout
            // is 0x1C, KeyID, MAC, count digits, mode byte, text.
            temp = CombomBinaryArray(0x1C, KeyID);
            temp = CombomBinaryArray(temp, MAC);
            temp = CombomBinaryArray(temp, Encoding.ASCII.GetBytes(MsgCnt.ToString()));

            // InputMode 0 puts 0x1D before the text; any other value puts 0x1E.
            if (InputMode == 0)
            {
                temp = CombomBinaryArray(temp, (Byte)0x1D);
            }
            else
            {
                temp = CombomBinaryArray(temp, (Byte)0x1E);
            }

            temp = CombomBinaryArray(temp, DisplayStr);

            // Unlike ppDisplayRotating, only ClearScr equal to 1 adds 0x1A, and it goes at the end
            // of the payload.
            if (ClearScr == 1)
            {
                temp = CombomBinaryArray(temp, (Byte)0x1A);
            }

            ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z3"), temp);
            // The byte after the write is read and discarded without the EOT check used elsewhere.
            ReadByte();
            ret = ReadPacket(out RcvData);

            if (ret < 0)
            {
                ErasePort(1);
                return ret;
            }

            // The ACK is sent only after a successful read; the ReadPacket result is returned as
            // is.
            SioPutc(Packagebase.ACK);

            return ret;
        }

        public int ppDisplayString(int ClearScr, int FixPrompt, Byte[] DisplayStr)
        {

            Byte[] temp = null;
            Byte[] str = DisplayStr;
            System.Int32 len = DisplayStr.Length;


            // One byte is read and discarded before anything is sent, and the FixPrompt 0 branch
            // reads another just before writing.
            ReadByte();


            if (FixPrompt == 0)
            {
                // Free text is limited to 64 bytes; when ClearScr is positive, 0x1A is placed
                // before it.
                if (len > 64)
                {
                    return -10;
                }

                if (ClearScr > 0)
                {
                    temp = CombomBinaryArray((Byte)0x1A, DisplayStr);
                }
                else
                {
                    temp = DisplayStr;
                }
                ReadByte();
                return this.WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z2"), temp);

            }
            else if (FixPrompt == 1)
            {

                // Both prompt forms need exactly 3 bytes of text, wrapped as 0x1D or 0x1E, the
                // text, then 0x1A.
                if (len != 3)
                    return -10;

                temp = CombomBinaryArray((Byte)(0x1D), DisplayStr);
                temp = CombomBinaryArray(temp, (Byte)0x1A);


                return this.WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z2"), temp);
            }
            else
            {


                if (len != 3)
                    return -10;


                temp = CombomBinaryArray((Byte)(0x1E), DisplayStr);
                temp = CombomBinaryArray(temp, (Byte)0x1A);


                return this.WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z2"), temp);


            }

        }
        public int ppDisplayStringWithMAC(int ClearScr, int InputMode, Byte[] KeyID, Byte[] MAC, Byte[] DisplayStr, out Byte[] RcvData)
        {
            int ret;
            Byte[] temp = null;
            // Preset to a single zero byte, so a -10 return leaves a one-byte array, not an empty
            // one.
            RcvData = new Byte[1] { 0 };

            // Checks the 8-byte MAC and a 64-byte limit on the text; there is no message count,
            // unlike the rotating variant.
            if (MAC.Length != 8) return -10;
            
            if (DisplayStr.Length > 64) return -10;
            

            temp = CombomBinaryArray(0x1C, KeyID);
            temp = CombomBinaryArray(temp, MAC);
            if (InputMode == 0)
            {
                temp = CombomBinaryArray(temp, (Byte)0x1D);
            }
            else
            {
                temp = CombomBinaryArray(temp, (Byte)0x1E);
            }
            temp = CombomBinaryArray(temp, DisplayStr);

            if (ClearScr == 1)
            {
                temp = CombomBinaryArray(temp, (Byte)0x1A);
            }

            // Same exchange as ppDisplayRotatingWithMAC: write "Z2", discard one byte, read, then
            // abort on failure or ACK on success.
            ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z2"), temp);
            ReadByte();
            ret = ReadPacket(out RcvData);

            if (ret < 0)
            {
                ErasePort(1);
                return ret;
            }

            SioPutc(ACK);

            return ret;
        }

        public bool ppMoveDisplayCursor(Byte[] XX, Byte[] YY)
        {
            int ret;

            // X and Y are joined as ASCII text with no separator, so their widths must already
            // match what the device expects.
            string temp = Encoding.ASCII.GetString(XX) + Encoding.ASCII.GetString(YY);
            ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z0"), Encoding.ASCII.GetBytes(temp));


            // A result of -100 counts as success, like any non-negative result; e.g. -3 gives
            // false and -100 gives true.
            if ((ret < 0) && (ret != -100))
                return false;
            else
                return true;
        }



        public int ppReadKeyCode(Byte[] timeout, out Byte[] RcvData)
        {
            // The timeout bytes go out unchanged as data for "Z42"; no ACK is sent and there is no
            // abort on failure, so the caller owns any cleanup.
            int rc = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z42"), timeout);
            ReadByte(); // skip EOT
            rc = ReadPacket(out RcvData);
            return rc;
        }

        public bool ppSetupIdlePrompt(Byte[] prompt)
        {
            // Returns true for non-negative results and for -100; no reply is read.
            int rc = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z8"), prompt);
            if ((rc < 0) && (rc != -100))
                return false;

            return true;
        }

        public bool ppTurnONCancelMsgDisplay(bool turnOn)
        {
            // true becomes "1" and false "0", each a single byte under Encoding.Default, sent as
            // "Z7".
            int rc = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z7"), System.Text.Encoding.Default.GetBytes(Convert.ToInt32(turnOn).ToString()));
            if ((rc < 0) && (rc != -100))
                return false;

            return true;
        }
        public int ppCommunicationTest(out Byte[] RcvData)
        {
            // Expected start of the reply: '0', '9', character 26 (0x1A), then "PROCESSING", 13
            // characters in all.
            char[] refData = { '0', '9', (char)26, 'P', 'R', 'O', 'C', 'E', 'S', 'S', 'I', 'N', 'G' };
            int rc = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("09"), Encoding.ASCII.GetBytes(""));

            // Read as an SI packet; on failure ErasePort(1) aborts and the negative code is
            // returned.
            rc = ReadPacket(out RcvData, PktType.SI);

            if (rc < 0)
            {
                ErasePort(1);
                return rc;
            }


            SioPutc(ACK);


            // Compares the first 13 reply bytes; a reply shorter than 13 bytes throws
            // IndexOutOfRangeException, and any mismatch aborts and returns -4.
            for (int i = 0; i < 13; i++)
            {
                if (refData[i] != RcvData[i])
                {
                    ErasePort(1);
                    return -4;
                }
            }
            ReadByte();

            string temp = new string(refData);
            // After consuming one more byte, the 13 reference characters are sent as the command
            // code of a second SI exchange; its reply replaces RcvData and its result is returned.
            return Getter(PktType.SI, System.Text.Encoding.ASCII.GetBytes(temp), Encoding.ASCII.GetBytes(""), out RcvData);
        }

        public int ppGetHardwareCap(out Byte[] RcvData)
        {

            int rc = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("1C"), Encoding.ASCII.GetBytes(""));
            rc = ReadPacket(out RcvData, PktType.SI); // rc is data length
            // ACK and the closing byte read happen whatever ReadPacket returned, so a failed read
            // is not aborted here.
            SioPutc(ACK);
            ReadByte(); // skip EOT.

            return rc;
        }

        public bool ppSelfTest(Byte[] testItem)
        {
            // SRED
            if (testItem[0] == 0x30 && testItem[0] == 0x37)
                return false;


            // Sends SI "01" with the test item bytes; true only when WritePacket returns exactly
            // 0, and no reply is read.
            int rc = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("01"), testItem);

            if (rc != 0)
                return false;

            return true;
        }

        public int ppTestDESImplementation(Byte[] KeyData, out Byte[] RcvData)
        {
            RcvData = new Byte[0];
            // Getter sends SI "07" with KeyData and fills RcvData, replacing the empty preset.
            int rc = Getter(PktType.SI, Encoding.ASCII.GetBytes("07"), KeyData, out RcvData); //rc is length

            return rc;
        }

        public int ppReset()
        {
            int rc = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z1"), Encoding.ASCII.GetBytes(""));

            if (rc < 0)
                return rc;

            // A non-negative result must equal ACK or -3 is returned; success is 1, not 0.
            if (rc != Packagebase.ACK)
                return -3;

            return 1;
        }
        public int MsrSwipeInit()
        {
            int rc = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Q1"), Encoding.ASCII.GetBytes(""));
            // The sync flag is cleared after the write whatever WritePacket returned; no reply is
            // read here.
            SetIsSync(false);
            return rc;
        }

        public int MsrTrkOutputCtrl(int flag)
        {
            // The flag goes out as its decimal text, e.g. 1 becomes "1" and -1 becomes "-1".
            int rc = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Q4"), Encoding.ASCII.GetBytes(flag.ToString()));
            return rc;
        }
        public int ppDisplaySwipeCard(out Byte[] RcvData)
        {
            RcvData = new Byte[0];
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Q1"), Encoding.ASCII.GetBytes(""));

            // The first byte after "Q1" is discarded; the packet read next is returned without an
            // ACK.
            ReadByte();//Skip EOT

            ret = ReadPacket(out RcvData);

            return ret;
        }

        public int ppDisplaySwipeCard_ext(int parts, out Byte[] RcvData, out Byte[] RcvData2, out Byte[] RcvData3, out Byte[] RcvData4
            , ref int len1, ref int len2, ref int len3, ref int len4)
        {
            RcvData = new Byte[0];
            RcvData2 = new Byte[0];
            RcvData3 = new Byte[0];
            RcvData4 = new Byte[0];
            int rc = -1;
            int i = 0;
            // A parts value above 4 returns -1 after the fourth packet, because the fifth pass
            // sets rc to -1, matches no branch and breaks.
            for (i = 0; i < parts; i++)
            {

                rc = -1;
                if (i == 0)
                {
                    // Only the first pass writes "Q1"; later passes just read the next packet the
                    // device sends.
                    rc = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Q1"), Encoding.ASCII.GetBytes(""));
                    int data = ReadByte();

                    if (data == EOT)
                    {
                        rc = Packagebase.PacketNotAccepted;
                        return rc;
                    }

                    rc = ReadPacket(out RcvData);

                    // Every later read uses a ReadTimeout of 350, and the value stays set on the
                    // object after this method returns.
                    ReadTimeout = 350;

                    if (rc < 0)
                    {
                        return -1;
                    }
                    else
                    {
                        len1 = RcvData.Length;

                        //處理用戶拿起來時還沒有滑磁條，傳來的訊息長度為5 bytes
                        if (rc > 0)
                        {

                            // A first reply starting "81." or of at most 5 bytes ends the loop at
                            // once, before the ACK, so the method returns 0.
                            if (Encoding.UTF8.GetString(RcvData).Substring(0, 3) == "81.")
                            {
                                break;
                            }
                            else
                            {
                                if (rc <= 5)
                                {
                                    break;
                                }
                            }//end if
                        }//end if
                    }//end if
                }
                else if (i == 1)
                {
                    int data = ReadByte();

                    if (data == EOT)
                    {
                        rc = Packagebase.PacketNotAccepted;
                        return rc;
                    }

                    rc = ReadPacket(out RcvData2);

                    if (rc < 0)
                    {
                        return -1;
                    }
                    len2 = RcvData2.Length;
                }
                else if (i == 2)
                {
                    int data = ReadByte();

                    if (data == EOT)
                    {
                        rc = Packagebase.PacketNotAccepted;
                        return rc;
                    }

                    rc = ReadPacket(out RcvData3);

                    if (rc < 0)
                    {
                        return -1;
                    }
                    len3 = RcvData3.Length;
                }
                else if (i == 3)
                {
                    int data = ReadByte();

                    if (data == EOT)
                    {
                        rc = Packagebase.PacketNotAccepted;
                        return rc;
                    }

                    rc = ReadPacket(out RcvData4);

                    if (rc < 0)
                    {
                        return -1;
                    }
                    len4 = RcvData4.Length;
                }

                if (rc < 0)
                {
                    break;
                }

                // Each packet that is accepted is acknowledged before the next read; when the loop
                // runs all the way, i equals parts.
                SioPutc(Packagebase.ACK);
            }

            if (rc < 0)
                return rc;

            return i;

        }

        public int ppEDMagCardReader(Byte[] Flag)
        {
            Byte[] temp;
            int rc;

            // Same command code as MsrTrkOutputCtrl, but sent through Getter, which also takes the
            // reply; the reply is discarded.
            rc = Getter(PktType.STX, Encoding.ASCII.GetBytes("Q4"), Flag, out temp);
            return rc;
        }
        public int ppMSRModeQuery(out Byte[] RcvData)
        {
            int rc = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Q7"), Encoding.ASCII.GetBytes(""));
            // Reads the reply directly after the write, with no byte skip and no ACK.
            rc = ReadPacket(out RcvData);
            return rc;
        }
        public int ppMSROpCtrl(byte FmtFlag, Byte[] SessionKey, out Byte[] RcvData)
        {

            Byte[] temp = null;
            int skeyLen = 0;
            if (SessionKey != null)
                skeyLen = SessionKey.Length;

            // Payload starts with 0x2E and the format flag; a non-null SessionKey adds 0x1C and
            // the key bytes.
            temp = CombomBinaryArray(0x2E, FmtFlag);

            if (SessionKey != null)
            {
                temp = CombomBinaryArray(temp, (Byte)0x1C);
                temp = CombomBinaryArray(temp, SessionKey);
            }

            int rc = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Q6"), temp);

            rc = ReadPacket(out RcvData);
            // Debug.WriteLine is compiled in only when DEBUG is defined, which the #define at the
            // top of this file does; at run time _DebugMode alone decides.
            if (PackageBase_Protocol._DebugMode)
                System.Diagnostics.Debug.WriteLine("DLL ret=" + rc);
            if (PackageBase_Protocol._DebugMode)
                System.Diagnostics.Debug.WriteLine("DLL RcvData=" + System.Text.Encoding.UTF8.GetString(RcvData));
            // A positive read result is replaced by the reply length; zero and negative results
            // pass through.
            if (rc > 0)
                rc = RcvData.Length;

            return rc;
        }

        public int ppCryptogramForExtPINEntry(int timeout, out Byte[] RcvData)
        {
            RcvData = new Byte[0];
            int rc;
            string tempstr;

            // Timeouts 1 to 9 add charStr(28) and the digit; any other value sends empty data,
            // leaving the device's own timeout.
            if (1 <= timeout && timeout <= 9)
                tempstr = charStr(28) + Convert.ToString(timeout);
            else
                tempstr = "";

            rc = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("7C"), Encoding.ASCII.GetBytes(tempstr));

            rc = ReadByte();
            if (rc == Packagebase.EOT)
            {
                return Packagebase.PacketNotAccepted;
            }


            // Usual tail: abort on failure, else take the reply length and ACK.
            if ((rc = ReadPacket(out RcvData)) < 0)
            {
                ErasePort(1);
                return rc;
            }


            rc = RcvData.Length;


            SioPutc(Packagebase.ACK);
            return rc;
        }

        public int ppGetPINBlockFromExtPINEntry(int result, string PINBlock, int timeout, out Byte[] RcvData)
        {

            RcvData = new Byte[0];
            int rc;
            string tempstr;

            // result 0 sends ".0", charStr(26) and the PIN block, plus an optional timeout; result
            // 1 sends ".1"; any other value, e.g. 5, sends ".2".
            if (result == 0)
            {
                tempstr = ".0" + charStr(26) + PINBlock;

                if (1 <= timeout && timeout <= 9)
                    tempstr += charStr(28) + Convert.ToString(timeout);
            }
            else if (result == 1)
            {
                tempstr = ".1";
            }
            else
            {
                tempstr = ".2";
            }

            rc = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("7E"), Encoding.ASCII.GetBytes(tempstr));

            // For ".2" no reply packet is read; the byte after the write is returned as the
            // result.
            if (tempstr == ".2")
                return ReadByte();

            rc = ReadByte();
            if (rc == Packagebase.EOT)
            {
                return Packagebase.PacketNotAccepted;
            }


            if ((rc = ReadPacket(out RcvData)) < 0)
            {
                ErasePort(1);
                return rc;
            }


            rc = RcvData.Length;


            SioPutc(Packagebase.ACK);


            return rc;
        }

        public int ppMACResponseParse(Byte[] recv, ref string MAC)
        {
            if (recv.Length < 3)
                throw new FormatException("error format");

            // Encoding.Default decodes the bytes and trailing NULs are trimmed before the length
            // check.
            string str = Encoding.Default.GetString(recv);
            str = str.TrimEnd('\0');

            if (str.Length < 4)
                throw new FormatException("error format");

            // The character at index 3 is the status: a digit or 'A'; anything else throws
            // FormatException.
            if ((str[3] < '0' || str[3] > '9') && (str[3] != 'A'))
                throw new FormatException("error format");


            // Only status '0' sets MAC, to everything after the first four characters; e.g.
            // "xyz0ABCD" gives MAC "ABCD" and returns 0, while other statuses leave MAC as it was.
            if (str[3] == '0')
                MAC = str.Remove(0, 4);


            if (str[3] == 'A')
                return 10; // error 'A'


            // The digit's value is returned, e.g. '3' (51) - 48 = 3; 'A' returns 10 above.
            return str[3] - 48; // error 0~9
        }

        public int ppPINEntryRequest(Byte[] Acc, Byte[] Amount, Byte[] SessionKey, int TimeoutCode, out Byte[] RcvData)
        {
            Byte[] temp = null;
            int timeout = 0;
            RcvData = new Byte[2048];

            // A null key is treated as an empty one, which selects the keyless layout below.
            if (SessionKey == null)
            {
                SessionKey = new Byte[0] { };
            }

            // Account must be 8 to 19 bytes and amount 4 to 8; a non-empty session key must be 16
            // or 32 bytes.
            if (Acc.Length > 19 || Acc.Length < 8)
                return -10;

            if (Amount.Length < 4 || Amount.Length > 8)
                return -10;
            if (SessionKey.Length == 0)
            {
                temp = new Byte[Acc.Length];
                temp = Acc;
            }
            else
            {
                if (SessionKey.Length != 16 && SessionKey.Length != 32)
                    return -10;
                // With a session key the account is prefixed by 0x2E; without one the account goes
                // out as given.
                temp = CombomBinaryArray(0x2E, Acc);
            }

            int code = TimeoutCode;

            // TimeoutCode must be 1 to 9; it is sent as that one digit at the end of the payload.
            if (code < 1 || code > 9)
                return -10;

            timeout = code * 30 * 1010;

            temp = CombomBinaryArray(temp, (byte)0x1C);

            if (SessionKey.Length != 0)
            {
                temp = CombomBinaryArray(temp, SessionKey); //Session Key data
            }
            else // SRED will be less than 16 bytes
            {
                // Without a key, the single byte 0x43 takes the key's place between the 0x1C and
                // the amount.
                temp = CombomBinaryArray(temp, 0x43);
            }

            // e.g. account "12345678", no key, amount "1000", code 3 gives "12345678", 0x1C, 0x43,
            // "1000", 0x1C, "3".
            temp = CombomBinaryArray(temp, Amount);

            temp = CombomBinaryArray(temp, (byte)0x1C);
            string st = Convert.ToString(TimeoutCode);
            byte[] stCode = Encoding.ASCII.GetBytes(st);
            temp = CombomBinaryArray(temp, stCode); //timeout

            // Only the keyless form discards one byte before the exchange; Getter then sends STX
            // "70" and fills RcvData.
            if (SessionKey.Length == 0)
                ReadByte();

            return this.Getter(PktType.STX, Encoding.ASCII.GetBytes("70"), temp, out RcvData);

        }

        public int ppPINEntryRequestResponseParse(Byte[] recv, ref string PINLen, ref string PINBlock)
        {
            if (recv[0] != 0x37 && recv[1] != 0x31)
                return 70;

            string str = Encoding.Default.GetString(recv);
            str = str.TrimEnd(new Char[] { '\0' });

            // If byte 2 isn't 0x2E, byte 3's character code is returned as it is, so '4' gives 52
            // rather than 4, unlike ppMACResponseParse.
            if (recv[2] != 0x2E)
            {
                char err = (char)recv[3];
                return (int)err;
            }
            else
            {
                // PINLen is characters 4-5 and PINBlock characters 8 to 23; a shorter trimmed
                // reply makes Substring throw ArgumentOutOfRangeException.
                PINLen = str.Substring(4, 2);
                PINBlock = str.Substring(8, 16);
                return 0;

            }
        }
        public int ppPINEntryRequestResponseParse_dukpt(Byte[] recv, ref string KeySerial, ref string PINBlock)
        {
            if (recv[0] != 0x37 && recv[1] != 0x31)
                return 70;

            string str = Encoding.Default.GetString(recv);
            str = str.TrimEnd(new Char[] { '\0' });

            // KeySerial is characters 3 to 18 and PINBlock 19 to 34, so the trimmed reply must be
            // at least 35 characters or Substring throws.
            KeySerial = str.Substring(3, 16);
            PINBlock = str.Substring(19, 16);

            return 0;
        }

        public int ppRequestMAC(int mPktType, Byte[] SeqNo, int KeyID, int KeyID2nd, Byte[] SessionKey, Byte[] Data, out Byte[] RcvData)
        {
            int tempCode;
            Byte[] temp = new Byte[1024];
            RcvData = new Byte[1024];

            tempCode = mPktType;
            // Packet type must be 4 to 7 and SeqNo exactly 2 bytes.
            if (tempCode < 4 || tempCode > 7)
                return -10;


            if (SeqNo.Length != 2)
                return -10;

            tempCode = KeyID;
            if (!(tempCode <= 0 || tempCode >= 11) || tempCode > 14)
                return -10;

            tempCode = KeyID2nd;
            if (!(tempCode <= 0 || tempCode >= 11) || tempCode > 14)
                return -10;


            // The session key must be 16 or 32 bytes.
            if ((SessionKey.Length != 16) && (SessionKey.Length != 32))
                return -10;



            {
                // Each of mPktType, KeyID and KeyID2nd goes out as its ASCII decimal digits.
                Byte[] t1 = Encoding.ASCII.GetBytes(mPktType.ToString());
                // e.g. type 5, SeqNo "01", KeyID 12 start the payload "5", "01", "12", then 0x1C,
                // the key, the second key id digits, 0x1C and Data.
                temp = CombomBinaryArray(t1, SeqNo);
                Byte[] t2 = Encoding.ASCII.GetBytes(KeyID.ToString());
                temp = CombomBinaryArray(temp, t2);


                temp = CombomBinaryArray(temp, 0x1C);


                temp = CombomBinaryArray(temp, SessionKey);


                Byte[] t3 = Encoding.ASCII.GetBytes(KeyID2nd.ToString());
                temp = CombomBinaryArray(temp, t3);


                temp = CombomBinaryArray(temp, 0x1C);

                temp = CombomBinaryArray(temp, Data);
                int rt1 = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z66"), temp);

                // The reply is read right after the write; no byte is skipped, no ACK is sent and
                // the write result is not checked.
                int rt2 = ReadPacket(out RcvData);
                return rt2;
            }


        }

        public int ppSelectInitalKey(Byte[] KeyData)
        {
            Byte[] RcvData = new Byte[1024];

            int length = KeyData.Length;

            // Sends "96" with the key data and returns the write result; no reply is read.
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("96"), KeyData);

            return ret;
        }

        public int ppSelectMasterKey(Byte[] KeyID, out Byte[] RcvData)
        {
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("08"), KeyID);

            // The write result is ignored; the ReadPacket result is returned with no ACK.
            return ReadPacket(out RcvData);
        }

        public bool EmvCheckCardPresence()
        {
            // One byte is discarded before the write and another after it, around "I00".
            ReadByte();

            Byte[] recv;



            int rc = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("I00"), Encoding.ASCII.GetBytes(""));

            ReadByte();

            rc = ReadPacket(out recv);
            if (rc < 0)
            {
                return false;
            }

            // Card present only when reply byte 3 is 0x46; a failed read gives false.
            return recv[3] == 0x46 ? true : false;
        }

        public bool ppPrimarySmartCardCAPDU(Byte[] capdu, out Byte[] recv)
        {
            recv = null;

            // A negative write result returns false with recv still null; otherwise recv is
            // whatever ReadPacket produced.
            int rt = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("I06"), capdu);

            if (rt < 0)
            {
                return false;
            }

            int rc = ReadPacket(out recv);
            if (rc < 0)
            {
                return false;
            }

            return true;
        }
        public bool ppPrimarySmartCardColdReset(out Byte[] recv)
        {
            // Same bracketing as EmvCheckCardPresence: discard a byte, write "I01", discard a
            // byte, then read.
            ReadByte();
            int rc = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("I01"), Encoding.ASCII.GetBytes(""));
            ReadByte();
            rc = ReadPacket(out recv);
            if (rc < 0)
            {
                return false;
            }

            return true;
        }

        // return value:
        // -3 Transmission error
        // 0 Success
        // 1: No smart card polling: card swapped, card moved, EMVKernel no polling, no card inserted before calling APISmcCardCommand
        // 2: Smart card communication error
        // 3: Other abnormal state
        // 4: General smart card error
        // 10: Bad Parameter (for Stop PIN only)
        // 11:User Cancel – PIN entry only (for Stop PIN only)
        public int ppPrimarySmartCardDeactivate()
        {
            Byte[] recv = null;

            ReadByte();
            int rc = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("I04"), Encoding.ASCII.GetBytes(""));
            ReadByte();
            rc = ReadPacket(out recv);
            if (rc < 0)
            {
                return -3;
            }
            else
            {

                // When byte 2 is 0x46, byte 4 holds the code: '1' to '9' map to 1 to 9 (e.g. 0x33
                // gives 3), 0x41 to 10, 0x42 to 11, anything else to -2; any other byte 2 returns
                // 0.
                if (recv[2] == 0x46)
                {
                    if (0x31 <= recv[4] && recv[4] <= 0x39)
                        return (recv[4] - 0x30);

                    if (recv[4] == 0x41)
                        return 10;

                    if (recv[4] == 0x42)
                        return 11;

                    return -2; // fail;
                }

            }
            return 0; // succ
        }

        public int ppSmartCardOfflinePINVerification(int mode, Byte[] amount, char exp, Byte[] modulus, out Byte[] recv)
        {
            Byte[] temp = new Byte[1024];
            int len = 2;
            int size = amount.Length;

            // Mode 0 needs an exponent other than '1' or '2' and sends '0', 0x1C, amount; mode 1
            // needs '1' or '2' and also adds 0x1C, exponent, 0x1C and the modulus.
            if (mode == 0 && exp != 0x31 && exp != 0x32)
            {
                temp[0] = Convert.ToByte('0');
                temp[1] = 0x1C;
                for (int i = 2, j = 0; j < size; i++, j++)
                {
                    temp[i] = Convert.ToByte(amount[j]);
                    len++;
                }

            }
            else if (mode == 1 && (exp == 0x31 || exp == 0x32))
            {

                temp[0] = Convert.ToByte('1');
                temp[1] = 0x1C;
                for (int i = 2, j = 0; j < size; i++, j++)
                {
                    temp[i] = Convert.ToByte(amount[j]);
                    len++;
                }

                temp[len++] = 0x1C;
                temp[len++] = Convert.ToByte(exp);
                temp[len++] = 0x1C;
                size = modulus.Length;
                for (int i = 0; i < size; len++, i++)
                {
                    temp[len] = Convert.ToByte(modulus[i]);
                }
            }


            // Any other mode and exponent pair leaves the buffer all zero, so after trimming
            // trailing NULs the command goes out with empty data.
            string tempstr = Encoding.Default.GetString(temp);
            tempstr = tempstr.TrimEnd(new Char[] { '\0' });

            if (PackageBase_Protocol._DebugMode)
                System.Diagnostics.Debug.WriteLine("I08 data=I08" + tempstr);
            // A negative Getter result or a null reply gives -3, matching the transmission-error
            // code of ppPrimarySmartCardDeactivate.
            if (this.Getter(PktType.STX, Encoding.ASCII.GetBytes("I08"), Encoding.ASCII.GetBytes(tempstr), out recv) < 0 || recv == null)
                return -3;
            else
            {
                // Same byte-4 mapping as ppPrimarySmartCardDeactivate, except an unknown code
                // throws FormatException instead of returning -2.
                if (recv[2] == 0x46)
                {
                    if (0x31 <= recv[4] && recv[4] <= 0x39)
                        return recv[4] - 0x30;

                    if (recv[4] == 0x41)
                        return 10;

                    if (recv[4] == 0x42)
                        return 11;

                    throw new FormatException("error format");

                }
            }
            return 0; // succ
        }
        public int ppCheckDukptKey(string KeyID_GetKeyInfo, out Byte[] RcvData)
        {

            RcvData = new Byte[0];

            // STX "98" followed by the usual EOT check, read, abort or ACK, returning the reply
            // length.
            int rc = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("98"), Encoding.ASCII.GetBytes(KeyID_GetKeyInfo));

            rc = ReadByte();
            if (rc == Packagebase.EOT)
            {
                return Packagebase.PacketNotAccepted;
            }

            if ((rc = ReadPacket(out RcvData)) < 0)
            {
                ErasePort(1);
                return rc;
            }


            rc = RcvData.Length;

            SioPutc(Packagebase.ACK);

            return rc;
        }

        public int ppCheckMasterKey(string KeyID, int GetKeyInfo, out Byte[] RcvData)
        {
            int rc;
            string KeyIDstr = KeyID;

            RcvData = new Byte[0];

            // Any non-zero GetKeyInfo appends "1", so key id "3" is sent as "31".
            if (GetKeyInfo != 0)
                KeyIDstr += "1";

            rc = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("04"), Encoding.ASCII.GetBytes(KeyIDstr));


            rc = ReadByte();
            if (rc == Packagebase.EOT)
            {
                return Packagebase.PacketNotAccepted;
            }

            // SI framing, so after the ACK the closing byte is also read, as in ppSetTime.
            if ((rc = ReadPacket(out RcvData, PktType.SI)) < 0)
            {
                ErasePort(1);
                return rc;
            }


            rc = RcvData.Length;


            SioPutc(Packagebase.ACK);
            ReadByte(); // Skip EOT.


            return rc;
        }

        public int ppGetWhiteListMAC(out Byte[] RcvData)
        {

            int rc;
            RcvData = new Byte[0];

            // STX "EF" with no data; same tail as ppCheckDukptKey.
            rc = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("EF"), Encoding.ASCII.GetBytes(""));


            rc = ReadByte();
            if (rc == Packagebase.EOT)
            {
                return Packagebase.PacketNotAccepted;
            }

            if ((rc = ReadPacket(out RcvData)) < 0)
            {
                ErasePort(1);
                return rc;
            }

            rc = RcvData.Length;

            SioPutc(Packagebase.ACK);

            return rc;
        }

        public int ppLoadFirstInitalKey(string KeyData, out Byte[] RcvData)
        {
            int rc;
            RcvData = new Byte[0];

            // STX "90" with the key text as ASCII; returns the reply length on success.
            rc = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("90"), Encoding.ASCII.GetBytes(KeyData));


            rc = ReadByte();
            if (rc == Packagebase.EOT)
            {
                return Packagebase.PacketNotAccepted;
            }

            if ((rc = ReadPacket(out RcvData)) < 0)
            {
                ErasePort(1);
                return rc;
            }

            rc = RcvData.Length;

            SioPutc(Packagebase.ACK);


            return rc;
        }

        public int ppLoadMasterKey(string KeyData, out Byte[] RcvData)
        {
            int rc;
            RcvData = new Byte[0];

            // SI "02", so like ppCheckMasterKey it reads the closing byte after the ACK.
            rc = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("02"), Encoding.ASCII.GetBytes(KeyData));

            rc = ReadByte();
            if (rc == Packagebase.EOT)
            {
                return Packagebase.PacketNotAccepted;
            }

            if ((rc = ReadPacket(out RcvData, PktType.SI)) < 0)
            {
                ErasePort(1);
                return rc;
            }

            rc = RcvData.Length;


            SioPutc(Packagebase.ACK);
            ReadByte(); // Skip EOT.






            return rc;
        }

        public int ppLoadSecondInitalKey(string KeyData, out Byte[] RcvData)
        {

            int rc;
            RcvData = new Byte[0];

            // STX "94"; same flow as ppLoadFirstInitalKey.
            rc = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("94"), Encoding.ASCII.GetBytes(KeyData));

            rc = ReadByte();
            if (rc == Packagebase.EOT)
            {
                return Packagebase.PacketNotAccepted;
            }

            if ((rc = ReadPacket(out RcvData)) < 0)
            {
                ErasePort(1);
                return rc;
            }

            rc = RcvData.Length;

            SioPutc(Packagebase.ACK);


            return rc;
        }

        public int ppLoadWhiteList(int pkg_type, int seq_no, string strMAC, string strWhiteList, out Byte[] RcvData)
        {

            int rc;
            RcvData = new Byte[0];
            string tempStr;

            // Numbers are joined with no padding: pkg_type 1 and seq_no 12 give ".112"; a non-null
            // MAC goes before charStr(28) and the list.
            if (strMAC == null)
                tempStr = "." + Convert.ToString(pkg_type) + Convert.ToString(seq_no) + charStr(28) + strWhiteList;
            else
                tempStr = "." + Convert.ToString(pkg_type) + Convert.ToString(seq_no) + strMAC + charStr(28) + strWhiteList;

            rc = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("ED"), Encoding.ASCII.GetBytes(tempStr));

            rc = ReadByte();
            if (rc == Packagebase.EOT)
            {
                return Packagebase.PacketNotAccepted;
            }

            if ((rc = ReadPacket(out RcvData)) < 0)
            {
                ErasePort(1);
                return rc;
            }

            rc = RcvData.Length;

            SioPutc(Packagebase.ACK);


            return rc;
        }

        public int ppPINEntryTestRequest(string KeyData, out Byte[] RcvData)
        {
            int rc;
            RcvData = new Byte[0];

            // STX "76" with the caller's text; returns the reply length on success.
            rc = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("76"), Encoding.ASCII.GetBytes(KeyData));

            rc = ReadByte();
            if (rc == Packagebase.EOT)
            {
                return Packagebase.PacketNotAccepted;
            }

            if ((rc = ReadPacket(out RcvData)) < 0)
            {
                ErasePort(1);
                return rc;
            }

            rc = RcvData.Length;

            SioPutc(Packagebase.ACK);


            return rc;
        }
        private Byte[] CombomBinaryArray(Byte[] srcArray1, Byte[] srcArray2)
        {
            // Each overload allocates a new array of the combined length and copies into it; the
            // inputs are never modified and a null array throws.
            Byte[] temp = new byte[srcArray1.Length + srcArray2.Length];


            Array.Copy(srcArray1, 0, temp, 0, srcArray1.Length);
            Array.Copy(srcArray2, 0, temp, srcArray1.Length, srcArray2.Length);

            return temp;
        }
        private Byte[] CombomBinaryArray(Byte[] srcArray1, Byte srcbyte)
        {
            // Wraps the single byte in a one-element array so the same two-copy logic appends it.
            Byte[] newByteArray2 = new Byte[1];
            newByteArray2[0] = srcbyte;

            Byte[] temp = new byte[srcArray1.Length + newByteArray2.Length];


            Array.Copy(srcArray1, 0, temp, 0, srcArray1.Length);
            Array.Copy(newByteArray2, 0, temp, srcArray1.Length, newByteArray2.Length);

            return temp;


        }
        private Byte[] CombomBinaryArray(Byte srcbyte, Byte[] srcArray2)
        {
            // Prepends the byte by copying it first, then the array after it.
            Byte[] newByteArray1 = new Byte[1];
            newByteArray1[0] = srcbyte;

            Byte[] temp = new byte[newByteArray1.Length + srcArray2.Length];


            Array.Copy(newByteArray1, 0, temp, 0, newByteArray1.Length);
            Array.Copy(srcArray2, 0, temp, newByteArray1.Length, srcArray2.Length);

            return temp;

        }
        private Byte[] CombomBinaryArray(Byte srcbyte1, Byte srcbyte2)
        {
            // Two single bytes become a new two-byte array, as used for 0x2E plus the format flag.
            Byte[] newByteArray1 = new Byte[1];
            Byte[] newByteArray2 = new Byte[1];

            newByteArray1[0] = srcbyte1;
            newByteArray2[0] = srcbyte2;

            Byte[] temp = new byte[newByteArray1.Length + newByteArray2.Length];


            Array.Copy(newByteArray1, 0, temp, 0, newByteArray1.Length);
            Array.Copy(newByteArray2, 0, temp, newByteArray1.Length, newByteArray2.Length);

            return temp;

        }



        public void ErasePort(int Set)
        {

            // Set 0 polls up to three times with SioGetcT(200) and aborts after every poll that
            // doesn't return -100; any other Set aborts once. Each call in this file passes 1.
            if (Set == 0)
            {
                int rc;
                for (int i = 0; i < 3; i++)
                {
                    rc = SioGetcT(200);
                    if (rc != -100)
                    {

                        AbortTransaction();

                    }
                }
            }
            else
            {
                AbortTransaction();
            }
        }
        public int SioPutc(char input)
        {
            char[] inputarray = new char[1];
            inputarray[0] = input;
            // The character goes through HID SetFeature in any non-ACM mode and through the serial
            // port in ACM mode; nothing is sent while the port is closed, and 0 is returned either
            // way.
            if (_CommMode != UsbMode.ACM && _IsOpen)
                InstanceofHID.SetFeature(new string(inputarray), (char)0);

            if (_CommMode == UsbMode.ACM && _IsOpen)
                InstanceofVC.SerialPort.Write(inputarray, 0, 1);

            return 0;
        }
    }
}
