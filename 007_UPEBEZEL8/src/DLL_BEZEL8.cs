/*
 * Wraps a single device object behind the reader interface this class implements, so callers can
 * drive a card reader over a serial or USB link. Most members pass straight through to dev, and a
 * few build ASCII command strings themselves and send them with dev.WritePacket or dev.Getter.
 * Incoming data goes from dev.DataReceived to Async_Handler, which raises this class's
 * DataReceived event and echoes the bytes to the console. Close detaches that callback, so
 * SetCallBack_DataReceived must run again before events are wanted after a close. Two
 * configuration loaders read a text file twice: the first pass counts the chunks needed and the
 * second sends each chunk with its index and that total.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using SYLEDOR.PacketCommand;
using BrataLio;

namespace UPE_BEZEL8
{
    public class DLL_BEZEL8 : ISCR215E
    {
        /// <summary>
        /// Every setting and command in this class goes through this one object; it is assigned
        /// only here, so the plain, _MSR and _EMV variants of a property all share its state.
        /// </summary>
        private A10 dev = new A10();

        public DLL_BEZEL8()
        {
            // Hooks incoming device data once at construction; Close later sets dev.DataReceived
            // to null, and only SetCallBack_DataReceived restores it.
            dev.DataReceived = new SYLEDOR.PacketCommand.ByteArrayDelegate(Async_Handler);
        }

        // Sets the callback function to handle received data
        public void SetCallBack_DataReceived()
        {
            // Call this after Close, or after GetReaderPID (which closes each probed port), to
            // receive events again; the new delegate replaces whatever dev held.
            dev.DataReceived = new SYLEDOR.PacketCommand.ByteArrayDelegate(Async_Handler);
        }

        // Writes the byte array to the console
        protected void ConsoleWrite(byte[] ByteData)
        {
            // Any exception, such as a null ByteData, is swallowed so console echoing can never
            // break the data path that called it.
            try
            {
                StringBuilder tempStr = new StringBuilder();
                for (int i = 0; i < ByteData.Length; i++)
                {
                    // Printable ASCII 0x20..0x7E is shown as-is and every other byte as two hex
                    // digits in angle brackets, so bytes 0x41 0x0D print as "A<0D>".
                    if (0x20 <= ByteData[i] && ByteData[i] <= 0x7E)
                    {
                        tempStr.Append(Encoding.ASCII.GetString(ByteData, i, 1));
                    }
                    else
                    {
                        tempStr.Append("<" + BitConverter.ToString(ByteData, i, 1) + ">");
                    }
                }
                Console.WriteLine(tempStr.ToString());
                Console.WriteLine ("\r\n");
            }
            catch (Exception) { }
        }

        // Event handler for data received
        private void Async_Handler(SYLEDOR.PacketCommand.ElementType type, byte[] BufferData)
        {
            // The event is raised, and the data logged, only while someone is subscribed; with no
            // subscriber the incoming packet is dropped silently.
            if (DataReceived != null)
            {
                DataReceived(type, BufferData);
                Console.WriteLine("Async_Handler :");
                ConsoleWrite(BufferData);
            }
        }

        // Parses the track data from the provided byte array
        public void ParseTrkData(MSRDataType type, byte[] data, out BrataLio.TrackData RetTrackData)
        {
            // The caller always gets a fresh object, even when dev's parser fills td with nothing
            // useful.
            RetTrackData = new BrataLio.TrackData();
            SYLEDOR.PacketCommand.TrackData td = default(SYLEDOR.PacketCommand.TrackData);
            // The cast maps by numeric value, so the two MSRDataType enums must keep the same
            // underlying values.
            A10.ParseTrkData((A10.MSRDataType)type, data, out td);
            RetTrackData.TrkContents = td.TrkContents;
            RetTrackData.TrkDataLayout = td.TrkDataLayout;
            RetTrackData.TrkDecodeResult = td.TrkDecodeResult;
            RetTrackData.TrkLuhnResult = td.TrkLuhnResult;
            // These three fields are not filled from td; each gets a three-element array whose
            // entries stay null.
            RetTrackData.EncryptedPans = new string[3];
            RetTrackData.ObfuscatedTrks = new string[3];
            RetTrackData.EncryptedTrks = new string[3];

        }

        // Writes the packet
        public int WritePacket(bool IsSync, SYLEDOR.PacketCommand.PktType type, byte[] DataIn)
        {
            return dev.WritePacket(IsSync, type, DataIn);
        }

        /// <summary>
        /// Raised from Async_Handler with the element type and raw buffer that dev reported.
        /// </summary>
        public event SYLEDOR.PacketCommand.ByteArrayDelegate DataReceived;

        // Writes log and console output
        protected void WriteLogAndConsole(string LogData)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + LogData);
        }

        // Get Reader's PID
        public int GetReaderPID(out byte[] PID)
        {
            // Stays empty until a port both opens and answers the alive test; an empty value at
            // the end means no reader was found.
            string ret = "";

            int res = -1;
            bool aliveTest = false;


            // These fixed RS232 settings (57600 baud, 8 data bits, parity 0, 1 stop bit) overwrite
            // dev's current configuration and remain in place after the probe.
            dev.CommMode = PackageBase_Protocol.UsbMode.RS232;
            dev.BaudRate = 57600;
            dev.DataBits = 8;
            dev.Parity = 0;
            dev.StopBits = 1;

            string[] result;
            // Ports are tried in the order the system lists them, and the first one that answers
            // wins.
            result = System.IO.Ports.SerialPort.GetPortNames();
            Console.WriteLine("The following serial ports were found:");

            foreach (string s in result)
            {
                try
                {
                    Console.WriteLine(s);
                    dev.PortName = s;
                    res = dev.Open();
                    Console.WriteLine(" dev.Open() = " + res);
                    if (res == 0)
                    {
                        // The port is closed right after the test whether or not it answered,
                        // which also sets dev.DataReceived to null.
                        aliveTest = dev.AliveTest();
                        Close();
                        Console.WriteLine("dev.AliveTest() = " + aliveTest);
                        if (aliveTest == true)
                        {
                            ret = s;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A port that throws while opening or testing is logged and skipped, so one
                    // bad port cannot stop the scan.
                    Console.WriteLine("ex = " + ex);
                    continue;
                }
            }
            // The return value is 0 in both outcomes, so callers must test PID for null to tell
            // whether a reader was found.
            if (ret == "")
            {
                PID = null;
                return 0;
            }
            Console.WriteLine("port = " + ret);
            // The PID is the ASCII bytes of the port name itself, for example "COM3" becomes four
            // bytes.
            PID = Encoding.ASCII.GetBytes(ret);
            Console.WriteLine("BEZEL8 GetReaderPID");
            Console.WriteLine(Encoding.Default.GetString(PID));
            return 0;
        }

        // Get Reader's MSR PID
        public int GetReaderPID_MSR(out byte[] PID)
        {
            // Always an empty array with status 0.
            PID = new byte[0];
            return 0;
        }

        // Get Reader's EMV PID
        public int GetReaderPID_EMV(out byte[] PID)
        {
            return dev.GetReaderPID(out PID);
        }

        // Replaces bytes in the provided byte array
        public bool byteArray_replace(byte[] input, byte a, byte b)
        {
            // Changes the caller's array in place rather than returning a copy; a null input
            // throws.
            for (int i = 0; i < input.Length; i++)
            {
                if (input[i] == a)
                    input[i] = b;
            }
            return true;
        }

        // Retrieves the tag data
        public bool RetriveTagData(byte[] cmd, out byte[] tagarr)
        {
            tagarr = new byte[0];
            // This rewrites the caller's cmd buffer, so every 0x78 byte in it is 0x1A when the
            // call returns.
            byteArray_replace(cmd, 0x78, 0x1A);
            // The status from the device is not checked; this method returns true whatever it is.
            PCDGetTransactionResult(cmd, out tagarr);
            return true;
        }

        // Performs DET DEK command
        public bool DET_DEK_command(byte[] data, out byte[] c9data)
        {
            // Always returns an empty array and true without contacting the device.
            c9data = new byte[0];
            return true;
        }

        public string version
        {
            get { return dev.version; }
        }

        public int BaudRate
        {
            get { return dev.BaudRate; }
            set { dev.BaudRate = value; }
        }
        public int BaudRate_MSR
        {
            // This variant neither reads nor changes dev: it always reports 0 and drops any value
            // assigned.
            get { return 0; }
            set {  }
        }
        public int BaudRate_EMV
        {
            get { return dev.BaudRate; }
            set { dev.BaudRate = value; }
        }


        public UsbMode CommMode
        {
            // Converts between the two UsbMode enums by numeric value, so their members must stay
            // aligned.
            get { return (BrataLio.UsbMode)dev.CommMode; }
            set { dev.CommMode = (SYLEDOR.PacketCommand.PackageBase_Protocol.UsbMode)value; }
        }
        /// <summary>
        /// Shares dev.CommMode with CommMode and CommMode_EMV, so setting any one changes all
        /// three.
        /// </summary>
        public UsbMode CommMode_MSR
        {
            get { return (BrataLio.UsbMode)dev.CommMode; }
            set { dev.CommMode = (SYLEDOR.PacketCommand.PackageBase_Protocol.UsbMode)value; }
        }
        public UsbMode CommMode_EMV
        {
            get { return (BrataLio.UsbMode)dev.CommMode; }
            set { dev.CommMode = (SYLEDOR.PacketCommand.PackageBase_Protocol.UsbMode)value; }
        }

        public int DataBits
        {
            get { return dev.DataBits; }
            set { dev.DataBits = value; }
        }
        public int DataBits_MSR
        {
            get { return dev.DataBits; }
            set { dev.DataBits = value; }
        }
        public int DataBits_EMV
        {
            get { return dev.DataBits; }
            set { dev.DataBits = value; }
        }

        public bool IsOpen
        {
            get { return dev.IsOpen; }
        }

        public int LastError
        {
            // Always 0; device errors reach callers only through the status codes of individual
            // calls.
            get { return 0; }
        }

        public int Parity
        {
            get { return dev.Parity; }
            set { dev.Parity = value; }
        }
        public int Parity_MSR
        {
            get { return dev.Parity; }
            set { dev.Parity = value; }
        }
        public int Parity_EMV
        {
            get { return dev.Parity; }
            set { dev.Parity = value; }
        }

        public string PortName
        {
            get { return dev.PortName; }
            set { dev.PortName = value; }
        }
        public string PortName_MSR
        {
            get { return dev.PortName; }
            set { dev.PortName = value; }
        }
        public string PortName_EMV
        {
            get { return dev.PortName; }
            set { dev.PortName = value; }
        }
        /// <summary>
        /// Unlike the other port names this is a plain stored value that dev never sees.
        /// </summary>
        public string PortName_Contactless { get; set; }

        public int ReadBufferSize
        {
            get { return dev.ReadBufferSize; }
        }

        public int ReadTimeout
        {
            get { return dev.ReadTimeout; }
            set { dev.ReadTimeout = value; }
        }

        public int StopBits
        {
            get { return dev.StopBits; }
            set { dev.StopBits = value; }
        }
        public int StopBits_MSR
        {
            get { return dev.StopBits; }
            set { dev.StopBits = value; }
        }
        public int StopBits_EMV
        {
            get { return dev.StopBits; }
            set { dev.StopBits = value; }
        }

        public int WriteBufferSize
        {
            get { return dev.WriteBufferSize; }
        }

        public int WriteTimeout
        {
            get { return dev.WriteTimeout; }
            set { dev.WriteTimeout = value; }
        }

        public bool AbortTransaction()
        {
            // Sends the same QK command that InsertCard builds, with all five flag digits set to
            // 0, followed by two further commands.
            string input = "";
            input = "QK";
            input += "0";
            input += "0";
            input += "0";
            input += "0";
            input += "0";
            byte[] inbuff = Encoding.ASCII.GetBytes(input);
            dev.WritePacket(false, SYLEDOR.PacketCommand.PktType.DAT_HC05, inbuff);
            input = "72";
            inbuff = Encoding.ASCII.GetBytes(input);
            dev.WritePacket(false, SYLEDOR.PacketCommand.PktType.DAT_HC05, inbuff);
            input = "Z1";
            inbuff = Encoding.ASCII.GetBytes(input);
            int result = dev.WritePacket(false, SYLEDOR.PacketCommand.PktType.DAT_HC05, inbuff);
            // Only the status of the final write decides the result; failures of the first two
            // writes are ignored.
            if (result != 0)
                return false;
            return true;
        }

        public bool AliveTest()
        {
            return dev.AliveTest();
        }

        public void Close()
        {
            try
            {
                // State is reset before the open check so it is cleared even when the port is
                // already closed.
                dev.ResetState();
                if (dev.IsOpen)
                {
                    // The callback is detached before closing, so no late data reaches
                    // Async_Handler during or after shutdown.
                    dev.DataReceived = null;
                    dev.Close(false);
                }
            }
            catch (Exception) { }
        }

        public int DelEmvConfData(int config, byte[] datain, out byte[] buffer)
        {
            return dev.DelEmvConfData(config, datain, out buffer);
        }

        public void DiscardInBuffer()
        {
            dev.DiscardInBuffer();
        }

        public void DiscardOutBuffer()
        {
            dev.DiscardOutBuffer();
        }

        public int EmvAbortTransaction()
        {
            // A 500 ms read timeout is used only while the three abort commands are written, and
            // the caller's timeout is put back afterwards.
            int saveTimeout = dev.ReadTimeout;
            dev.ReadTimeout = 500;
            int res = 0;
            string input = "";
            input = "T1C";
            byte[] inbuff = Encoding.ASCII.GetBytes(input);
            dev.WritePacket(false, SYLEDOR.PacketCommand.PktType.DAT_HC05, inbuff);
            input = "T6C";
            inbuff = Encoding.ASCII.GetBytes(input);
            dev.WritePacket(false, SYLEDOR.PacketCommand.PktType.DAT_HC05, inbuff);
            input = "Z1";
            inbuff = Encoding.ASCII.GetBytes(input);
            dev.WritePacket(false, SYLEDOR.PacketCommand.PktType.DAT_HC05, inbuff);
            dev.ReadTimeout = saveTimeout;
            // Always returns 0; the write results are not examined.
            return res;
        }

        public bool EmvCheckCardPresence()
        {
            // Always reports no card without asking the device.
            return false;
        }

        public int EmvGetTagValues(byte[] datain, out byte[] buffer)
        {
            return dev.EmvGetTagValues(datain, out buffer);
        }

        public int EmvGetTransactionData(byte[] datain, out byte[] buffer)
        {
            return dev.EmvGetTransactionData(datain, out buffer);
        }

        public int EmvOnlineProc(byte[] datain)
        {
            return dev.EmvOnlineProc(datain);
        }

        public int EmvSelectNextApp()
        {
            return dev.EmvSelectNextApp();
        }

        public int EmvSndIssuerScript(byte[] datain)
        {
            return dev.EmvSndIssuerScript(datain);
        }

        public int EmvSndRuntimeData(byte[] datain, out byte[] buffer)
        {
            return dev.EmvSndRuntimeData(datain, out buffer);
        }

        public int EmvTransactionInit()
        {
            return dev.EmvTransactionInit();
        }

        public int EmvTransStart(byte[] datain)
        {
            return dev.EmvTransStart(datain);
        }

        public int GetEmvConfList(int config, out byte[] buffer)
        {
            return dev.GetEmvConfList(config, out buffer);
        }

        public int GetFWVersion(out byte[] version)
        {
            // Requests the version with mode 5 and returns the device's status unchanged.
            int mode = 5;
            version = new byte[10];
            byte[] getDat;
            int ret = dev.GetFWVersion(mode, out getDat);
            // Skips a three-byte prefix and copies at most 10 bytes, zero-padding the rest: an
            // 8-byte reply copies 5 bytes. A reply shorter than 3 bytes gives a negative count and
            // Array.Copy throws.
            Array.Copy(getDat, 3, version, 0, Math.Min(10, getDat.Length - 3));
            return ret;
        }

        public int GetFWVersion_MSR(out byte[] version)
        {
            return dev.GetFWVersion(out version);
        }

        public int GetFWVersion_EMV(out byte[] version)
        {
            return dev.GetFWVersion(out version);
        }

        public int GetReaderSN(out byte[] SN)
        {
            // Prompt language 0 is selected every time before the serial number is read.
            dev.SelectPromptLanguage(0);
            return dev.GetReaderSN(out SN);
        }

        public int GetReaderTime(out byte[] time)
        {
            return dev.GetReaderTime(out time);
        }

        public int GetTamperEvidence(out byte[] buffer)
        {
            return dev.GetTamperEvidence(out buffer);
        }

        public int InsertCard(bool EnableMsr, bool EnableIcc)
        {
            // Uses a timeout of 0 with the three-argument overload.
            return InsertCard(EnableMsr, EnableIcc, 0);
        }

        public int MsrRetryCtrl(int retryCnt)
        {
            // This and the other members that throw "No Support" fail at once, so callers must not
            // reach them on this reader.
            throw new Exception("No Support");
        }

        public int MsrSwipeInit()
        {
            throw new Exception("No Support");
        }

        public int MsrTrkOutputCtrl(int flag)
        {
            throw new Exception("No Support");
        }

        public bool Open()
        {
            // Exceptions from dev.Open are rethrown unchanged; only a return of 0 counts as
            // success.
            int ret = -1;
            try
            {
                ret = dev.Open();
                // Both timeouts become 10 seconds even when the open failed.
                dev.ReadTimeout = 10000;
                dev.WriteTimeout = 10000;
                Console.WriteLine("emvres = " + ret);
            }
            catch (Exception) { throw; }
            if (ret == 0)
                return true;
            return false;
        }

        public bool PktCommTest()
        {
            return dev.PktCommTest();
        }

        public int ReadByte()
        {
            return dev.ReadByte();
        }

        public int ReadPacket(out byte[] data)
        {
            return dev.ReadPacket(out data);
        }

        public int SendBeeperCmd(byte[] cmdbuffer)
        {
            return dev.SendBeeperCmd(cmdbuffer);
        }

        public int SendLedCmd(byte[] cmdbuffer)
        {
            return dev.SendLedCmd(cmdbuffer);
        }

        public int SetBeeperBehavior(bool EnableDefaultUIBehavior)
        {
            return dev.SetBeeperBehavior(EnableDefaultUIBehavior);
        }

        private string Check_val(string temp, out string output)
        {
            // Maps a field-format keyword to its digit code: ans 4, an 3, a 1, b 2, cn and d both
            // 5, n 6. It returns null on success and "Format_Err" otherwise, and then output keeps
            // the unknown text.
            if (temp == "ans")
                output = "4";
            else if (temp == "an")
                output = "3";
            else if (temp == "a")
                output = "1";
            else if (temp == "b")
                output = "2";
            else if (temp == "cn")
                output = "5";
            else if (temp == "n")
                output = "6";
            else if (temp == "d")
                output = "5";
            else
            {
                output = temp;
                return "Format_Err";
            }
            return null;
        }

        private string charStr(byte input)
        {
            // Convert.ToChar maps the byte to the char with the same code, so 0x1A gives a
            // one-character string holding U+001A.
            return Convert.ToChar(input).ToString();
        }

        public int SetEmvAppConf(string path, out byte[] receive_buf)
        {
            receive_buf = new byte[0];
            int length_count = 0;
            int new_file = 0;
            // Largest number of characters a chunk may hold before it is sent; each entry costs 1
            // separator character plus its joined length.
            int MAX_TOTAL = 488;
            int device_file = 1;
            string ret_string = "";
            string send_string = "";
            int send_to_device = 1;
            string line, sendString;
            string headline = "";
            string[] sArraytemp;
            string sArrayString;
            StreamReader sr = null;
            // The constructor throws for a missing file, so the null test below never takes effect
            // and callers see the exception.
            sr = new StreamReader(path, Encoding.Default);
            if (sr == null)
            {
                Console.WriteLine("SetEmvAppConf Cannot find file");
                return 0;
            }
            // The first line is a header that is not parsed as an entry; it is sent once, at the
            // front of the first chunk.
            headline = sr.ReadLine();
            while (!sr.EndOfStream)
            {
                line = sr.ReadLine();
                if (line.Trim() == "")
                    continue;

                // Entries are space-separated as tag, format keyword and any further fields, for
                // example "9F1A n 0840".
                sArraytemp = line.Split(' ');
                /* check any wrong format or end*/
                if (sArraytemp.Length < 2)
                {
                    // A line with fewer than two fields ends the file, whether or not it is a
                    // NOTE: line.
                    if (String.Compare(sArraytemp[0], "NOTE:") == 0)
                    {
                        break;
                    }
                    else
                    {
                        break;
                    }

                }
                else if (sArraytemp[0].Length % 2 != 0 || sArraytemp.Length > 8)
                {
                    // Rejects a tag of odd length (hex tags have whole bytes) or a line with more
                    // than eight fields.
                    Console.WriteLine("Fail");
                    sr.Close();
                    return 1;
                }
                // The format keyword is replaced in the array by its digit code, so "n" becomes
                // "6" before joining.
                sArrayString = Check_val(sArraytemp[1], out sArraytemp[1]);
                if (sArrayString == "Format_Err")
                {
                    Console.WriteLine("Fail");
                    sr.Close();
                    return 1;
                }

                // Fields are joined with 0x1C: "9F1A n 0840" becomes "9F1A", 0x1C, "6", 0x1C,
                // "0840", 11 characters, which costs 12 toward the limit.
                sendString = String.Join(Convert.ToChar(28).ToString(), sArraytemp);
                /* caclulate send length*/
                /*if length over 488 (new file)*/
                if (length_count + 1 + sendString.Length > MAX_TOTAL)
                {
                    // When the next entry would overflow, counting restarts at 0 and a chunk is
                    // counted; with 480 used, an entry costing 12 gives 492 > 488 and opens a new
                    // chunk.
                    length_count = 0;
                    new_file++;
                }
                length_count = length_count + 1 + sendString.Length; // new ,  the data length must 0x1A + data


            }

            // Leftover entries after the loop need one more chunk; an empty entry list leaves the
            // total at 0.
            if (length_count % 488 != 0)
            {
                new_file++;
            }

            // The reader is rewound so the second pass sees the same lines; buffered data must be
            // discarded first or stale text would be read after the seek.
            length_count = 0;
            sr.DiscardBufferedData();
            sr.BaseStream.Seek(0, SeekOrigin.Begin);
            // Rereads the header so the entry loop starts at the same line as the first pass.
            headline = sr.ReadLine();
            while (!sr.EndOfStream)
            {
                line = sr.ReadLine();
                if (line.Trim() == "")
                    continue;

                sArraytemp = line.Split(' ');
                /* check any wrong format or end*/
                if (sArraytemp.Length < 2)
                {
                    if (String.Compare(sArraytemp[0], "NOTE:") == 0)
                    {
                        break;
                    }
                    else
                    {
                        break;
                    }

                }
                else if (sArraytemp[0].Length % 2 != 0 || sArraytemp[0].Length > 8)
                {
                    // This pass rejects an odd-length tag or a tag longer than eight characters.
                    Console.WriteLine("Fail");
                    sr.Close();
                    return 1;
                }
                sArrayString = Check_val(sArraytemp[1], out sArraytemp[1]);
                if (sArrayString == "Format_Err")
                {
                    Console.WriteLine("Fail");
                    sr.Close();
                    return 1;
                }

                sendString = String.Join(Convert.ToChar(28).ToString(), sArraytemp);

                /* caclulate send length*/
                /*if length over 488 (new file)*/
                if (length_count + 1 + sendString.Length > MAX_TOTAL)
                {
                    if (send_to_device != 1)
                    {
                        // Every chunk after the first starts with its 1-based index and the total
                        // chunk count from the first pass, both as decimal text.
                        ret_string = device_file.ToString() + new_file.ToString() + ret_string;
                    }
                    else
                    {
                        send_to_device = 0;

                        // The first chunk adds 0x1A and the header line after its index and total,
                        // and clears send_to_device so later chunks skip the header.
                        ret_string = device_file.ToString() + new_file.ToString() + charStr(0x1A) + headline + ret_string;


                    }
                    // Each full chunk goes out with the T05 command; a negative status from Getter
                    // aborts with 1.
                    if (dev.Getter(SYLEDOR.PacketCommand.PktType.DAT_HC05, Encoding.ASCII.GetBytes("T05"), Encoding.ASCII.GetBytes(ret_string), out receive_buf) >= 0)
                    {
                        // The reply must be at least 4 bytes with ASCII '0' (0x30) at index 3,
                        // otherwise loading stops and 1 is returned.
                        if (receive_buf != null && receive_buf.Length >= 4 && receive_buf[3] == 0x30)
                        {
                            Console.WriteLine("Success");
                        }
                        else
                        {
                            Console.WriteLine("Format_Err");
                            Console.WriteLine("Fail");
                            sr.Close();
                            return 1;
                        }
                        // After an accepted chunk the counter and buffer restart and the chunk
                        // index advances.
                        length_count = 0;
                        device_file++;
                        ret_string = "";
                    }
                    else
                    {
                        Console.WriteLine("Fail");
                        sr.Close();
                        return 1;
                    }

                }
                // The entry that triggered the send is counted and stored after the reset, so it
                // opens the next chunk.
                length_count = length_count + 1 + sendString.Length; // new ,  the data length must 0x1A + data
                // Each entry in a chunk is preceded by 0x1A.
                ret_string = ret_string + charStr(0x1A) + sendString;
            }
            /*send last data!!!!*/
            if (ret_string.Length <= 520)
            {
                // The final chunk gets the same index-and-total prefix, and the header too if no
                // chunk was sent before.
                if (send_to_device != 1)
                {
                    ret_string = device_file.ToString() + new_file.ToString() + ret_string;
                }
                else
                {
                    send_to_device = 0;

                    ret_string = device_file.ToString() + new_file.ToString() + charStr(0x1A) + headline + ret_string;

                }
                // send_string is empty, so only the final chunk text is sent.
                if (dev.Getter(SYLEDOR.PacketCommand.PktType.DAT_HC05, Encoding.ASCII.GetBytes("T05"), Encoding.ASCII.GetBytes(send_string + ret_string), out receive_buf) >= 0)
                {
                    if (receive_buf != null && receive_buf.Length >= 4 && receive_buf[3] == 0x30)
                    {
                        Console.WriteLine("Success");
                        // Waits 100 ms after the last accepted chunk before closing the file and
                        // returning 0.
                        System.Threading.Thread.Sleep(100);
                        sr.Close();
                        return 0;
                    }
                }
            }
            // Reached when the final chunk exceeds 520 characters, Getter fails or the reply is
            // not '0' at index 3.
            Console.WriteLine("Fail");
            sr.Close();
            return 1;
        }

        public int SetEmvCapk(string path, out byte[] buffer)
        {
            return dev.SetEmvCapk(path, out buffer);
        }

        public int SetEmvDataFmtTbl(string path, out byte[] buffer)
        {
            return dev.SetEmvDataFmtTbl(path, out buffer);
        }

        public int SetEmvTermConf(string path, out byte[] buffer)
        {
            return dev.SetEmvTermConf(path, out buffer);
        }

        public int SetPCDTerminal(string path, out byte[] buffer)
        {
            return dev.SetPCDTerminal(path, out buffer);
        }

        public int SetPCDAppl(string path, out byte[] receive_buf)
        {
            receive_buf = new byte[0];
            int length_count = 0;
            int new_file = 0;
            // Chunks for this loader hold at most 248 characters, with the same 1-plus-length cost
            // per entry.
            int MAX_TOTAL = 248;
            int device_file = 1;
            int send_to_device = 1;
            string ret_string = "";
            string send_string = "";
            string line, sendString;
            string[] sArraytemp;
            string sArrayString;
            // Third-field values of tags 9C, DF810C and 9F06 are carried in the first chunk's
            // prefix; a matching line with only two fields throws when index 2 is read.
            string append_string_9f06 = "";
            string append_string_df810c = "";
            string append_string_9c = "";
            StreamReader sr = null;
            // read file and do spilt command
            sr = new StreamReader(path, Encoding.Default);
            if (sr == null)
                return 0;

            // No header line is skipped here; the first line is already an entry.
            while (!sr.EndOfStream)
            {
                line = sr.ReadLine();
                if (line.Trim() == "")
                    continue;

                sArraytemp = line.Split(' ');
                /* check any wrong format or end*/
                if (sArraytemp.Length < 2)
                {
                    if (String.Compare(sArraytemp[0], "NOTE:") == 0)
                    {
                        break;
                    }
                    else
                    {
                        break;
                    }

                }
                else if (sArraytemp[0].Length % 2 != 0 || sArraytemp.Length > 8)
                {
                    Console.WriteLine("Fail");
                    sr.Close();
                    return 1;
                }
                if (String.Compare(sArraytemp[0], "9F06") == 0)
                    append_string_9f06 = sArraytemp[2];
                else if (String.Compare(sArraytemp[0], "DF810C") == 0)
                    append_string_df810c = sArraytemp[2];
                else if (String.Compare(sArraytemp[0], "9C") == 0)
                    append_string_9c = sArraytemp[2];

                sArrayString = Check_val(sArraytemp[1], out sArraytemp[1]);
                if (sArrayString == "Format_Err")
                {
                    Console.WriteLine("Fail");
                    sr.Close();
                    return 1;
                }

                sendString = String.Join(Convert.ToChar(28).ToString(), sArraytemp);
                /* caclulate send length*/
                /*if length over 248 (new file)*/
                if (length_count + 1 + sendString.Length > MAX_TOTAL)
                {
                    length_count = 0;
                    new_file++;
                }
                length_count = length_count + 1 + sendString.Length; // new ,  the data length must 0x1A + data
            }

            // Chunk length never passes 248, so this adds one chunk whenever any entry is left
            // over.
            if (length_count % 488 != 0)
            {
                new_file++;
            }

            length_count = 0;
            sr.DiscardBufferedData();
            // The three tag values are not cleared on rewind, so the first chunk uses the last
            // values seen in the first pass unless a matching line read earlier in this pass has
            // replaced them.
            sr.BaseStream.Seek(0, SeekOrigin.Begin);

            while (!sr.EndOfStream)
            {
                line = sr.ReadLine();
                if (line.Trim() == "")
                    continue;

                sArraytemp = line.Split(' ');
                /* check any wrong format or end*/
                if (sArraytemp.Length < 2)
                {
                    if (String.Compare(sArraytemp[0], "NOTE:") == 0)
                    {
                        break;
                    }
                    else
                    {
                        break;
                    }

                }
                else if (sArraytemp[0].Length % 2 != 0 || sArraytemp[0].Length > 8)
                {
                    Console.WriteLine("Fail");
                    sr.Close();
                    return 1;
                }

                if (String.Compare(sArraytemp[0], "9F06") == 0)
                    append_string_9f06 = sArraytemp[2];
                else if (String.Compare(sArraytemp[0], "DF810C") == 0)
                    append_string_df810c = sArraytemp[2];
                else if (String.Compare(sArraytemp[0], "9C") == 0)
                    append_string_9c = sArraytemp[2];

                sArrayString = Check_val(sArraytemp[1], out sArraytemp[1]);
                if (sArrayString == "Format_Err")
                {
                    Console.WriteLine("Fail");
                    sr.Close();
                    return 1;
                }

                sendString = String.Join(Convert.ToChar(28).ToString(), sArraytemp);

                /* caclulate send length*/
                /*if length over 248 (new file)*/
                if (length_count + 1 + sendString.Length > MAX_TOTAL)
                {
                    if (send_to_device != 1)
                    {
                        ret_string = device_file.ToString() + new_file.ToString() + ret_string;
                    }
                    else
                    {
                        send_to_device = 0;
                        // The first chunk carries 0x1A plus the 9C value, 0x1A plus the DF810C
                        // value and 0x1A plus the 9F06 value between the index-and-total prefix
                        // and the entries.
                        ret_string = device_file.ToString() + new_file.ToString() + charStr(0x1A) + append_string_9c + charStr(0x1A) + append_string_df810c + charStr(0x1A) + append_string_9f06 + ret_string;

                    }
                    // Chunks are sent with T55 and accepted on the same rule of ASCII '0' at reply
                    // index 3.
                    if (dev.Getter(SYLEDOR.PacketCommand.PktType.DAT_HC05, Encoding.ASCII.GetBytes("T55"), Encoding.ASCII.GetBytes(ret_string), out receive_buf) >= 0)
                    {
                        if (receive_buf != null && receive_buf.Length >= 4 && receive_buf[3] == 0x30)
                        {
                            Console.WriteLine("Success");
                            length_count = 0;
                            device_file++;
                            ret_string = "";
                        }
                        else
                        {
                            Console.WriteLine("Fail");
                            sr.Close();
                            return 1;
                        }
                    }
                    else
                    {
                        Console.WriteLine("Fail");
                        sr.Close();
                        return 1;
                    }
                }
                length_count = length_count + 1 + sendString.Length; // new ,  the data length must 0x1A + data
                ret_string = ret_string + charStr(0x1A) + sendString;
            }

            /*send last data!!!!*/
            if (ret_string.Length <= 520)
            {
                // The final chunk is built and checked the same way as in SetEmvAppConf: at most
                // 520 characters, the first-chunk prefix if nothing was sent, success gives 0
                // after 100 ms.
                if (send_to_device != 1)
                {
                    ret_string = device_file.ToString() + new_file.ToString() + ret_string;
                }
                else
                {
                    send_to_device = 0;

                    ret_string = device_file.ToString() + new_file.ToString() + charStr(0x1A) + append_string_9c + charStr(0x1A) + append_string_df810c + charStr(0x1A) + append_string_9f06 + ret_string;

                }
                if (dev.Getter(SYLEDOR.PacketCommand.PktType.DAT_HC05, Encoding.ASCII.GetBytes("T55"), Encoding.ASCII.GetBytes(send_string + ret_string), out receive_buf) >= 0)
                {
                    if (receive_buf != null && receive_buf.Length >= 4 && receive_buf[3] == 0x30)
                    {
                        Console.WriteLine("Success");
                        System.Threading.Thread.Sleep(100);
                        sr.Close();
                        return 0;
                    }
                }
            }
            Console.WriteLine("Fail");
            sr.Close();
            return 1;
        }

        public int SetLedBehavior(bool EnableDefaultUIBehavior)
        {
            return dev.SetLedBehavior(EnableDefaultUIBehavior);
        }

        public int SetReaderSN(byte[] SN)
        {
            return dev.SetReaderSN(SN);
        }

        public int SetReaderTime(DateTime time)
        {
            return dev.SetReaderTime(time);
        }

        public int SetResetTime(byte[] cmdbuffer)
        {
            return dev.SetResetTime(cmdbuffer);
        }

        public int SetUsbMode(UsbMode mode)
        {
            // Converts the UsbMode enum by numeric value before passing it to dev.
            return dev.SetUsbMode((SYLEDOR.PacketCommand.PackageBase_Protocol.UsbMode)mode);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            dev.Write(buffer, offset, count);
        }

        public int EmvGetTransArmorTrackData(int Mode, out byte[] GetTrackResp)
        {
            throw new Exception("No Support");
        }

        public int GetPublicKeyHash(out byte[] ByteKeyHash)
        {
            // Always returns status 1 with a null hash, as GetTerminalID does with the terminal
            // ID.
            ByteKeyHash = null;
            return 1;
        }

        public int GetTerminalID(out byte[] ByteTID)
        {
            ByteTID = null;
            return 1;
        }

        public void ParseTrkData(bool IsTDES, MSRDataType type, byte[] data, out BrataLio.TrackData RetTrackData)
        {
            ParseTrkData(type, data, out RetTrackData);
        }

        public int InsertCard(bool EnableMsr, bool EnableIcc, int TimeOut)
        {


            string input = "";
            byte[] receive = new byte[0];
            // Prompts are drawn with a 50 ms read timeout, and the caller's timeout is restored
            // before the card command is sent.
            int value_old_time_out = dev.ReadTimeout;
            dev.ReadTimeout = 50;
            Console.WriteLine("EnableMsr = " + EnableMsr.ToString());
            Console.WriteLine("EnableIcc = " + EnableIcc.ToString());
            // An empty prompt goes first, before the new text is shown; its reply is not checked.
            dev.DisplayLinePrompts(Encoding.ASCII.GetBytes(""), out receive);
            if (EnableMsr == true && EnableIcc == false)
            {

                // The prompt payload is "4", 0x1A, then lines separated by 0x1C.
                dev.DisplayLinePrompts(Encoding.ASCII.GetBytes("4" + Convert.ToChar(0x1A).ToString() + " " + Convert.ToChar(0x1C).ToString() + "  PLEASE SWIPE" + Convert.ToChar(0x1C) + "   YOUR CARD" + Convert.ToChar(0x1C) + " "), out receive);
            }
            else if (EnableMsr == false && EnableIcc == true)
            {
                dev.DisplayLinePrompts(Encoding.ASCII.GetBytes("4" + Convert.ToChar(0x1A).ToString() + " " + Convert.ToChar(0x1C).ToString() + " PLEASE INSERT" + Convert.ToChar(0x1C) + "   YOUR CARD" + Convert.ToChar(0x1C) + " "), out receive);
            }
            else
            {
                // With both readers enabled, or neither, a stored bitmap with ID "001" is shown
                // instead of text; its status is ignored.
                ShowBMP("001");
            }

            dev.ReadTimeout = value_old_time_out;
            input = "QK";
            // Flags are single ASCII digits: EnableMsr true with EnableIcc false builds "QK10100",
            // since the MSR flag appears in the first and third positions.
            input += (EnableMsr ? "1" : "0");
            input += (EnableIcc ? "1" : "0");
            input += (EnableMsr ? "1" : "0");
            input += "0";
            input += "0";
            byte[] inbuff = Encoding.ASCII.GetBytes(input);
            // The result is the status of this write alone; prompt and bitmap failures do not
            // affect it.
            return dev.WritePacket(false, SYLEDOR.PacketCommand.PktType.DAT_HC05, inbuff);
        }

        public int SetBinExceptionTbl(byte[] SignBuf, byte[] TableBuf)
        {
            return dev.SetBinExceptionTbl(SignBuf, TableBuf);
        }

        public int SetCerts(int CertType, byte[] x509CertBuf)
        {
            throw new Exception("No Support");
        }

        public void EnableMSR(bool bEnabled)
        {

        }

        public int SetBbParam(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            return dev.SetBbParam(SignatureBuf, bbParamBuf);
        }

        public int SetExceptionTbl(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            // Returns 0 without contacting the device, as WriteSignal does.
            return 0;
        }

        public int WriteSignal(byte[] datain)
        {
            return 0;
        }

        public bool active_reader(byte[] cmd)
        {
            // Maps the device status to a bool: only 0 gives true.
            if (dev.PCDTransactuinStart(cmd) != 0)
            {
                return false;
            }
            return true;
        }

        public bool skip_card_remove_procedure()
        {
            // This and the methods below through initSYLEDOR680setting do nothing; those returning
            // bool report true.
            return true;
        }

        public bool Load_TORLERIX_Termianl(byte[] datain)
        {
            return true;
        }
        public bool Load_TORLERIX_CAPK(byte[] datain)
        {
            return true;
        }
        public bool Load_TORLERIX_CAC(byte[] datain)
        {
            return true;

        }
        public bool transaction_completion(byte[] cmd)
        {
            return true;
        }

        public bool Clear_TORLERIX_Config()
        {
            return true;
        }

        public void initSYLEDOR680setting()
        {

        }

        public int PCDTransactuinStart(byte[] data)
        {
            return dev.PCDTransactuinStart(data);
        }

        public int PCDGetOnlineAuth(byte[] data, out byte[] buffer)
        {
            return dev.PCDGetOnlineAuth(data, out buffer);
        }

        public int PCDSendOnlineAuthCode(byte[] data)
        {
            return dev.PCDSendOnlineAuthCode(data);
        }

        public int PCDGetTransactionResult(byte[] data, out byte[] buffer)
        {
            return dev.PCDGetTransactionResult(data, out buffer);
        }

        public int DisplayLinePrompts(String data, out byte[] buffer)
        {
            // Shows data on one line after four spaces, padded with blank lines, using a 50 ms
            // read timeout that is restored afterwards.
            int value_old = dev.ReadTimeout;
            dev.ReadTimeout = 50;
            int res = dev.DisplayLinePrompts(Encoding.ASCII.GetBytes("4" + Convert.ToChar(0x1A).ToString() + " " + Convert.ToChar(0x1C).ToString() + "    " + data + Convert.ToChar(0x1C).ToString() + " " + Convert.ToChar(0x1C).ToString() + " "), out buffer);
            // Device state is reset after the prompt, unlike DisplayLine, which leaves it as is.
            dev.ResetState();
            dev.ReadTimeout = value_old;
            return res;
        }

        public int DisplayLine(string data)
        {
            int value_old = dev.ReadTimeout;
            byte[] receive;
            dev.ReadTimeout = 50;
            // Same layout as DisplayLinePrompts but with one leading space instead of four; the
            // reply buffer is discarded.
            int ret = dev.DisplayLinePrompts(Encoding.ASCII.GetBytes("4" + Convert.ToChar(0x1A).ToString() + " " + Convert.ToChar(0x1C).ToString() + " " + data + Convert.ToChar(0x1C).ToString() + " " + Convert.ToChar(0x1C).ToString() + " "), out receive);
            dev.ReadTimeout = value_old;
            return ret;
        }

        public int DisplayLinePrompts_MAC(String data, int count, out byte[] buffer)
        {
            throw new Exception("No Support");
        }

        private int ShowBMP(string ID)
        {
            byte[] receive;
            // Sends the ZQ command with the bitmap ID as ASCII and returns Getter's status; the
            // reply is discarded.
            return dev.Getter(SYLEDOR.PacketCommand.PktType.DAT_HC05, Encoding.ASCII.GetBytes("ZQ"), Encoding.ASCII.GetBytes(ID), out receive);
        }

        public int EntryRequest(string echo, string timeout, string maxEntry, out string input)
        {
            throw new Exception("No Support");
        }
    }
}
