/*
 * Drives a device over either a serial port or a USB feature-report interface. Each command is
 * wrapped in USI1, USI2, 0x21 or 0x09 frames as selected, plus an outer 0xC2 frame on USB. It is
 * then sent, and the reply is read back, unwrapped and copied into the shared output buffer. The
 * public libTORLERIX_LINK_ methods are thin entry points: cmd_send_rec_1 picks framing from
 * device_protocol, which protocol_get fills, and dispatches to command_send_COM or command_send by
 * interface_select. The background reader com_thread_read runs only while idle_allow is set, and
 * the processing and cmd_process flags keep data_rcv and command_send_COM from using the port
 * together. Completed exchanges are appended to record.rec_script.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using USB_DETECT;
using System.Reflection;
using System.Diagnostics;
using System.Threading;
using debug_script;

namespace VALNOTIX
{
    public class TORLERIX_COMMUNICATE
    {
        /// <summary>
        /// Number of bytes the last serial data_rcv stored in async_data; it is reset to 0 at the
        /// start of each read and doubles as the next write position.
        /// </summary>
        public int sp_ri_index = 0;
        public string last_modified = "20171013";
        bool idle_read = false;
        /// <summary>
        /// Set only by USB_Detect; TORLERIX_Detect reports it ahead of com_connect, and USB sends
        /// are skipped while it is false.
        /// </summary>
        bool usb_detected = false;		        //USB是否侦测到
        /// <summary>
        /// Set only by detect_auto type 0, from whether SerialPort1 ended up open.
        /// </summary>
        bool com_connect = false;				//RS232是否侦测到
        /// <summary>
        /// Any value other than 1 routes sends and data_rcv through the serial port; 1 routes them
        /// through usb_obj.
        /// </summary>
        int interface_select = 0;				//介面選擇
        /// <summary>
        /// Copy of usb_obj.EP1 taken by start_usb_thread, replaced by a new array of the source's
        /// length each time.
        /// </summary>
        public byte[] EP1 = new byte[0x800];
        /// <summary>
        /// Static, so shared by every instance: com_thread_read writes the byte count big-endian in
        /// bytes 0 and 1 and the received bytes from index 2.
        /// </summary>
        public static byte[] idle_get = new byte[0x800];
        /// <summary>
        /// Payload buffer of the last exchange; cmd_send_rec_1 copies its result from here, so its
        /// length caps any reply handed back. Several paths allocate a new array of the same length
        /// instead of clearing it.
        /// </summary>
        public byte[] output = new byte[0x800];
        /// <summary>
        /// Raw reply buffer: USB feature reports land here whole, serial replies are read into it,
        /// and protocol_get inspects it after cmd_send_rec.
        /// </summary>
        public byte[] data_r = new byte[0x800];
        /// <summary>
        /// Receive buffer for serial data_rcv; it is not cleared between calls.
        /// </summary>
        public byte[] async_data = new byte[0x800];
        /// <summary>
        /// Log of exchanges; completed sends and idle reads by com_thread_read each add one
        /// str_record.
        /// </summary>
        debug_script.script_test record = new debug_script.script_test();

        private static object _thisLock = new object();
        /// <summary>
        /// When true, each USB command is also sent raw over the serial port and start_usb_thread
        /// prints EP1 to the console.
        /// </summary>
        bool sdk_testing = false;		//自動操作中
        /// <summary>
        /// Set by data_rcv for the length of a serial read; command_send_COM spins on it, and
        /// libTORLERIX_LINK_DataRcv returns 0 while it is set.
        /// </summary>
        bool processing = false;        //處理接收中
        /// <summary>
        /// Set by command_send_COM for the length of a send; data_rcv spins on it before touching
        /// the port.
        /// </summary>
        bool cmd_process = false;       //指令發送中
        /// <summary>
        /// Replaced by USB_Detect whenever form_cmd_idle is true, so references to it should not be
        /// held across a detection.
        /// </summary>
        USB_Interface usb_obj = new USB_Interface();	//USB大排程
        /// <summary>
        /// command_send_COM closes and recreates this port each time it runs, so settings made
        /// elsewhere, such as ReadTimeout, do not outlast the next serial send.
        /// </summary>
        private SerialPort SerialPort1;
        Assembly assembly = Assembly.GetExecutingAssembly();
        /// <summary>
        /// Framing selector for cmd_send_rec_1: 0x30 wraps commands as USI2, 0x36 as USI1 with the
        /// STX-inclusive checksum, any other value sends them unwrapped; 0x33 is also what
        /// protocol_get stores when no reply is recognized.
        /// </summary>
        byte device_protocol = 0x33;			//通訊協議
        /// <summary>
        /// Holds port numbers only, such as "3", not full port names.
        /// </summary>
        List<string> com_search = new List<string>();
        /// <summary>
        /// Idle serial reader running com_thread_read; cmd_send_rec_1, cmd_send_rec and stop_thread
        /// join it before the port is reused.
        /// </summary>
        Thread com_read;

        int delay_thread = 0;
        /// <summary>
        /// Last idle read as text: printable bytes as characters, others as &lt;XX&gt; hex.
        /// </summary>
        string retrive_data = "";
        /// <summary>
        /// Firmware version text read by protocol_get, up to the first zero byte.
        /// </summary>
        string ver = "";

        /// <summary>
        /// Expected as "portname,baud", e.g. "COM3,115200", split at the first comma; detect_auto,
        /// command_send_COM and data_rcv replace a null or empty value with "COM1,9600".
        /// </summary>
        string com_str = "";

        int show_index = 0;

        /// <summary>
        /// Held by com_thread_read for its whole run, so two reader threads cannot overlap.
        /// </summary>
        object lock_sec = new object();
        /// <summary>
        /// Gate for the com_thread_read loop, written only through set_is; cmd_send_rec_1 and
        /// cmd_send_rec clear it and set it again when they finish, and detect_auto type 2 sets it
        /// after a successful probe.
        /// </summary>
        bool idle_allow = false;

        /// <summary>
        /// Closes any open port (stopping the reader), lists openable COM ports, then sets
        /// form_cmd_idle so USB_Detect replaces usb_obj and probes for the USB device.
        /// </summary>
        public TORLERIX_COMMUNICATE()
        {
            com_close();
            com_searching();
            usb_obj.form_cmd_idle = true;
            USB_Detect();
        }

        /// <summary>
        /// USB侦测标志位
        /// 0:com port detected
        /// 1:usb detected
        /// -1:no device detected
        /// </summary>		
        public int TORLERIX_Detect
        {
            get
            {
                // USB takes precedence: when both flags are set the result is 1.
                if (usb_detected) return 1;
                else if (com_connect) return 0;
                else return -1;
            }
        }

        /// <summary>
        /// 通信协议(CBM)
        /// </summary>
        public byte TORLERIX_Protocol
        {
            // Holds 0x33 until protocol_get stores a value.
            get { return device_protocol; }
        }

        /// <summary>
        /// 介面切換
        /// 1:USB
        /// 0:RS232
        /// </summary>
        public int InterfaceSel						//interface select
        {
            get { return interface_select; }
            set { interface_select = value; }
        }

        /// <summary>
        /// COM LISTS
        /// </summary>
        /// <returns></returns>

        public List<string> COMList
        {
            // Filled by com_searching; entries are bare numbers, while COMStr expects a full
            // "COMn,baud" string.
            get { return com_search; }
        }

        public string COMStr
        {
            get { return com_str; }
            set { com_str = value; }
        }


        public string libTORLERIX_LINK_Version()
        {
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(assembly.Location);
            // The result ends with a NUL character after the file version.
            return "Date:" + last_modified + ", Ver:" + info.FileVersion + "\0";
        }

        public void libTORLERIX_LINK_ProtocolGet()
        {
            // Stores its findings in device_protocol and ver; nothing is returned.
            protocol_get();		//get protocol
        }

        /// <summary>
        /// SDK可輸入Command方式：
        /// 字串中的&lt;XX&gt;會轉為十六進位數值XX，其餘字元照原值轉換
        /// </summary>
        /// <param>
        /// Input(傳值)
        /// </param>
        /// <returns>
        /// byte[]
        /// 1.null：字串為空，請重新輸入
        /// 2.byte.Length>0：正確轉換數值陣列
        /// </returns>	
        public byte[] libTORLERIX_LINK_CMDAnalyze(string input)
        {
            // Example: "A<0D>" yields {0x41, 0x0D}.
            return cmd_analyze(input);
        }

        /// <summary>
        /// 【SDK定義】COM偵測方法
        /// </summary>
        /// <param name="type">
        /// input
        /// 0:依COMStr開啟
        /// 2:依COMStr開啟並確認回應
        /// 其他:搜尋COM
        /// </param>
        public void libTORLERIX_LINK_COMDetect(int type)
        {
            // Only 0 and 2 are handled specially; any other value reruns the port search.
            detect_auto(type);
        }

        public bool libTORLERIX_LINK_USBDetect()
        {
            // Returns the previous result without probing when usb_obj.form_cmd_idle is false.
            return USB_Detect();
        }

        public void libTORLERIX_LINK_COMClose()
        {
            // Also stops and joins the idle reader thread before closing the port.
            com_close();
        }
        public void libTORLERIX_LINK_USBClose()
        {
            close_usb();
        }

        /// <summary>
        /// 傳送接收方式(優化等待時間：透過delay時間控制)
        /// </summary>
        /// <param name="cmd">
        /// input
        /// 需透過libUCI680_LINK_CMDANALYZE轉換</param>
        /// <param name="p_09">
        /// input
        /// 是否需要封包09,ff,ff</param> 
        /// <param name="p_21">
        /// input
        /// 是否需要封包21</param>
        /// <param name="data">
        /// output
        /// 資料回覆</param>
        /// <param name="delay">
        /// input
        /// 等待時間，USB：以200ms區分解鎖
        /// </param>
        /// <returns>
        /// 無資料回傳：int=0
        /// 資料回傳：int>0
        /// </returns>
        public int libTORLERIX_LINK_SendRcv(byte[] cmd, bool p_09, bool p_21, ref byte[] data, int delay)
        {
            // The delay only matters on USB: below 600 ms the default command_send is used, from
            // 600 ms on it allows delay / 200 retries.
            return cmd_send_rec_1(cmd, p_09, p_21, ref data, delay);
        }

        /// <summary>
        /// Without a wait time the plain send with its fixed retries is used.
        /// </summary>
        public int libTORLERIX_LINK_SendRcv(byte[] cmd, bool p_09, bool p_21, ref byte[] data)
        {
            return cmd_send_rec_1(cmd, p_09, p_21, ref data, 0);
        }

        /// <summary>
        /// 讀取資料(屬於Idle狀態)
        /// </summary>
        /// <returns>
        /// 資料收到>0
        /// 沒有資料收到=0
        /// Error=-1
        /// </returns>
        public int libTORLERIX_LINK_DataRcv()							//不同步執行				//idle
        {
            // A call that finds a serial read under way returns 0 rather than waiting.
            if (!processing)
            {
                return data_rcv();
            }
            else return 0;       //接收處理中，則不接收
        }

        public void libTORLERIX_LINK_StartCOMThread()
        {
            // Starts nothing unless SerialPort1 is open, and SerialPort1 must not be null here; a
            // new reader is started only when none is alive, so repeated calls do not stack
            // threads.
            if (SerialPort1.IsOpen)
            {
                if (com_read == null || !com_read.IsAlive)
                {
                    com_read = new Thread(new ThreadStart(com_thread_read));		//stack thread call back
                    com_read.Start();
                }
            }
        }

        public void libTORLERIX_LINK_StopCOMThread()
        {
            stop_thread();
        }
        public int libTORLERIX_LINK_StartUSBThread()
        {
            return start_usb_thread();
        }
        public void libTORLERIX_LINK_StopUSBThread()
        {
            stop_usb_thread();
        }
        /// <summary>
        /// Write-only switch for sdk_testing.
        /// </summary>
        public bool libTORLERIX_SDK_USB_T { set { sdk_testing = value; } }

        /// <summary>
        /// The only writer of idle_allow.
        /// </summary>
        private void set_is(bool s)
        { idle_allow = s; }

        /// <summary>
        /// Asks the device for its protocol byte, picks device_protocol from the serial or USB
        /// reply, then reads the version text. Any exception is swallowed, leaving values not yet
        /// written as they were.
        /// </summary>
        private void protocol_get()
        {
            try
            {
                // Over serial with the 0x09 frame this goes out as 09 00 03 52 50 00 08: length 3,
                // then XOR 09^00^03^52^50^00 = 08.
                byte[] commandq = { (byte)'R', (byte)'P', 0x00 };							//get communication protocol

                // Up to three tries; the loop stops once the serial payload's first byte or the
                // USB reply's byte 3 (first byte after the C2 length header) is at least '0'
                // (0x30).
                for (int i = 0; i < 3; i++)
                {
                    cmd_send_rec(commandq, true, false);
                    if (output[0] >= '0' || data_r[3] >= '0') break;
                }

                // Serial reply: needs a nonzero second byte and takes the first. USB reply: must
                // start with the 0xC2 header, and the byte after the two length bytes is the
                // protocol. Otherwise 0x33.
                if (output[1] != 0 && interface_select != 1) device_protocol = output[0];        //RS232support protocol   
                else if (data_r[0] == 0xC2) device_protocol = data_r[3];							 //USB protocol
                else device_protocol = 0x33;

                // '0' is 0x30, so the default 0x33 and both framed protocols pass; only a byte
                // below 0x30 skips the version query.
                if (device_protocol >= '0')		//syledor8180s or syledor680A
                {
                    byte[] DATA = new byte[0x800];

                    // Sent with p_09 false, so it is framed by the just-chosen device_protocol. If
                    // nothing comes back DATA becomes null and the foreach throws into the empty
                    // catch, so ver keeps its old value.
                    cmd_send_rec_1(new byte[] { 0x39 }, false, false, ref DATA, 0);		//get firmware version info
                    int i = 0;
                    // Counts bytes up to the first zero; a buffer with no zero is taken whole.
                    foreach (byte all in DATA)
                    {
                        if (all == 0) break;
                        i++;
                    }

                    ver = Encoding.Default.GetString(DATA, 0, i);
                }
            }
            catch { }
        }

        /// <summary>
        /// Turns text into command bytes: each four-character group &lt;XX&gt; becomes the byte
        /// with hex value XX, every other character is copied as its byte. Example "A&lt;0D&gt;": l
        /// = 5; i = 0 copies 0x41; at i = 1 array[4] is '&gt;', so "0D" becomes 0x0D and i jumps to
        /// 4, ending the loop; result {0x41, 0x0D}. Returns null for null or empty input.
        /// </summary>
        private byte[] cmd_analyze(string strin)
        {
            if (strin == null || strin == "") return null;

            int ss_count = 0;
            int l = strin.Length;
            byte[] hex_array = new byte[4];

            byte[] array = Encoding.Default.GetBytes(strin);
            // array1 is the write buffer; each <XX> group shrinks to one byte, so the write
            // position ss_count never passes the read position i.
            byte[] array1 = Encoding.Default.GetBytes(strin);

            for (int i = 0; i < l; i++)
            {
                // The i + 3 < l test keeps array[i + 3] inside the input; a '<' too near the end
                // is copied literally. Characters between the brackets that are not hex digits
                // make Convert.ToInt32 throw, which this method does not catch.
                if ((i + 3 < l) && (array[i] == '<') && (array[i + 3] == '>'))
                {
                    array1[ss_count++] = (byte)Convert.ToInt32((Encoding.Default.GetString(array, i + 1, 1) + Encoding.Default.GetString(array, i + 2, 1)), 16);
                    // Together with the loop's i++ this skips all four characters of the group.
                    i += 3;
                }
                else
                {
                    array1[ss_count++] = array[i];
                }
            }
            // Trims to the number of bytes actually written.
            array = new byte[ss_count];
            Array.Copy(array1, array, ss_count);

            return array;
        }

        /// <summary>
        /// Probes ports by opening and closing each, listing those that open and ignoring failures;
        /// the current port is closed first. Afterwards SerialPort1 is null if the last probe
        /// succeeded, otherwise an unopened port object for the last name tried.
        /// </summary>
        private void com_searching()
        {
            //COM search, return string array		//不要獨立出來，切換找的順序定義		//方便看
            com_search.Clear();
            com_close();
            // Ports 1 to 29; the bound excludes 30.
            for (int i = 1; i < 30; i++)
            {
                SerialPort1 = new SerialPort("COM" + i);    //com port
                try
                {
                    SerialPort1.Open();
                    if (SerialPort1.IsOpen == true) com_search.Add(i.ToString());
                    SerialPort1.Close();
                    SerialPort1 = null;
                }
                catch
                { }
            }
        }


        /// <summary>
        /// type 2 reopens the port and probes it with "RP" plus 0x00 in a 0x09 frame, enabling idle
        /// reads when it answers; type 0 opens the port parsed from com_str and sets com_connect;
        /// any other type reruns com_searching.
        /// </summary>
        private void detect_auto(int type)
        {
            if (type == 2)
            {
                try
                {
                    // Errors here, including a null SerialPort1, are swallowed; the probe below
                    // still runs because command_send_COM opens its own port from com_str.
                    if (SerialPort1.IsOpen) SerialPort1.Close();
                    SerialPort1 = new SerialPort(com_str);
                    SerialPort1.Open();
                }
                catch
                { }


                byte[] commandToDut = { (byte)'R', (byte)'P', 0x00 };
                int i = 0;
                // Up to three tries; i stays below 3 only if some try returned bytes.
                for (; i < 3; i++)
                {
                    if (command_send_COM(commandToDut, true, false) > 0) break;
                }

                if (i < 3)
                {
                    // Lets the idle reader loop run.
                    set_is(true);
                }
            }
            else if (type == 0)			//add try and catch
            {
                try
                {
                    if (SerialPort1 != null && SerialPort1.IsOpen) SerialPort1.Close();

                    if (com_str == null || com_str == "") com_str = "COM1,9600";

                    if (SerialPort1 != null) SerialPort1.Close();
                    // Example "COM3,115200": name "COM3", baud 115200. A value without a comma
                    // throws here, and com_connect ends up false.
                    SerialPort1 = new SerialPort(com_str.Substring(0, com_str.IndexOf(',')), int.Parse(com_str.Substring(com_str.IndexOf(',') + 1)));
                    // 300 ms lasts only until the next command_send_COM, which recreates the port
                    // with 30 ms.
                    SerialPort1.ReadTimeout = 300;
                    SerialPort1.Open();
                }
                catch { }

                if (SerialPort1 != null && SerialPort1.IsOpen) com_connect = true;
                else com_connect = false;
            }
            else
            {
                com_searching();
            }
        }

        /// <summary>
        /// Probes only when usb_obj.form_cmd_idle is true: it replaces usb_obj with a new
        /// USB_Interface and sets usb_detected from whether its VID text equals "25426"; otherwise
        /// it returns the last result unchanged.
        /// </summary>
        private bool USB_Detect()
        {
            List<string> serial_string = new List<string>();

            if (usb_obj.form_cmd_idle)
            {
                usb_obj = new USB_Interface();
                if (usb_obj.VID == "25426")									//USB COM
                {
                    // The serial number is read as hex text, two characters per byte; only digits
                    // and uppercase A-F map as hex, and an odd trailing character is dropped by
                    // the length / 2. Example "1A": '1' gives 1, 'A' gives 'A' - 'A' + 10 = 10, so
                    // the byte is (1 << 4) | 10 = 0x1A.
                    byte[] hit_str_tmp = Encoding.Default.GetBytes(usb_obj.serialNumber);		//chang ASCII to char
                    byte[] s_num = new byte[hit_str_tmp.Length / 2];

                    for (int i = 0; i < s_num.Length; i++)
                    {
                        s_num[i] = (byte)(
                            (((hit_str_tmp[i * 2] <= '9') ? (hit_str_tmp[i * 2] & 0x0f) : (hit_str_tmp[i * 2] - 'A' + 10)) << 4) |
                            ((hit_str_tmp[i * 2 + 1] <= '9') ? (hit_str_tmp[i * 2 + 1] & 0x0f) : (hit_str_tmp[i * 2 + 1] - 'A' + 10)));
                    }

                    if (usb_obj.serialNumber != "")
                        serial_string.Add(BitConverter.ToString(s_num).Replace("-", string.Empty));
                    else serial_string.Add("0000000000000000");
                    usb_detected = true;
                }
                else usb_detected = false;
            }
            return usb_detected;
        }


        /// <summary>
        /// Stops and joins the reader thread, then closes the port; the SerialPort object itself is
        /// kept.
        /// </summary>
        private void com_close()
        {
            stop_thread();

            if (SerialPort1 != null)
            {
                SerialPort1.Close();
            }
        }

        private void close_usb()
        {
            usb_obj.close_usb();
        }


        /// <summary>
        /// Builds STX (0x02), data, ETX (0x03) and one check byte, n + 3 bytes in all; null input
        /// gives null. Mode 1 stores the XOR of every byte including STX, mode 2 the XOR of data
        /// and ETX only, any other mode leaves it 0. Example {0x41}: 02 41 03, then mode 1 gives
        /// 02^41^03 = 0x40 and mode 2 gives 41^03 = 0x42.
        /// </summary>
        private byte[] USI1_PACK(byte[] in_byte, int mode)				//USI1封包
        {
            if (in_byte == null) return null;

            byte SUM = 0;
            byte xor = 0;
            int I = 1;
            byte[] Out_Packet = new byte[in_byte.Length + 3];
            Out_Packet[0] = 0x02;										//A[0]				//前後兩個byte一定要加
            SUM = 0x02;

            foreach (byte tmp in in_byte)									//依序帶入字元
            {
                xor ^= tmp;
                SUM ^= tmp;
                Out_Packet[I++] = tmp;
            }

            Out_Packet[I++] = 0x03;
            SUM ^= 0x03;
            xor ^= 0x03;

            if (mode == 1) Out_Packet[I] = SUM;
            else if (mode == 2) Out_Packet[I] = xor;

            return Out_Packet;
        }

        /// <summary>
        /// Builds 01 00, data length high and low, the data, and a final XOR of every preceding
        /// byte, n + 5 bytes in all. Example {0x41, 0x42}: 01 00 00 02 41 42 and 01^00^00^02^41^42
        /// = 0x00. Lengths above 65535 keep only their low 16 bits in the header.
        /// </summary>
        private byte[] USI2_PACK(byte[] in_byte)			//USI2 
        {
            if (in_byte == null) return null;

            byte xor = 0;
            int I = 4;
            byte[] Out_Packet = new byte[in_byte.Length + 5];

            Out_Packet[0] = 0x01;										// PKT[0]
            Out_Packet[1] = 0x00;                                     // PKT[1]
            Out_Packet[2] = (byte)(in_byte.Length / 256);			// PKT[2] & [3] : Length H/L
            Out_Packet[3] = (byte)(in_byte.Length % 256);

            xor = (byte)(Out_Packet[0] ^ Out_Packet[1] ^ Out_Packet[2] ^ Out_Packet[3]);

            foreach (byte tmp in in_byte)
            {
                xor ^= tmp;
                Out_Packet[I++] = tmp;
            }

            Out_Packet[I] = xor;

            return Out_Packet;
        }


        /// <summary>
        /// Wraps the first length bytes of data as HEAD, length high, length low, payload and, when
        /// check is set, an XOR of all preceding bytes; data and length are replaced by the framed
        /// array and its size. Example HEAD 0x09, payload {0x41, 0x42}, check: 09 00 02 41 42 08,
        /// since 09^00^02^41^42 = 0x08, and length becomes 6.
        /// </summary>
        private void packing(byte HEAD, ref byte[] data, ref int length, bool check)					//USB Command封包
        {
            int i;
            byte sum = 0;
            byte byte_more = 3;

            if (check) byte_more = 4;

            byte[] packet_0 = new byte[length + byte_more];

            packet_0[0] = HEAD;
            packet_0[1] = (byte)(length / 256);
            packet_0[2] = (byte)(length % 256);
            // Only length bytes are copied, so spare slots at the end of data are dropped.
            Array.Copy(data, 0, packet_0, 3, length);

            if (check)
            {
                for (i = 0; i < length + byte_more - 1; i++)
                {
                    sum ^= packet_0[i];
                }
                packet_0[length + byte_more - 1] = sum;
            }

            length = (ushort)(length + byte_more);
            data = new byte[length];
            Array.Copy(packet_0, data, length);
        }

        /// <summary>
        /// Wraps the first length bytes as 0x21, the total frame length (payload + 6) high and low,
        /// a byte that makes bytes 1 to 3 sum to 0 modulo 256, the payload, then an additive sum
        /// and an XOR of the payload alone. Example {0x41, 0x42}: total 8, giving 21 00 08 F8 41 42
        /// 83 03, since 0 - 0 - 8 = 0xF8, 41 + 42 = 0x83 and 41 ^ 42 = 0x03.
        /// </summary>
        private void packing_21(ref byte[] data, ref int length)											//USB Command 21 封包
        {
            ushort i;
            byte byte_more = 6;

            byte[] check = new byte[2];
            byte[] packet_0 = new byte[length + byte_more];

            packet_0[0] = 0x21;
            packet_0[1] = (byte)((length + byte_more) / 256);
            packet_0[2] = (byte)((length + byte_more) % 256);
            packet_0[3] = (byte)(0 - packet_0[1] - packet_0[2]);
            Array.Copy(data, 0, packet_0, 4, length);

            // check[0] wraps modulo 256, as byte addition does.
            for (i = 0; i < length; i++)
            {
                check[0] += data[i];
                check[1] ^= data[i];
            }

            packet_0[length + byte_more - 2] = check[0];
            packet_0[length + byte_more - 1] = check[1];

            length = (ushort)(length + byte_more);
            data = new byte[length];
            Array.Copy(packet_0, data, length);
        }

        /// <summary>
        /// Sends one USB command and returns the raw reply length. Framing goes inside out: 0x21
        /// first so the 0x09 frame's XOR covers it, then the unchecked 0xC2 frame around
        /// everything. cnt starts at 0xff, so one poll is made unless the command is 0x90 with a
        /// nonzero second byte, which allows up to four polls while reply byte 3 is 0x16. Returns
        /// -1 when the report starts with 0xfe, 0 when it starts with 0 or on any exception,
        /// otherwise the whole buffer length, not the payload length.
        /// </summary>
        private int command_send(byte[] CMD, bool p_09, bool p_21)						//USB傳送command
        {
            int cnt = 0xff;
            script_test.str_record single = new script_test.str_record();
            single.cmd = (DateTime.UtcNow - new DateTime(1900, 1, 1)).TotalSeconds.ToString();
            single.cmd = single.cmd.Substring(0, single.cmd.IndexOf('.'));

            try
            {
                if (CMD[0] == 0x90 && CMD[1] != 0x00) cnt = 0;

                int len = CMD.Length;
                // output becomes a zeroed array of the same length; USB results are copied into it
                // later by cmd_send_rec_1.
                output = new byte[output.Length];
                if (data_r == null) data_r = new byte[0x800];
                else data_r = new byte[data_r.Length];
                Array.Clear(data_r, 0, data_r.Length);
                data_r[0] = 0xfe;

                byte more = 0;
                if (p_09) more += 4;
                if (p_21) more += 6;
                // Each packing step copies only len bytes into a new array, so this extra capacity
                // is dropped by the first wrap and never sent.
                byte[] commandToDut = new byte[len + more];
                Array.Copy(CMD, 0, commandToDut, 0, len);

                if (p_21)
                    packing_21(ref commandToDut, ref len);			//0x21	for Command	//need in front of More 04
                if (p_09)
                    packing(0x09, ref commandToDut, ref len, true);	//09			//04byte

                packing(0xC2, ref commandToDut, ref len, false);
                try
                {
                    single.cmd = BitConverter.ToString(commandToDut);
                    single.cmd_char = commandToDut;
                    usb_obj.setFeature(commandToDut);		//傳送

                    while (true)
                    {
                        Thread.Sleep(200);
                        data_r = usb_obj.getFeature();				//打下去、收回來一定call一次
                        if (cnt >= 3 || data_r[3] != 0x16) break;
                        cnt++;
                    }

                    if (data_r[0] == 0xfe) return -1;

                    single.receive = BitConverter.ToString(data_r);
                    single.receive_char = data_r;
                    // Only exchanges that got past the 0xfe check are logged.
                    record.rec_script.Add(single);

                    if (data_r[0] == 0) return 0;
                    else return data_r.Length;
                }
                catch
                {
                    return 0;
                }
            }
            catch { return 0; }
        }


        /// <summary>
        /// Same framing and result codes as the other command_send, but cnt starts at 0 for every
        /// command, so it polls up to times + 1 times while reply byte 3 is 0x16. Example from
        /// cmd_send_rec_1: delay 1000 gives times 5, so at most six polls of 200 ms.
        /// </summary>
        private int command_send(byte[] CMD, bool p_09, bool p_21, int times)						//USB傳送command
        {
            int cnt = 0;
            script_test.str_record single = new script_test.str_record();
            single.cmd = (DateTime.UtcNow - new DateTime(1900, 1, 1)).TotalSeconds.ToString();
            single.cmd = single.cmd.Substring(0, single.cmd.IndexOf('.'));

            try
            {
                if (CMD[0] == 0x90 && CMD[1] != 0x00) cnt = 0;

                int len = CMD.Length;
                output = new byte[output.Length];
                if (data_r == null) data_r = new byte[0x800];
                else data_r = new byte[data_r.Length];
                Array.Clear(data_r, 0, data_r.Length);
                data_r[0] = 0xfe;

                byte more = 0;
                if (p_09) more += 4;
                if (p_21) more += 6;
                byte[] commandToDut = new byte[len + more];
                Array.Copy(CMD, 0, commandToDut, 0, len);

                if (p_21)
                    packing_21(ref commandToDut, ref len);			//0x21	for Command	//need in front of More 04
                if (p_09)
                    packing(0x09, ref commandToDut, ref len, true);	//09			//04byte

                packing(0xC2, ref commandToDut, ref len, false);
                try
                {
                    single.cmd = BitConverter.ToString(commandToDut);
                    single.cmd_char = commandToDut;
                    usb_obj.setFeature(commandToDut);		//傳送

                    while (true)
                    {
                        Thread.Sleep(200);
                        data_r = usb_obj.getFeature();				//打下去、收回來一定call一次
                        if (cnt >= times || data_r[3] != 0x16) break;
                        cnt++;
                    }

                    if (data_r[0] == 0xfe) return -1;

                    single.receive = BitConverter.ToString(data_r);
                    single.receive_char = data_r;
                    record.rec_script.Add(single);

                    if (data_r[0] == 0) return 0;
                    else return data_r.Length;
                }
                catch
                {
                    return 0;
                }
            }
            catch { return 0; }
        }

        /// <summary>
        /// Serial exchange: waits for any data_rcv to finish, recreates SerialPort1 from com_str
        /// with a 30 ms timeout, sends the command with optional 0x21 and 0x09 frames (no 0xC2
        /// frame on serial), reads the reply into data_r, copies it to output, closes the port and
        /// returns the byte count, or 0 on any failure.
        /// </summary>
        private int command_send_COM(byte[] CMD, bool p_09, bool p_21)						//RS232傳送command及接收
        {
            script_test.str_record single = new script_test.str_record();
            single.cmd = (DateTime.UtcNow - new DateTime(1900, 1, 1)).TotalSeconds.ToString();
            single.cmd = single.cmd.Substring(0, single.cmd.IndexOf('.'));

            try
            {
                // Raised before the wait so a data_rcv that has not yet begun waits for this send;
                // every return path clears it.
                cmd_process = true;

                while (processing) Thread.Sleep(10);

                int len = CMD.Length;
                if (com_str == null || com_str == "") com_str = "COM1,9600";      //default

                if (SerialPort1 != null) SerialPort1.Close();
                SerialPort1 = new SerialPort(com_str.Substring(0, com_str.IndexOf(',')), int.Parse(com_str.Substring(com_str.IndexOf(',') + 1)));
                SerialPort1.ReadTimeout = 30;
                SerialPort1.Open();

                output = new byte[output.Length];
                data_r = new byte[0x800];

                byte more = 0;
                if (p_09) more += 4;										//兩個+=不必判斷加6以上
                if (p_21) more += 6;
                byte[] commandToDut = new byte[len + more];				//byte[] tempArray
                Array.Copy(CMD, 0, commandToDut, 0, len);

                if (p_21)
                    packing_21(ref commandToDut, ref len);			//0x21	for Command//need in front of More 04
                if (p_09)
                    packing(9, ref commandToDut, ref len, true);	//09		//04byte

                string string_in = "";
                // cnt is a budget of timeouts: 3 by default, 100 for frames longer than 7 bytes
                // unless the command's first byte has both top bits set (0xC0 mask), which keeps
                // 3. With no data at all a budget of 3 ends after four 30 ms timeouts.
                int cnt = 3;
                try
                {
                    single.cmd = BitConverter.ToString(commandToDut);
                    single.cmd_char = commandToDut;
                    SerialPort1.Write(commandToDut, 0, commandToDut.Length);

                    if (commandToDut.Length > 7)
                    {
                        cnt = 100;
                        if ((CMD[0] & 0xC0) == 0xC0) cnt = 3;
                    }

                    int once_ri_index = 0;
                    int re_read = 2;
                    while (true)
                    {
                        try
                        {
                            // Stops when data_r is full; each read is capped at 64 bytes and at
                            // the space left.
                            if (once_ri_index >= data_r.Length) break;
                            int bytesRead = SerialPort1.Read(data_r, once_ri_index, Math.Min(64, data_r.Length - once_ri_index));														//現在收到幾byte

                            if (bytesRead > 0)
                            {
                                once_ri_index += bytesRead;
                                // Data arrived: a budget above 5 is halved, one of 3 or less drops
                                // to 0 so the next timeout ends the read; 4 and 5 stay as they
                                // are.
                                if (cnt > 5) cnt /= 2;
                                else if (cnt <= 3) cnt = 0;																//comport心跳
                            }
                            else
                            {
                                cnt--;
                            }
                        }
                        catch (TimeoutException)
                        {
                            // Characters left in the port's buffer are appended. Encoding.Unicode
                            // is UTF-16 little endian, so the even-indexed bytes are the low byte
                            // of each character.
                            string_in = SerialPort1.ReadExisting();
                            if (string_in != "")
                            {
                                byte[] temp_array = Encoding.Unicode.GetBytes(string_in);
                                for (int j = 0; j < temp_array.Length; j++)
                                {
                                    if (j % 2 == 0 && once_ri_index < data_r.Length) data_r[once_ri_index++] = temp_array[j];
                                }
                                string_in = "";
                            }
                            // Once any data is in, each timeout divides the budget by a divisor
                            // growing from 2. Example: 100 halves to 50 on the first read; a
                            // timeout gives 50 / 2 = 25 then 24; the next 24 / 3 = 8 then 7; then
                            // 7 / 4 = 1 then 0; then 0 / 5 = 0 ends the loop.
                            if (once_ri_index > 0) cnt = (int)(cnt / re_read);
                            re_read++;
                            if (cnt == 0) break;
                            else cnt--;
                        }
                    }

                    if (string_in != "")
                    {
                        byte[] temp_array = Encoding.Unicode.GetBytes(string_in);
                        byte[] change_array = new byte[temp_array.Length];
                        for (int j = 0; j < temp_array.Length; j++)
                        {
                            if (j % 2 == 0) change_array[j / 2] = temp_array[j];
                        }
                        Array.Copy(change_array, temp_array, change_array.Length);

                        int tail = Math.Min(change_array.Length / 2, data_r.Length - once_ri_index);
                        Array.Copy(temp_array, 0, data_r, once_ri_index, tail);
                        once_ri_index += tail;
                    }

                    byte[] temp_data = new byte[once_ri_index];

                    // output and data_r are both 0x800 long here, so the whole buffer is copied,
                    // including zeros past the reply.
                    Array.Copy(data_r, output, output.Length);
                    Array.Copy(data_r, temp_data, temp_data.Length);
                    single.receive = BitConverter.ToString(temp_data, 0, once_ri_index);
                    single.receive_char = temp_data;
                    record.rec_script.Add(single);
                    SerialPort1.Close();

                    cmd_process = false;

                    return once_ri_index;
                }
                catch
                {
                    cmd_process = false;
                    string_in = string.Format("{0} ERROR!", SerialPort1.PortName);
                    return 0;
                }
            }
            catch
            {
                cmd_process = false;
                return 0;
            }
        }

        /// <summary>
        /// Idle receive. On serial it waits for any command_send_COM, opens the port if needed with
        /// a 50 ms timeout and reads into async_data until two timeouts follow each other with no
        /// Read returning data, then copies the buffer into output and returns the count. On USB it
        /// waits 200 ms and fetches one feature report into data_r, returning -1 if it starts with
        /// 0xfe, 0 if it starts with 0, else the buffer length.
        /// </summary>
        private int data_rcv()														//Serial Port接收
        {
            if (interface_select != 1)
            {
                try
                {
                    while (cmd_process) Thread.Sleep(10);

                    processing = true;

                    // The port is built from com_str only when none exists; an existing closed
                    // port is reopened with its own settings.
                    if (SerialPort1 == null)
                    {
                        if (com_str == null || com_str == "") com_str = "COM1,9600";
                        SerialPort1 = new SerialPort(com_str.Substring(0, com_str.IndexOf(',')), int.Parse(com_str.Substring(com_str.IndexOf(',') + 1)));
                    }
                    if (!SerialPort1.IsOpen) SerialPort1.Open();

                    SerialPort1.ReadTimeout = 50;
                    output = new byte[output.Length];

                    string string_in = "";
                    int cnt = 1;
                    try			//while 改用counter
                    {
                        sp_ri_index = 0;
                        while (true)
                        {
                            try
                            {
                                if (sp_ri_index >= async_data.Length) break;
                                int once_ri = SerialPort1.Read(async_data, sp_ri_index, Math.Min(64, async_data.Length - sp_ri_index));			//確認buffer大小>64		下次接收位置：sp_ri_index

                                if (once_ri > 0)
                                {
                                    sp_ri_index += once_ri;
                                    cnt = 1;
                                }
                            }
                            catch (TimeoutException)
                            {
                                string_in = SerialPort1.ReadExisting();
                                if (string_in != "")
                                {
                                    byte[] temp_array = Encoding.Unicode.GetBytes(string_in);
                                    byte[] change_array = new byte[temp_array.Length];
                                    for (int j = 0; j < temp_array.Length; j++)
                                    {
                                        if (j % 2 == 0) change_array[j / 2] = temp_array[j];
                                    }
                                    Array.Copy(change_array, temp_array, change_array.Length);

                                    int tail = Math.Min(change_array.Length / 2, async_data.Length - sp_ri_index);
                                    Array.Copy(temp_array, 0, async_data, sp_ri_index, tail);
                                    sp_ri_index += tail;
                                }
                                if (cnt == 0) break;
                                else cnt--;
                            }
                        }
                        //-------------------------------
                        byte[] temp_data = new byte[sp_ri_index];
                        // The full buffer is copied; only the first sp_ri_index bytes come from
                        // this read.
                        Array.Copy(async_data, output, output.Length);
                        Array.Copy(async_data, temp_data, temp_data.Length);
                        //-------------------------------

                        int tmp = sp_ri_index;

                        processing = false;
                        return tmp;
                    }
                    catch
                    {
                        string_in = string.Format("{0} ERROR!", SerialPort1.PortName);
                        processing = false;
                        return 0;
                    }
                }
                catch
                {
                    processing = false;
                    return 0;
                }
            }
            else
            {
                try
                {
                    Thread.Sleep(200);
                    data_r = usb_obj.getFeature();

                    if (data_r[0] == 0xfe) return -1;

                    if (data_r[0] == 0x00) return 0;

                    else return data_r.Length;
                }
                catch
                {
                    return 0;
                }
            }
        }



        /// <summary>
        /// Send and receive used by the SDK: pauses idle reads, frames the command by protocol,
        /// sends it on the selected interface, extracts the payload, strips the protocol frame if
        /// its checks pass, and returns a copy in data with its length. data is null and 0 is
        /// returned when nothing usable came back; idle reads are re-enabled at the end.
        /// </summary>
        private int cmd_send_rec_1(byte[] cmd, bool p_09, bool p_21, ref byte[] data, int delay)					///SDK for传送接收
        {
            set_is(false);
            byte SUM = 0;
            byte[] single_PACK = null;
            set_is(false);

            if (cmd == null)
            {
                return 0;
            }

            if (cmd[0] == 0x7F)
                delay_thread = 70;

            // Waits for the idle reader to end; with idle_allow cleared its loop exits at the next
            // check, which can take up to one of its read timeouts.
            if (com_read != null)
            {
                com_read.Join();
                com_read = null;
            }

            // Protocol framing applies only without the 0x09 frame; with p_09 the command is not
            // wrapped in USI1 or USI2.
            if (!p_09)
            {
                switch (device_protocol)
                {
                    case 0x30:
                        single_PACK = USI2_PACK(cmd);
                        break;
                    case 0x36:				//SYLEDOR6180
                        single_PACK = USI1_PACK(cmd, 1);
                        break;
                }
            }

            // Other protocols, and p_09 sends, use the command as given.
            if (single_PACK == null) single_PACK = cmd;

            int ret = 0;

            if (interface_select != 1)
            {
                ret = command_send_COM(single_PACK, p_09, p_21);
            }
            else		//(interface_select == 1)
            {
                // Without a detected USB device nothing is sent and ret stays 0.
                if (usb_detected)
                {
                    // Example: delay 500 gives 2, so the default overload; delay 1000 gives 5
                    // retries.
                    if (delay / 200 < 3)
                        ret = command_send(single_PACK, p_09, p_21);
                    else
                        ret = command_send(single_PACK, p_09, p_21, delay / 200);

                    // The result of this serial echo is ignored.
                    if (sdk_testing)
                        command_send_COM(cmd, p_09, p_21);
                }
            }

            if (ret > 0)
            {
                byte[] return_Data = null;

                if (interface_select != 1)									//接RS232[S接收
                {
                    // Serial replies are capped at output's length.
                    if (ret < output.Length)
                    {
                        return_Data = new byte[ret];
                    }
                    else
                    {
                        return_Data = new byte[output.Length];
                    }
                    Array.Copy(output, return_Data, return_Data.Length);
                }
                else if (data_r[0] == 0xC2)												//接USB
                {
                    // USB payload length comes from the 0xC2 header, clamped to the bytes present
                    // after it and to output. Example: C2 00 05 ... gives 5 bytes starting at
                    // index 3.
                    int cot = (data_r[1] * 256) + data_r[2];
                    if (cot > data_r.Length - 3) cot = Math.Max(0, data_r.Length - 3);
                    if (cot > output.Length) cot = output.Length;
                    return_Data = new byte[cot];
                    Array.Copy(data_r, 3, return_Data, 0, cot);

                    Array.Clear(output, 0, output.Length);
                    Array.Copy(return_Data, output, return_Data.Length);

                    ret = cot;
                }
                else
                {
                    // A USB reply without the 0xC2 header counts as no data.
                    return_Data = new byte[0];
                    ret = 0;
                }
                // XOR over the whole reply; both USI checks need it to be 0.
                foreach (byte tmp in return_Data)
                {
                    SUM ^= tmp;
                }
                // A reply failing its protocol's checks is returned still framed.
                switch (device_protocol)
                {
                    case 0x30:
                        // USI2 reply: starts 01 00 and XORs to 0; the 4 header bytes and the final
                        // check byte are dropped, so a 7-byte reply leaves 2 payload bytes.
                        if (return_Data.Length >= 5 && ret >= 5 && ret <= return_Data.Length && return_Data[0] == 0x01 && return_Data[1] == 0x00 && SUM == 0x00)
                        {
                            Array.Clear(output, 0, output.Length);
                            Array.Copy(return_Data, 4, output, 0, ret - 5);
                            ret -= 5;
                        }
                        break;
                    case 0x36:
                        // USI1 reply: 0x02 first, 0x03 second to last, XOR to 0, matching
                        // USI1_PACK mode 1; STX, ETX and the check byte are dropped.
                        if (return_Data.Length >= 3 && ret >= 3 && ret <= return_Data.Length && return_Data[0] == 0x02 && return_Data[return_Data.Length - 2] == 0x03 && SUM == 0x00)
                        {
                            Array.Clear(output, 0, output.Length);
                            Array.Copy(return_Data, 1, output, 0, ret - 3);
                            ret -= 3;
                        }
                        break;
                }
            }

            if (ret > 0)
            {
                data = new byte[ret];
                Array.Copy(output, data, data.Length);
            }
            else data = null;

            set_is(true);
            return ret;
        }

        /// <summary>
        /// Like cmd_send_rec_1 but with no protocol framing and no result: the reply is left in
        /// output and data_r, where protocol_get reads it. It also pauses idle reads, joins the
        /// reader and re-enables idle reads.
        /// </summary>
        private void cmd_send_rec(byte[] cmd, bool p_09, bool p_21)
        {
            set_is(false);

            if (cmd == null) return;

            if (cmd[0] == 0x7F)
                delay_thread = 70;

            if (com_read != null)
            {
                com_read.Join();
                com_read = null;
            }

            if (interface_select != 1)
            {
                command_send_COM(cmd, p_09, p_21);
            }
            else
            {
                if (usb_detected)
                {
                    command_send(cmd, p_09, p_21);

                    if (sdk_testing)
                        command_send_COM(cmd, p_09, p_21);		//判定向前
                }
            }

            set_is(true);
        }

        /// <summary>
        /// Idle serial reader run on com_read: reads into a local buffer until two read timeouts,
        /// until idle_allow is cleared or until the port closes, then publishes the bytes to
        /// data_r, output, idle_get and retrive_data and logs them.
        /// </summary>
        private void com_thread_read()
        {
            //RS-232 detection thread
            lock (lock_sec)
            {
                byte[] data_read = new byte[2048];

                // Reopened from com_str with a 500 ms timeout; if that fails the thread ends with
                // nothing published.
                if (!SerialPort1.IsOpen)
                {
                    try
                    {
                        SerialPort1 = new SerialPort(com_str.Substring(0, com_str.IndexOf(',')), int.Parse(com_str.Substring(com_str.IndexOf(',') + 1)));
                        SerialPort1.ReadTimeout = 500;
                        SerialPort1.Open();
                    }
                    catch
                    {
                        return;
                    }
                }

                int bytesRead = 0;

                int readed_byte = 0;
                string string_in = "";
                int cnt = 2;

                script_test.str_record single = new script_test.str_record();

                while ((cnt > 0) && (SerialPort1.IsOpen) && (idle_allow))
                {
                    try
                    {
                        // Past 1536 bytes the write position returns to 0, discarding earlier
                        // bytes; a read starts at most at 1536 and adds at most 64, so it stays
                        // inside the 2048-byte buffer.
                        if (readed_byte > 1024 * 1.5) readed_byte = 0;

                        bytesRead = SerialPort1.Read(data_read, readed_byte, 64);								//現在收到幾byte
                        readed_byte += bytesRead;
                    }
                    catch (TimeoutException)
                    {
                        // Each timeout overwrites string_in, so only the text from the last
                        // ReadExisting is appended below.
                        string_in = SerialPort1.ReadExisting();
                        cnt--;
                    }
                }


                if (string_in != "")
                {
                    byte[] temp_array = Encoding.Unicode.GetBytes(string_in);
                    byte[] change_array = new byte[temp_array.Length];
                    for (int j = 0; j < temp_array.Length; j++)
                    {
                        if (j % 2 == 0) change_array[j / 2] = temp_array[j];
                    }
                    Array.Copy(change_array, temp_array, change_array.Length);

                    // Same UTF-16 low-byte recovery as in command_send_COM, capped at the space
                    // left.
                    int tail = Math.Min(change_array.Length / 2, data_read.Length - readed_byte);
                    Array.Copy(temp_array, 0, data_read, readed_byte, tail);
                    readed_byte += tail;
                }

                if (readed_byte > 0)
                {
                    data_r = new byte[readed_byte];
                    Array.Copy(data_read, data_r, data_r.Length);
                    retrive_data = "";

                    Array.Clear(idle_get, 0, 2);				//buffer size?
                    byte[] temp_data = new byte[readed_byte];
                    Array.Copy(data_r, output, Math.Min(data_r.Length, output.Length));
                    Array.Copy(data_r, temp_data, temp_data.Length);
                    single.receive = BitConverter.ToString(temp_data, 0, readed_byte);
                    single.receive_char = temp_data;

                    // Big-endian count: 300 bytes gives 0x01, 0x2C.
                    idle_get[0] = (byte)(readed_byte / 256);
                    idle_get[1] = (byte)(readed_byte % 256);
                    Array.Copy(data_r, 0, idle_get, 2, Math.Min(readed_byte, idle_get.Length - 2));

                    for (int i = 0; i < readed_byte; i++)
                    {
                        // Same text form that check_str produces.
                        if (data_r[i] < 32 || data_r[i] >= 127)
                            retrive_data = retrive_data + "<" + BitConverter.ToString(data_r, i, 1) + ">";
                        else
                            retrive_data = retrive_data + Encoding.Default.GetString(data_r, i, 1);
                    }

                    record.rec_script.Add(single);
                }
            }
        }

        /// <summary>
        /// Clears idle_allow so the reader's loop ends, then joins it; does nothing when no thread
        /// was started or it already finished.
        /// </summary>
        private void stop_thread()
        {
            if (com_read != null)
            {
                if (com_read.IsAlive)
                {
                    set_is(false);
                    com_read.Join();
                    while (com_read.IsAlive) set_is(false);
                }
            }
        }

        /// <summary>
        /// When usb_obj.isRead is true, copies usb_obj.EP1 into EP1, calls stopstartThread(false)
        /// and returns 1; otherwise calls stopstartThread(true) and returns 0. Returns -1 when
        /// usb_obj is null.
        /// </summary>
        private int start_usb_thread()
        {
            if (usb_obj != null)
            {
                if (usb_obj.isRead)
                {
                    EP1 = new byte[usb_obj.EP1.Length];
                    Array.Copy(usb_obj.EP1, EP1, EP1.Length);

                    usb_obj.stopstartThread(false);
                    if (sdk_testing) Console.WriteLine(BitConverter.ToString(EP1));
                    return 1;
                }
                else
                {
                    usb_obj.stopstartThread(true);
                    return 0;
                }
            }
            else return (-1);
        }

        private void stop_usb_thread()
        {
            if (usb_obj != null) usb_obj.stopstartThread(false);
        }

        /// <summary>
        /// Renders bytes as text in the form cmd_analyze reads back: bytes 32 to 126 as characters,
        /// others as &lt;XX&gt; with two uppercase hex digits, e.g. {0x41, 0x0D} gives
        /// "A&lt;0D&gt;".
        /// </summary>
        private string check_str(byte[] dta_in)
        {
            string string_in = "";
            for (int i = 0; i < dta_in.Length; i++)
            {
                if (dta_in[i] < 32 || dta_in[i] >= 127)
                    string_in = string_in + "<" + BitConverter.ToString(dta_in, i, 1) + ">";
                else
                    string_in = string_in + Encoding.Default.GetString(dta_in, i, 1);
            }
            return string_in;
        }
    }
}
