/*
 * Drives a card-reading pad over a framed serial protocol built on Packagebase, and turns the
 * track data the pad returns into TrackData or SPadTrackData values. Instance methods pair a short
 * command code with an ASCII payload. They exchange it either through the base helpers Getter and
 * SetParameters, or by hand with WritePacket, ReadByte, ReadPacket and SioPutc; in the hand-built
 * exchanges an EOT byte means the packet was refused, a failed read leads to ErasePort(1), and a
 * good read is answered with ACK. Key files are uploaded as numbered 512-character T03 blocks, and
 * each block must get a matching T04 reply before the next is sent, with ReadTimeout raised around
 * each wait. The static parsers share no state with the instance and choose a fixed byte or text
 * layout from the MSRDataType value.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Threading;

namespace SYLEDOR.PacketCommand
{
	/// <summary>
	/// Pad-specific command set layered on Packagebase; every exchange goes through the inherited
	/// framing, timeout and status helpers.
	/// </summary>
	public class SPad001 : Packagebase
	{
        public static readonly string version = "v2.1.0";

        /// <summary>
        /// Base initialisation runs first, then the delay between written packets is set to 100, in
        /// whatever unit the base uses for WritePackDelay.
        /// </summary>
        public SPad001()
        {
            InitInstanceof();
            WritePackDelay = 100;
        }



        /// <summary>
        /// Returns a device identifier in PID. If the base call yields one of the two recognised
        /// 2-byte identifiers, that result is returned unchanged. Otherwise the serial port is
        /// looked up by the fixed VID/HID pair and PID is replaced by the ASCII text of the port
        /// name; for example, port 5 gives the bytes of "COM5".
        /// </summary>
        public override int GetReaderPID(out byte[] PID)
        {
            int ret, port;
            // The base result is kept in ret so that it can be returned as-is when one of the two
            // known identifiers matches.
            ret = base.GetReaderPID(out PID);
            if (PID != null && PID.Length == 2 && PID[0] == 0x2E && PID[1] == 0x5B)   /* .[ */
                return ret;
            else if (PID != null && PID.Length == 2 && PID[0] == 0x28 && PID[1] == 0x2C)   /* (, */
                return ret;

            // SPad001 interface port
            ret = GetReaderPort("6352", "2820", out port);      /* VID_6352&HID_2820, for all SPad series */
            // A non-zero lookup code is returned as the result, and PID keeps whatever the base
            // call put in it.
            if (ret != 0)
                return ret;
            // The port number is rendered in decimal with no padding, so port 12 becomes the five
            // bytes "COM12".
            PID = Encoding.ASCII.GetBytes("COM" + port.ToString());
            return ret;
        }

        /// <summary>
        /// Clears a pending exchange. Set 0 drains the line first: up to three reads with a 200
        /// timeout each, and an abort is sent for each read that returns anything other than -100.
        /// Any other Set value sends one abort straight away; the hand-built pp exchanges use
        /// ErasePort(1) after a failed reply read.
        /// </summary>
        protected override void ErasePort(int Set)
        {
            if (0 == Set)
            {
                int c;
                for (int i = 0; i < 3; i++)
                {
                    // -100 is the value this loop passes over; every other value, including any
                    // received byte, triggers AbortTransaction on that pass.
                    c = SioGetcT(200);
                    if (c != -100)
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
        /// Aborts by sending the insert-card command with all three inputs disabled. It returns
        /// true only when SPadInsertCard reports 0, meaning the pad answered with status '0'.
        /// </summary>
        public override bool AbortTransaction()
        {
            int result;
            if (SPadInsertCard(false, false, false) != 0)
                result = 0;
            else
                result = 1;
            return result != 0;
        }

        // add SPadInsertCard
        public int SPadInsertCard(bool EnableMsr, bool EnableIcc, bool EnableKbd)
        {
            // The payload is three digits, one per flag in the order MSR, ICC, keyboard;
            // Convert.ToInt32 turns each bool into 1 or 0, so (true, false, true) sends "101"
            // under command QK.
            int ret = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("QK"), Encoding.ASCII.GetBytes(Convert.ToInt32(EnableMsr).ToString() + Convert.ToInt32(EnableIcc).ToString() + Convert.ToInt32(EnableKbd).ToString()));
            // Negative values are transport or protocol errors from SetParameters and are passed
            // back unchanged.
            if (ret < 0)
                return ret;
            // Clears the base sync flag after any exchange that produced a status, whatever that
            // status was.
            SetIsSync(false);
            // ret holds the pad's status character; only '0' maps to success and every other
            // status maps to ExecFail.
            return ret == '0' ? 0 : ExecFail;
        }

        // add GetPublicKeyHash
        public int GetPublicKeyHash(out byte[] buffer)
        {
            // Sends R15 with an empty payload, and the reply body comes back through buffer from
            // Getter.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("R15"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        // add GetTerminalID
        public int GetTerminalID(out byte[] buffer)
        {
            // Reads the terminal ID with an SI-framed 1T command; SetTerminalID writes it with the
            // same code and frame type.
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("1T"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        // add SetPublicKeys
        public int SetPublicKeys(int KeyType, byte[] modulus, byte[] exponent, byte[] signature)
        {
            // Uploads a key in three R11 packets in the fixed order signature, exponent, modulus.
            // Each payload is "11", the key type (0 is replaced by 3), the part number 1, 2 or 3,
            // the field separator 0x1C, then the data as ASCII text. For example, KeyType 0 and
            // part 1 give "1131" followed by 0x1C and the signature.
            string str = "11" + (KeyType == 0 ? 3 : KeyType) + "1\x1C" + Encoding.ASCII.GetString(signature);
            int ret = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("R11"), Encoding.ASCII.GetBytes(str));
            if (ret < 0)
                return ret;
            // Status '1' after the signature or exponent part stops the upload before the next
            // part is sent; any other non-negative status lets the upload continue.
            if (ret == '1')
                return ExecFail;
            // Second part: same prefix with part number 2, carrying the exponent.
            str = "11" + (KeyType == 0 ? 3 : KeyType) + "2\x1C" + Encoding.ASCII.GetString(exponent);
            ret = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("R11"), Encoding.ASCII.GetBytes(str));
            if (ret < 0)
                return ret;
            if (ret == '1')
                return ExecFail;
            // Third part: part number 3, carrying the modulus.
            str = "11" + (KeyType == 0 ? 3 : KeyType) + "3\x1C" + Encoding.ASCII.GetString(modulus);
            ret = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("R11"), Encoding.ASCII.GetBytes(str));
            if (ret < 0)
                return ret;
            // Only status 'F' after the modulus counts as success; anything else, including '0',
            // returns ExecFail.
            return ret == 'F' ? 0 : ExecFail;
        }

        // add SetTerminalID
        public int SetTerminalID(byte[] idBuf)
        {
            // Sends the raw idBuf bytes as the SI 1T payload without any conversion.
            int ret = SetParameters(PktType.SI, Encoding.ASCII.GetBytes("1T"), idBuf);
            if (ret < 0)
                return ret;
            // Status '0' means the ID was stored; other status characters map to ExecFail.
            return ret == '0' ? 0 : ExecFail;
        }

        /// <summary>
        /// Asks the pad for I00 status. Returns true only when the exchange succeeds, a reply
        /// buffer exists, and the fourth reply byte (index 3) is 'F'. A negative Getter result or a
        /// null buffer gives false.
        /// </summary>
        public bool EmvCheckCardPresence()
        {
            byte[] buffer = null;

            if ((Getter(PktType.STX, System.Text.Encoding.ASCII.GetBytes("I00"), System.Text.Encoding.ASCII.GetBytes(""), out buffer) < 0) || (buffer == null))
                return false;
            else
                return (buffer[3] == 'F') ? true : false;
        }

        /// <summary>
        /// Requests TransArmor track data for track 1 or 2 only; any other TrkNo returns ExecFail
        /// with buffer left null and nothing sent.
        /// </summary>
        public int EmvGetTransArmorTrackData(int TrkNo, out byte[] buffer)
        {
            buffer = null;
            if ((TrkNo != (int)TrkNum.TRK_1) && (TrkNo != (int)TrkNum.TRK_2))
                return ExecFail;
            // The T43 payload is a single digit: "0" selects track 1 and "1" selects track 2.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T43"), Encoding.ASCII.GetBytes((TrkNo == (int)TrkNum.TRK_1) ? "0" : "1"), out buffer);
        }

        /// <summary>
        /// Passes msg through unchanged as the T05 payload and returns the Getter result and reply.
        /// </summary>
        public int SetEmvAppConfT05(string msg, out byte[] buffer)
        {
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T05"), Encoding.ASCII.GetBytes(msg), out buffer);
        }
        /// <summary>
        /// Uploads a key file as T03 blocks, taking the RID and index from the end of the file
        /// path. Returns 0 when every block is acknowledged, or when the file is empty. Returns -1
        /// when the name does not fit either pattern, or on any send, read or reply mismatch.
        /// </summary>
        public int SetEmvCapkTest(string path, out byte[] receive_buf)
        {
            string result = "";
            string string_out = null;
            string Index = null;

            receive_buf = new byte[0];

            string PKI_Readline;
            string keyString;
            int model;
            int CAPK_blocktotal;
            int packindex;
            string path0 = path;

            //read file
            StreamReader sr = new StreamReader(path);

            if (sr == null)
            {
                return -1;
            }

            //find index name
            model = 0;
            PKI_Readline = null;
            // Two naming patterns are accepted. A path containing "EMV Intermediate Key.pem" with
            // at least 24 characters keeps its last 12 characters; any other path of at least 16
            // characters keeps its last 16.
            if ((path0.IndexOf("EMV Intermediate Key.pem") >= 0) && (path0.Length >= 24))
                PKI_Readline = path0.Substring(path0.Length - 12, 12);
            else if (path0.Length >= 16)
                PKI_Readline = path0.Substring(path0.Length - 16, 16);

            // A 12-character tail can come only from the intermediate-key branch, and it selects
            // the fixed RID "0000000000", index "00" and a starting model of 2.
            if (PKI_Readline != null && PKI_Readline.Length == 12)
            {
                string_out = "0000000000";
                Index = "00";
                model = 2;
            }
            else if (PKI_Readline != null && PKI_Readline.Length == 16)
            {
                // A 16-character tail must end in ".pem". For example, a path ending
                // "ABCDEFGHIJ07.pem" gives the RID "ABCDEFGHIJ" and index "07", and model stays 0.
                if (PKI_Readline.Substring(12, 4) == ".pem")
                {
                    string_out = PKI_Readline.Substring(0, 10);
                    Index = PKI_Readline.Substring(10, 2);
                }
            }

            // Neither pattern matched (or the 16-character tail lacked ".pem"), so nothing is
            // sent.
            if (string_out == null || Index == null)
            {
                if (PackageBase_Protocol._DebugMode)
                    Debug.WriteLine("RID or PKI is null");
                return -1;
            }

            //read CAPK
            result = null;
            // ReadToEnd consumes the whole stream, so the body runs at most once. For an empty
            // file it never runs, result stays null, and the method logs and returns 0 without
            // sending anything.
            while (!sr.EndOfStream)
            {
                keyString = sr.ReadToEnd();
                result += keyString;
            }
            sr.Close();

            //send CAPK
            if (result != null)
            {
                // The block count is the file length divided by 512, rounded up: 1024 characters
                // give 2 blocks and 1025 give 3.
                CAPK_blocktotal = result.Length / 512;
                if (result.Length % 512 > 0)
                    CAPK_blocktotal++;

                // A single block is also the last block, so its model is raised by one here,
                // giving 1 for a named key or 3 for the intermediate key.
                if (CAPK_blocktotal == 1)
                    model++;

                // Blocks are sent strictly in order, and the loop waits for each block's reply
                // before building the next.
                for (packindex = 0; packindex < CAPK_blocktotal; packindex++)
                {
                    // In a multi-block upload only the final block carries the raised model digit.
                    // For a 1200-character named key the headers start "00", "01" and "12".
                    if ((CAPK_blocktotal > 1) && (packindex == (CAPK_blocktotal - 1)))
                        model++;

                    string data;
                    // Every header is the model digit, the block index in decimal and the byte
                    // 0x1A.
                    data = (model).ToString() + packindex.ToString() + charStr(0x1a);//last one is 0x 01 00 1a
                    // Only block 0 adds the 10-character RID, the 2-character index and a 0x1C
                    // separator after the header.
                    if (packindex == 0)
                        data = data + string_out + Index + charStr(0x1c);//add RID 01 s index block(fs:s 1c)set 00 1c
                    // The last block takes the remainder: for 1200 characters that is 1200 - 1024
                    // = 176 characters from offset 1024. Every earlier block takes exactly 512.
                    if (packindex == (CAPK_blocktotal - 1))
                        data += result.Substring(packindex * 512, result.Length - packindex * 512);
                    else
                        data += result.Substring(packindex * 512, 512);

                    // The block is sent as an STX-framed T03 packet, and a negative write result
                    // ends the upload with -1.
                    int ret = WritePacket(true, PktType.STX, System.Text.Encoding.ASCII.GetBytes("T03"), System.Text.Encoding.ASCII.GetBytes(data));

                    if (ret < 0)
                    {
                        return -1;
                    }

                    // A fixed 2.5-second pause comes before the reply is read, and it repeats for
                    // each block.
                    Thread.Sleep(2500);

                    // The read timeout is raised to 100000 just for this reply and set back to 250
                    // straight after, so later reads in the base use the short value again.
                    ReadTimeout = 100000;
                    ret = ReadPacket(out receive_buf, PktType.STX);
                    ReadTimeout = 250;
                    // Zero or negative means no reply packet was received.
                    if (ret <= 0)
                    {
                        return -1;
                    }

                    // The reply is decoded as text so that its command echo and status character
                    // can be compared.
                    var respond = Encoding.UTF8.GetString(receive_buf);

                    // A reply must echo this block's index. A status other than '0' aborts the
                    // upload.
                    if ((ret >= 5) && respond.Substring(0, 4) == "T04" + packindex.ToString())
                    {
                        // The fifth character is the status: '0' continues with the next block,
                        // '1' logs the whole reply and fails, and any other character fails.
                        if (respond.Substring(4, 1) == "0")
                        {   // success
                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine("Load CAPK: Success.");
                        }
                        else if (respond.Substring(4, 1) == "1")
                        {   // fail
                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine(respond);
                            return -1;
                        }
                        else
                        {    // fail
                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine("T03 no response");
                            return -1;
                        }
                    }
                    else
                    {
                        return -1;
                    }

                }
            }
            else
            {
                if (PackageBase_Protocol._DebugMode)
                    Debug.WriteLine("File context error");
            }

            // Reached after every block has been acknowledged, or after the empty-file branch
            // above.
            return 0;
        }
        /// <summary>
        /// Uploads the intermediate key file with the same T03/T04 block exchange as
        /// SetEmvCapkTest, but it always uses the fixed RID "0000000000", index "00" and starting
        /// model 2. For example, a 600-character file goes out as two blocks with headers "20"
        /// (followed by 0x1A, RID, index and 0x1C) and "31".
        /// </summary>
        public int SetEmvIntermediate(string path, out byte[] receive_buf)
        {
            string result = "";
            string string_out = null;
            string Index = null;

            receive_buf = new byte[0];

            string PKI_Readline;
            string keyString;
            int model;
            int CAPK_blocktotal;
            int packindex;
            string path0 = path;

            //read file
            StreamReader sr = new StreamReader(path);

            if (sr == null)
            {
                return -1;
            }

            //find index name
            model = 0;
            PKI_Readline = null;
            // The last 12 characters of the path are taken without checking the name; a path
            // shorter than 12 characters makes Substring throw ArgumentOutOfRangeException.
            PKI_Readline = path0.Substring(path0.Length - 12, 12);

            // A 12-character tail selects the fixed RID and index and starts model at 2.
            if (PKI_Readline != null && PKI_Readline.Length == 12)
            {
                string_out = "0000000000";
                Index = "00";
                model = 2;
            }
            else if (PKI_Readline != null && PKI_Readline.Length == 16)
            {
                if (PKI_Readline.Substring(12, 4) == ".pem")
                {
                    string_out = PKI_Readline.Substring(0, 10);
                    Index = PKI_Readline.Substring(10, 2);
                }
            }

            if (string_out == null || Index == null)
            {
                if (PackageBase_Protocol._DebugMode)
                    Debug.WriteLine("RID or PKI is null");
                return -1;
            }

            //read intermediate
            result = null;
            // As in SetEmvCapkTest, the whole file is read at once; an empty file leaves result
            // null, and the method returns 0 without sending.
            while (!sr.EndOfStream)
            {
                keyString = sr.ReadToEnd();
                result += keyString;
            }
            sr.Close();

            //send intermediate
            if (result != null)
            {
                // Block count is the length divided by 512, rounded up.
                CAPK_blocktotal = result.Length / 512;
                if (result.Length % 512 > 0)
                    CAPK_blocktotal++;

                // A one-block file is sent with model 3.
                if (CAPK_blocktotal == 1)
                    model++;

                for (packindex = 0; packindex < CAPK_blocktotal; packindex++)
                {
                    // For several blocks, earlier ones carry model 2 and the last one model 3.
                    if ((CAPK_blocktotal > 1) && (packindex == (CAPK_blocktotal - 1)))
                        model++;

                    string data;
                    // Header: model digit, block index, 0x1A; block 0 also gets the RID, index and
                    // 0x1C separator.
                    data = (model).ToString() + packindex.ToString() + charStr(0x1a);//last one is 0x 01 00 1a
                    if (packindex == 0)
                        data = data + string_out + Index + charStr(0x1c);//add RID 01 s index block(fs:s 1c)set 00 1c
                    if (packindex == (CAPK_blocktotal - 1))
                        data += result.Substring(packindex * 512, result.Length - packindex * 512);
                    else
                        data += result.Substring(packindex * 512, 512);

                    // Each block is an STX T03 packet; a failed write returns -1 at once.
                    int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("T03"), Encoding.ASCII.GetBytes(data));
                    if (ret < 0)
                    {
                        return -1;
                    }

                    // Same 2.5-second pause and raised read timeout per block as the CAPK upload.
                    Thread.Sleep(2500);

                    // The long timeout covers only this one reply read and is set back to 250
                    // afterwards.
                    ReadTimeout = 100000;
                    ret = ReadPacket(out receive_buf, PktType.STX);
                    ReadTimeout = 250;
                    if (ret <= 0)
                    {
                        return -1;
                    }

                    var respond = Encoding.UTF8.GetString(receive_buf);

                    // The reply must begin with "T04" plus this block's index and be at least 5
                    // long; status '0' continues and anything else returns -1.
                    if ((ret >= 5) && respond.Substring(0, 4) == "T04" + packindex.ToString())
                    {
                        if (respond.Substring(4, 1) == "0")
                        {   // success
                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine("Load CAPK: Success.");
                        }
                        else if (respond.Substring(4, 1) == "1")
                        {   // fail
                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine(respond);
                            return -1;
                        }
                        else
                        {    // fail
                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine("T03 no response");
                            return -1;
                        }
                    }
                    else
                    {
                        return -1;
                    }

                }
            }
            else
            {
                if (PackageBase_Protocol._DebugMode)
                    Debug.WriteLine("File context error");
            }

            // Success after all blocks are acknowledged, or after an empty file.
            return 0;
        }
        /// <summary>
        /// Selects the input layout for the three static parsers. ParseTrkData and SPadParserTATrk
        /// handle Format1, Format2 and Pkt81, and SPadParserTrkData handles the six SPad values. A
        /// value a parser has no case for leaves its output in the initial state.
        /// </summary>
        public enum MSRDataType
        {
            Format1,
            Format2,
            Pkt81,
            SPadISO,
            MSR_SPadISO,
            SPadnon,
            MSR_SPadnon,
            SPadKBD,
            MSR_SPadKBD
        }
        // add parse raw TrkData
        public static void ParseTrkData(bool IsTDES, MSRDataType type, byte[] data, out TrackData a)
        {
            // Every output field is created empty first, so a rejected or partly parsed input
            // still yields empty strings and zero bytes rather than nulls.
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
                // Format1 is a fixed-width binary record of at least 1714 bytes; shorter or null
                // input is only logged and leaves the defaults.
                case MSRDataType.Format1:
                    if ((data == null) || (data.Length < 1714))
                    {
                        Debug.WriteLine("ParseTrkData: MSRDataType.Format1: data length < 1715 or data is null");
                    }
                    else
                    {
                        int i, tmpi;
                        byte space;

                        // Make first byte the length of 0x75, although it's not accurate.
                        if (data.Length == 1714)
                        {
                            // The copy shifts the data up by one byte, so index 1 holds the first
                            // received byte and the fixed offsets below apply to both lengths.
                            var d = new byte[1715];
                            System.Array.Copy(data, 0, d, 1, 1714);
                            data = d;
                        }

                        // Cursor map with the shifted data. Bytes 1-3 are decode results, 4-7 are
                        // skipped, 8 is read and discarded, 9-11 are Luhn results, 12-13 are the
                        // layout bytes, and encrypted track 1 starts at 14.
                        i = 1;

                        a.TrkDecodeResult[0] = data[i++];
                        a.TrkDecodeResult[1] = data[i++];
                        a.TrkDecodeResult[2] = data[i++];
                        i++;
                        i++;
                        i++;
                        i++;

                        space = data[i++];

                        // Luhn results come from bytes 9 to 11 and layout bytes from 12 and 13,
                        // leaving the cursor at 14.
                        a.TrkLuhnResult[0] = data[i++];
                        a.TrkLuhnResult[1] = data[i++];
                        a.TrkLuhnResult[2] = data[i++];

                        a.TrkDataLayout[0] = data[i++];
                        a.TrkDataLayout[1] = data[i++];

                        // Encrypted track data 1
                        tmpi = i;
                        // Each text field is copied one character per byte until a zero byte or
                        // its fixed width (400 here), then the cursor jumps to the field's end, so
                        // short fields do not shift later ones.
                        while ((data[i] != 0) && (i < tmpi + 400))
                            a.EncryptedTrks[0] += Convert.ToChar(data[i++]).ToString();
                        i = tmpi + 400;

                        // Encrypted track data 2
                        tmpi = i;
                        // Encrypted track 2 occupies bytes 414 to 813.
                        while ((data[i] != 0) && (i < tmpi + 400))
                            a.EncryptedTrks[1] += Convert.ToChar(data[i++]).ToString();

                        i = tmpi + 400;

                        i++; //0x00
                        i++; //0x75, should've check this but skip now
                        i++; //0x1C, field separator

                        tmpi = i;
                        while ((data[i] != 0) && (i < tmpi + 160))
                            a.ObfuscatedTrks[0] += Convert.ToChar(data[i++]).ToString();
                        i = tmpi + 160;

                        tmpi = i;
                        while ((data[i] != 0) && (i < tmpi + 160))
                            a.ObfuscatedTrks[1] += Convert.ToChar(data[i++]).ToString();
                        i = tmpi + 160;

                        tmpi = i;
                        while ((data[i] != 0) && (i < tmpi + 160))
                            a.ObfuscatedTrks[2] += Convert.ToChar(data[i++]).ToString();

                        // TDES fields -----------
                        if (IsTDES)
                        {
                            i = tmpi + 160;
                            i++;
                            i++;

                            tmpi = i;
                            while ((data[i] != 0) && (i < tmpi + 20))
                                a.KSN += Convert.ToChar(data[i++]).ToString();
                            i = tmpi + 20;

                            tmpi = i;
                            while ((data[i] != 0) && (i < tmpi + 396))
                                a.DualTrk += Convert.ToChar(data[i++]).ToString();

                            // In TDES mode the last 16 characters of each non-empty encrypted
                            // track are its MAC. For example, an 80-character track leaves 64
                            // characters of data and a 16-character MAC. Track 3 is never filled
                            // in Format1, so it is skipped.
                            for (i = 0; i < 3; i++)
                            {
                                if (a.EncryptedTrks[i] == "")
                                    continue;
                                a.TrkMACs[i] = a.EncryptedTrks[i].Substring(a.EncryptedTrks[i].Length - 16, 16);
                                a.EncryptedTrks[i] = a.EncryptedTrks[i].Substring(0, a.EncryptedTrks[i].Length - 16);
                            }

                            // break leaves the whole switch, so a dual-track text of 16 characters
                            // or fewer stays in DualTrk with no MAC split off.
                            if (a.DualTrk.Length <= 16)
                                break; // no further field
                            a.DualTrkMAC = a.DualTrk.Substring(a.DualTrk.Length - 16, 16);
                            a.DualTrk = a.DualTrk.Substring(0, a.DualTrk.Length - 16);
                        }
                    }
                    break;


                // Format2 is ASCII text split on '|'. The first field must start with '<' and the
                // last with '>'; eight fields are accepted only when IsTDES is set, and six fields
                // form the magnetic-only layout.
                case MSRDataType.Format2:
                    var Arr = Encoding.ASCII.GetString(data).Split('|');
                    // With IsTDES false, an eight-field reply does not match either branch and
                    // ends in the format-error log.
                    if ((IsTDES) && (Arr.Length == 8) && (Arr[0][0] == '<') && (Arr[7][0] == '>'))
                    {
                        if (Arr[0].Length != 0)
                        {
                            a.TrkDataLayout[0] = Convert.ToByte(Arr[0][1]);
                            a.TrkDataLayout[1] = Convert.ToByte(Arr[0][2]);
                            a.TrkDecodeResult[0] = Convert.ToByte(Arr[0][7]);
                            a.TrkLuhnResult[0] = Convert.ToByte(Arr[0][8]);
                            a.ObfuscatedTrks[0] = Arr[0].Substring(9);
                        }
                        a.EncryptedTrks[0] = Arr[1];

                        if (Arr[2].Length != 0)
                        {
                            a.TrkDecodeResult[1] = Convert.ToByte(Arr[2][0]);
                            a.TrkLuhnResult[1] = Convert.ToByte(Arr[2][1]);
                            a.ObfuscatedTrks[1] = Arr[2].Substring(2);
                        }
                        a.EncryptedTrks[1] = Arr[3];

                        if (Arr[4].Length != 0)
                        {
                            a.TrkDecodeResult[2] = Convert.ToByte(Arr[4][0]);
                            a.TrkLuhnResult[2] = Convert.ToByte(Arr[4][1]);
                            a.ObfuscatedTrks[2] = Arr[4].Substring(2);
                        }

                        // Field 5 is the KSN, field 6 is the dual-track text with a trailing
                        // 16-character MAC, and field 7 is only the closing '>' marker.
                        a.KSN = Arr[5];

                        // Same 16-character MAC split as in Format1, applied to each non-empty
                        // encrypted track.
                        for (int i = 0; i < 3; i++)
                        {
                            if (a.EncryptedTrks[i] == "")
                                continue;
                            a.TrkMACs[i] = a.EncryptedTrks[i].Substring(a.EncryptedTrks[i].Length - 16, 16);
                            a.EncryptedTrks[i] = a.EncryptedTrks[i].Substring(0, a.EncryptedTrks[i].Length - 16);
                        }

                        // A dual-track field of 16 characters or fewer leaves DualTrk and
                        // DualTrkMAC empty.
                        if (Arr[6].Length <= 16)
                            break; // no further field
                        a.DualTrkMAC = Arr[6].Substring(Arr[6].Length - 16, 16);
                        a.DualTrk = Arr[6].Substring(0, Arr[6].Length - 16);
                    }
                    else if ((Arr.Length == 6) && (Arr[0][0] == '<') && (Arr[5][0] == '>'))
                    {
                        //mag only
                        if (Arr[0].Length != 0)
                        {
                            // The six-field layout uses the same positions for tracks 1 to 3 as
                            // the TDES branch, but sets no KSN, MAC or dual-track values.
                            a.TrkDataLayout[0] = Convert.ToByte(Arr[0][1]);
                            a.TrkDataLayout[1] = Convert.ToByte(Arr[0][2]);
                            a.TrkDecodeResult[0] = Convert.ToByte(Arr[0][7]);
                            a.TrkLuhnResult[0] = Convert.ToByte(Arr[0][8]);
                            a.ObfuscatedTrks[0] = Arr[0].Substring(9);
                        }
                        a.EncryptedTrks[0] = Arr[1];

                        if (Arr[2].Length != 0)
                        {
                            a.TrkDecodeResult[1] = Convert.ToByte(Arr[2][0]);
                            a.TrkLuhnResult[1] = Convert.ToByte(Arr[2][1]);
                            a.ObfuscatedTrks[1] = Arr[2].Substring(2);
                        }
                        a.EncryptedTrks[1] = Arr[3];

                        if (Arr[4].Length != 0)
                        {
                            a.TrkDecodeResult[2] = Convert.ToByte(Arr[4][0]);
                            a.TrkLuhnResult[2] = Convert.ToByte(Arr[4][1]);
                            a.ObfuscatedTrks[2] = Arr[4].Substring(2);
                        }
                    }
                    else
                    {
                        // Any other field count or missing markers only produce a log message; the
                        // output keeps its empty defaults.
                        if (PackageBase_Protocol._DebugMode)
                            Debug.WriteLine("ParseTrkData: MSRDataType.Format2: Format Error");
                    }
                    break;


                // Pkt81 is ASCII text that must be at least 4 characters and start with "81";
                // otherwise the output stays empty.
                case MSRDataType.Pkt81:
                    var PktStr = new[] { Encoding.ASCII.GetString(data) };
                    if ((string.IsNullOrEmpty(PktStr[0])) || (PktStr[0].Length < 4) || (!PktStr[0].Substring(0, 2).Equals("81")))
                        break;
                    PktStr = null;
                    // The text is cut into its first three characters and the rest, so the length
                    // checks that follow see exactly two parts, and only the rest is parsed
                    // further.
                    PktStr = new[] { Encoding.ASCII.GetString(data).Substring(0, 3), Encoding.ASCII.GetString(data).Substring(3) };
                    if (PktStr.Length < 2)
                    {
                        Debug.WriteLine("ParseTrkData: MSRDataType.Pkt81: Format Error");
                        break;
                    }
                    if (PktStr.Length != 2)
                    {
                        var str1 = new string[PktStr.Length - 1];
                        for (int j = 0; j < (PktStr.Length - 1); j++)
                            str1[j] = PktStr[j + 1];
                        PktStr = new[] { "", string.Join("", str1) };
                    }
                    // The body is split on the field separator 0x1C. A single segment is read as
                    // track 2 alone; several segments are read as tracks 1, 2 and 3 followed by
                    // the TDES fields.
                    PktStr = PktStr[PktStr.Length - 1].Split('\x1C');
                    if (PktStr.Length == 1)
                    {
                        if (PktStr[0] == "" || PktStr[0] == null)
                            break;
                        if (PktStr[0].Length < 2)
                            break;
                        string[] ArrCard = PktStr[0].Split('|');
                        if (ArrCard.Length < 2)
                            break;
                        a.TrkDecodeResult[1] = Convert.ToByte(ArrCard[0][0]);
                        a.TrkLuhnResult[1] = Convert.ToByte(ArrCard[0][1]);
                        a.ObfuscatedTrks[1] = ArrCard[0].Substring(2);
                        a.EncryptedTrks[1] = ArrCard[1];
                    }
                    else
                    {
                        // Segments 0 and 1 fill tracks 1 and 2 in place.
                        for (int i = 0; i < 2; i++)
                        {
                            // A segment shorter than 2 ends the loop, while a segment without '|'
                            // is skipped and the loop goes on to the next track.
                            if (PktStr[i].Length < 2)
                                break;
                            string[] ArrCard = PktStr[i].Split('|');
                            if (ArrCard.Length < 2)
                                continue;

                            a.TrkDecodeResult[i] = Convert.ToByte(ArrCard[0][0]);
                            a.TrkLuhnResult[i] = Convert.ToByte(ArrCard[0][1]);
                            a.ObfuscatedTrks[i] = ArrCard[0].Substring(2);
                            a.EncryptedTrks[i] = ArrCard[1];
                        }
                        if (PktStr[2] != "")
                        {
                            if (PktStr[2].Length < 2)
                                break;
                            a.TrkDecodeResult[2] = Convert.ToByte(PktStr[2][0]);
                            a.TrkLuhnResult[2] = Convert.ToByte(PktStr[2][1]);
                            a.ObfuscatedTrks[2] = PktStr[2].Substring(2);
                        }
                        // In TDES mode segment 4 is the KSN when there are exactly five segments,
                        // and segment 3 is the dual-track text with a trailing 16-character MAC.
                        if (IsTDES)
                        {
                            if (PktStr.Length == 5)
                                a.KSN = PktStr[4];
                            for (int i = 0; i < 3; i++)
                            {
                                if (a.EncryptedTrks[i] == "")
                                    continue;
                                a.TrkMACs[i] = a.EncryptedTrks[i].Substring(a.EncryptedTrks[i].Length - 16, 16);
                                a.EncryptedTrks[i] = a.EncryptedTrks[i].Substring(0, a.EncryptedTrks[i].Length - 16);
                            }
                            // Dual-track text of 16 characters or fewer leaves DualTrk empty.
                            if (PktStr[3].Length <= 16)
                                break; // no further field
                            a.DualTrkMAC = PktStr[3].Substring(PktStr[3].Length - 16, 16);
                            a.DualTrk = PktStr[3].Substring(0, PktStr[3].Length - 16);
                        }

                    }
                    break;

            }


        }


        /// <summary>
        ///  Parse TrkData for SPad.
        /// </summary>
        public static void SPadParserTATrk(bool IsTDES, MSRDataType type, byte[] data, out TrackData a)
        {
            // Same output shape as ParseTrkData, plus per-track length arrays. The Format1 case
            // reads a length-prefixed binary record instead of fixed-width fields, and MACs are 8
            // hex characters there and in Format2.
            a = new TrackData();
            a.TrkDataLayout = new byte[2];
            a.TrkDecodeResult = new byte[3];
            a.TrkLuhnResult = new byte[3];
            a.ObfuscatedTrks = new string[3];
            a.EncryptedTrks = new string[3];
            a.TrkMACs = new string[3];
            a.EncryptedTrksLen = new int[3];
            a.ObfuscatedTrksLen = new int[3];
            a.KSN = "";
            a.DualTrkLen = 0;
            a.DualTrk = "";
            a.DualTrkMAC = "";
            for (int i = 0; i < 3; i++)
            {
                a.ObfuscatedTrks[i] = "";
                a.EncryptedTrks[i] = "";
                a.TrkMACs[i] = "";
                a.EncryptedTrksLen[i] = 0;
                a.ObfuscatedTrksLen[i] = 0;
            }

            switch (type)
            {
                // Format1 here needs at least 14 bytes; shorter or null input is logged only in
                // debug mode and leaves the defaults.
                case MSRDataType.Format1:
                    if ((data == null) || (data.Length < 14))
                    {
                        if (PackageBase_Protocol._DebugMode)
                            Debug.WriteLine("ParseTrkData: MSRDataType.Format1: data length < 14 or data is null");
                    }
                    else
                    {
                        int i, tmpi;
                        byte[] tmpArr = new byte[2048];
                        System.Array.Copy(data, 0, tmpArr, 0, data.Length);



                        // SPAD only
                        i = 0;
                        // The header is read directly from index 0 with no shift: 0-2 decode
                        // results, 3-4 and 5-6 big-endian encrypted lengths for tracks 1 and 2, 7
                        // a one-byte length for track 3, 8-10 Luhn results and 11-12 layout.
                        a.TrkDecodeResult[0] = data[0];
                        a.TrkDecodeResult[1] = data[1];
                        a.TrkDecodeResult[2] = data[2];
                        // Big-endian length: bytes 0x01 0x20 give 256 + 32 = 288 bytes.
                        a.EncryptedTrksLen[0] = 256 * data[3] + data[4];
                        a.EncryptedTrksLen[1] = 256 * data[5] + data[6];
                        a.EncryptedTrksLen[2] = data[7];

                        a.TrkLuhnResult[0] = data[8];
                        a.TrkLuhnResult[1] = data[9];
                        a.TrkLuhnResult[2] = data[10];

                        a.TrkDataLayout[0] = data[11];
                        a.TrkDataLayout[1] = data[12];

                        // Encrypted track data 1
                        tmpi = 13;
                        // Encrypted tracks start at index 13 and are stored as uppercase hex
                        // without dashes, so 40 bytes become an 80-character string.
                        a.EncryptedTrks[0] = BitConverter.ToString(data, tmpi, a.EncryptedTrksLen[0]).Replace("-", "");
                        i = tmpi + a.EncryptedTrksLen[0];
                        // Encrypted track data 2
                        tmpi = i;
                        a.EncryptedTrks[1] = BitConverter.ToString(data, tmpi, a.EncryptedTrksLen[1]).Replace("-", "");
                        i = tmpi + a.EncryptedTrksLen[1];

                        i++; //0x00
                             // Perhaps there is not 0x75
                        a.ObfuscatedTrksLen[0] = data[i++];
                        a.ObfuscatedTrksLen[1] = data[i++];
                        a.ObfuscatedTrksLen[2] = data[i++];

                        tmpi = i;
                        a.ObfuscatedTrks[0] = Encoding.ASCII.GetString(data, tmpi, a.ObfuscatedTrksLen[0]).Replace('\0', ' ');
                        i = tmpi + a.ObfuscatedTrksLen[0];

                        tmpi = i;
                        a.ObfuscatedTrks[1] = Encoding.ASCII.GetString(data, tmpi, a.ObfuscatedTrksLen[1]).Replace('\0', ' ');
                        i = tmpi + a.ObfuscatedTrksLen[1];

                        tmpi = i;
                        a.ObfuscatedTrks[2] = Encoding.ASCII.GetString(data, tmpi, a.ObfuscatedTrksLen[2]).Replace('\0', ' ');
                        i = tmpi + a.ObfuscatedTrksLen[2];

                        // TDES fields -----------
                        if (IsTDES)
                        {
                            // One byte is skipped before the 10-byte KSN, which is stored as 20
                            // hex characters.
                            tmpi = i + 1;
                            a.KSN = BitConverter.ToString(data, tmpi, 10).Replace("-", "");


                            i = tmpi + 10;

                            tmpi = i;
                            // A big-endian two-byte dual-track length follows the KSN; tmpi keeps
                            // the start of the dual-track bytes because the MAC loop below reuses
                            // i.
                            a.DualTrkLen = (256 * data[tmpi]) + data[tmpi + 1];
                            i = i + 2;


                            tmpi = i;

                            // The last 8 hex characters (4 bytes) of each non-empty encrypted
                            // track are split off as its MAC.
                            for (i = 0; i < 3; i++)
                            {
                                if (a.EncryptedTrks[i] == "")
                                    continue;
                                a.TrkMACs[i] = a.EncryptedTrks[i].Substring(a.EncryptedTrks[i].Length - 8, 8);
                                a.EncryptedTrks[i] = a.EncryptedTrks[i].Substring(0, a.EncryptedTrks[i].Length - 8);
                            }

                            // The check is on the byte count: 16 bytes or fewer leaves DualTrk and
                            // DualTrkMAC empty.
                            if (a.DualTrkLen <= 16)
                                break; // no further field
                            // Otherwise the dual-track bytes become hex, and the last 8 characters
                            // become DualTrkMAC. For example, 20 bytes give 40 characters, split
                            // 32 + 8.
                            a.DualTrk = BitConverter.ToString(data, tmpi, a.DualTrkLen).Replace("-", "");
                            a.DualTrkMAC = a.DualTrk.Substring(a.DualTrk.Length - 8, 8);
                            a.DualTrk = a.DualTrk.Substring(0, a.DualTrk.Length - 8);
                        }
                    }
                    break;


                // Text layout as in ParseTrkData's eight-field TDES branch, with debug logging of
                // each value. It has no six-field branch, and MACs are 8 characters.
                case MSRDataType.Format2:

                    if (PackageBase_Protocol._DebugMode)
                        Debug.WriteLine("All Data=" + Encoding.ASCII.GetString(data));

                    var Arr = Encoding.ASCII.GetString(data).Split('|');
                    if ((IsTDES) && (Arr.Length == 8) && (Arr[0][0] == '<') && (Arr[7][0] == '>'))
                    {
                        if (Arr[0].Length != 0)
                        {
                            a.TrkDataLayout[0] = Convert.ToByte(Arr[0][1]);

                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine("a.TrkDataLayout[0] =" + Convert.ToChar(a.TrkDataLayout[0]));
                            a.TrkDataLayout[1] = Convert.ToByte(Arr[0][2]);

                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine("a.TrkDataLayout[1] =" + Convert.ToChar(a.TrkDataLayout[1]));

                            a.TrkDecodeResult[0] = Convert.ToByte(Arr[0][7]);

                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine("a.TrkDecodeResult[0] =" + Convert.ToChar(a.TrkDecodeResult[0]));
                            a.TrkLuhnResult[0] = Convert.ToByte(Arr[0][8]);

                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine("a.TrkLuhnResult[0] =" + Convert.ToChar(a.TrkLuhnResult[0]));
                            a.ObfuscatedTrks[0] = Arr[0].Substring(9);

                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine("a.ObfuscatedTrks[0] =" + a.ObfuscatedTrks[0]);
                        }
                        a.EncryptedTrks[0] = Arr[1];

                        if (PackageBase_Protocol._DebugMode)
                            Debug.WriteLine("a.EncryptedTrks[0] =" + a.EncryptedTrks[0]);

                        if (Arr[2].Length != 0)
                        {
                            a.TrkDecodeResult[1] = Convert.ToByte(Arr[2][0]);

                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine("a.TrkDecodeResult[1] = " + Convert.ToChar(a.TrkDecodeResult[1]));
                            a.TrkLuhnResult[1] = Convert.ToByte(Arr[2][1]);

                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine("a.TrkLuhnResult[1] = " + Convert.ToChar(a.TrkLuhnResult[1]));
                            a.ObfuscatedTrks[1] = Arr[2].Substring(2);

                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine("a.ObfuscatedTrks[1] =" + a.ObfuscatedTrks[1]);
                        }
                        a.EncryptedTrks[1] = Arr[3];

                        if (PackageBase_Protocol._DebugMode)
                            Debug.WriteLine("a.EncryptedTrks[1] =" + a.EncryptedTrks[1]);

                        if (Arr[4].Length != 0)
                        {
                            a.TrkDecodeResult[2] = Convert.ToByte(Arr[4][0]);

                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine("a.TrkDecodeResult[2] =" + Convert.ToChar(a.TrkDecodeResult[2]));
                            a.TrkLuhnResult[2] = Convert.ToByte(Arr[4][1]);

                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine("a.TrkLuhnResult[2] =" + Convert.ToChar(a.TrkLuhnResult[2]));
                            a.ObfuscatedTrks[2] = Arr[4].Substring(2);

                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine("a.ObfuscatedTrks[2] =" + a.ObfuscatedTrks[2]);
                        }

                        a.KSN = Arr[5];

                        if (PackageBase_Protocol._DebugMode)
                            Debug.WriteLine("a.KSN =" + a.KSN);


                        for (int i = 0; i < 3; i++)
                        {
                            if (a.EncryptedTrks[i] == "")
                                continue;
                            a.TrkMACs[i] = a.EncryptedTrks[i].Substring(a.EncryptedTrks[i].Length - 8, 8);

                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine("a.TrkMACs[" + i + "] = " + a.TrkMACs[i]);
                            a.EncryptedTrks[i] = a.EncryptedTrks[i].Substring(0, a.EncryptedTrks[i].Length - 8);
                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine(" a.EncryptedTrks[" + i + "] =" + a.EncryptedTrks[i]);
                        }

                        // The dual-track field must be longer than 16 characters before its last 8
                        // are split off; for example, 40 characters give a 32-character DualTrk
                        // and an 8-character MAC.
                        if (Arr[6].Length <= 16)
                            break; // no further field
                        a.DualTrkMAC = Arr[6].Substring(Arr[6].Length - 8, 8);

                        if (PackageBase_Protocol._DebugMode)
                            Debug.WriteLine("a.DualTrkMAC" + a.DualTrkMAC);
                        a.DualTrk = Arr[6].Substring(0, Arr[6].Length - 8);

                        if (PackageBase_Protocol._DebugMode)
                            Debug.WriteLine("a.DualTrk" + a.DualTrk);
                    }
                    else
                    {
                        if (PackageBase_Protocol._DebugMode)
                            Debug.WriteLine("ParseTrkData: MSRDataType.Format2: Format Error");
                    }
                    break;


                // Handled exactly as ParseTrkData's Pkt81 case, including its 16-character MAC
                // split, unlike the 8-character split in the other two cases of this method.
                case MSRDataType.Pkt81:

                    var PktStr = new[] { Encoding.ASCII.GetString(data) };
                    if ((string.IsNullOrEmpty(PktStr[0])) || (PktStr[0].Length < 4) || (!PktStr[0].Substring(0, 2).Equals("81")))
                        break;
                    PktStr = null;
                    PktStr = new[] { Encoding.ASCII.GetString(data).Substring(0, 3), Encoding.ASCII.GetString(data).Substring(3) };
                    if (PktStr.Length < 2)
                    {
                        Debug.WriteLine("ParseTrkData: MSRDataType.Pkt81: Format Error");
                        break;

                    }
                    if (PktStr.Length != 2)
                    {
                        var str1 = new string[PktStr.Length - 1];
                        for (int j = 0; j < (PktStr.Length - 1); j++)
                            str1[j] = PktStr[j + 1];
                        PktStr = new[] { "", string.Join("", str1) };
                    }
                    PktStr = PktStr[PktStr.Length - 1].Split('\x1C');
                    if (PktStr.Length == 1)
                    {
                        if (PktStr[0] == "" || PktStr[0] == null)
                            break;
                        if (PktStr[0].Length < 2)
                            break;
                        string[] ArrCard = PktStr[0].Split('|');
                        if (ArrCard.Length < 2)
                            break;
                        a.TrkDecodeResult[1] = Convert.ToByte(ArrCard[0][0]);
                        a.TrkLuhnResult[1] = Convert.ToByte(ArrCard[0][1]);
                        a.ObfuscatedTrks[1] = ArrCard[0].Substring(2);
                        a.EncryptedTrks[1] = ArrCard[1];
                    }
                    else
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            if (PktStr[i].Length < 2)
                                break;
                            string[] ArrCard = PktStr[i].Split('|');
                            if (ArrCard.Length < 2)
                                continue;

                            a.TrkDecodeResult[i] = Convert.ToByte(ArrCard[0][0]);
                            a.TrkLuhnResult[i] = Convert.ToByte(ArrCard[0][1]);
                            a.ObfuscatedTrks[i] = ArrCard[0].Substring(2);
                            a.EncryptedTrks[i] = ArrCard[1];
                        }
                        if (PktStr[2] != "")
                        {
                            if (PktStr[2].Length < 2)
                                break;
                            a.TrkDecodeResult[2] = Convert.ToByte(PktStr[2][0]);
                            a.TrkLuhnResult[2] = Convert.ToByte(PktStr[2][1]);
                            a.ObfuscatedTrks[2] = PktStr[2].Substring(2);
                        }
                        if (IsTDES)
                        {
                            if (PktStr.Length == 5)
                                a.KSN = PktStr[4];
                            for (int i = 0; i < 3; i++)
                            {
                                if (a.EncryptedTrks[i] == "")
                                    continue;
                                a.TrkMACs[i] = a.EncryptedTrks[i].Substring(a.EncryptedTrks[i].Length - 16, 16);
                                a.EncryptedTrks[i] = a.EncryptedTrks[i].Substring(0, a.EncryptedTrks[i].Length - 16);
                            }
                            if (PktStr[3].Length <= 16)
                                break; // no further field
                            a.DualTrkMAC = PktStr[3].Substring(PktStr[3].Length - 16, 16);
                            a.DualTrk = PktStr[3].Substring(0, PktStr[3].Length - 16);
                        }

                    }
                    break;

            }


        }

        /// <summary>
        ///  Parse TrkData for SPad.
        /// </summary>
        public static void SPadParserTrkData(bool IsTDES, MSRDataType type, byte[] data, out SPadTrackData SPada)
        {
            // Copies fixed fields of an SPad record into SPadTrackData byte arrays. The first
            // three layouts and SPadKBD read track lengths as two ASCII hex characters with 2-byte
            // fields from offset 6; the MSR_ variants read single binary bytes from offset 3.
            // Encrypted lengths round a clear length up to a multiple of 8 and are doubled where
            // the encrypted data is hex text.
            SPada = new SPadTrackData();
            byte[] tmpData = new byte[0];

            int LenTr1 = 0;
            int LenTr2 = 0;
            int LenTr3 = 0;
            int totalLen = 0;
            int EncryptedLenTr1 = 0;
            int EncryptedLenTr2 = 0;
            int EncryptedLenTr3 = 0;
            int totalEncryptedLen = 0;
            int KSNStart = 0;
            switch (type)
            {
                // SPadISO: 2-character fields at 6, 10, 12, 14, 16 and 18. Field5 to Field7 give
                // the three clear lengths in hex, and Field8 and Field9 mark which clear and which
                // encrypted tracks are present.
                case MSRDataType.SPadISO:
                    {
                        SPada.Field3 = new byte[2];
                        SPada.Field5 = new byte[2];
                        SPada.Field6 = new byte[2];
                        SPada.Field7 = new byte[2];
                        SPada.Field8 = new byte[2];
                        SPada.Field9 = new byte[2];

                        Array.Copy(data, 6, SPada.Field3, 0, 2);
                        Array.Copy(data, 10, SPada.Field5, 0, 2);
                        Array.Copy(data, 12, SPada.Field6, 0, 2);
                        Array.Copy(data, 14, SPada.Field7, 0, 2);
                        Array.Copy(data, 16, SPada.Field8, 0, 2);
                        Array.Copy(data, 18, SPada.Field9, 0, 2);


                        // The two hex characters become one byte: "1F" gives 31. Passing it
                        // through Convert.ToString and int.Parse keeps that value.
                        tmpData = HexStringToByteArray(System.Text.Encoding.ASCII.GetString(SPada.Field5));
                        LenTr1 = int.Parse(Convert.ToString(tmpData[0], 10));

                        // Round up to a multiple of 8, then double for hex text: 31 becomes 32,
                        // then 64 characters; 16 stays 16, then 32.
                        if ((LenTr1 % 8) != 0)
                            EncryptedLenTr1 = (LenTr1 + (8 - (LenTr1 % 8))) * 2;
                        else
                            EncryptedLenTr1 = LenTr1 * 2;

                        tmpData = HexStringToByteArray(System.Text.Encoding.ASCII.GetString(SPada.Field6));
                        LenTr2 = int.Parse(Convert.ToString(tmpData[0], 10));

                        if ((LenTr2 % 8) != 0)
                            EncryptedLenTr2 = (LenTr2 + (8 - (LenTr2 % 8))) * 2;
                        else
                            EncryptedLenTr2 = LenTr2 * 2;

                        tmpData = HexStringToByteArray(System.Text.Encoding.ASCII.GetString(SPada.Field7));
                        LenTr3 = int.Parse(Convert.ToString(tmpData[0], 10));

                        if ((LenTr3 % 8) != 0)
                            EncryptedLenTr3 = (LenTr3 + (8 - (LenTr3 % 8))) * 2;
                        else
                            EncryptedLenTr3 = LenTr3 * 2;




                        // The second character of Field8 is one hex digit used as a bitmask. Bit 0
                        // keeps track 1, bit 1 track 2 and bit 2 track 3. For example, "03" keeps
                        // tracks 1 and 2 and zeroes track 3's length.
                        string strTmp = System.Text.Encoding.ASCII.GetString(SPada.Field8).Substring(1, 1);
                        byte[] HexValue = HexStringToByteArray("0" + strTmp);

                        if ((HexValue[0] & 0x01) != 0x01)
                            LenTr1 = 0;
                        if ((HexValue[0] & 0x02) != 0x02)
                            LenTr2 = 0;
                        if ((HexValue[0] & 0x04) != 0x04)
                            LenTr3 = 0;

                        // Field9 applies the same bitmask to the encrypted lengths.
                        string strTmp1 = System.Text.Encoding.ASCII.GetString(SPada.Field9).Substring(1, 1);
                        byte[] HexValue1 = HexStringToByteArray("0" + strTmp1);

                        if ((HexValue1[0] & 0x01) != 0x01)
                        {
                            EncryptedLenTr1 = 0;
                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine("EncryptedLenTr1 = 0");
                        }
                        if ((HexValue1[0] & 0x02) != 0x02)
                        {
                            EncryptedLenTr2 = 0;
                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine("EncryptedLenTr2 = 0");
                        }
                        if ((HexValue1[0] & 0x04) != 0x04)
                        {
                            EncryptedLenTr3 = 0;
                            if (PackageBase_Protocol._DebugMode)
                                Debug.WriteLine("EncryptedLenTr3 = 0");
                        }

                        // Arrays are sized after masking, so an absent track gets an empty array
                        // and its Array.Copy copies nothing.
                        SPada.Field10 = new byte[LenTr1];
                        SPada.Field11 = new byte[LenTr2];
                        SPada.Field12 = new byte[LenTr3];
                       
                  

                        // Clear tracks lie back to back from offset 20 in track order.
                        Array.Copy(data, 20, SPada.Field10, 0, LenTr1);
                        Array.Copy(data, 20 + LenTr1, SPada.Field11, 0, LenTr2);
                        Array.Copy(data, 20 + LenTr1 + LenTr2, SPada.Field12, 0, LenTr3);

                       
                        if (PackageBase_Protocol._DebugMode)
                            Debug.WriteLine("Field10 = " + System.Text.Encoding.ASCII.GetString(SPada.Field10));
                            
                        if (PackageBase_Protocol._DebugMode)
                            Debug.WriteLine("Field11 = " + System.Text.Encoding.ASCII.GetString(SPada.Field11));
                           
                        if (PackageBase_Protocol._DebugMode)
                            Debug.WriteLine("Field12 = " + System.Text.Encoding.ASCII.GetString(SPada.Field12));


                        SPada.Field13 = new byte[EncryptedLenTr1];
                        SPada.Field14 = new byte[EncryptedLenTr2];
                        SPada.Field15 = new byte[EncryptedLenTr3];

                        if (PackageBase_Protocol._DebugMode)
                        {
                            Debug.WriteLine("LenTr1 = " + LenTr1);
                            Debug.WriteLine("LenTr2 = " + LenTr2);
                            Debug.WriteLine("LenTr3 = " + LenTr3);
                            Debug.WriteLine("EncryptedLenTr1 = " + EncryptedLenTr1);
                            Debug.WriteLine("EncryptedLenTr2 = " + EncryptedLenTr2);
                            Debug.WriteLine("EncryptedLenTr3 = " + EncryptedLenTr3);
                        }


                       
                        totalLen = LenTr1 + LenTr2 + LenTr3;
                        // Encrypted tracks follow directly after all clear tracks, in the same
                        // order.
                        Array.Copy(data, 20 + totalLen, SPada.Field13, 0, EncryptedLenTr1);
                        Array.Copy(data, 20 + totalLen + EncryptedLenTr1, SPada.Field14, 0, EncryptedLenTr2);
                        Array.Copy(data, 20 + totalLen + EncryptedLenTr1 + EncryptedLenTr2, SPada.Field15, 0, EncryptedLenTr3);
                       

                        totalEncryptedLen = EncryptedLenTr1 + EncryptedLenTr2 + EncryptedLenTr3;

                        SPada.Field19 = new byte[20];
                        SPada.Field20 = new byte[20];


                       
                        if (PackageBase_Protocol._DebugMode)
                        {
                            Debug.WriteLine("Data total = " + Convert.ToString(data.Length));
                            Debug.WriteLine("totalLen = " + Convert.ToString(totalLen));
                            Debug.WriteLine("totalEncryptedLen = " + Convert.ToString(totalEncryptedLen));
                            // The KSN start printed here is a debug figure only; the two copies
                            // below locate their fields from the end of the record.
                            Debug.WriteLine("KSN start = " + Convert.ToString(20 + totalLen + totalEncryptedLen + 140));
                        }


                        // Field19 and Field20 are the 20-byte blocks at 47 and 27 bytes before the
                        // end, so the final 7 bytes are not copied.
                        Array.Copy(data, data.Length - 47, SPada.Field19, 0, 20);
                        Array.Copy(data, data.Length - 27, SPada.Field20, 0, 20);
                    }
                    break;

                // MSR_SPadISO: one binary byte each at 3, 5, 6, 7, 8 and 9, copied into the first
                // element of 2-byte arrays, and track data starts at 10.
                case MSRDataType.MSR_SPadISO:
                    {
                        SPada.Field3 = new byte[2];
                        SPada.Field5 = new byte[2];
                        SPada.Field6 = new byte[2];
                        SPada.Field7 = new byte[2];
                        SPada.Field8 = new byte[2];
                        SPada.Field9 = new byte[2];

                        Array.Copy(data, 3, SPada.Field3, 0, 1);
                        Array.Copy(data, 5, SPada.Field5, 0, 1);
                        Array.Copy(data, 6, SPada.Field6, 0, 1);
                        Array.Copy(data, 7, SPada.Field7, 0, 1);
                        Array.Copy(data, 8, SPada.Field8, 0, 1);
                        Array.Copy(data, 9, SPada.Field9, 0, 1);

                        // Raw bytes are not doubled, so a length of 37 rounds to 40.
                        LenTr1 = SPada.Field5[0];
                        if ((LenTr1 % 8) != 0)
                            EncryptedLenTr1 = LenTr1 + (8 - (LenTr1 % 8));
                        else
                            EncryptedLenTr1 = LenTr1;

                        LenTr2 = SPada.Field6[0];
                        if ((LenTr2 % 8) != 0)
                            EncryptedLenTr2 = LenTr2 + (8 - (LenTr2 % 8));
                        else
                            EncryptedLenTr2 = LenTr2;

                        LenTr3 = SPada.Field7[0];
                        if ((LenTr3 % 8) != 0)
                            EncryptedLenTr3 = LenTr3 + (8 - (LenTr3 % 8));
                        else
                            EncryptedLenTr3 = LenTr3;

                        // The gap before the KSN starts at 60 and shrinks by 20 for each encrypted
                        // track marked absent in Field9.
                        KSNStart = 60;

                        // Field8 as hex is e.g. "05-00", which becomes "0500"; character 1 is the
                        // low digit of the first byte, so 0x05 keeps tracks 1 and 3.
                        string strTmp = BitConverter.ToString(SPada.Field8).Replace("-", "").Substring(1, 1);
                        byte[] HexValue = HexStringToByteArray("0" + strTmp);

                        if ((HexValue[0] & 0x01) != 0x01)
                            LenTr1 = 0;
                        if ((HexValue[0] & 0x02) != 0x02)
                            LenTr2 = 0;
                        if ((HexValue[0] & 0x04) != 0x04)
                            LenTr3 = 0;

                        string strTmp1 = BitConverter.ToString(SPada.Field9).Replace("-", "").Substring(1, 1);
                        byte[] HexValue1 = HexStringToByteArray("0" + strTmp1);

                        if ((HexValue1[0] & 0x01) != 0x01)
                        {
                            EncryptedLenTr1 = 0;
                            KSNStart -= 20;
                            Debug.WriteLine("EncryptedLenTr1 = 0");
                        }
                        if ((HexValue1[0] & 0x02) != 0x02)
                        {
                            EncryptedLenTr2 = 0;
                            KSNStart -= 20;
                            Debug.WriteLine("EncryptedLenTr2 = 0");
                        }
                        if ((HexValue1[0] & 0x04) != 0x04)
                        {
                            EncryptedLenTr3 = 0;
                            KSNStart -= 20;
                            Debug.WriteLine("EncryptedLenTr3 = 0");
                        }




                        // Clear track arrays are sized after masking, as in SPadISO.
                        SPada.Field10 = new byte[LenTr1];
                        SPada.Field11 = new byte[LenTr2];
                        SPada.Field12 = new byte[LenTr3];


                        // Clear tracks start at offset 10, back to back.
                        Array.Copy(data, 10, SPada.Field10, 0, LenTr1);
                        Array.Copy(data, 10 + LenTr1, SPada.Field11, 0, LenTr2);
                        Array.Copy(data, 10 + LenTr1 + LenTr2, SPada.Field12, 0, LenTr3);

                        if (PackageBase_Protocol._DebugMode)
                            Debug.WriteLine("Field10 = " + System.Text.Encoding.ASCII.GetString(SPada.Field10));
                        if (PackageBase_Protocol._DebugMode)
                            Debug.WriteLine("Field11 = " + System.Text.Encoding.ASCII.GetString(SPada.Field11));
                        if (PackageBase_Protocol._DebugMode)
                            Debug.WriteLine("Field12 = " + System.Text.Encoding.ASCII.GetString(SPada.Field12));


                        SPada.Field13 = new byte[EncryptedLenTr1];
                        SPada.Field14 = new byte[EncryptedLenTr2];
                        SPada.Field15 = new byte[EncryptedLenTr3];
                       

                        if (PackageBase_Protocol._DebugMode)
                        {
                            Debug.WriteLine("LenTr1 = " + LenTr1);
                            Debug.WriteLine("LenTr2 = " + LenTr2);
                            Debug.WriteLine("LenTr3 = " + LenTr3);
                            Debug.WriteLine("EncryptedLenTr1 = " + EncryptedLenTr1);
                            Debug.WriteLine("EncryptedLenTr2 = " + EncryptedLenTr2);
                            Debug.WriteLine("EncryptedLenTr3 = " + EncryptedLenTr3);
                        }


                        // Offsets are computed from the start. For example, tracks of 37 and 20
                        // bytes with track 3 absent give totalLen 57, encrypted 40 + 24 = 64 and
                        // KSNStart 40.
                        totalLen = LenTr1 + LenTr2 + LenTr3;
                        Array.Copy(data, 10 + totalLen, SPada.Field13, 0, EncryptedLenTr1);
                        Array.Copy(data, 10 + totalLen + EncryptedLenTr1, SPada.Field14, 0, EncryptedLenTr2);
                        Array.Copy(data, 10 + totalLen + EncryptedLenTr1 + EncryptedLenTr2, SPada.Field15, 0, EncryptedLenTr3);
                      
                        totalEncryptedLen = EncryptedLenTr1 + EncryptedLenTr2 + EncryptedLenTr3;

                        SPada.Field19 = new byte[20];
                        SPada.Field20 = new byte[10];
                        

                        Debug.WriteLine("Data total = " + Convert.ToString(data.Length));
                        Debug.WriteLine("totalLen = " + Convert.ToString(totalLen));
                        Debug.WriteLine("totalEncryptedLen = " + Convert.ToString(totalEncryptedLen));
                        Debug.WriteLine("KSN start = " + Convert.ToString(10 + totalLen + totalEncryptedLen + KSNStart));


                        // For that example, Field19 is 20 bytes at 10 + 57 + 64 + 40 = 171, and
                        // Field20 is the next 10 bytes at 191.
                        Array.Copy(data, 10 + totalLen + totalEncryptedLen + KSNStart, SPada.Field19, 0, 20);
                        Array.Copy(data, 10 + totalLen + totalEncryptedLen + KSNStart + 20, SPada.Field20, 0, 10);

                    }
                    break;

                // SPadnon: same ASCII-hex header positions as SPadISO for Field3 and Field5 to
                // Field7, with no presence masks and no encrypted sections.
                case MSRDataType.SPadnon: // Case TA Encrypt
                    {


                        SPada.Field3 = new byte[2];
                        SPada.Field5 = new byte[2];
                        SPada.Field6 = new byte[2];
                        SPada.Field7 = new byte[2];

                        Array.Copy(data, 6, SPada.Field3, 0, 2);
                        Array.Copy(data, 10, SPada.Field5, 0, 2);
                        Array.Copy(data, 12, SPada.Field6, 0, 2);
                        Array.Copy(data, 14, SPada.Field7, 0, 2);



                        // Hex track lengths, each from two characters, with no rounding because
                        // nothing encrypted is read.
                        tmpData = HexStringToByteArray(System.Text.Encoding.ASCII.GetString(SPada.Field5));
                        LenTr1 = int.Parse(Convert.ToString(tmpData[0], 10));

                        tmpData = HexStringToByteArray(System.Text.Encoding.ASCII.GetString(SPada.Field6));
                        LenTr2 = int.Parse(Convert.ToString(tmpData[0], 10));

                        tmpData = HexStringToByteArray(System.Text.Encoding.ASCII.GetString(SPada.Field7));
                        LenTr3 = int.Parse(Convert.ToString(tmpData[0], 10));

                        SPada.Field10 = new byte[LenTr1];
                        SPada.Field11 = new byte[LenTr2];
                        SPada.Field12 = new byte[LenTr3];
                       

                        // Clear tracks from offset 20, back to back.
                        Array.Copy(data, 20, SPada.Field10, 0, LenTr1);
                        Array.Copy(data, 20 + LenTr1, SPada.Field11, 0, LenTr2);
                        Array.Copy(data, 20 + LenTr1 + LenTr2, SPada.Field12, 0, LenTr3);
                      

                        // Field19 is the 20 bytes that begin 27 bytes before the end.
                        SPada.Field19 = new byte[20];
                        Array.Copy(data, data.Length - 27, SPada.Field19, 0, 20);
                    }
                    break;
                // MSR_SPadnon: binary single-byte lengths at 5, 6 and 7, clear tracks from 10, and
                // no masks.
                case MSRDataType.MSR_SPadnon: // Case TA Encrypt
                    {


                        SPada.Field3 = new byte[2];
                        SPada.Field5 = new byte[2];
                        SPada.Field6 = new byte[2];
                        SPada.Field7 = new byte[2];

                        Array.Copy(data, 3, SPada.Field3, 0, 1);
                        Array.Copy(data, 5, SPada.Field5, 0, 1);
                        Array.Copy(data, 6, SPada.Field6, 0, 1);
                        Array.Copy(data, 7, SPada.Field7, 0, 1);



                        LenTr1 = SPada.Field5[0];

                        LenTr2 = SPada.Field6[0];

                        LenTr3 = SPada.Field7[0];

                        SPada.Field10 = new byte[LenTr1];
                        SPada.Field11 = new byte[LenTr2];
                        SPada.Field12 = new byte[LenTr3];
                      
                        Array.Copy(data, 10, SPada.Field10, 0, LenTr1);
                        Array.Copy(data, 10 + LenTr1, SPada.Field11, 0, LenTr2);
                        Array.Copy(data, 10 + LenTr1 + LenTr2, SPada.Field12, 0, LenTr3);
                      

                        // Field19 here begins 24 bytes before the end.
                        SPada.Field19 = new byte[20];
                        Array.Copy(data, data.Length - 24, SPada.Field19, 0, 20);
                    }
                    break;


                // SPadKBD: the ASCII-hex header plus Field9 at 18. Field10 and Field11 take the
                // track 2 and track 3 lengths from offset 20, and Field12 takes the encrypted
                // track 2 size.
                case MSRDataType.SPadKBD: // Case TA Encrypt
                    {
                        SPada.Field3 = new byte[2];
                        SPada.Field5 = new byte[2];
                        SPada.Field6 = new byte[2];
                        SPada.Field7 = new byte[2];
                        SPada.Field9 = new byte[2];

                        Array.Copy(data, 6, SPada.Field3, 0, 2);
                        Array.Copy(data, 10, SPada.Field5, 0, 2);
                        Array.Copy(data, 12, SPada.Field6, 0, 2);
                        Array.Copy(data, 14, SPada.Field7, 0, 2);
                        Array.Copy(data, 18, SPada.Field9, 0, 2);

                        // Each encrypted length is rounded up to a multiple of 8 and doubled for
                        // hex text, as in SPadISO; only EncryptedLenTr2 is used below.
                        tmpData = HexStringToByteArray(System.Text.Encoding.ASCII.GetString(SPada.Field5));
                        LenTr1 = int.Parse(Convert.ToString(tmpData[0], 10));

                        if ((LenTr1 % 8) != 0)
                            EncryptedLenTr1 = (LenTr1 + (8 - (LenTr1 % 8))) * 2;
                        else
                            EncryptedLenTr1 = LenTr1 * 2;

                        tmpData = HexStringToByteArray(System.Text.Encoding.ASCII.GetString(SPada.Field6));
                        LenTr2 = int.Parse(Convert.ToString(tmpData[0], 10));

                        if ((LenTr2 % 8) != 0)
                            EncryptedLenTr2 = (LenTr2 + (8 - (LenTr2 % 8))) * 2;
                        else
                            EncryptedLenTr2 = LenTr2 * 2;

                        tmpData = HexStringToByteArray(System.Text.Encoding.ASCII.GetString(SPada.Field7));
                        LenTr3 = int.Parse(Convert.ToString(tmpData[0], 10));

                        if ((LenTr3 % 8) != 0)
                            EncryptedLenTr3 = (LenTr3 + (8 - (LenTr3 % 8))) * 2;
                        else
                            EncryptedLenTr3 = LenTr3 * 2;

                        SPada.Field10 = new byte[LenTr2];
                        SPada.Field11 = new byte[LenTr3];
                        SPada.Field12 = new byte[EncryptedLenTr2];

                        SPada.Field14 = new byte[20];
                        SPada.Field15 = new byte[20];
                      
                        // Field10 is sized by the track 2 length and Field11 by the track 3
                        // length, copied consecutively from 20.
                        Array.Copy(data, 20, SPada.Field10, 0, LenTr2);
                        Array.Copy(data, 20 + LenTr2, SPada.Field11, 0, LenTr3);

                        // A Field9 text other than "00" means encrypted data is present. Field12
                        // is then copied after all three clear lengths, and Field14 and Field15
                        // take the 20-byte blocks 47 and 27 bytes from the end.
                        if (System.Text.Encoding.ASCII.GetString(SPada.Field9) != "00")
                        {
                         

                            Array.Copy(data, 20 + LenTr1 + LenTr2 + LenTr3, SPada.Field12, 0, EncryptedLenTr2);
                            Array.Copy(data, data.Length - 47, SPada.Field14, 0, 20);
                            Array.Copy(data, data.Length - 27, SPada.Field15, 0, 20);
                        }
                        // Otherwise only the trailer is taken into Field14.
                        else
                            Array.Copy(data, data.Length - 27, SPada.Field14, 0, 20);
                    }
                    break;

                // MSR_SPadKBD: binary single bytes with Field9 at 9 and clear data from 10.
                // EncryptedLenTr2 is rounded but not doubled; for example, 19 becomes 24.
                case MSRDataType.MSR_SPadKBD: // Case TA Encrypt
                    {
                        SPada.Field3 = new byte[2];
                        SPada.Field5 = new byte[2];
                        SPada.Field6 = new byte[2];
                        SPada.Field7 = new byte[2];
                        SPada.Field9 = new byte[2];

                        Array.Copy(data, 3, SPada.Field3, 0, 1);
                        Array.Copy(data, 5, SPada.Field5, 0, 1);
                        Array.Copy(data, 6, SPada.Field6, 0, 1);
                        Array.Copy(data, 7, SPada.Field7, 0, 1);
                        Array.Copy(data, 9, SPada.Field9, 0, 1);

                        LenTr1 = SPada.Field5[0];
                        if ((LenTr1 % 8) != 0)
                            EncryptedLenTr1 = (LenTr1 + (8 - (LenTr1 % 8))) * 2;
                        else
                            EncryptedLenTr1 = LenTr1 * 2;

                        LenTr2 = SPada.Field6[0];
                        if ((LenTr2 % 8) != 0)
                            EncryptedLenTr2 = (LenTr2 + (8 - (LenTr2 % 8)));
                        else
                            EncryptedLenTr2 = LenTr2;

                        LenTr3 = SPada.Field7[0];
                        if ((LenTr3 % 8) != 0)
                            EncryptedLenTr3 = (LenTr3 + (8 - (LenTr3 % 8))) * 2;
                        else
                            EncryptedLenTr3 = LenTr3 * 2;

                        SPada.Field10 = new byte[LenTr2];
                        SPada.Field11 = new byte[LenTr3];
                        SPada.Field12 = new byte[EncryptedLenTr2];

                        SPada.Field14 = new byte[20];
                        SPada.Field15 = new byte[10];
                      
                        Array.Copy(data, 10, SPada.Field10, 0, LenTr2);
                        Array.Copy(data, 10 + LenTr2, SPada.Field11, 0, LenTr3);
                        // totalLen here is an absolute offset: 10 plus all three clear lengths.
                        totalLen = 10 + LenTr1 + LenTr2 + LenTr3;
                        // Field9 as hex is "0000" only when the byte is zero. Otherwise Field12
                        // starts at totalLen; after it, 20 bytes are skipped, then Field14 takes
                        // 20 bytes and Field15 the next 10.
                        if (BitConverter.ToString(SPada.Field9).Replace("-", "") != "0000")
                        {
                            Array.Copy(data, totalLen, SPada.Field12, 0, EncryptedLenTr2);
                            Array.Copy(data, totalLen + EncryptedLenTr2 + 20, SPada.Field14, 0, 20);
                            Array.Copy(data, totalLen + EncryptedLenTr2 + 40, SPada.Field15, 0, 10);
                        }
                        else {
                            // Without encrypted data, Field14 is the 20 bytes straight after the
                            // clear tracks.
                            Array.Copy(data, totalLen, SPada.Field14, 0, 20);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Sends 98 with the key set number and, when QueryInfo is set, a trailing "1". For
        /// example, set 2 with info gives "21".
        /// </summary>
        public int CheckDUKPTKeySet(int KeySet, bool QueryInfo, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("98"), Encoding.ASCII.GetBytes(KeySet.ToString() + (QueryInfo ? "1" : "")), out buffer);
        }
        /// <summary>
        /// SI-framed 04 with KeyID plus an optional "1"; ppCheckMasterKey performs the same request
        /// by hand.
        /// </summary>
        public int CheckMasterKey(string KeyID, bool QueryInfo, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("04"), Encoding.ASCII.GetBytes(KeyID + (QueryInfo ? "1" : "")), out buffer);
        }
        /// <summary>
        /// Reads the mode with Q7. IsTDES becomes true only when the reply is exactly 3 bytes and
        /// its third byte is '1'; other reply lengths still return 0 with IsTDES false.
        /// </summary>
        public int GetEncryptingMode(out bool IsTDES)
        {
            byte[] buffer = null;
            IsTDES = false;
            int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("Q7"), Encoding.ASCII.GetBytes(""), out buffer);
            if (ret != 0)
                return ret;
            if ((buffer != null) && (buffer.Length == 3))
                IsTDES = (buffer[2] == 49);   // '1'
            return 0;
        }

        /// <summary>
        /// Hand-built EF exchange. It returns PacketNotAccepted on EOT, the negative read result
        /// after ErasePort(1), or the reply length after sending ACK.
        /// </summary>
        public int ppGetWhiteListMAC(out byte[] RcvData)
        {
            RcvData = new byte[0];
            int ret;

            WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("EF"), Encoding.ASCII.GetBytes(""));
            // The byte after the write is checked only for EOT; any other byte is taken as
            // acceptance and discarded.
            ret = ReadByte();
            if (ret == EOT)
                return PacketNotAccepted;
            ret = ReadPacket(out RcvData, PktType.STX);
            if (ret < 0)
            {
                // Clears the pending exchange with an immediate abort before the error is
                // returned.
                ErasePort(1);
                return ret;
            }
            // On success the return value is the reply length, not 0, so callers should treat any
            // non-negative value as success.
            ret = RcvData.Length;
            SioPutc(ACK);
            return ret;
        }

        /// <summary>
        /// Sends a white-list package under ED, using the same hand-built exchange and return
        /// values as ppGetWhiteListMAC.
        /// </summary>
        public int ppLoadWhiteList(int pkg_type, int seq_no, string strMAC, string strWhiteList, out byte[] RcvData)
        {
            RcvData = new byte[0];
            int ret;
            string strCmdData;

            // The payload is "." plus pkg_type and seq_no in decimal with no separator, then the
            // MAC if given, then 0x1C and the list. For example, type 1 and sequence 3 without a
            // MAC give ".13" followed by 0x1C.
            if (strMAC == null)
                strCmdData = "." + System.Convert.ToString(pkg_type) + System.Convert.ToString(seq_no) + this.charStr(0x1C) + strWhiteList;
            else
                strCmdData = "." + System.Convert.ToString(pkg_type) + System.Convert.ToString(seq_no) + strMAC + this.charStr(0x1C) + strWhiteList;
            WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("ED"), Encoding.ASCII.GetBytes(strCmdData));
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
        public int SelectDUKPTKeySet(int KeySet)
        {
            byte[] buffer = new byte[0];
            // The pad's reply is read into buffer and compared against the echoed command.
            int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("96" + KeySet.ToString()), Encoding.ASCII.GetBytes(""), out buffer);
            // A non-zero Getter result or a missing reply maps to ExecFail.
            if (ret != 0 || buffer == null)
                return ExecFail;
            // The reply must be exactly "96" followed by the set number; set 3 needs the reply
            // "963".
            if (String.Compare(Encoding.ASCII.GetString(buffer), "96" + KeySet.ToString()) == 0)
                return 0;
            return ExecFail;
        }
        /// <summary>
        /// KeySet must be 0 to 7. Set 0 loads with 90 and the bundle alone; sets 1 to 7 use 94 with
        /// the bundle, 0x1C and the digit, so set 5 sends the bundle followed by 0x1C and "5".
        /// </summary>
        public int SetDUKPTInitialKey(int KeySet, string tr31bundle, out byte[] buffer)
        {
            buffer = null;
            if ((KeySet < 0) || (KeySet > 7))
                return ExecFail;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes((KeySet == 0) ? "90" : "94"), Encoding.ASCII.GetBytes(tr31bundle + ((KeySet == 0) ? "" : "\x1C" + KeySet.ToString())), out buffer);
        }
        /// <summary>
        /// Sets the mode with Q6 and payload ".1" or ".0"; GetEncryptingMode reads the setting back
        /// with Q7.
        /// </summary>
        public int SetEncryptingMode(bool IsTDES, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("Q6"), Encoding.ASCII.GetBytes("." + (IsTDES ? "1" : "0")), out buffer);
        }
        public int SetMasterKey(string tr31bundle, out byte[] buffer)
        {
            buffer = null;
            // A null bundle is sent as an empty SI 02 payload.
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("02"), Encoding.ASCII.GetBytes(tr31bundle ?? ""), out buffer);
        }
        /// <summary>
        /// Account must be 8 to 19 digits and Amount 4 to 8 characters; failing either returns
        /// ExecFail without sending. The 76 payload is the account, 0x1C, 'D' or 'C', then the
        /// amount. For example, "12345678", debit, "1000" gives "12345678", 0x1C, "D1000".
        /// </summary>
        public int TestDUKPT(bool IsDebit, string Account, string Amount, out byte[] buffer)
        {
            buffer = null;
            if ((Account.Length < 8) || (Account.Length > 19) || !Regex.IsMatch(Account, @"^\d+$"))
                return ExecFail;
            else if ((Amount.Length < 4) || (Amount.Length > 8))
                return ExecFail;
            else
                return Getter(PktType.STX, Encoding.ASCII.GetBytes("76"), Encoding.ASCII.GetBytes(Account + "\x1C" + (IsDebit ? "D" : "C") + Amount), out buffer);
        }
        #region ""
        /// <summary>
        /// Parses each character pair at even positions as one base-16 byte, so "1F0A" gives 0x1F,
        /// 0x0A. The input must have even length, or the last Substring call throws.
        /// </summary>
        public static byte[] HexStringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray<byte>();
        }
        /// <summary>
        /// Produces lowercase two-digit hex with no separators, so 0x1F, 0x0A gives "1f0a". This
        /// differs from the uppercase dash-free text built with BitConverter elsewhere in this
        /// class.
        /// </summary>
        public static string ByteArrayToString(byte[] ba)
        {
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:x2}", b);
            return hex.ToString();
        }
        #endregion
        /// <summary>
        /// The QM settings methods share one shape: the command is "QM" plus a two-digit code, and
        /// the payload is either the flag in decimal or the caller's raw bytes.
        /// </summary>
        public int ControlAdminkey(int flag, out byte[] OutputData)
        {
            OutputData = new byte[0];
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM02"), Encoding.ASCII.GetBytes(flag + ""), out OutputData);
        }
        public int DisplayExpDate(int flag, out byte[] OutputData)
        {
            OutputData = new byte[0];
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM08"), Encoding.ASCII.GetBytes(flag + ""), out OutputData);
        }
        public int EncryptOptionSetting(byte[] inputData, out byte[] OutputData)
        {
            OutputData = new byte[0];
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM10"), inputData, out OutputData);
        }
        public int HashOption(int flag, out byte[] OutputData)
        {
            OutputData = new byte[0];
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM09"), Encoding.ASCII.GetBytes(flag + ""), out OutputData);
        }
        public int LeadingPANDigittoDisplay(byte[] inputData, out byte[] OutputData)
        {
            OutputData = new byte[0];
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM05"), inputData, out OutputData);
        }
        public int MaskCharacter(byte[] inputData, out byte[] OutputData)
        {
            OutputData = new byte[0];
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM07"), inputData, out OutputData);
        }
        public int MaskOption(byte[] inputData, out byte[] OutputData)
        {
            OutputData = new byte[0];
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM11"), inputData, out OutputData);
        }
        /// <summary>
        /// Only writes Q4 with the flag in decimal and returns the write result; no reply is read
        /// here.
        /// </summary>
        public int MsrTrkOutputCtrl(int flag)
        {
            int ret =  WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Q4"), Encoding.ASCII.GetBytes(""+flag));
            return ret;
        }
        public int PostambleSetting(byte[] inputData, out byte[] OutputData)
        {
            OutputData = new byte[0];
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM04"), inputData, out OutputData);
        }
        /// <summary>
        /// Hand-built 98 exchange with the caller's payload as given; unlike CheckDUKPTKeySet,
        /// nothing is appended.
        /// </summary>
        public int ppCheckDukptKey(string KeyID_GetKeyInfo, out byte[] RcvData)
        {
            RcvData = new byte[0];
            int ret;

            WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("98"), Encoding.ASCII.GetBytes(KeyID_GetKeyInfo));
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
        /// SI-framed hand-built 04 exchange. Any non-zero GetKeyInfo appends "1" to the key ID.
        /// </summary>
        public int ppCheckMasterKey(string KeyID, int GetKeyInfo, out byte[] RcvData)
        {
            int ret;
            string strCmdData = KeyID;

            RcvData = new byte[0];
            if (GetKeyInfo != 0)
                strCmdData += "1";
            WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("04"), Encoding.ASCII.GetBytes(strCmdData));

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
            // After the ACK, the SI exchanges here also call CheckEOT with 2000; the STX
            // hand-built exchanges do not.
            CheckEOT(2000);
            return ret;
        }
        /// <summary>
        /// Hand-built 90 exchange with KeyData as given; the return value follows the same rules as
        /// ppGetWhiteListMAC.
        /// </summary>
        public int ppLoadFirstInitalKey(string KeyData, out byte[] RcvData)
        {
            RcvData = new byte[0];
            int ret;

            WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("90"), Encoding.ASCII.GetBytes(KeyData));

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
        /// SI-framed 02 load with KeyData as given.
        /// </summary>
        public int ppLoadMasterKey(string KeyData, out byte[] RcvData)
        {
            RcvData = new byte[0];
            int ret;

            WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("02"), Encoding.ASCII.GetBytes(KeyData));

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
            // Same closing CheckEOT step as ppCheckMasterKey, following the SI exchange.
            CheckEOT(2000);
            return ret;
        }
        /// <summary>
        /// Hand-built 94 exchange; SetDUKPTInitialKey builds the same command through Getter and
        /// adds the set number.
        /// </summary>
        public int ppLoadSecondInitalKey(string KeyData, out byte[] RcvData)
        {
            RcvData = new byte[0];
            int ret;

            WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("94"), Encoding.ASCII.GetBytes(KeyData));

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
        public int PreambleSetting(byte[] inputData, out byte[] OutputData)
        {
            OutputData = new byte[0];
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM03"), inputData, out OutputData);
        }
        /// <summary>
        /// Only writes U8 with the caller's bytes and returns the write result; no reply is
        /// awaited.
        /// </summary>
        public int RebootDevice(byte[] inputData)
        {
            int ret= WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("U8"), inputData);
            return ret;
        }
        /// <summary>
        /// QM00 with an empty payload.
        /// </summary>
        public int RestoreSettings(out byte[] RecData)
        {
            RecData = new byte[0];
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM00"), Encoding.ASCII.GetBytes(""), out RecData);
        }

        /// <summary>
        /// RecData is not preset here and receives whatever Getter assigns.
        /// </summary>
        public int ReviewSetting(byte[] inputData, out byte[] RecData) 
        {
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM01"), inputData, out RecData);
        }
        public int SetKBDFormat(int flag, out byte[] OutputData)
        {
            OutputData = new byte[0];
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM13"), Encoding.ASCII.GetBytes(flag + ""), out OutputData);
        }
        public int SetMSRFormat(int flag, out byte[] OutputData)
        {
            OutputData = new byte[0];
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM12"), Encoding.ASCII.GetBytes(flag + ""), out OutputData);
        }
        public int SetSNfield(int flag, out byte[] OutputData)
        {
            OutputData = new byte[0];
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM14"), Encoding.ASCII.GetBytes(flag + ""), out OutputData);
        }
        public int SetTATDESMod(int flag, out byte[] OutputData)
        {
            OutputData = new byte[0];
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM15"), Encoding.ASCII.GetBytes(flag + ""), out OutputData);
        }

        public int TrailingPANDigitstoDisplay(byte[] inputData, out byte[] OutputData)
        {
            OutputData = new byte[0];
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("QM06"), inputData, out OutputData);
        }

        /// <summary>
        /// Uses the string overload of Getter: SI 20 with the number as decimal text.
        /// </summary>
        public int GetTamperEvidence(int SCRorKBD, out byte[] buffer)
        {
            return Getter(PktType.SI, "20", SCRorKBD.ToString(), out buffer);
        }
        /// <summary>
        /// Sends SI 07 with key, clear text and cipher text joined with no separators. Returns -1
        /// on a non-zero result or a missing reply.
        /// </summary>
        public int Test_DES_Implent(string key, string clear_text,string cipher_text)
        {
            byte [] RcvData;
            int ret = Getter(PktType.SI, "07",
                key+ clear_text + cipher_text //key + clear text + cipher text
            , out RcvData);
            if (ret != 0||RcvData == null)
            {
                return -1;
            }

            // Success is 0 only when the reply text contains "070" anywhere; every other reply
            // gives -1.
            if (Encoding.ASCII.GetString(RcvData).Contains("070"))
                return 0;
            else
                return -1;
        }


    }
}
