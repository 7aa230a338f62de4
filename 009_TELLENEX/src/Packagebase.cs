using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Management;

namespace SYLEDOR.PacketCommand
{
    abstract public class Packagebase : PackageBase_Protocol, PackageInterface_EMV2, PackageInterface_MSR
    {
        /// <summary>
        /// the version of DLL
        /// </summary>
        public readonly string DLL_Version = "v3.0.0";

        /// <summary>
        ///  the release version of DLL
        /// </summary> /// 
        public readonly string version = "v2.0.1";
        
       

        protected virtual void ErasePort(int Set)
        {
            // Set 0 drains up to three bytes with a 200 ms wait each; any byte other than -100
            // means the reader is still sending, so the card service is switched off. Other values
            // switch it off at once.
            if (Set == 0)
            {

                int zData;
                for (int i = 0; i < 3; i++)
                {
                    zData = SioGetcT(200);
                    if (zData != -100)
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
        /// <summary>
        /// Disable the card service to stop the current transaction
        /// </summary>
        /// <returns> True if success </returns>
        public virtual bool AbortTransaction()
        {
            return InsertCard(false, false) ==0 ? true : false;
        }

        /// <summary>
        /// Get the hash value of Exception Bin
        /// </summary>
        /// <param name="buffer"> return the hash value </param>
        /// <returns> int , if failed return the value </returns>
        /// 

        public virtual int GetBinExceptionTblHash(out byte[] buffer)
        {
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("EF"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        /// <summary>
        /// Get Identity String
        /// </summary>
        /// <param name="buffer"> return the Identity </param>
        /// <returns> int , if failed return the value </returns>
        public virtual int GetIdentityStr(out byte[] buffer)
        {
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("EA"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        public virtual int GetBbParamHash(out byte[] buffer)
        {
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("EB"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        public virtual int GetMitanixStatus(out byte[] buffer)
        {
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("EC"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        /// <summary>
        /// Enable Card Service （Enable/Disable MSR and EMV）
        /// </summary>
        /// <param name="EnableMsr"> Enable or disable msr </param>
        /// <param name="EnableIcc"> Enable or disable iom </param>
        /// <returns> int , if failed return the vlaue </returns>
        public virtual int InsertCard(bool EnableMsr, bool EnableIcc)
        {
            // The two flags are sent as two digits, e.g. MSR on and chip off gives "10".
            int zAns = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("QK"), Encoding.ASCII.GetBytes("" + Convert.ToInt32(EnableMsr) + Convert.ToInt32(EnableIcc)));
            if (zAns < 0) return zAns;
            // Sync state is cleared after every accepted enable or disable, since the reader may
            // now send card data unprompted.
            base.SetIsSync(false);
            return zAns == '0' ? 0 : ExecFail;
        }

        /// <summary>
        /// Enable Card Service （Enable/Disable MSR and EMV）
        /// </summary>
        /// <param name="EnableMsr"> Enable or disable msr </param>
        /// <param name="EnableIcc"> Enable or disable iom </param>
        /// <param name="TimeOut">
        /// 0         - 不設定 Timer，無 Timeout 限制  <br/>
        /// N < 255   - 以 N 計算從 Reader 開機後所經過的時間，若超過此時間後<br/>
        /// Timeout ，則會回應出 E. 錯誤
        /// </param>
        /// <returns> int , if failed return the value  </returns>
        public virtual int InsertCard(bool EnableMsr, bool EnableIcc, int TimeOut)
        {           
            if (TimeOut < 0 || TimeOut > 255)
                return ExecFail;
            // The timeout is sent as "." plus three digits, padded with leading zeros. Example: 7
            // becomes ".007", 42 becomes ".042", 200 becomes ".200".
            string zTimeOut = "." + (TimeOut / 100 > 0 ? "" : "0") + (TimeOut / 10 > 0 ? "" : "0") + TimeOut;
            // The enable flags and the timeout go in two packets, E1 then E2; E2 is sent without
            // waiting for an acknowledgement and is skipped if E1 fails.
            int zAns = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("E1"),
              Encoding.ASCII.GetBytes("&" + Convert.ToInt32(EnableMsr) + Convert.ToInt32(EnableIcc)));
            if (zAns != 0)
            { return zAns; }
            return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("E2"),
                Encoding.ASCII.GetBytes(zTimeOut));
        }

        /// <summary>
        /// Set Black Bin Parameter
        /// </summary>
        /// <param name="signatureBuf"> the 1024byte signature buffer </param>
        /// <param name="bbParamBuf"> the blackbin parameter </param>
        /// <returns> int , if failed return the value </returns>
        public virtual int SetBbParam(byte[] signatureBuf, byte[] bbParamBuf)
        {
            // The payload is "." then the signature, character 28, then the parameters, all as
            // ASCII.
            string zParam = @"." + System.Text.Encoding.ASCII.GetString(signatureBuf) + (char)28 + System.Text.Encoding.ASCII.GetString(bbParamBuf);
            int zAns = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("E5"), Encoding.ASCII.GetBytes(zParam));
            if (zAns < 0) return zAns;
            // These STX set commands report success with '1', not '0'.
            return zAns == '1' ? 0 : ExecFail;
        }

        /// <summary>
        /// Set Exception Blackbin table
        /// </summary>
        /// <param name="signatureBuf"> the 1024byte signature buffer </param>
        /// <param name="tableBuf"> blackbin table </param>
        /// <returns> int , if failed return the value </returns>
        public virtual int SetBinExceptionTbl(byte[] signatureBuf, byte[] tableBuf)
        {
            string zTable = @"." + System.Text.Encoding.ASCII.GetString(signatureBuf) + (char)28 + System.Text.Encoding.ASCII.GetString(tableBuf);
            int zAns = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("ED"), Encoding.ASCII.GetBytes(zTable));
            if (zAns < 0) return zAns;
            return zAns == '1' ? 0 : ExecFail;
        }

        /// <summary>
        /// Set Signatures
        /// </summary>
        /// <param name="CertType"> 
        /// 0- First 256byte <br/>
        /// 1- déjà-vu Certificate<br/>
        /// 2- Config. Certificate </param>
        /// <param name="x509CertBuf"> 
        /// Suggest to use .cert file <br/>
        /// Format : ( “1 1<cert_type><x509Pki_filename><file_conten"t>” ) </param>
        /// <returns> int , if failed return the value </returns>
        public virtual int SetCerts(int CertType, byte[] x509CertBuf)
        {
            // Certificate type 0 is sent as 3; other values are sent as given.
            string zSKforCVM = "11" + (CertType == 0 ? 3 : CertType) +
                @"" + (char)28 + System.Text.Encoding.ASCII.GetString(x509CertBuf);
            int zAns = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("R13"),
                      Encoding.ASCII.GetBytes(zSKforCVM));
            if (zAns < 0) return zAns;
            // Certificate loading reports success with 'F'.
            return zAns == 'F' ? 0 : ExecFail;
        }

        /// <summary>
        /// Set Identity String
        /// </summary>
        /// <param name="identityBuf"> the identity string with signature </param>
        /// <returns> int , if failed return the value </returns>
        public virtual int SetIdentityStr(byte[] identityBuf)
        {
            // Identity strings over 255 bytes are rejected before sending.
            if(identityBuf.Length > 255) return ExecFail;
            string zTable = @"." + System.Text.Encoding.ASCII.GetString(identityBuf);
            int zAns = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("E9"), Encoding.ASCII.GetBytes(zTable));
            if (zAns < 0) return zAns;
            return zAns == '1' ? 0 : ExecFail;
        }

        #region EMV2


        /// <summary>
        /// Delete EMV Configuration Information
        /// （*[請注意]：Do not used in Normal transaction flow）
        /// </summary>
        /// <param name="config">
        /// 1 : for EMV Application Configuration <br/>
        /// 2 : for EMV Terminal Configuration    <br/>
        /// 3 : for Terminal Guideline            <br/>
        /// 4 : for EMV Data Format Table
        /// </param>
        /// <param name="datain">
        /// Only applicable to “1” and “2” : Configuration Table ID , V01 System Revision list<br/>
        /// Other Configuration : Set to empty buffer
        /// </param>
        /// <param name="buffer"> the Packaage of response data </param>
        /// <returns> int , if failed return the value </returns>
        public virtual int DelEmvConfData(int config, byte[] datain, out byte[] buffer)
        {
            buffer = null;
            string dataIn = "";
            // Only configurations 1 to 4 are accepted.
            if (config != 1 && config != 2 && config != 3 && config != 4) return ExecFail;  //參數大於4
            if(datain == null ) dataIn = ""; 
            else dataIn = (char)26+Encoding.ASCII.GetString(datain);
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T0B"), Encoding.ASCII.GetBytes(config +dataIn), out buffer);
        }
        /// <summary>
        /// Device call this function to abort current transaction
        /// </summary>
        /// <returns></returns>
        public virtual int EmvAbortTransaction()
        {
            int zAns = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("T1C"), Encoding.ASCII.GetBytes(""));

            // After the abort packet one byte is read with a 500 ms wait to consume the reply,
            // then the port's wait is restored. The read result is ignored; only the write result
            // is returned.
            if (_CommMode == UsbMode.ACM)
            {
                int defaultReadTimeout = InstanceofVC.ReadTimeout;
                InstanceofVC.ReadTimeout = 500;
                ReadByte();
                InstanceofVC.ReadTimeout = defaultReadTimeout;
            }else{
                int defaultReadTimeout = InstanceofHID.ReadTimeout;
                InstanceofHID.ReadTimeout = 500;
                ReadByte();
                InstanceofHID.ReadTimeout = defaultReadTimeout;
            }
            return zAns;
        }
        /// <summary>
        /// Get specific tags value from reader
        /// </summary>
        /// <param name="datain">
        /// 2-byte ascii decimal representation tag<br/>
        /// value. length also << 255 char. [,]
        /// </param>
        /// <param name="buffer">
        /// to get raw data from reader
        /// </param>
        /// <returns></returns>
        public virtual int EmvGetTagValues(byte[] datain, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T21"), datain, out buffer);
        }
        /// <summary>
        /// Get Transaction data from reader
        /// </summary>
        /// <param name="datain">
        /// datain length << 255 byte. [,]:   TxnTables[,ExpTxnFlag]
        /// </param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public virtual int EmvGetTransactionData(byte[] datain, out byte[] buffer)
        
        {
            buffer = null;

            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T2H"), datain, out buffer);
        }
        /// <summary>
        /// This and the following transaction steps send without waiting for a reply; results
        /// arrive in later reads.
        /// </summary>
        public virtual int EmvOnlineProc(byte[] datain)
        {
            return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("T17"), datain);
        }
        public virtual int EmvSelectNextApp()
        {
            
            return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("T13"), Encoding.ASCII.GetBytes(""));
        }
        public virtual int EmvSndIssuerScript(byte[] datain)
        {
            return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("T19"), datain);
        }
        public virtual int EmvSndRuntimeData(byte[] datain, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T1D"), datain, out buffer);
        }

        public virtual int EmvTransactionInit()
        {
            
            return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("T11"), Encoding.ASCII.GetBytes(""));
        }
        public virtual int EmvTransStart(byte[] datain)
        {            
            return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("T15"), datain);
        }



        public virtual int GetEmvConfList(int config, out byte[] buffer)
        {
            buffer = null;
            if (config != 1 && config != 2 && config != 3 && config != 4) return ExecFail;  //參數大於4

            return Getter( PktType.STX, Encoding.ASCII.GetBytes("T09"),
      Encoding.ASCII.GetBytes(config + ""), out buffer);
        }

        /// <summary>
        /// To set the EMV Application Configuration record, allow to handle by table.
        /// </summary>
        /// <param name="path"> the file need you to seclect </param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public virtual int SetEmvAppConf(string path, out byte[] buffer)
        {
            string data_temp;
            string buffer_temp = null;
            int zAns = 0;
            int first = 0;
            int first_flg = 1;         // to show the file begin state 
            int count = 1;             // the count of separate
            int last_flg = 1;          //
            int sep_count = 0;        //the count of sub-parameter  for separate
            int communication = 488;  //communication
            int block_num = 0;
            string data_count = "";  //the string of separate -> Because the file length is too long
            string[] temp_str = null;
            string temp_str2 = null;
            buffer = new byte[60];
           
            using (StreamReader sr = new StreamReader(path))
            {
                if (sr == null) { return -1; }
                buffer_temp = sr.ReadLine();  //buffer_temp =>  stroe the first line 
                 
                //---------------------------- To count the flag of separate ------------------------------
                while (!sr.EndOfStream)
                {
                    data_temp = sr.ReadLine();
                    // if null -> read next line
                    if (data_temp.Trim() == "") continue;

                    first = Convert.ToChar(data_temp.Substring(0, 1));
                    // Records start with a digit; the first line that does not ends the record
                    // list, and everything after it is ignored.
                    if (first < '0' || first > '9') break;
                    temp_str = data_temp.Split(new char[] { ' ' });

                    // The tag field must have an even length of at most 8 characters, i.e. whole
                    // bytes written as hex pairs, up to 4 bytes.
                    if (temp_str[0].Length % 2 != 0 || temp_str[0].Length > 8)
                        return -5;
                    // The format code in the second column is replaced in place by its numeric
                    // code, so the joined record sends the number instead of the text.
                    data_temp = Check_val(temp_str[1], out temp_str[1]);
                    if (data_temp == "Format_Err") return -5;

                    // Fields in one record are separated by character 28; records are separated by
                    // character 26 when appended below.
                    temp_str2 = string.Join((char)28 + "", temp_str);

                    // First pass only counts blocks: it simulates the same 488-character split as
                    // the sending pass so block_num holds the total number of packets, which every
                    // packet carries in its header.
                    last_flg = sep_count + 1 + temp_str2.Length;
                    if (last_flg > communication)
                    {

                        sep_count = 0;
                        block_num++;
                    }
                    sep_count = sep_count + 1 + temp_str2.Length;
               }
                // A trailing partial block counts as one more packet. When the running length is
                // exactly a multiple of 488 no block is added here.
                if (sep_count % 488 != 0) block_num++;
                sep_count = 0;

                // StreamReader buffers ahead of the stream position, so the buffered data must be
                // discarded before seeking, or the second pass would continue from stale text
                // instead of the file start.
                sr.DiscardBufferedData();
                sr.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);               //reset the Read point 
                buffer_temp = sr.ReadLine();                                     //buffer_temp => store the first line 
                while (!sr.EndOfStream)
                {
                    data_temp = sr.ReadLine();
                    // if null -> read next line
                    if (data_temp.Trim() == "") continue;

                    first = Convert.ToChar(data_temp.Substring(0, 1));
                    if (first < '0' || first > '9') break;
                    temp_str = data_temp.Split(new char[] { ' ' });


                    if (temp_str[0].Length % 2 != 0 || temp_str[0].Length > 8)
                        return -5;
                    data_temp = Check_val(temp_str[1], out temp_str[1]);
                    if (data_temp == "Format_Err") return -5;

                    temp_str2 = string.Join((char)28 + "", temp_str);
                     last_flg = sep_count + 1 + temp_str2.Length;

                    // Adding this line would pass 488 characters, so the lines gathered so far are
                    // sent first and this line opens the next packet.
                    if (last_flg > communication)
                    {
                        // Only the first packet carries the file's first (header) line, after the
                        // packet index and total count. Later packets carry only index, count and
                        // records.
                        if (first_flg == 1)
                        {
                            first_flg = 0;
                            data_count = count + "" + block_num + "" + (char)26 + buffer_temp + data_count;
                        }
                        else
                            data_count = count + "" + block_num + data_count;

                        zAns = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("T05"), Encoding.ASCII.GetBytes(data_count));
                        if (zAns < 0) return -3;

                        // The reader may take long to store a block, so the read wait is raised to
                        // 100 seconds for this reply and then set back to 250 ms.
                        ReadTimeout = 100000;
                        zAns = ReadPacket(out buffer, PktType.STX);
                        ReadTimeout = 250;
                        // A ReadPacket result of 0 (no usable reply) or below (an error) ends the
                        // load.
                        if (zAns <= 0) return -3;

                        sep_count = 0;
                        count++;
                        data_count = null;
                    }
                    sep_count = sep_count + 1 + temp_str2.Length;
                    data_count = data_count + (char)26 + temp_str2;

                }//end while
                if (data_count.Length > 520) return -5;    //totle string length too long 

                if (first_flg == 1)
                {
                    first_flg = 0;
                    data_count = count + "" + block_num + "" + (char)26 + buffer_temp + data_count;
                }
                else
                    data_count = count + "" + block_num + data_count;

                zAns = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("T05"), Encoding.ASCII.GetBytes(data_count));
                if (zAns < 0) return -3;

                ReadTimeout = 100000;
                zAns = ReadPacket(out buffer, PktType.STX);
                ReadTimeout = 250;
                if (zAns <= 0) return -3;

                sr.Close();
                // On success the length of the last reply is returned, not 0.
                return buffer.Length;

            }
        }

        public virtual int SetEmvCapk(string path, out byte[] buffer)
        {
            buffer = null;
            string data_buffer = "1"; //Add 1 Because 1 => CAPK format
            string first_data = "";
            string[] in_data;
            int zAns;
            using (StreamReader sr = new StreamReader(path))
            {
                if (sr == null)
                    throw new FileNotFoundException();
                string data_temp = sr.ReadLine();
                // Lines are read one ahead: data_temp holds the line being parsed and first_data
                // the next one. When the loop ends, the last line is left in first_data and is
                // sent alone in a second packet with prefix "2".
                while (!sr.EndOfStream)
                {
                    first_data = sr.ReadLine();
                    // A blank line is skipped and data_temp advances to the next line, so records
                    // after it are still parsed.
                    if (data_temp.Trim() == "") { data_temp = first_data; continue; }   //if null -> read next line

                    in_data = data_temp.Split(new char[] { ' ' });
                    if (in_data.Length != 2)
                        return ExecFail;
                    // The exponent is sent as a one-character code: "03" becomes "1" and "010001"
                    // becomes "2". Any other exponent fails the whole load.
                    if (String.Compare(in_data[0], "PKExp") == 0)
                        if (String.Compare(in_data[1], "03") == 0)
                            data_buffer += "1";
                        else if (String.Compare(in_data[1], "010001") == 0)
                            data_buffer += "2";
                        else
                            return ExecFail;
                    else
                        data_buffer += in_data[1];

                    data_temp = first_data;
                }//end while
            }
            zAns = Getter(PktType.STX, Encoding.ASCII.GetBytes("T03"), Encoding.ASCII.GetBytes(data_buffer), out buffer);
            if (zAns < 0) return zAns;
            // The first packet's reply must hold '0' at index 4; otherwise the second packet is
            // not sent.
            if (buffer[4] != '0') return ExecFail;

            in_data = first_data.Split(new char[] { ' ' });
            if (in_data.Length != 2)
                return ExecFail;
            data_buffer = "2" +in_data[1];
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T03"), Encoding.ASCII.GetBytes(data_buffer), out buffer);
        }

        public virtual int SetEmvDataFmtTbl(string path, out byte[] buffer)
        {
            buffer = null;
            string data_buffer = "1"; //Add 1 Because 1 => FORMAT TABLE format

            using (StreamReader sr = new StreamReader(path))
            {
                if (sr == null)
                    throw new FileNotFoundException();
                while (!sr.EndOfStream)
                {
                    string data_temp = sr.ReadLine();
                    if (data_temp.Trim() == "") continue;   //if null -> read next line

                    String[] in_data = data_temp.Split(new char[] { ' ' });  //組成 String陣列
                    if (in_data.Length != 5)
                        return ExecFail;
                    if (check_format_len(in_data) != 0)
                        return ExecFail;

                    // Unknown format names become null, which joins as an empty string.
                    change_format(in_data[1], out in_data[1]);

                    // data temp 接起來
                    data_temp = string.Join((char)28 + "", in_data);
                    // Fields 1 to 4 are concatenated without separators; only field 0 is split off
                    // with character 28. Fields 2 and 3 are checked to be 2 characters and field 4
                    // one character, so their positions stay fixed.
                    data_buffer += (char)26 + in_data[0] + (char)28 + in_data[1] + in_data[2] + in_data[3] + in_data[4];
                }//end while
            }
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T07"), Encoding.ASCII.GetBytes(data_buffer), out buffer);
        }

        /// <summary>
        /// Set the EMV Terminal Configuration record to allow handling of the UI guide flow logic
        /// </summary>
        /// <param name="path"> The file need you to select </param>
        /// <returns> int , if failed return the value </returns>

        public virtual int SetEmvTermConf(string path, out byte[] buffer)
      
        {
            buffer = null;
            string data_buffer = "11";  //Input mode 1 and command -> 1 1
            using (StreamReader sr = new StreamReader(path))
            {
                if (sr == null)
                    throw new FileNotFoundException();
                while (!sr.EndOfStream)
                {
                    string data_temp = sr.ReadLine();
                    if (data_temp.Trim() == "") continue;              //if null -> read next line

                    int first = Convert.ToChar(data_temp.Substring(0, 1));
                    // As in the application file, the first line that does not start with a digit
                    // ends the records.
                    if (first < '0' || first > '9') break;

                    String[] in_data = data_temp.Split(new char[] { ' ' });  //組成 String陣列
                    if (in_data[0].Length % 2 != 0 || in_data[0].Length > 8)
                        return ExecFail;
                    data_temp = Check_val(in_data[1], out in_data[1]);
                    if (data_temp == "Format_Err") return ExecFail;

                    // data temp
                    data_buffer += (char)26 + string.Join((char)28 + "", in_data);
                }//end while
            }

            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T01"), Encoding.ASCII.GetBytes(data_buffer), out buffer);
        }

        protected string Check_val(string temp, out string output)
        {

            // Both "cn" and "d" map to code 5. Any unknown code returns "Format_Err" and leaves
            // the text unchanged.
            if (temp == "ans") output = "4";
            else if (temp == "an") output = "3";
            else if (temp == "a") output = "1";
            else if (temp == "b") output = "2";
            else if (temp == "cn") output = "5";
            else if (temp == "n") output = "6";
            else if (temp == "d") output = "5";
            else
            {
                output = temp;
                return "Format_Err";
            }
            return null;
        }

        private void change_format(string input, out string output)
        {
            switch (input)
            {
                case "A": output = "1"; break;
                case "B": output = "2"; break;
                case "AN": output = "3"; break;
                case "ANS": output = "4"; break;
                case "CN": output = "5"; break;
                case "N": output = "6"; break;
                default: output = null; break;
            }
        }

        private int check_format_len(string[] tempStringArray)
        {
            int temp = 0;
            temp = tempStringArray[0].Length;
            // Same tag rule as the configuration files: even length, at most 8 characters.
            if (temp > 8 || temp % 2 != 0)
                return -1;
            temp = tempStringArray[2].Length;
            if (temp != 2) return -1;
            temp = tempStringArray[3].Length;
            if (temp != 2) return -1;
            temp = tempStringArray[4].Length;
            if (temp != 1) return -1;

            return 0;
        }
        #endregion


        public virtual int SIG_Command(byte[] SIG)
        {
             // Sends the signature data with an empty command and no acknowledgement wait.
             return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes(""), SIG);

        }


    }
}
