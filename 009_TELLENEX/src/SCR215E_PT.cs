/*
 * Drives a card reader by sending ASCII-coded command packets through the base class's WritePacket
 * and Getter helpers, and turns the reader's magnetic stripe replies into TrackData. Most instance
 * methods build a command code and an optional payload, send it, and pass back the base's integer
 * status, which callers treat as success only when it is zero. SetEmvAppConf reads a text file of
 * application records, checks them, and joins them with 0x1A and 0x1C separators into one payload.
 * The static ParseTrkData reads three reply layouts: a fixed-offset binary block, a pipe-separated
 * text form, and a dot-prefixed form with 0x1C between tracks.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Text;

namespace SYLEDOR.PacketCommand
{
    public class SCR215E_PT : Packagebase
    {
        public SCR215E_PT()
        {                  
            InitInstanceof();
        }

        // Overrides the base
        public override int GetReaderPID(out byte[] PID)
        {
            int userdata;

            // The base result comes first, and any nonzero status is returned unchanged.
            int ret = base.GetReaderPID(out PID);
            if (ret != 0)
                return ret;
            // An ID of exactly two bytes, '.' followed by '[' or '\\', is kept as the base
            // returned it; anything else is replaced by a port name below.
            if (PID != null && PID.Length == 2 && PID[0] == '.' && (PID[1] == '[' || PID[1] == '\\'))
                return ret;

            // GetReaderPort puts a port number in userdata; on a nonzero status PID still holds
            // the base's value.
            ret = GetReaderPort("6352", "274A", out userdata);
            if (ret != 0)
                return ret;
            // For example, a userdata of 5 gives the ASCII bytes of "COM5".
            PID = Encoding.ASCII.GetBytes("COM" + userdata.ToString());

            return ret;
        }

        // Override the getting reader time command
        public override int GetReaderTime(out byte[] time)
        {
            // Uses an SI packet rather than STX, with code "18" and an empty payload; the reply
            // bytes come back in time.
            return Getter(PktType.SI, System.Text.Encoding.ASCII.GetBytes("18"), System.Text.Encoding.ASCII.GetBytes(""), out time);
        }
        public override bool AbortTransaction()
        {
            // Both steps must succeed: the "72" packet must write with status 0, and then
            // InsertCard(false, false) must also return 0.
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("72"), Encoding.ASCII.GetBytes(""));
            if (ret != 0)
                return false;
            return InsertCard(false, false) == 0;
        }

        public int MsrRetryCtrl(int retryCnt)
        {
            // Only 0 to 9 is accepted, so the payload is always one ASCII digit; out-of-range
            // values return -1 without sending.
            if (retryCnt < 0 || retryCnt > 9) return -1;
            int ret = WritePacket(true, PktType.STX, System.Text.Encoding.ASCII.GetBytes("Q5"), System.Text.Encoding.ASCII.GetBytes(retryCnt.ToString()));
            return ret;
        }

        public int MsrSwipeInit()
        {
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Q1"), Encoding.ASCII.GetBytes(""));
            // Sync is cleared after the write whether or not it succeeded.
            SetIsSync(false);
            return ret;
        }

        public int MsrTrkOutputCtrl(int flag)
        {
            // The flag is sent as decimal text with no range check, so 12 would send two
            // characters.
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Q4"), Encoding.ASCII.GetBytes(flag.ToString()));
            return ret;
        }

        public bool EmvCheckCardPresence()
        {
            byte[] buf = null;
            // A negative status or a null reply both count as no card.
            if (Getter(PktType.STX, Encoding.ASCII.GetBytes("I00"), Encoding.ASCII.GetBytes(""), out buf) < 0 || buf == null)
                return false;
            // A card counts as present only when the fourth reply byte is 'F'.
            return buf[3] == 'F' ? true : false;
        }

        public override int SetEmvAppConf(string path, out byte[] buffer)
        {
            // Set before any return, so every ExecFail path leaves buffer null.
            buffer = null;

            // The payload starts with "11", and each record that follows is prefixed by a 0x1A
            // byte.
            string txBuf = "11";
            
            using (StreamReader reader = new StreamReader(path))
            {
                if (reader == null)
                    throw new FileNotFoundException();

                // The file's first line is taken as the first record without any format check.
                txBuf += Convert.ToChar(0x1A).ToString() + reader.ReadLine();
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    // Blank or whitespace-only lines are skipped.
                    if (line.Trim() == string.Empty)
                        continue;

                    // A record line must begin with a digit (codes 48 to 57). The first line that
                    // does not ends reading, and the rest of the file is ignored.
                    int hexIdx = Convert.ToChar(line.Substring(0, 1));
                    if (hexIdx < 48 || hexIdx > 57)
                        break;

                    // Fields are separated by single spaces.
                    string[] appArray = line.Split(' ');

                    //Format Check
                    //1. AID Length
                    if (appArray[0].Length % 2 != 0 || appArray[0].Length > 8)
                    {
                        // The first field must have an even length of at most 8. For example,
                        // "A0B1" passes and "A0B" fails, returning ExecFail before anything is
                        // sent.
                        return ExecFail;
                    }

                    //2. AID Type Change(A,B,N,CN,AN,ANS)
                    line = Check_val(appArray[1], out appArray[1]);
                    // Check_val rewrites the second field through its out argument, and a returned
                    // "Format_Err" rejects the whole file.
                    if (line == "Format_Err")
                    {
                        return ExecFail;
                    }

                    // For example, fields "A0" and "x" append 0x1A, "A0", 0x1C, then "x".
                    txBuf += Convert.ToChar(0x1A).ToString() + String.Join(Convert.ToChar(0x1C).ToString(), appArray);
                }
            }
            

            // The whole built payload is sent under code "T05", and the reply is returned in
            // buffer.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T05"), Encoding.ASCII.GetBytes(txBuf), out buffer);
        }

        private void change_format(string input, out string output)
        {
            // Maps the text codes A, B, AN, ANS, CN and N to the digits "1" to "6"; any other
            // input gives null.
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

        private int check_format_len(string[] tempStringArray)
        {
            // Returns -1 at the first failing rule and 0 if all pass. Field 0 needs an even length
            // of at most 8, fields 2 and 3 exactly two characters, and field 4 exactly one. The
            // array must have at least five elements.
            int tempInt = 0;
            //aidlen check
            tempInt = tempStringArray[0].Length;
            if (tempInt > 8 || tempInt % 2 != 0)
            {
                return -1;
            }

            tempInt = tempStringArray[2].Length;
            if (tempInt != 2)
            {
                return -1;
            }

            tempInt = tempStringArray[3].Length;
            if (tempInt != 2)
            {
                return -1;
            }

            tempInt = tempStringArray[4].Length;
            if (tempInt != 1)
            {
                return -1;
            }

            return 0;
        }


        static public readonly string version = "v2.0.0";

        /// <summary>
        /// The track data the driver parsed last.
        /// </summary>
        public TrackData TrkData2;

        // parsing message
        public enum MSRDataType
        {
            /// <summary>
            /// Each value selects one parsing branch in ParseTrkData.
            /// </summary>
            Format1 = 0x00,
            Format2 = 0x01,
            Pkt81   = 0x02
            
        }
        // Static Method : no need to instantiate an object, but method is inside of the class SCR215E
        public static void ParseTrkData(SCR215E_PT.MSRDataType type, byte[] data, out TrackData a)
        {

            // Every return path gives the caller a TrackData with these arrays allocated, though
            // their entries may stay zero or null.
            a = new TrackData();

            // Use below if Detail Result is used.
            a.TrkDataLayout = new byte[2];        // track data layout
            a.TrkDecodeResult = new byte[3];      // track result of decoding
            a.TrkLuhnResult = new byte[3];        // track result of luhn check

            // Use below if Simple Result is used.
            a.TrkContents = new string[3];        // track data

            int p;  // pointer
            string[] temp;

            switch (type)
            {
                case SCR215E_PT.MSRDataType.Format1:
                    // A binary block needs at least 1714 bytes.
                    if (data == null || data.Length < 1714)
                    {
                        if (_DebugMode) Debug.WriteLine("ParseTrkData: MSRDataType.Format1: data length < 1715 or data is null");
                        return;
                    }

                    // A block of exactly 1714 bytes is shifted one byte right into a 1715-byte
                    // copy, so offsets counted from index 1 still line up; longer data is used
                    // unchanged.
                    if (data.Length == 1714)
                    {
                        byte[] temp_data = new byte[1715];
                        Array.Copy(data, 0, temp_data, 1, 1714);
                        data = temp_data;
                    }

                    p = 1;

                    // look at the overview for CT_MSR_Data in SCR-215E API Document, v2.0, pp34
                    a.TrkDecodeResult[0] = data[p++];   // C1 - track_decode_result - track 1
                    a.TrkDecodeResult[1] = data[p++];   // C2 - track_decode_result - track 2
                    a.TrkDecodeResult[2] = data[p++];   // C3 - track_decode_result - track 3
                    // Five bytes are skipped; the comment marks the last one as the input flag.
                    p++;
                    p++;
                    p++;
                    p++;
                    p++;                                // C4 - Track input flag
                    a.TrkLuhnResult[0] = data[p++];     // C5 - track_luhn - track1
                    a.TrkLuhnResult[1] = data[p++];     // C6 - track_luhn - track2
                    a.TrkLuhnResult[2] = data[p++];     // C7 - track_luhn - track3
                    a.TrkDataLayout[0] = data[p++];     // C8 - track_data_layout - track1
                    a.TrkDataLayout[1] = data[p++];     // C9 - track_data_layout - track2
                    // After two 400-byte blocks and three more bytes, p is 1+3+5+3+2+800+3 = 817,
                    // where the track 1 text starts.
                    p += 400;
                    p += 400;
                    p++;
                    p++;
                    p++;

                    int start;

                    start = p;
                    // Each track is a 160-byte zero-terminated field. Characters are copied until
                    // a zero byte or 160 bytes, and the entry stays null if the first byte is
                    // zero.
                    while ((data[p] != 0) && (p < (start + 160)))
                    {
                        a.TrkContents[0] += Convert.ToChar(data[p++]).ToString();
                    }
                    // Resetting p to the field's end puts the next track at a fixed offset
                    // whatever this track's length: track 2 at 977 and track 3 at 1137.
                    p = start + 160;

                    start = p;
                    while ((data[p] != 0) && (p < (start + 160)))
                    {
                        a.TrkContents[1] += Convert.ToChar(data[p++]).ToString();
                    }
                    p = start + 160;

                    start = p;
                    while ((data[p] != 0) && (p < (start + 160)))
                    {
                        a.TrkContents[2] += Convert.ToChar(data[p++]).ToString();
                    }
                    break;  // break for MSRDataType.Format1
                case SCR215E_PT.MSRDataType.Format2:
                    // The text must split on '|' into exactly six parts, the first starting with
                    // '<' and the last with '>'; otherwise only a debug line is written.
                    temp = Encoding.ASCII.GetString(data).Split('|');
                    if (temp.Length == 6 && temp[0][0] == '<' && temp[5][0] == '>')
                    {
                        if (temp[0].Length > 1)
                        {
                            // After the '<', characters 1 and 2 of part 0 are the layout and
                            // characters 7 and 8 are the decode and luhn results; characters 3 to
                            // 6 are skipped, and the text starts at index 9. Character codes are
                            // stored as bytes.
                            a.TrkDataLayout[0] = Convert.ToByte(temp[0][1]);     // C8 - track_data_layout - track1
                            a.TrkDataLayout[1] = Convert.ToByte(temp[0][2]);     // C9 - track_data_layout - track2
                            a.TrkDecodeResult[0] = Convert.ToByte(temp[0][7]);   // C1 - track_decode_result - track 1
                            a.TrkLuhnResult[0] = Convert.ToByte(temp[0][8]);   // C5 - track_luhn - track1
                            a.TrkContents[0] = temp[0].Substring(9);
                        }
                        // Parts 2 and 4 carry tracks 2 and 3 as a decode character, a luhn
                        // character, then the text; parts 1 and 3 are not read.
                        if (temp[2].Length != 0)
                        {
                            a.TrkDecodeResult[1] = Convert.ToByte(temp[2][0]);   // C2 - track_decode_result - track 2
                            a.TrkLuhnResult[1] = Convert.ToByte(temp[2][1]);   // C6 - track_luhn - track2
                            a.TrkContents[1] = temp[2].Substring(2);
                        }
                        if (temp[4].Length != 0)
                        {
                            a.TrkDecodeResult[2] = Convert.ToByte(temp[4][0]);   // C3 - track_decode_result - track 3
                            a.TrkLuhnResult[2] = Convert.ToByte(temp[4][1]);   // C7 - track_luhn - track3
                            a.TrkContents[2] = temp[4].Substring(2);
                        }
                        
                    }
                    else
                    {
                        if (_DebugMode) Debug.WriteLine("ParseTrkData: MSRDataType.Format2: Format Error");
                        return;
                    }
                    break;  // break for MSRDataType.Format2
                case SCR215E_PT.MSRDataType.Pkt81:
                    // With no '.' there are fewer than two parts, so only a debug line is written
                    // and the tracks stay empty.
                    temp = Encoding.ASCII.GetString(data).Split('.');
                    if (temp.Length < 2)
                    {
                        if (_DebugMode) Debug.WriteLine("ParseTrkData: MSRDataType.Pkt81: Format Error");
                    }
                    else
                    {
                        if (temp.Length != 2)
                        {
                            // With more than one '.', everything after the first '.' is joined
                            // back together without the dots into temp[1].
                            string[] temparr = new string[temp.Length - 1];
                            for (int i = 0; i < temp.Length - 1; ++i)
                                temparr[i] = temp[i + 1];
                            temp = new string[2];
                            temp[1] = string.Join("", temparr);
                        }
                        // The text after the first '.' is split on 0x1C into one field per track.
                        temp = temp[temp.Length - 1].Split((char)0x1C);
                        // A single field is read as track 2 and needs at least two characters.
                        if (temp.Length == 1)
                        {
                            if (temp[0] == "" || temp[0] == null) return;
                            if (temp[0].Length < 2) return;
                            a.TrkDecodeResult[1] = Convert.ToByte(temp[0][0]);   // C2 - track_decode_result - track 2
                            a.TrkLuhnResult[1] = Convert.ToByte(temp[0][1]);   // C6 - track_luhn - track2
                            a.TrkContents[1] = temp[0].Substring(2);
                            if (a.TrkContents[1] == "" || a.TrkContents[1] == null) return;
                            // A trailing '|' is removed from the track text.
                            if (a.TrkContents[1][a.TrkContents[1].Length - 1] == '|') a.TrkContents[1] = a.TrkContents[1].Substring(0,a.TrkContents[1].Length-1);
                        }
                        else
                        {
                            // With several fields, they fill tracks 1 to 3 in order. Fields
                            // shorter than two characters are skipped, and fields after the third
                            // are ignored.
                            for (int i = 0; i < 3 && i < temp.Length; ++i)
                            {
                                if (temp[i].Length < 2) continue;
                                a.TrkDecodeResult[i] = Convert.ToByte(temp[i][0]);   // track_decode_result
                                a.TrkLuhnResult[i] = Convert.ToByte(temp[i][1]);   // track_luhn
                                a.TrkContents[i] = temp[i].Substring(2);
                                if (a.TrkContents[i] == "" || a.TrkContents[i] == null) continue;
                                if (a.TrkContents[i][a.TrkContents[i].Length - 1] == '|') a.TrkContents[i] = a.TrkContents[i].Substring(0, a.TrkContents[i].Length - 1);                                
                            }
                        }                        
                    }
                    break; // break for MSRDataType.Pkt81
                
            }
        }
    }
}
