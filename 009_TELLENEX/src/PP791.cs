/*
 * Sends commands to a serial or USB-attached terminal and reports the outcome as a bool or an int
 * status. Each public method builds a short ASCII command code and an ASCII payload, then sends
 * them through the inherited Packagebase helpers. It uses either Getter for a combined request and
 * reply, or WritePacket followed by ReadByte, ReadPacket or CheckEOT where the exchange is done by
 * hand. The constructor must run InitInstanceof first, because GetReaderPort and AdjustBaudRate
 * use the VirtualCom instance it creates. DownloadJPEGFile and SetPCDAppl split large payloads
 * into numbered blocks, and SetPCDAppl briefly changes the shared ReadTimeout while it waits for
 * each block's reply.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.IO;

namespace SYLEDOR.PacketCommand
{
    /// <summary>
    /// Command set for one device model, built on Packagebase's packet transport; most methods
    /// check their arguments locally and return false or ExecFail before anything is sent.
    /// </summary>
    public class PP791 : Packagebase
    {
        /// <summary>
        /// Creates the HID and VirtualCom instances at once, so port lookups and serial settings
        /// work straight after construction.
        /// </summary>
        public PP791()
        {
            InitInstanceof();
        }

       
        /// <summary>
        /// Asks VirtualCom for the port number matching the same 6352 value given to HID and the
        /// 791A value, and returns it as ASCII bytes such as "COM3". The bytes are built even when
        /// the lookup fails, so a result of 0 gives "COM0". The return value is 0 for a positive
        /// port number and -1 otherwise.
        /// </summary>
        public int GetReaderPort(out Byte[] Comport)
        {
            Comport = null;

            int result = InstanceofVC.GetReaderPort("6352", "791A");

            Comport = Encoding.ASCII.GetBytes("COM" + result.ToString());

            return result > 0 ? 0 : -1;
        }

        /// <summary>
        /// Replaces both transport instances; InstanceofVC is the one used for port lookup and
        /// serial settings elsewhere in this class.
        /// </summary>
        public override  void InitInstanceof()
        {
            InstanceofHID = new HID(0x6352);
            InstanceofVC = new VirtualCom();
        }

        /// <summary>
        /// Sends command "07" with the caller's bytes unchanged. It returns true only for a 3-byte
        /// reply whose third byte is '0'; the first two reply bytes are not checked.
        /// </summary>
        public bool TestDESImplentation(Byte[] data)
        {
            Byte[] Cmd = null;
            int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("07"), data, out Cmd);
            if ((ret >= 0) && (Cmd != null) && (Cmd.Length == 3))
                return (Cmd[2] == '0');
            else
                return false;
        }

        /// <summary>
        /// The index goes out as decimal ASCII with no range check, so 2 is sent as "2". The reply
        /// must begin with "12", and its third byte '0' means success.
        /// </summary>
        public bool SelectPromptLanguage(int index)
        {
            Byte[] Cmd = null;
            int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("12"), Encoding.ASCII.GetBytes(index.ToString()), out Cmd);
            if (ret < 0)
                return false;

            if ((Cmd != null) && (Encoding.ASCII.GetString(Cmd).IndexOf("12") == 0))
            {
                return Cmd[2] == '0';
            }

            return false;
        }

        /// <summary>
        /// Only levels 1 to 8 are sent. The device must echo the level, so level 3 sends "3" and
        /// succeeds only on the 3-byte reply "153".
        /// </summary>
        public bool AdjustLCDBacklightLevel(int level)
        {
            if ((level < 1) || (level > 8))
                return false;

            Byte[] Cmd = null;
            int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("15"), Encoding.ASCII.GetBytes(level.ToString()), out Cmd);
            if (ret < 0)
                return false;

            if ((Cmd != null) && (Cmd.Length == 3) && (Encoding.ASCII.GetString(Cmd).IndexOf("15") == 0))
                return (((char)Cmd[2]).ToString()== level.ToString());
            else
                return false;
        }

        /// <summary>
        /// Selector values outside 1 to 6 return ExecFail and leave version null. Otherwise the
        /// Getter status and reply are passed straight to the caller.
        /// </summary>
        public int GetFWVersion(int data, out Byte[] version)
        {
            version = null;
            if ((data < 1) || (data > 6))
                return ExecFail;
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("19"), Encoding.ASCII.GetBytes(data.ToString()), out version);
        }

        /// <summary>
        /// Sends "1C" with an empty payload; the raw reply and status go unchanged to the caller.
        /// </summary>
        public int QueryHardwareCapability(out Byte[] buffer)
        {
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("1C"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        /// <summary>
        /// Sends "1F" with an empty payload; the raw reply and status go unchanged to the caller.
        /// </summary>
        public int QueryUsablePromptTable(out Byte[] buffer)
        {
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("1F"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        /// <summary>
        /// Accepts only 0 or 1. It succeeds when the 3-byte reply is "1J" followed by the same
        /// digit, so 1 expects "1J1".
        /// </summary>
        public bool TurnON_OFFLCDBacklight(int ON_OFF)
        {
            if ((ON_OFF == 0) || (ON_OFF == 1))
            {
                Byte[] Cmd = null;
                int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("1J"), Encoding.ASCII.GetBytes(ON_OFF.ToString()), out Cmd);
                if (ret < 0)
                    return false;

                if ((Cmd != null) && (Cmd.Length == 3) && (Encoding.ASCII.GetString(Cmd).IndexOf("1J") == 0))
                    return (((char)Cmd[2]).ToString() == ON_OFF.ToString());
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Same echo rule as the backlight switch, using code "1M": sending 0 succeeds only on the
        /// reply "1M0".
        /// </summary>
        public bool SetKeypadBeeper(int ON_OFF)
        {
            if ((ON_OFF == 0) || (ON_OFF == 1))
            {
                Byte[] Cmd = null;
                int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("1M"), Encoding.ASCII.GetBytes(ON_OFF.ToString()), out Cmd);
                if (ret < 0)
                    return false;

                if ((Cmd != null) && (Cmd.Length == 3) && (Encoding.ASCII.GetString(Cmd).IndexOf("1M") == 0))
                    return (((char)Cmd[2]).ToString() == ON_OFF.ToString());
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Accepts only 0 or 1. Success is decided only from the reply, which must be "1K" followed
        /// by the same digit.
        /// </summary>
        public bool TurnON_OFFLCDPowerSave(int ON_OFF)
        {
            if ((ON_OFF == 1) || (ON_OFF == 0))
            {
                Byte[] Cmd = null;
                int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("1K"), Encoding.ASCII.GetBytes(ON_OFF.ToString()), out Cmd);

                if ((Cmd != null) && (Cmd.Length == 3) && (Encoding.ASCII.GetString(Cmd).IndexOf("1K") == 0))
                    return (((char)Cmd[2]).ToString() == ON_OFF.ToString());
                else
                    return false;
            }
            else
                return false;
        }


        /// <summary>
        /// Sends the font size as decimal ASCII under the STX code "B1", with no range check, and
        /// returns the raw status and reply.
        /// </summary>
        public int FontSizeSelection(int fontsize, out Byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("B1"), Encoding.ASCII.GetBytes(fontsize.ToString()), out buffer);
        }

        /// <summary>
        /// The two colour strings are joined directly with no separator, so "1" and "2" are sent as
        /// "12". The reply is matched against the prefix "B4", not the "B3" that was sent, and its
        /// third byte must be '0'.
        /// </summary>
        public bool FontColor(string Foreground, string Background)
        {
            Byte[] Cmd = null;
            int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("B3"), Encoding.ASCII.GetBytes(Foreground + Background), out Cmd);

            if ((Cmd != null) && (Cmd.Length == 3) && (Encoding.ASCII.GetString(Cmd).IndexOf("B4") == 0))
            {
                return Cmd[2] == '0';
            }
            return false;
        }

        /// <summary>
        /// Numeric waiting times outside 5 to 999 are refused before sending. A string that does
        /// not parse as an int skips the range check and is still sent.
        /// </summary>
        public bool ScreenSaverSetting(string WaitingTime)
        {
            int value;

            if (int.TryParse(WaitingTime, out value))
            {
                if ((value < 5) || (value > 999))
                    return false;
            }

            Byte[] Cmd = null;

            // A 3-byte reply beginning with "BC" and ending in '0' counts as success.
            int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("BB"), Encoding.ASCII.GetBytes(WaitingTime + 1), out Cmd);

            if ((Cmd != null) && (Cmd.Length == 3) && (Encoding.ASCII.GetString(Cmd).IndexOf("BC") == 0))
            {
                return Cmd[2] == '0';
            }
            return false;
        }

        /// <summary>
        /// Accepts only 0 or 1 and sends it under "BD". The reply is expected under the next code,
        /// "BE", with '0' meaning success.
        /// </summary>
        public bool Enable_DisableScreenSaver(int ON_OFF)
        {
            if ((ON_OFF == 1) || (ON_OFF == 0))
            {
                Byte[] Cmd = null;
                int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("BD"), Encoding.ASCII.GetBytes(ON_OFF.ToString()), out Cmd);
                if ((Cmd != null) && (Cmd.Length == 3) && (Encoding.ASCII.GetString(Cmd).IndexOf("BE") == 0))
                    return Cmd[2] == '0';
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Uses a hand-made exchange instead of Getter: one packet is written, then a single byte
        /// is read. Any byte other than EOT, including error codes from ReadByte, counts as
        /// success.
        /// </summary>
        public bool ScreenSaverPreview_StopPreview(int index)
        {
            if ((index == 0) || (index == 1))
            {
                int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("BF"), Encoding.ASCII.GetBytes(index.ToString()));
                if (ret < 0)
                    return false;
                ret = ReadByte();
                if (ret == EOT)
                    return false;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Reads a .jpg or .JPG file of at most 65535 bytes and sends it Base64-encoded in blocks
        /// of up to 523 characters under STX command "J4". The name without its extension goes only
        /// in block 0 and may be at most 15 characters. Returns 0 when every block is answered with
        /// "J40" or "J4F", -10 for local checks or unexpected replies, or a negative Getter status.
        /// </summary>
        public int DownloadJPEGFile(string JPGFileName, int force_overwrite, out byte[] buffer)
        {
            int status = 0, total_length, length, block_number, data_length, offset, index, i;
            FileStream JPGStreamHandler;

            // The file is read into a fixed 204 KB buffer, so any bytes not filled by the file
            // stay zero.
            Byte[] Data = new Byte[1024 * 204];
            Byte[] EncodeData = new Byte[1024 * 204];
            Byte[] jGraphicName = null;

            string str;

            Byte[] CmdData = new Byte[548];

            buffer = null;
            // Only the last three characters are compared, so "photo.jpg" and "photo.JPG" pass but
            // "photo.jpeg" returns -10.
            if (JPGFileName.Substring(JPGFileName.Length - 3) != "jpg" && JPGFileName.Substring(JPGFileName.Length - 3) != "JPG")
            {
                return -10;
            }
            length = JPGFileName.Length - 4;
            jGraphicName = Encoding.ASCII.GetBytes(JPGFileName.Substring(0, JPGFileName.Length - 4));

            //length 依檔名長度來決定，若依指令格式需求建議設為15
            if (length > 15)
                return -10;

            try
            {
                JPGStreamHandler = new FileStream(JPGFileName, FileMode.Open);
            }
            catch
            {
                return -10;
            }
            // One Read call fills Data; the size limit below is applied to the byte count it
            // returns.
            total_length = JPGStreamHandler.Read(Data, 0, 1024 * 204);

            if (total_length > 65535) //Limit JPEG file size 64K
            {
                JPGStreamHandler.Close();
                return -10;
            }
            JPGStreamHandler.Close();

            // The whole 204 KB buffer is encoded, zero tail included, so the encoded text is far
            // longer than the file.
            string strResult = System.Convert.ToBase64String(Data);  //Encodeing into Base64
            EncodeData = Encoding.ASCII.GetBytes(strResult);

            // Trailing 'A' characters are dropped, because in Base64 runs of zero bytes encode as
            // 'A'. This removes most of the encoding of the unused zero tail before the data is
            // split into blocks.
            data_length = EncodeData.Length;
            while (data_length > 0)
            {
                if (EncodeData[data_length - 1] == 0x41)
                {
                    data_length--;
                }
                else
                    break;
            }

            block_number = 0;
            offset = 0;
            length = 0;
            status = 0;

            // Each pass builds one block in CmdData. A failed send or a rejected reply sets status
            // non-zero and breaks out, so no later blocks are sent.
            while (status == 0 && offset < data_length)
            {
                // Status is preset to failure so that any exit before Getter returns leaves a
                // non-zero value.
                status = -10;

                // Clears the whole frame, because a shorter final block would otherwise carry
                // bytes left over from the previous block.
                for (i = 0; i < 548; i++)
                {
                    CmdData[i] = 0;
                }

                // Byte 0 is kept for the more-blocks flag that is set further down; the block
                // number follows as three zero-padded digits, so block 7 is written as "007".
                index = 1;
                str = block_number.ToString();
                str = str.PadLeft(3, '0');
                for (i = 0; i < 3; i++)
                    CmdData[index + i] = (byte)str[i];
                index += 3;

                if (force_overwrite == 0)
                    CmdData[index] = (byte)'0';
                else
                    CmdData[index] = (byte)'1';
                index++;

                // 0x1C separates the fixed header from the name field; another 0x1C follows the
                // name field, which is empty in every block after the first.
                CmdData[index] = (byte)0x1C;
                index++;

                if (block_number == 0 && jGraphicName.Length != 0)
                {
                    for (i = 0; i < jGraphicName.Length; i++)
                        CmdData[index + i] = jGraphicName[i];
                    index += jGraphicName.Length;
                }

                CmdData[index] = (byte)0x1C;
                index++;

                // A block that still leaves data after it is flagged '0', and the last block is
                // flagged '1'. For 1200 encoded characters this gives blocks of 523, 523 and 154,
                // flagged '0', '0' and '1'.
                if (data_length - offset > 523)
                {
                    CmdData[0] = (byte)'0';
                    length = 523;
                }
                else
                {
                    CmdData[0] = (byte)'1';
                    length = data_length - offset;
                }

                // The chunk length goes out as three zero-padded digits. The largest frame is
                // 1+3+1+1+15+1+3+523 = 548 bytes, which is the size of CmdData.
                str = length.ToString();
                str = str.PadLeft(3, '0');
                for (i = 0; i < 3; i++)
                    CmdData[index + i] = (byte)str[i];
                index += 3;

                for (i = 0; i < length; i++)
                    CmdData[index + i] = EncodeData[offset + i];

                // The full 548-byte CmdData is passed to Getter, including the zero bytes after
                // the chunk.
                status = Getter(PktType.STX, Encoding.ASCII.GetBytes("J4"), CmdData, out buffer);

                if (status < 0)
                    break;

                if (buffer == null)
                {
                    status = -10;
                    break;
                }

                // Both "J40" and "J4F" let the loop go on to the next block; any other reply stops
                // it with -10.
                if (string.Compare(Encoding.ASCII.GetString(buffer), "J40") != 0 && string.Compare(Encoding.ASCII.GetString(buffer), "J4F") != 0)
                {
                    status = -10;
                    break;
                }

                offset = offset + length;
                block_number++;
            }

            if (status == 0)
            {
                return 0;
            }
            else
                return status;
                
        }

        /// <summary>
        /// Sends "Q1" with an empty payload and returns the WritePacket status; no reply is read
        /// here.
        /// </summary>
        public int DisplaySwipCardMSG()
        {
            return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("Q1"), Encoding.ASCII.GetBytes(""));
        }

        /// <summary>
        /// Sends "Q2" and returns only the write status; this call passes true as the first
        /// WritePacket argument, unlike Q1, Q8 and Q9.
        /// </summary>
        public int TransactionCompleted()
        {
            return WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Q2"), Encoding.ASCII.GetBytes(""));
        }

        /// <summary>
        /// Sends "Q8" with an empty payload and returns the write status only.
        /// </summary>
        public int DisplayTapCardMSG()
        {
            return WritePacket(false , PktType.STX , Encoding.ASCII.GetBytes("Q8"), Encoding.ASCII.GetBytes(""));
        }

        /// <summary>
        /// Sends "Q9" with an empty payload and returns the write status only.
        /// </summary>
        public int DisplaySwipTapCardMSG()
        {
            return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("Q9"), Encoding.ASCII.GetBytes(""));
        }


        /// <summary>
        /// Accepts the flags 0, 1 and 2. Success means the write did not fail and the single byte
        /// read afterwards was not EOT.
        /// </summary>
        public bool EnDisable_MagneticCardReader(int flag)
        {
            if ((flag == 0) || ( flag == 1 ) || (flag == 2))
            {
                int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Q4"), Encoding.ASCII.GetBytes(flag.ToString()));
                if (ret < 0)
                    return false;
                ret = ReadByte();
                if (ret == EOT)
                    return false;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Only flags 0 and 2 are sent under the three-character code "Q6.". The 4-byte reply must
        /// be "Q6." followed by the same flag digit.
        /// </summary>
        public bool MSROperationControl(int flag)
        {
            if ((flag == 0) || (flag == 2))
            {
                Byte[] Cmd = null;

                int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("Q6."), Encoding.ASCII.GetBytes(flag.ToString()), out Cmd);
                if (ret < 0)
                    return false;

                if (Cmd == null)
                    return false;

                if ((Cmd.Length == 4) && (Encoding.ASCII.GetString(Cmd).IndexOf("Q6.") == 0))
                {
                    return ( ((char)Cmd[3]).ToString() == flag.ToString());
                }
            }
            return false;
        }


        /// <summary>
        /// Same write-then-byte exchange as the magnetic reader switch, using code "QA" and flags 0
        /// to 2.
        /// </summary>
        public bool EnDisable_ContactlessCardReader(int flag)
        {
            if ((flag == 0) || (flag == 1 ) ||  (flag == 2))
            {
                int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("QA"), Encoding.ASCII.GetBytes(flag.ToString()));
                if (ret < 0)
                    return false;
                ret = ReadByte();
                if (ret == EOT)
                    return false;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Three-step exchange: write "QB" with flag 0 or 1, read one byte that must not be EOT,
        /// then read a reply packet. That packet must be "QB" followed by '0'. The ReadPacket
        /// status is ignored, and only the reply bytes decide the result.
        /// </summary>
        public bool MSRDeviceAlwaysDetect(int flag)
        {
            if ((flag != 0) && (flag != 1))
                return false;

            Byte[] Cmd = null;

            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("QB"), Encoding.ASCII.GetBytes(flag.ToString()));
            if (ret < 0)
                return false;

            ret = ReadByte();
            if (ret == EOT)
                return false;

            ReadPacket(out Cmd, PktType.STX);

            if ((Cmd != null) && (Cmd.Length == 3) && (Encoding.ASCII.GetString(Cmd).IndexOf("QB") == 0))
            {
                return Cmd[2] == '0';
            }
            return false;
        }

        /// <summary>
        /// Same three-step exchange as MSRDeviceAlwaysDetect, with code "QC".
        /// </summary>
        public bool ContactlessAlwaysDetect(int flag)
        {
            if ((flag != 0) && (flag != 1))
                return false;

            Byte[] Cmd = null;

            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("QC"), Encoding.ASCII.GetBytes(flag.ToString()));
            if (ret < 0)
                return false;

            ret = ReadByte();
            if (ret == EOT)
                return false;

            ReadPacket(out Cmd, PktType.STX);

            if ((Cmd != null) && (Cmd.Length == 3) && (Encoding.ASCII.GetString(Cmd).IndexOf("QC") == 0))
            {
                return Cmd[2] == '0';
            }
            return false;
        }

        /// <summary>
        /// Uses the four-character echo rule: flag 1 sent under "QD." succeeds only on the reply
        /// "QD.1".
        /// </summary>
        public bool ContactlessCardDatawith_withoutSentinels(int flag)
        {
            if ((flag != 0) && (flag != 1))
                return false;

            Byte[] Cmd = null;

            int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("QD."), Encoding.ASCII.GetBytes(flag.ToString()), out Cmd);
            if (ret < 0)
                return false;
            if (Cmd == null)
                return false;

            if ((Cmd.Length == 4) && (Encoding.ASCII.GetString(Cmd).IndexOf("QD.") == 0))
            {
                return (((char)Cmd[3]).ToString() == flag.ToString());
            }
            return false;
        }

        /// <summary>
        /// Only the write status is checked; no reply byte is read, so any result that is not
        /// negative gives true.
        /// </summary>
        public bool PINEntryCancel()
        {
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("72"), Encoding.ASCII.GetBytes(""));
            if (ret < 0)
                return false;

            return true;
        }

        /// <summary>
        /// The coordinate must be exactly two characters, such as "05", and is sent unchanged; any
        /// byte but EOT after the write counts as success.
        /// </summary>
        public bool MoveDisplayCursor(string Ycoordinate)
        {
            if (Ycoordinate.Length != 2)
                return false;

            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z0"), Encoding.ASCII.GetBytes(Ycoordinate));
            if (ret < 0)
                return false;

            ret = ReadByte();
            if (ret == EOT)
                return false;

            return true;
        }

        /// <summary>
        /// Sends "Z1" with no payload; success means the write worked and the following byte was
        /// not EOT.
        /// </summary>
        public  bool ResetState()
        {
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z1"), Encoding.ASCII.GetBytes (""));
            if (ret < 0)
                return false;

            ret = ReadByte();
            if (ret == EOT)
                return false;

            return true;
        }

        /// <summary>
        /// An empty or null string returns ExecFail before sending. Only when the first byte is
        /// 0x1C, 0x1D or 0x1E does the method wait for a reply: acknowledgement byte, reply packet
        /// into buffer, then an EOT within 2000. Any other first byte returns 0 straight after the
        /// write.
        /// </summary>
        public int DisplayString(string data, out byte [] buffer)
        {
            buffer = null ;
            if (string.IsNullOrEmpty (data))
                return ExecFail;

            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z2"), Encoding.ASCII.GetBytes(data));
            
            if (ret < 0)
                return ExecFail;

            Byte DataSource = Encoding.ASCII.GetBytes(data)[0];

            if (DataSource == '\x1C' || DataSource == '\x1D' || DataSource == '\x1E')
            {
                ret = ReadByte();
                if (ret == EOT)
                    return PacketNotAccepted;

                ret = ReadPacket(out buffer, PktType.STX);

                if (!CheckEOT(2000))
                    return ReadEOTTimeOut;
                // A positive ReadPacket result becomes 0; zero or a negative status is returned as
                // it is.
                return (ret>0? 0 : ret);
            }
            else
                return 0;
        }

        /// <summary>
        /// Unlike DisplayString, the acknowledgement byte is always read here, and
        /// PacketNotAccepted is returned on EOT. A reply packet and closing EOT are read only when
        /// the first data byte is 0x1C, 0x1D or 0x1E.
        /// </summary>
        public int DisplayLinePrompts(byte [] data, out byte [] buffer)
        {
            buffer = null;
            if ((data == null) || (data.Length == 0))
                return ExecFail;

            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z3"), data);

            if (ret < 0)
                return ExecFail;

            ret = ReadByte();
            if (ret == EOT)
                return PacketNotAccepted;

            if (data[0] == '\x1C' || data[0] == '\x1D' || data[0] == '\x1E')
            {
                ret = ReadPacket(out buffer, PktType.STX);

                if (!CheckEOT(2000))
                    return ReadEOTTimeOut;
                return (ret>0? 0 : ret);
            }
            else
                return 0 ;
        }


        /// <summary>
        /// The time must be 1 to 255 and is sent as decimal text under "Z42". Only the write status
        /// is returned, so any key reply has to be read elsewhere.
        /// </summary>
        public int ReadKeyCode(int time)
        {
            if (( time <1) || (time>255))
                return ExecFail;

            return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("Z42"), Encoding.ASCII.GetBytes(time.ToString()));
        }

        /// <summary>
        /// Writes the caller's bytes under "Z50" and returns the write status only.
        /// </summary>
        public int EntryRequest(byte[] data)
        {
            return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("Z50"), data);
        }

        /// <summary>
        /// Passes the caller's bytes under "Z66" and returns the Getter status, with the reply in
        /// buffer.
        /// </summary>
        public int MessageAuthCodeMAC(byte[] data, out byte [] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes ("Z66"), data, out buffer);
        }

        /// <summary>
        /// The flag is appended to the command code itself, giving "Z70" or "Z71", and sent through
        /// the WritePacket overload that takes no separate payload.
        /// </summary>
        public bool TurnON_OFFCancelMsgDisplay(bool ON_OFF)
        {
            int flag;

            if (ON_OFF == true )
                flag = 1;
            else
                flag = 0;
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z7" + flag.ToString()));
            if (ret < 0)
                return false;

            ret = ReadByte();
            if (ret == EOT)
                return false ;

            return true;
        }

        /// <summary>
        /// The prompt text is appended straight to "Z8" with no length or null check. Any byte but
        /// EOT after the write means success.
        /// </summary>
        public bool SetIdlePrompt(string Prompt)
        {
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z8" + Prompt));
            if (ret < 0)
                return false;
            ret = ReadByte();
            if (ret == EOT)
                return false ;
            return true;
        }

        /// <summary>
        /// The I-prefixed methods below all send a fixed STX code and return the Getter status,
        /// with the raw reply in buffer. Here "I00" is sent with an empty payload.
        /// </summary>
        public int CardPresence(out Byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes ("I00"), Encoding.ASCII.GetBytes (""),out buffer);
        }

        public int SmartCardColdReset(out Byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("I01"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        public int SmartCardDeactivate(out Byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("I04"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        /// <summary>
        /// The APDU string is sent as ASCII exactly as given under "I06"; no hex or length checks
        /// are made here.
        /// </summary>
        public int SmartCardC_APDU(string data, out Byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("I06"), Encoding.ASCII.GetBytes (data), out buffer);
        }

        public int SAMslotColdReset(out Byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("I11"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        public int SAMslotDeactivate(out Byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("I14"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        /// <summary>
        /// The interface code goes out as decimal text with no range check.
        /// </summary>
        public int SAMslotInterface(int IF_Code,out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("I15"), Encoding.ASCII.GetBytes (IF_Code.ToString ()), out buffer);
        }

        public int SAMslotC_APDU(string data,out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("I16"), Encoding.ASCII.GetBytes(data), out buffer);
        }

         /// <summary>
         /// Both codes are single digits, baud 1 to 8 and parity 1 to 3, sent as two characters, so
         /// baud 5 with parity 1 gives "51". One stop bit is set on the local serial port before
         /// sending. True only when Getter returns exactly 0 and the 3-byte reply ends in '0'.
         /// </summary>
         public bool AdjustBaudRate(int baudrate, int parity)
        {
            Byte[] Cmd = null;

            if ((baudrate < 1) || (baudrate > 8))
                return false;

            if ((parity < 1) || (parity > 3))
                return false;

            InstanceofVC.SerialPort.StopBits =System.IO.Ports.StopBits.One ;

            int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("13"), Encoding.ASCII.GetBytes(baudrate.ToString() + parity.ToString()), out Cmd);

            if (ret == 0)
            {
                if ((Cmd != null) && (Cmd.Length == 3))
                {
                    return (Cmd[2] == '0');
                }
                else
                    return false ;
            }

            return false;
        }


       /// <summary>
       /// The serial must be exactly 12 characters. Success requires Getter to return 0 and the
       /// device to echo "05" plus the same 12 characters, 14 bytes in all.
       /// </summary>
       public bool SetSerialNumber(string serial)
        {
            if (string.IsNullOrEmpty(serial) == true  || serial.Length != 12)
            {
                return false;
            }

            Byte[] Cmd = null;

            int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("05"), Encoding.ASCII.GetBytes(serial), out Cmd);

            if ((ret == 0) && (Cmd != null) && (Cmd.Length == 14) && (Encoding.ASCII.GetString(Cmd) == ("05" + serial)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// On success serial holds the whole 14-character reply, including its leading "06", not
        /// only the 12 serial characters.
        /// </summary>
        public bool GetSerialNumber(out string serial)
        {
            serial = "";
            Byte[] Cmd = null;

            int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("06"), Encoding.ASCII.GetBytes(""), out Cmd);

            if ((ret == 0) && (Cmd != null) && (Cmd.Length == 14) && Encoding.ASCII.GetString(Cmd).Substring(0, 2) == "06")
            {
                serial = Encoding.ASCII.GetString(Cmd);
                return true;
            }
            return false;
        }

         /// <summary>
         /// Reads the file line by line and builds one payload that starts with "11", followed by
         /// 0x1A and the line's fields joined by 0x1C for each line. Blank lines are skipped, and
         /// the first line that does not start with a digit ends the list. The first field must
         /// have an even length of at most 8; the second is replaced by Check_val's output, and
         /// "Format_Err" aborts with ExecFail.
         /// </summary>
         public int SetPCDTerminal(string path, out byte[] buffer)
        {
            buffer = null ;
            string str = "11";
            using (StreamReader sr = new StreamReader(path))
            {
                if (sr == null)
                    return ExecFail;

                while (!sr.EndOfStream)
                {
                    string strTemp = sr.ReadLine();

                    if (strTemp.Trim() == "")
                    {
                        continue;
                    }
                    int check = Convert.ToChar(strTemp.Substring(0, 1));
                    if (check >= '0' && check <= '9')
                    {
                        string[] strTags = strTemp.Split(' ');
                        if (strTags[0].Length % 2 != 0 || strTags[0].Length > 8)
                        {
                            return ExecFail;
                        }
                        if ((strTemp = Check_val(strTags[1],out  strTags[1])) == "Format_Err")
                            return ExecFail;
                        str = str +"\x1A"+ string.Join("\x1C", strTags);
                    }
                    else
                        break;
                }
            }
            // Everything is sent as one "T51" packet, so the whole file has to fit in a single
            // payload.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T51"), Encoding.ASCII.GetBytes(str), out buffer);
        }

        /// <summary>
        /// Sends the file as "T55" blocks. The first line is a header, and each later line that
        /// starts with a digit becomes an entry of fields joined by 0x1C. The file is read twice:
        /// the first pass counts the blocks and the second sends them, each prefixed with its
        /// 1-based number and the total. Returns the last reply's length, -5 for format errors or
        /// an oversized final block, and -3 for send or read failures.
        /// </summary>
        public int SetPCDAppl(string path, out byte[] buffer)
        {
            string strTemp1;
            string Tags = null;
            int ret = 0;
            int check = 0;
            int block_number = 1;
            int sending_count = 1;
            int next_length = 0;
            int length_cnt = 0;
            int length_limited = 488;
            int total_count = 0;
            string str = "";
            string[] strTags = null;
            string strtmp = null;

            buffer = new byte[60];

            StreamReader sr = new StreamReader(path);

            if (sr == null)
            {
                return -1;
            }

            // The header line is read and not counted in the block sizes; the second pass reads it
            // again and puts it only in the first block.
            Tags = sr.ReadLine();

            while (!sr.EndOfStream)
            {
                strTemp1 = sr.ReadLine();

                if (strTemp1.Trim() == "")
                    continue;
                check = Convert.ToChar(strTemp1.Substring(0, 1));

                if (check < '0' || check > '9')
                {
                    break;
                }
                strTags = strTemp1.Split(' ');

                if (strTags[0].Length % 2 != 0 || strTags[0].Length > 8)
                {
                    sr.Close();
                    return -5;
                }
                if ((strTemp1 = Check_val(strTags[1],out strTags[1])) == "Format_Err")
                {
                    sr.Close();
                    return -5;
                }
                strtmp = String.Join(Convert.ToChar(0x1C).ToString(), strTags);
                // Each entry costs its length plus 1 for the 0x1A that goes in front of it when
                // sent. When adding an entry would pass 488, a new block starts with that entry.
                next_length = length_cnt + 1 + strtmp.Length;

                if (next_length > length_limited)
                {
                    length_cnt = 0;
                    total_count++;
                }
                length_cnt = length_cnt + 1 + strtmp.Length;
            }
            // Counts the last partly filled block. For ten 100-character entries (101 each),
            // blocks hold 4, 4 and 2 entries, so total_count ends at 3.
            if (length_cnt % 488 != 0)
                total_count++;

            // Rewinds to the start, dropping the reader's buffered text so that the second pass
            // sees the same lines, header included.
            length_cnt = 0;
            sr.DiscardBufferedData();         
            sr.BaseStream.Seek(0, SeekOrigin.Begin);

            Tags = sr.ReadLine();


            while (!sr.EndOfStream)
            {
                strTemp1 = sr.ReadLine();

                if (strTemp1.Trim() == "")
                    continue;
                check = Convert.ToChar(strTemp1.Substring(0, 1));

                if (check < '0' || check > '9')
                {
                    break;
                }

                strTags = strTemp1.Split(' ');

                if (strTags[0].Length % 2 != 0 || strTags[0].Length > 8)
                {
                    sr.Close();
                    return -5 ;
                }
                if ((strTemp1 = Check_val(strTags[1], out strTags[1])) == "Format_Err")
                {
                    sr.Close();
                    return -5;
                }
                strtmp = String.Join(Convert.ToChar(0x1C).ToString(), strTags);

                next_length = length_cnt + 1 + strtmp.Length;

                // Flushes the text gathered so far before adding the entry that would overflow.
                // The prefix is the sending and total counts as decimal digits, so the three
                // example blocks start "13", "23" and "33". Only the first block also carries 0x1A
                // and the header.
                if (next_length > length_limited)
                {
                    if (block_number != 1)
                    {
                        str = sending_count.ToString() + total_count.ToString() + str;
                    }
                    else
                    {
                        block_number = 0;
                        str = sending_count.ToString() + total_count.ToString() + charStr(0x1A) + Tags + str;
                    }
                    ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("T55"), Encoding.ASCII.GetBytes(str));
                    if (ret < 0)
                    {
                        sr.Close();
                        return -3;
                    }
                    //ack
                    ReadTimeout = 100000;
                    ret = ReadPacket(out buffer, PktType.STX);
                    ReadTimeout = 250;

                    if (ret <= 0)
                    {
                        sr.Close();
                        return -3;
                    }

                    length_cnt = 0;
                    sending_count++;
                    // Setting str to null is enough to start the next block, because concatenation
                    // treats null as empty.
                    str = null;
                }

                length_cnt = length_cnt + 1 + strtmp.Length;

                str = str + charStr(0x1A) + strtmp;
            }

            // The last block is refused if its entries alone pass 520 characters; the prefix and
            // header are added after this check.
            if (str.Length > 520)
            {
                sr.Close();
                return -5;
            }

            // The last block gets the same prefix rule. If the file has no entries, total_count
            // stays 0 and a single block starting "10", followed by 0x1A and the header, is sent.
            if (block_number != 1)
            {              
                str = sending_count.ToString() + total_count.ToString() + str;
            }
            else
            {
                block_number = 0;
                str =sending_count.ToString()+total_count.ToString()+ charStr(0x1A)+ Tags + str;
            }
            ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("T55"), Encoding.ASCII.GetBytes(str));
            if (ret < 0)
            {
                sr.Close();
                return -3;
            }
            ReadTimeout = 100000;
            ret = ReadPacket(out buffer, PktType.STX);
            ReadTimeout = 250;

            if (ret <= 0)
            {
                sr.Close();
                return -3;
            }
            
            sr.Close();
            return buffer.Length;
        }

        /// <summary>
        /// Sends the caller's string under "T15" and returns the Getter status, with the reply in
        /// buffer.
        /// </summary>
        public int TransactionDataOverwrite(string data, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T15"), Encoding.ASCII.GetBytes(data), out buffer);
        }

        /// <summary>
        /// Sends "T1C" as the whole command. Success means the write did not fail and the next byte
        /// was not EOT.
        /// </summary>
        public bool TransactionCancel()
        {
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("T1C"));
            if (ret < 0)
                return false;

            if (ReadByte() == EOT)
                return false;
            return true;
        }

        /// <summary>
        /// Writes the caller's bytes under "T61" and returns the write status without reading a
        /// reply.
        /// </summary>
        public int PCDTransactuinStart(byte[] data)
        {
            return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("T61"), data);
        }

        /// <summary>
        /// The T63, T65 and T73 methods pass the caller's bytes through Getter unchanged and return
        /// its status, with the reply in buffer.
        /// </summary>
        public int PCDGetTransactionResult(byte[] data, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T63"), data, out buffer);
        }

        public int PCDGetOnlineAuth(byte[] data, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T65"), data, out buffer);
        }

        public int PCDSendIssuerScript(byte[] data, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T73"), data, out buffer);
        }

        /// <summary>
        /// Writes under "T71" without reading a reply, unlike the T63, T65 and T73 requests.
        /// </summary>
        public int PCDSendOnlineAuthCode(byte[] data)
        {
           return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("T71"), data);
        }

        /// <summary>
        /// The key ID is appended to the "04" code rather than sent as payload, so ID "3" gives the
        /// code "043". The payload is "1" when key info is requested and empty otherwise.
        /// </summary>
        public int CheckMasterKey(string KeyID, bool query_key_info, out byte[] buffer)
        {
            buffer = null;
            string str = query_key_info == true ? "1" : "";
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("04" + KeyID), Encoding.ASCII.GetBytes(str), out buffer);
        }

        /// <summary>
        /// The key bundle string is sent as ASCII under SI code "02" with no local checks.
        /// </summary>
        public int SetMasterKey(string tr31bundle, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("02"), Encoding.ASCII.GetBytes(tr31bundle), out buffer);
        }

        /// <summary>
        /// The key ID goes out as decimal text under "08" with no range check.
        /// </summary>
        public int SelectMasterKey(int KeyID, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("08"), Encoding.ASCII.GetBytes(KeyID.ToString()), out buffer);
        }

        /// <summary>
        /// The bundle is sent under STX code "90"; the second-key method below uses "94" in the
        /// same way.
        /// </summary>
        public int LoadFirstITMK(string tr31bundle, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("90"), Encoding.ASCII.GetBytes(tr31bundle), out buffer);
        }


        public int LoadSecITMK(string tr31bundle, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("94"), Encoding.ASCII.GetBytes(tr31bundle), out buffer);
        }

        /// <summary>
        /// Only "0" or "1" is sent, and the write must return exactly 0. The method returns true
        /// only when the following ReadByte gives ReadEOTTimeOut; any byte actually read, or any
        /// other status, gives false.
        /// </summary>
        public bool SelectDUKPTKeySet(string KeySet)
        {
            if (KeySet == "0" || KeySet == "1")
            {
                int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("96"), Encoding.ASCII.GetBytes(KeySet));
                if (ret != 0)
                    return false;
                ret = ReadByte();
                if (ret == ReadEOTTimeOut)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The account must be 8 to 19 decimal digits and the amount 4 to 8 characters; otherwise
        /// ExecFail is returned before sending. The payload is the account, 0x1C, 'D' for debit or
        /// 'C' otherwise, and then the amount. For example, account "12345678" with debit amount
        /// "1000" sends "12345678", 0x1C and "D1000".
        /// </summary>
        public int TestDUKPT(bool IsDebit,string Account, string Amount,out byte[] buffer)
        {
            buffer = null;
            if (Account.Length < 8 || Account.Length > 19)
                 return ExecFail;

            // Check whether "Account" is a number
            if (System.Text.RegularExpressions.Regex.IsMatch(Account, "^\\d+$") == false)
                   return ExecFail;

            if (Amount.Length < 4 || Amount.Length > 8)
                return ExecFail;

            if (IsDebit == true)
                return Getter(PktType.STX, Encoding.ASCII.GetBytes("76"), Encoding.ASCII.GetBytes(Account + "\x1C" + "D" + Amount), out buffer);
            else
                return Getter(PktType.STX, Encoding.ASCII.GetBytes("76"), Encoding.ASCII.GetBytes(Account + '\x1C' + "C" + Amount), out buffer);
        }
   }
}
