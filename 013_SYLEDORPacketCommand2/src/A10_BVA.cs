using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace SYLEDOR.PacketCommand
{
    /// <summary>
    /// Class for controlling A10 device
    /// </summary>
    public class A10_BVA : Packagebase
    {
        /// <summary>
        /// Create new instance and initialize Class for controlling A10 device.
        /// </summary>
        public A10_BVA()
        {
            InitInstanceof();
            // Gap between packet writes for this device.
            this.WritePackDelay = 30;
        }

        /// <summary>
        /// Gets the ReaderPort member of the A10_BVA type.
        /// </summary>
        /// <param name="Comport">A Virtual Com of A10 device which is opened by USB interface connect</param>
        /// <returns></returns>
        public int GetReaderPort(out byte[] Comport)
        {
            Comport = null;
            // The two hex strings pick out the device's USB identifiers; the port name is built
            // even when no port was found, so check the return value, not Comport.
            int port = this.InstanceofVC.GetReaderPort("6352", "294A");
            Comport = Encoding.ASCII.GetBytes("COM" + port.ToString());
            return (port > 0 ? 0 : -1);
        }

        /// <summary>
        /// InstanceofVC and InstanceofHID initialize.
        /// </summary>
        public override void InitInstanceof()
        {
            // UsageCode of A10
            this.InstanceofHID = new HID(25426); // 6352
            this.InstanceofVC = new VirtualCom();
        }

        /// <summary>
        /// Test if device supports TDES encrypting mode.
        /// </summary>
        /// <returns>Success or Failed</returns>
        public bool TestDESImplentation(byte[] data)
        {
            byte[] inbuf = null;
            int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("07"), data, out inbuf);
            if (ret < 0 || inbuf == null || inbuf.Length != 3) return false;
            return (inbuf[2] == '0' ? true : false);
        }

        /// <summary>
        /// SelectPromptLanguage
        /// </summary>
        /// <param name="index">prompt language index</param>
        /// <returns>Success or Failed</returns>
        public bool SelectPromptLanguage(int index)
        {
            byte[] inbuf = null;
            int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("12"), Encoding.ASCII.GetBytes(index.ToString()), out inbuf);
            if (ret < 0) return false;
            else if (inbuf != null && Encoding.ASCII.GetString(inbuf).IndexOf("12") == 0)
            {
                return (inbuf[2] == '0' ? true : false);
            }
            return false;
        }

        /// <summary>
        /// Adjust LCD backlight level
        /// </summary>
        /// <param name="level">level, 1~8</param>
        /// <returns>Success or Failed</returns>
        public bool AdjustLCDBacklightLevel(int level)
        {
            if (level < 1 || level > 8) return false;
            byte[] inbuf = null;
            int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("15"), Encoding.ASCII.GetBytes(level.ToString()), out inbuf);
            if (ret < 0) return false;
            else if (inbuf != null && inbuf.Length == 3 && Encoding.ASCII.GetString(inbuf).IndexOf("15") == 0)
                return (((char)inbuf[2]).ToString() == level.ToString() ? true : false);
            return false;
        }

        /// <summary>
        /// Get firmware version
        /// </summary>
        /// <param name="data">firmware Target Device, 1~6</param>
        /// <param name="version">firmware version</param>
        /// <returns>packet length</returns>
        public int GetFWVersion(int data, out byte[] version)
        {
            version = null;
            if (data < 1 || data > 6) return ExecFail;
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("19"), Encoding.ASCII.GetBytes(data.ToString()), out version);
        }

        /// <summary>
        /// Query Hardware Capability
        /// </summary>
        /// <param name="buffer">Hardware capability</param>
        /// <returns>packet length</returns>
        public int QueryHardwareCapability(out byte[] buffer)
        {
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("1C"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        /// <summary>
        /// Query Usable Prompt Table
        /// </summary>
        /// <param name="buffer">Language and voice index.</param>
        /// <returns>packet length</returns>
        public int QueryUsablePromptTable(out byte[] buffer)
        {
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("1F"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        /// <summary>
        /// Turn ON/OFF LCD Backlight
        /// </summary>
        /// <param name="ON_OFF">0 or 1</param>
        /// <returns>Success or Failed</returns>
        public bool TurnON_OFFLCDBacklight(int ON_OFF)
        {
            if (ON_OFF != 0 && ON_OFF != 1) return false;
            byte[] inbuf= null;
            int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("1J"), Encoding.ASCII.GetBytes(ON_OFF.ToString()), out inbuf);
            if (ret < 0) return false;
            else if (inbuf != null && inbuf.Length == 3 && Encoding.ASCII.GetString(inbuf).IndexOf("1J") == 0)
                return (((char)inbuf[2]).ToString() == ON_OFF.ToString() ? true : false);
            return false; 
        }

        /// <summary>
        /// Set keypad beeper.
        /// </summary>
        /// <param name="ON_OFF">0 or 1</param>
        /// <returns>Success or Failed</returns>
        public bool SetKeypadBeeper(int ON_OFF)
        {
            if (ON_OFF != 0 && ON_OFF != 1) return false;
            byte[] inbuf = null;
            int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("1M"), Encoding.ASCII.GetBytes(ON_OFF.ToString()), out inbuf);
            if (ret < 0) return false;
            else if (inbuf != null && inbuf.Length == 3 && Encoding.ASCII.GetString(inbuf).IndexOf("1M") == 0)
                return (((char)inbuf[2]).ToString() == ON_OFF.ToString() ? true : false);
            return false;
        }

        /// <summary>
        /// Turn ON/OFF LCD Power Save.
        /// </summary>
        /// <param name="ON_OFF">0 or 1</param>
        /// <returns>Success or Failed</returns>
        public bool TurnON_OFFLCDPowerSave(int ON_OFF)
        {
            if (ON_OFF != 0 && ON_OFF != 1) return false;
            byte[] inbuf = null;
            int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("1K"), Encoding.ASCII.GetBytes(ON_OFF.ToString()), out inbuf);
            // The reply is checked even when Getter failed, unlike the other switches; a null or
            // short reply still gives false.
            if (inbuf != null && inbuf.Length == 3 && Encoding.ASCII.GetString(inbuf).IndexOf("1K") == 0)
                return (((char)inbuf[2]).ToString() == ON_OFF.ToString() ? true : false);
            return false;
        }

        /// <summary>
        /// Font Size Selection
        /// </summary>
        /// <param name="fontsize">0 or 1</param>
        /// <param name="buffer">Response packet</param>
        /// <returns>packet length</returns>
        public int FontSizeSelection(int fontsize, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("B1"), Encoding.ASCII.GetBytes(fontsize.ToString()), out buffer);
        }

        /// <summary>
        /// Set Font Color and Background 
        /// </summary>
        /// <param name="Foreground">Foreground Target 2(W),Foreground Target 1(S),Display Line 4/5(BG),Display Line 4/5(W)</param>
        /// <param name="Background">Display Line 2/3(BG),Display Line 2/3(W),Display Line 0/1(BG),Display Line 0/1(W)</param>
        /// <returns>Success or Failed</returns>
        public bool FontColor(string Foreground, string Background)
        {
            byte[] inbuf = null;
            int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("B3"), Encoding.ASCII.GetBytes(Foreground + Background), out inbuf);
            // A success reply for command B3 starts with "B4", not the command's own code;
            // ScreenSaverSetting and Enable_DisableScreenSaver follow the same pattern with "BC"
            // and "BE".
            if (inbuf != null && inbuf.Length == 3 && Encoding.ASCII.GetString(inbuf).IndexOf("B4") == 0)
            {
                return (inbuf[2] == '0' ? true : false);
            }
            return false;
        }

        /// <summary>
        /// Screen Saver setting
        /// </summary>
        /// <param name="WaitingTime">Waiting Time, 5-999 seconds.</param>
        /// <returns>Success or Failed</returns>
        public bool ScreenSaverSetting(string WaitingTime)
        {
            int n;
            if (Int32.TryParse(WaitingTime, out n))
            {
                if (n < 5 || n > 999) return false;
            }
            byte[] inbuf = null;
            // WaitingTime + 1 appends the character "1" to the string, so "30" is sent as "301". A
            // value that does not parse as a number skips the 5-999 range check and is sent as is.
            int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("BB"), Encoding.ASCII.GetBytes(WaitingTime + 1), out inbuf);
            if (inbuf != null && inbuf.Length == 3 && Encoding.ASCII.GetString(inbuf).IndexOf("BC") == 0)
            {
                return (inbuf[2] == '0' ? true : false);
            }
            return false;
        }

        /// <summary>
        /// Enable/Disable Screen Saver Mode
        /// </summary>
        /// <param name="ON_OFF">0 or 1</param>
        /// <returns>Success or Failed</returns>
        public bool Enable_DisableScreenSaver(int ON_OFF)
        {
            if (ON_OFF != 0 && ON_OFF != 1) return false;
            byte[] inbuf = null;
            int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("BD"), Encoding.ASCII.GetBytes(ON_OFF.ToString()), out inbuf);
            if (inbuf != null && inbuf.Length == 3 && Encoding.ASCII.GetString(inbuf).IndexOf("BE") == 0)
                return (inbuf[2] == '0' ? true : false);
            return false;

        }

        /// <summary>
        /// ScreenSaverPreview and StopPreview
        /// </summary>
        /// <param name="index">0 or 1</param>
        /// <returns>Success or Failed</returns>
        public bool ScreenSaverPreview_StopPreview(int index)
        {
            if (index != 0 && index != 1) return false;
            int ret = WritePacket(true,PktType.STX,Encoding.ASCII.GetBytes("BF"), Encoding.ASCII.GetBytes(index.ToString()));
            if (ret < 0) return false;
            else//Success
            {
                ret = ReadByte();
                // This command sends no reply packet, so anything but EOT after the write counts
                // as accepted.
                if (ret == EOT) return false;
                else return true;//no response packet
            }  
        }

        /// <summary>
        /// Download JPEG File
        /// </summary>
        /// <param name="JPGFileName">JPEG file name, file size not more than 64KB, file name not more than 15 bytes</param>
        /// <param name="force_overwrite">0-Not overwrite, 1-Force overwrite</param>
        /// <param name="buffer">Downloaded picture index</param>
        /// <returns>Success or Failed</returns>
        public int DownloadJPEGFile(string JPGFileName, int force_overwrite, out byte[] buffer)
        {
            buffer = null;
            byte[] jpegdata = new byte[204 * 1024];
            byte[] jpegBase64 = new byte[204 * 1024];
            int ret = 0;
            int jpeg_length, j, jpegBase64_length, i, sendbuf_pos;
            FileStream FS;
            int linebytes = 0;
            
            byte[] jpeg_name=null;
            string tmpStr;
            byte[] sendbuf = new byte[523 + 25];
            // Only a lowercase "jpg" or uppercase "JPG" extension is accepted; mixed case such as
            // "Jpg" is rejected. A name shorter than three characters makes Substring throw.
            if (string.Compare(JPGFileName.Substring(JPGFileName.Length - 3), "jpg") != 0 &&
                string.Compare(JPGFileName.Substring(JPGFileName.Length - 3), "JPG") != 0)
                return -10;

            j = JPGFileName.Length - 4;
            // The name sent is the full path without its extension, so the 15-byte limit below
            // counts any directory part too.
            jpeg_name = Encoding.ASCII.GetBytes(JPGFileName.Substring(0, JPGFileName.Length - 4));
            //JPEG name not more than 15 bytes
            if (j > 15) return -10;

            try
            {
                FS = new FileStream(JPGFileName, FileMode.Open);
            }
            catch
            {
                return -10;
            }
            //file size not more than 64KB
            jpeg_length = FS.Read(jpegdata, 0, 204 * 1024);
            // Files larger than 65535 bytes are rejected; the 204 KB read buffer only makes sure
            // such a file is seen as too large instead of being cut short.
            if (jpeg_length > 65535)
            {
                FS.Close();
                return -10;
            }
            FS.Close();

            //Base64 encoding
            string str=Convert.ToBase64String(jpegdata);
            jpegBase64 = Encoding.ASCII.GetBytes(str);  
            int b64=jpegBase64.Length;
            while(b64>0)
            {
                if (jpegBase64[b64 - 1] != 'A') break;
                b64--;
            }
            //Data size
            jpegBase64_length = b64;

            //Data transfer
            i = 0;
            sendbuf_pos = 0;
            ret = 0;
            // Each pass sends one block of at most 523 Base64 characters; ret must come back 0
            // from Getter for the loop to go on, and a reply other than "J40" or "J4F" stops it
            // with that nonzero ret.
            while ((ret == 0) && (sendbuf_pos < jpegBase64_length))
            {
                ret = -10;
                for (j = 0; j < 548; j++)
                    sendbuf[j] = 0;
                //ack+seq_number+overwrite+file_name+length+content
                j = 1;
                // Block sequence number is written as three zero-padded digits, so more than 999
                // blocks would overflow the field; at 523 characters per block the 64 KB limit
                // keeps it well below that.
                tmpStr = i.ToString().PadLeft(3, '0');
                for (int k = 0; k < 3; k++) sendbuf[j + k] = (byte)tmpStr[k];
                j += 3;
                if (force_overwrite == 0) sendbuf[j] = (byte)'0';
                else sendbuf[j] = (byte)'1';
                j++;
                // This resets j to 5 so the separator always lands right after the flag byte,
                // whatever the steps before left in j.
                j = 5;
                sendbuf[j] = 0x1C;
                j++;
                // Only the first block carries the file name; later blocks send an empty name
                // field, i.e. two separators in a row.
                if (i == 0 && jpeg_name.Length != 0)
                {
                    for (int k = 0; k < jpeg_name.Length; k++) sendbuf[j + k] = jpeg_name[k];
                    j += jpeg_name.Length;
                    sendbuf[j] = 0x1C;
                    j++;
                }
                else
                {
                    sendbuf[j] = 0x1C;
                    j++;
                }

                // Flag byte 0 means more blocks follow, 1 marks the last block. Example: 1200
                // characters go out as 523, 523, then 154 with flag 1.
                if ((jpegBase64_length - sendbuf_pos) > 523)
                {
                    linebytes = 523;
                    sendbuf[0] = (byte)'0';
                }
                else
                {
                    linebytes = jpegBase64_length - sendbuf_pos;
                    sendbuf[0] = (byte)'1';
                }
                
                tmpStr = linebytes.ToString().PadLeft(3, '0');
                for (int k = 0; k < 3; k++) sendbuf[j + k] = (byte)tmpStr[k];
                j += 3;

                for (int k = 0; k < linebytes; k++) sendbuf[j + k] = jpegBase64[sendbuf_pos + k];
                j += linebytes;
                ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("J4"), sendbuf, out buffer);
                if (ret < 0)
                {
                    break;
                }
                else if (buffer == null)
                {
                    ret = -10;
                    break;
                }
                else if (string.Compare(Encoding.ASCII.GetString(buffer), "J40")!=0 && string.Compare(Encoding.ASCII.GetString(buffer), "J4F") != 0)
                {
                    ret = -10;
                    break;
                }
                sendbuf_pos += linebytes;
                i++;
            }
            if (ret == 0)
                return 0;
            return ret;
        }

        /// <summary>
        /// Display Swip Card MSG
        /// </summary>
        /// <returns>Write Packet result</returns>
        public int DisplaySwipCardMSG()
        {
            return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("Q1"), Encoding.ASCII.GetBytes(""));
        }

        /// <summary>
        /// Transaction Completed
        /// </summary>
        /// <returns>Write Packet result</returns>
        public int TransactionCompleted()
        {
            return WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Q2"), Encoding.ASCII.GetBytes(""));
        }

        /// <summary>
        /// Display Tap Card MSG
        /// </summary>
        /// <returns>Write Packet result</returns>
        public int DisplayTapCardMSG()
        {
            return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("Q8"), Encoding.ASCII.GetBytes(""));
        }

        /// <summary>
        /// Display Swip Tap Card MSG
        /// </summary>
        /// <returns>Write Packet result</returns>
        public int DisplaySwipTapCardMSG()
        {
            return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("Q9"), Encoding.ASCII.GetBytes(""));
        }

        /// <summary>
        /// EnDisable Magnetic Card Reader
        /// </summary>
        /// <param name="flag">1-MSR Enable, 0-Power off, 2-MSR Disable</param>
        /// <returns>Success or Failed</returns>
        public bool EnDisable_MagneticCardReader(int flag)
        {
            if (flag != 0 && flag != 1 && flag != 2) return false;
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Q4"), Encoding.ASCII.GetBytes(flag.ToString()));
            if (ret < 0) return false;
            else//Success
                return true;
        }

        /// <summary>
        /// MSR Operation Control
        /// </summary>
        /// <param name="flag">1-Enable</param>
        /// <param name="buffer">two track card payload</param>
        /// <returns>Success or Failed</returns>
        public bool MSROperationControl(int flag, out byte[] buffer)
        {
            buffer = null;
            int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("Q6."), Encoding.ASCII.GetBytes(flag.ToString()), out buffer);
            if (ret < 0 || buffer == null) return false;
            else return true;
        }
        /// <summary>
        /// MSR Operation Control
        /// </summary>
        /// <param name="flag">1-Enable</param>
        /// <param name="session_key">Session key</param>
        /// <param name="buffer">two track card payload</param>
        /// <returns>Success or Failed</returns>
        public bool MSROperationControl(int flag, string session_key, out byte[] buffer)
        {
            buffer = null;
            int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("Q6."), Encoding.ASCII.GetBytes(flag.ToString() + '\x1C' + session_key), out buffer);
            if (ret < 0 || buffer == null) return false;
            else return true;
        }

        /// <summary>
        /// EnDisable Contactless Card Reader
        /// </summary>
        /// <param name="flag">1-Contactless CR Enable, 0-Power off, 2-Contactless CR Disable</param>
        /// <returns>Success or Failed</returns>
        public bool EnDisable_ContactlessCardReader(int flag)
        {
            if (flag != 0 && flag != 1 && flag != 2) return false;
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("QA"), Encoding.ASCII.GetBytes(flag.ToString()));
            if (ret < 0) return false;
            else//Success
                return true;
        }

        /// <summary>
        /// MSR Device Always Detect
        /// </summary>
        /// <param name="flag">0-Disable, 1-Enable</param>
        /// <returns>Success or Failed</returns>
        public bool MSRDeviceAlwaysDetect(int flag)
        {
            if (flag != 0 && flag != 1) return false;
            byte[] inbuf = null;
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("QB"), Encoding.ASCII.GetBytes(flag.ToString()));
            if (ret < 0) return false;
            else//Success
            {
                ret = ReadByte();
                if (ret == EOT) return false;
                ret = ReadPacket(out inbuf, PktType.STX);
                if (inbuf != null && inbuf.Length == 3 && Encoding.ASCII.GetString(inbuf).IndexOf("QB") == 0)
                    return (inbuf[2] == '0' ? true : false);
                return false;
            }
        }

        /// <summary>
        /// Contactless Always Detect
        /// </summary>
        /// <param name="flag">0-Disable, 1-Enable</param>
        /// <returns>Success or Failed</returns>
        public bool ContactlessAlwaysDetect(int flag)
        {
            if (flag != 0 && flag != 1) return false;
            byte[] inbuf=null;
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("QC"), Encoding.ASCII.GetBytes(flag.ToString()));
            if (ret < 0) return false;
            else//Success
            {
                ret = ReadByte();
                if (ret == EOT) return false;
                ret= ReadPacket(out inbuf, PktType.STX);
                if (inbuf != null && inbuf.Length == 3 && Encoding.ASCII.GetString(inbuf).IndexOf("QC") == 0)
                    return (inbuf[2] == '0' ? true : false);
                return false;
            }
        }

        /// <summary>
        /// Contactless Card Data w/ or w/o Sentinels
        /// </summary>
        /// <param name="flag">0-Original Data w/o Sentinels, 1-w/ Sentinels</param>
        /// <param name="buffer">two track card payload</param>
        /// <returns>Success or Failed</returns>
        public bool ContactlessCardDatawith_withoutSentinels(int flag, out byte[] buffer)
        {
            buffer = null;
            int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("QD."), Encoding.ASCII.GetBytes(flag.ToString()), out buffer);
            if (ret < 0 || buffer == null) return false;
            else return true;
        }
        /// <summary>
        /// Contactless Card Data w/ or w/o Sentinels
        /// </summary>
        /// <param name="flag">0-Original Data w/o Sentinels, 1-w/ Sentinels</param>
        /// <param name="session_key">Session key</param>
        /// <param name="buffer">two track card payload</param>
        /// <returns>Success or Failed</returns>
        public bool ContactlessCardDatawith_withoutSentinels(int flag, string session_key, out byte[] buffer)
        {
            buffer = null;
            int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("QD."), Encoding.ASCII.GetBytes(flag.ToString() + '\x1C' + session_key), out buffer);
            if (ret < 0 || buffer == null) return false;
            else return true;
        }

        /// <summary>
        /// Enter PIN Cancel
        /// </summary>
        /// <returns>Success or Failed</returns>
        public bool PINEntryCancel()
        {
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("72"), Encoding.ASCII.GetBytes(""));
            if (ret < 0) return false;
            else//Success
                return true;
        }

        /// <summary>
        /// Set Display Cursor Position
        /// </summary>
        /// <param name="Ycoordinate">Y coordinate on LCD, "00"-"01"</param>
        /// <returns>Success or Failed</returns>
        public bool MoveDisplayCursor(string Ycoordinate)
        {
            if (Ycoordinate.Length != 2) return false;
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z0"), Encoding.ASCII.GetBytes(Ycoordinate));
            if (ret < 0) return false;
            else//Success
            {
                ret = ReadByte();
                if (ret == EOT) return false;
                else return true;
            }
        }

        /// <summary>
        /// Reset State
        /// </summary>
        /// <returns>Success or Failed</returns>
        public bool ResetState()
        {
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z1"), Encoding.ASCII.GetBytes(""));
            if (ret < 0) return false;
            else//Success
                return true;
        }

        /// <summary>
        ///  Display String
        /// </summary>
        /// <param name="data">0-15 size</param>
        /// <param name="buffer">Key</param>
        /// <returns>result</returns>
        public int DisplayString(string data, out byte[] buffer)
        {
            buffer = null;
            if (string.IsNullOrEmpty(data))
                return ExecFail;
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z2"), Encoding.ASCII.GetBytes(data));
            if (ret < 0) return ExecFail;
            else//Success
            {
                byte cmdtype = Encoding.ASCII.GetBytes(data)[0];
                // Only data starting with character 0x1C, 0x1D or 0x1E gets a reply packet, then
                // EOT within 2000 ms; for any other first byte the write alone is the result.
                if (cmdtype == 0x1C || cmdtype == 0x1D || cmdtype == 0x1E)
                {
                    ret = ReadByte();
                    if (ret == EOT)
                        return PacketNotAccepted;
                    ret = ReadPacket(out buffer, PktType.STX);
                    // After the reply packet the device must close with EOT within 2000 ms; a
                    // missing EOT is reported as a timeout even when the reply was read.
                    if (!CheckEOT(2000)) return ReadEOTTimeOut;
                    return (ret > 0 ? 0 : ret);
                }
            }
            return 0;
        }

        /// <summary>
        /// Display Line Prompts
        /// </summary>
        /// <param name="data">Maximum data size is 74 bytes = data size(1) + seq(1) + Row0~Row5 (each 12 bytes) </param>
        /// <param name="buffer">Key</param>
        /// <returns>result</returns>
        public int DisplayLinePrompts(byte[] data, out byte[] buffer)
        {
            buffer = null;
            if(data == null || data.Length == 0)
                return ExecFail;
            //Write to Device
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z3"), data);
            if (ret < 0) return ExecFail;
            else//Success
            {
                // Here the accept/EOT byte is read for every call, and the reply packet only for
                // the three leading codes 0x1C-0x1E.
                ret = ReadByte();
                if (ret == EOT)
                    return PacketNotAccepted;
                if (data[0] == 0x1C || data[0] == 0x1D || data[0] == 0x1E)
                {
                    ret = ReadPacket(out buffer, PktType.STX);
                    if (!CheckEOT(2000))
                        return ReadEOTTimeOut;
                    return (ret > 0 ? 0 : ret);
                }
            }
            return 0;
        }

        /// <summary>
        /// Read Key Code
        /// </summary>
        /// <param name="time">Timeout, 1~255</param>
        /// <returns>Write Packet result</returns>
        public int ReadKeyCode(int time)
        {
            if (time <1 || time > 255) return ExecFail;
            return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("Z42"), Encoding.ASCII.GetBytes(time.ToString()));
        }

        /// <summary>
        /// Entry Request
        /// </summary>
        /// <param name="data">0-16 size</param>
        /// <returns>Write Packet result</returns>
        public int EntryRequest(byte[] data)
        {
            return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("Z50"), data);
        }

        /// <summary>
        /// Message Auth Code (MAC)
        /// </summary>
        /// <param name="buffer">2 bytes MAC</param>
        /// <returns>packet length</returns>
        public int MessageAuthCodeMAC(byte[] data, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("Z66"), data, out buffer);
        }

        /// <summary>
        /// Turn ON/OFF Cancel Msg Display
        /// </summary>
        /// <param name="ON_OFF">True or False</param>
        /// <returns>Success or Failed</returns>
        public bool TurnON_OFFCancelMsgDisplay(bool ON_OFF)
        {
            byte[] outbuf = null;
            int ret;
            if (ON_OFF) outbuf = Encoding.ASCII.GetBytes("Z71");
            else outbuf = Encoding.ASCII.GetBytes("Z70");
            ret = WritePacket(true, PktType.STX, outbuf);
            if (ret < 0) return false;
            else//Success
            {
                ret = ReadByte();
                if (ret == EOT) return false;
                else return true;
            }
        }

        /// <summary>
        /// Set Idle Prompt
        /// </summary>
        /// <param name="Prompt">Idle prompt</param>
        /// <returns>Success or Failed</returns>
        public bool SetIdlePrompt(string Prompt)
        {
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z8" + Prompt));
            if (ret < 0) return false;
            else//Success
            {
                ret = ReadByte();
                if (ret == EOT) return false;
                else return true;
            }
        }

        /// <summary>
        /// Card Presence
        /// </summary>
        /// <param name="buffer">card ATR</param>
        /// <returns>packet length</returns>
        public int CardPresence(out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("I00"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        /// <summary>
        /// Smart Card Cold Reset
        /// </summary>
        /// <param name="buffer">card ATR</param>
        /// <returns>packet length</returns>
        public int SmartCardColdReset(out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("I01"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        /// <summary>
        /// Smart Card Deactivate
        /// </summary>
        /// <param name="buffer">ATR</param>
        /// <returns>packet length</returns>
        public int SmartCardDeactivate(out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("I04"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        /// <summary>
        /// Smart Card C_APDU
        /// </summary>
        /// <param name="data">C_APDU</param>
        /// <param name="buffer">R_APDU</param>
        /// <returns>packet length</returns>
        public int SmartCardC_APDU(string data, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("I06"), Encoding.ASCII.GetBytes(data), out buffer);
        }

        /// <summary>
        /// SAM slot Cold Reset
        /// </summary>
        /// <param name="buffer">ATR</param>
        /// <returns>packet length</returns>
        public int SAMslotColdReset(out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("I11"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        /// <summary>
        /// SAM slot Deactivate
        /// </summary>
        /// <param name="buffer">ATR</param>
        /// <returns>packet length</returns>
        public int SAMslotDeactivate(out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("I14"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        /// <summary>
        /// SAM slot Interface Code
        /// </summary>
        /// <param name="buffer">APDUs</param>
        /// <returns>packet length</returns>
        public int SAMslotInterface(int IF_Code, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("I15"), Encoding.ASCII.GetBytes(IF_Code.ToString()), out buffer);
        }

        /// <summary>
        /// SAM slot C_APDU
        /// </summary>
        /// <param name="data">C_APDU</param>
        /// <param name="buffer">R_APDU</param>
        /// <returns>packet length</returns>
        public int SAMslotC_APDU(string data, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("I16"), Encoding.ASCII.GetBytes(data), out buffer);
        }

        /// <summary>
        /// Adjust Baud Rate
        /// </summary>
        /// <param name="baudrate">1~8</param>
        /// <param name="parity">1~3</param>
        /// <returns>Success or Failed</returns>
        public bool AdjustBaudRate(int baudrate, int parity)
        {
            byte[] inbuf = null;
            if (baudrate < 1 || baudrate > 8) return false;
            if (parity < 1 || parity > 3) return false;
            // Stop bits are forced to one on the host side before asking the device to change
            // speed and parity.
            this.InstanceofVC.SerialPort.StopBits = System.IO.Ports.StopBits.One;
            int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("13"), Encoding.ASCII.GetBytes(baudrate.ToString() + parity.ToString()), out inbuf);
            if (ret == 0)
            {
                if (inbuf != null && inbuf.Length == 3)
                {
                    //(ex.0:success 1:failed) "13-0"
                    return (inbuf[2] == '0' ? true : false);
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Set Serial Number
        /// </summary>
        /// <param name="serial">16bytes string</param>
        /// <returns>Success or Failed</returns>
        public bool SetSerialNumber(string serial)
        {
            if (serial.Length > 16)
            {
                Debug.WriteLine("SetSerialNumber false");
                return false;
            }

            byte[] inbuf = null;
            int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("05"), Encoding.ASCII.GetBytes(serial), out inbuf);
            // The device echoes "05" plus the serial number; only an exact echo counts as success.
            if (inbuf != null && inbuf.Length <= (2 + 16) && Encoding.ASCII.GetString(inbuf) == ("05" + serial))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get Serial Number
        /// </summary>
        /// <param name="serial">16bytes string</param>
        /// <returns>Success or Failed</returns>
        public bool GetSerialNumber(out string serial)
        {
            serial = "";
            byte[] inbuf = null;
            int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("06"), Encoding.ASCII.GetBytes(""), out inbuf);
            if (inbuf != null && inbuf.Length >= 2 && (inbuf.Length <= (2 + 16)) && (Encoding.ASCII.GetString(inbuf).Substring(0, 2) == "06"))
            {
                // The returned string keeps the leading "06" command code in front of the serial
                // number.
                serial = Encoding.ASCII.GetString(inbuf);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Set PCD Terminal Config
        /// </summary>
        /// <param name="path">Config file path</param>
        /// <param name="buffer">OID</param>
        /// <returns>packet length</returns>
        public int SetPCDTerminal(string path, out byte[] buffer)
        {
            buffer = null;
            string pararuleid = "11";
            using (StreamReader sr = new StreamReader(path))
            {
                if (sr == null)
                    return ExecFail;

                while (!sr.EndOfStream)
                {
                    string temp = sr.ReadLine();
                    if (temp.Trim() == "") continue;
                    // Lines are read until the first non-blank line that does not start with a
                    // digit or 'F'; later lines are ignored. Each accepted line is split on
                    // spaces, the first field being a tag of up to 8 hex characters of even
                    // length.
                    if (Convert.ToChar(temp.Substring(0, 1)) >= '0' && Convert.ToChar(temp.Substring(0, 1)) <= '9' ||
                        Convert.ToChar(temp.Substring(0, 1)) == 'F')//support full name or emv code
                    {
                        string[] item = temp.Split(' ');
                        if (item[0].Length % 2 != 0 || item[0].Length > 8)
                            return ExecFail;

                        // Check_val replaces the value field in place; a "Format_Err" result
                        // aborts before anything is sent.
                        temp = Check_val(item[1], out item[1]);
                        if (temp == "Format_Err")
                            return ExecFail;
                        // Items are joined as character 26 before each item and character 28
                        // between its fields, after the fixed "11" prefix.
                        pararuleid += "\u001A" + string.Join("\u001C", item);
                    }
                    else
                        break;
                }
            }
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T51"), Encoding.ASCII.GetBytes(pararuleid), out buffer);
        }

        /// <summary>
        /// Set PCD AID Config
        /// </summary>
        /// <param name="path">Config file path</param>
        /// <param name="buffer">OID</param>
        /// <returns>packet length</returns>
        public int SetPCDAppl(string path, out byte[] buffer)
        {
            const int CommandFail = -3;
            const int FormatErr = -5;
            string temp, rul0;
            string pararuleid = "";
            int ret = 0, len = 0, isProgbar = 1, rulelen = 0, Tag = 0;
            int i = 1;         // block sequence number
            int appltimes = 0; // number of blocks
            int applblockMax = 488;
            string[] item = null;
            string itemStr = null;
            buffer = new byte[60];
            using (StreamReader sr = new StreamReader(path))
            {
                if (sr == null)
                    return -1;

                //compute how many blocks
                rul0 = sr.ReadLine();
                // First pass only counts blocks so every block can carry the total count; it
                // applies the same 488-character split rule as the sending pass, so both passes
                // must be kept in step or the block count sent will not match the blocks actually
                // written.
                while (!sr.EndOfStream)
                {
                    temp = sr.ReadLine();
                    if (temp.Trim() == "") continue;
                    Tag = Convert.ToChar(temp.Substring(0, 1));
                    if (Tag < '0' || Tag > '9')
                        break;
                    item = temp.Split(' ');
                    if (item[0].Length % 2 != 0 || item[0].Length > 8)
                        return FormatErr;
                    temp = Check_val(item[1], out item[1]);
                    if (temp == "Format_Err")
                        return FormatErr;
                    itemStr = string.Join(Convert.ToChar(28).ToString(), item);
                    len = rulelen + 1 + itemStr.Length;
                    if (len > applblockMax)
                    {
                        rulelen = 0;
                        appltimes++;
                    }
                    rulelen += itemStr.Length + 1;
                }

                // A trailing partial block adds one more to the count. Example: items filling 488
                // then 100 characters give appltimes 1 from the split plus 1 here, so 2 blocks.
                if (rulelen % applblockMax != 0)
                    appltimes++;
                rulelen = 0;
                // The reader buffers ahead, so its buffer must be dropped before seeking the base
                // stream back to the start; otherwise the second pass would continue from stale
                // buffered text instead of line one.
                sr.DiscardBufferedData();
                sr.BaseStream.Seek(0, SeekOrigin.Begin);
                rul0 = sr.ReadLine();
                while (!sr.EndOfStream)
                {
                    temp = sr.ReadLine();
                    if (temp.Trim() == "") continue;
                    Tag = Convert.ToChar(temp.Substring(0, 1));
                    if (Tag < '0' || Tag > '9') break;
                    item = temp.Split(' ');
                    if (item[0].Length % 2 != 0 || item[0].Length > 8)
                        return FormatErr;
                    temp = Check_val(item[1], out item[1]);
                    if (temp == "Format_Err") return FormatErr;
                    itemStr = string.Join(Convert.ToChar(28).ToString(), item);
                    len = rulelen + 1 + itemStr.Length;
                    if (len > applblockMax)
                    {
                        //first block carries the header line
                        if (isProgbar == 1)
                        {
                            isProgbar = 0;
                            // Block prefix is the block number then the total count as plain
                            // digits, e.g. "12" for block 1 of 2; this only reads unambiguously
                            // while both numbers stay single digits.
                            pararuleid = i.ToString() + appltimes.ToString() + charStr(26) + rul0 + pararuleid;
                        }
                        else
                            pararuleid = i.ToString() + appltimes.ToString() + pararuleid;
                        ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("T55"), Encoding.ASCII.GetBytes(pararuleid));
                        if (ret < 0)
                            return CommandFail;
                        // Loading a block can take the device a long time, so the read timeout is
                        // raised to 100000 just for this reply and put back to 250 afterwards; an
                        // exception in between would leave the long timeout in place.
                        ReadTimeout = 100000;
                        ret = ReadPacket(out buffer, PktType.STX);
                        ReadTimeout = 250;
                        if (ret <= 0) return CommandFail;
                        rulelen = 0;
                        i++;
                        // Setting the string to null is fine because the next += treats null as
                        // empty, so the new block starts with the separator and item that
                        // overflowed.
                        pararuleid = null;
                    }
                    rulelen += itemStr.Length + 1;
                    // Each item is preceded by character 26 and its fields joined by character 28;
                    // the +1 in rulelen counts that leading separator.
                    pararuleid += charStr(26) + itemStr;
                }

                // Only the final block is size-checked here; earlier blocks were flushed whenever
                // adding an item would pass 488 characters, so their length stays within that
                // bound, but the last block (sequence prefix and, for a single block, the header
                // line included) must stay within 520 characters or the whole load fails before it
                // is sent.
                if (pararuleid.Length > 520)
                    return FormatErr;

                if (isProgbar == 1)
                {
                    isProgbar = 0;
                    pararuleid = i.ToString() + appltimes.ToString() + charStr(26) + rul0 + pararuleid;
                }
                else
                    pararuleid = i.ToString() + appltimes.ToString() + pararuleid;

                ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("T55"), Encoding.ASCII.GetBytes(pararuleid));
                if (ret < 0)
                {
                    return CommandFail;
                }
                ReadTimeout = 100000;
                ret = ReadPacket(out buffer, PktType.STX);
                ReadTimeout = 250;
                if (ret <= 0 || buffer == null) return CommandFail;
                return buffer.Length;
            }
        }

        /// <summary>
        /// Transaction Data Overwrite
        /// </summary>
        /// <param name="data">OID</param>
        /// <param name="buffer">OID</param>
        /// <returns>packet length</returns>
        public int TransactionDataOverwrite(string data, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T15"), Encoding.ASCII.GetBytes(data), out buffer);
        }

        /// <summary>
        /// Transaction Cancel
        /// </summary>
        /// <returns>Success or Failed</returns>
        public bool TransactionCancel()
        {
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("T1C"));
            if (ret < 0) return false;
            else if (ReadByte() == EOT) return false;
            return true;
        }

        /// <summary>
        /// ppCheckDukptKey
        /// </summary>
        /// <param name="KeyID_GetKeyInfo">KeyID_GetKeyInfo</param>
        /// <param name="RcvData">RcvPack</param>
        /// <returns>packet length</returns>
        public int ppCheckDukptKey(string KeyID_GetKeyInfo, out byte[] RcvData)
        {
            RcvData = new byte[0];
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("98"), Encoding.ASCII.GetBytes(KeyID_GetKeyInfo));
            // The write result is not checked; the first byte read decides whether the device
            // accepted the packet.
            ret = ReadByte();
            if (ret == EOT)
                return PacketNotAccepted;
            ret = ReadPacket(out RcvData, PktType.STX);
            if (ret < 0)
            {
                // On a read error the port is cleared so leftover bytes do not corrupt the next
                // exchange; on success ACK is sent back before returning the reply length.
                ErasePort(1);
                return ret;
            }
            int DataSize = RcvData.Length;
            SioPutc(ACK);
            return DataSize;
        }

        /// <summary>
        /// PCD Transactuin Start
        /// </summary>
        /// <param name="data">Transaction Information</param>
        /// <returns>Write Packet result</returns>
        public int PCDTransactuinStart(byte[] data)
        {
            return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("T61"), data);
        }

        /// <summary>
        /// Get Transaction Result
        /// </summary>
        /// <param name="data">Transaction Information</param>
        /// <param name="buffer">RP_Packet</param>
        /// <returns>packet length</returns>
        public int PCDGetTransactionResult(byte[] data, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T63"), data, out buffer);
        }

        /// <summary>
        /// Get Online Auth.
        /// </summary>
        /// <param name="data">Transaction Information</param>
        /// <param name="buffer">RP_Packet</param>
        /// <returns>packet length</returns>
        public int PCDGetOnlineAuth(byte[] data, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T65"), data, out buffer);
        }

        /// <summary>
        /// Send Issuer Script Result
        /// </summary>
        /// <param name="data">Transaction Information</param>
        /// <param name="buffer">RP_Packet</param>
        /// <returns>packet length</returns>
        public int PCDSendIssuerScript(byte[] data, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T73"), data, out buffer);
        }

        /// <summary>
        /// Send Online Auth. Code
        /// </summary>
        /// <param name="data">OID</param>
        /// <returns>write packet length</returns>
        public int PCDSendOnlineAuthCode(byte[] data)
        {
            return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("T71"), data);
        }

        /// <summary>
        /// Check Master Key
        /// </summary>
        /// <param name="KeyID">Key index</param>
        /// <param name="query_key_info">If true Query master key info</param>
        /// <param name="buffer">master key info if exist</param>
        /// <returns>packet length</returns>
        public int CheckMasterKey(string KeyID, bool query_key_info, out byte[] buffer)
        {
            buffer = null;
            // The key index is appended to the command code itself, and "1" in the data asks for
            // key details.
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("04" + KeyID), Encoding.ASCII.GetBytes(query_key_info == true ? "1" : ""), out buffer);
        }

        /// <summary>
        /// Check Master Key
        /// </summary>
        /// <param name="QueryInfo">If true Query master key info</param>
        /// <param name="buffer">master key info if exist</param>
        /// <returns>packet length</returns>
        public int CheckMasterKey(bool QueryInfo, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("04"), Encoding.ASCII.GetBytes("0" + (QueryInfo == true ? "1" : "")), out buffer);
        }

        /// <summary>
        /// Set Master Key
        /// </summary>
        /// <param name="tr31bundle">tr31 bundle</param>
        /// <param name="buffer">Set master key result</param>
        /// <returns>packet length</returns>
        public int SetMasterKey(string tr31bundle, out byte[] buffer)
        {
            buffer = null;
            int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("02"), Encoding.ASCII.GetBytes(tr31bundle), out buffer);
            return ret;
        }

        /// <summary>
        /// Select Master Key
        /// </summary>
        /// <param name="KeyID">Key index</param>
        /// <param name="buffer">Set master key result packet</param>
        /// <returns>packet length</returns>
        public int SelectMasterKey(string KeyID, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("08"), Encoding.ASCII.GetBytes(KeyID), out buffer);
        }
        /// <summary>
        /// Select Master Key
        /// </summary>
        /// <param name="KeyID">Key index</param>
        /// <param name="buffer">Set master key result packet</param>
        /// <returns>packet length</returns>
        public int SelectMasterKey(int KeyID, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("08"), Encoding.ASCII.GetBytes(KeyID.ToString()), out buffer);
        }


        /// <summary>
        /// Select DU/KPT Key Set
        /// </summary>
        /// <param name="KeySet">0 or 1</param>
        /// <returns>packet length</returns>
        public int SelectDUKPTKeySet(int KeySet)
        {
            return WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("96"), Encoding.ASCII.GetBytes(KeySet + ""));
        }

        /// <summary>
        /// Set DUKPT Initial Key
        /// </summary>
        /// <param name="KeySet">0~7</param>
        /// <param name="tr31bundle">tr31 bundle</param>
        /// <param name="buffer">Set initial key result packet</param>
        /// <returns>packet length</returns>
        public int SetDUKPTInitialKey(int KeySet, string tr31bundle, out byte[] buffer)
        {
            buffer = null;
            if (KeySet < 0 || KeySet > 7) return ExecFail;
            // Key set 0 uses command "90"; sets 1 to 7 use "94" with the same TR-31 bundle.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes(KeySet == 0 ? "90" : "94"), Encoding.ASCII.GetBytes(tr31bundle), out buffer);
        }

        /// <summary>
        /// Test DUKPT
        /// </summary>
        /// <param name="IsDebit"></param>
        /// <param name="Account"></param>
        /// <param name="Amount"></param>
        /// <param name="buffer">Encrypted values</param>
        /// <returns>packet length</returns>
        public int TestDUKPT(bool IsDebit, string Account, string Amount, out byte[] buffer)
        {
            buffer = null;
            // Account must be 8 to 19 digits and Amount 4 to 8 characters; the type letter D or C
            // goes directly before the amount.
            if (Account.Length < 8 || Account.Length > 19)
                return ExecFail;
            if (!System.Text.RegularExpressions.Regex.IsMatch(Account, @"^\d+$"))
                return ExecFail;
            if (Amount.Length < 4 || Amount.Length > 8)
                return ExecFail;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("76"), Encoding.ASCII.GetBytes(Account + '\x1C' + (IsDebit == true ? "D" : "C") + Amount), out buffer);
        }

        /// <summary>
        /// Check DUKPT KeySet
        /// </summary>
        /// <param name="KeySet"></param>
        /// <param name="QueryInfo"></param>
        /// <param name="buffer">Master key info</param>
        /// <returns>packet length</returns>
        public int CheckDUKPTKeySet(int KeySet, bool QueryInfo, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("98"), Encoding.ASCII.GetBytes(KeySet + "" + (QueryInfo == true ? "1" : "")), out buffer);
        }

        /// <summary>
        /// Set EMV Terminal Config
        /// </summary>
        /// <param name="path">Config file path</param>
        /// <param name="buffer">OID</param>
        /// <returns>packet length</returns>
        public override int SetEmvTermConf(string path, out byte[] buffer)
        {
            buffer = null;
            string pararuleid = "11";
            using (StreamReader sr = new StreamReader(path))
            {
                if (sr == null)
                    throw new FileNotFoundException();

                while (!sr.EndOfStream)
                {
                    string temp = sr.ReadLine();
                    if (temp.Trim() == "") continue;
                    if (Convert.ToChar(temp.Substring(0, 1)) >= '0' && Convert.ToChar(temp.Substring(0, 1)) <= '9' ||
                        Convert.ToChar(temp.Substring(0, 1)) == 'F')//support full name or emv code
                    {
                        string[] item = temp.Split(' ');
                        if (item[0].Length % 2 != 0 || item[0].Length > 8)
                        {
                            return ExecFail;
                        }
                        temp = Check_val(item[1], out item[1]);
                        if (temp == "Format_Err")
                        {
                            return ExecFail;
                        }
                        pararuleid += "\u001A" + string.Join("\u001C", item);
                    }
                    else
                        break;
                }
            }
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T01"), Encoding.ASCII.GetBytes(pararuleid), out buffer);
        }

        /// <summary>
        /// Get Encrypting Mode
        /// </summary>
        /// <param name="IsTDES">Is TDES?</param>
        /// <returns></returns>
        public int GetEncryptingMode(out bool IsTDES)
        {
            byte[] inbuf = null;
            IsTDES = false;
            int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("Q7"), Encoding.ASCII.GetBytes(""), out inbuf);
            if (ret != 0)
                return ret;
            if (inbuf != null && inbuf.Length == 3)
                IsTDES = (inbuf[2] == '1');
            return 0;
        }

        /// <summary>
        /// Get TerminalID
        /// </summary>
        /// <param name="buffer">TerminalID</param>
        /// <returns>packet length</returns>
        public int GetTerminalID(out byte[] buffer)
        {
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("1T"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        /// <summary>
        /// Set Encrypting Mode
        /// </summary>
        /// <param name="IsTDES">Is TDES?</param>
        /// <returns>packet length</returns>
        public int SetEncryptingMode(bool IsTDES, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("Q6"), Encoding.ASCII.GetBytes("." + (IsTDES == true ? "1" : "0")), out buffer);
        }

        /// <summary>
        /// Get Hash Value for Downloaded RSA Key
        /// </summary>
        /// <param name="buffer">Hash value</param>
        /// <returns>packet length</returns>
        public int GetPublicKeyHash(out byte[] buffer)
        {
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("R15"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        /// <summary>
        /// Set Public Keys
        /// </summary>
        /// <param name="KeyType">1~5</param>
        /// <param name="modulus">Public Modulus</param>
        /// <param name="exponent">Public Exponent</param>
        /// <param name="signature">Signature</param>
        /// <returns>packet length</returns>
        public int SetPublicKeys(int KeyType, byte[] modulus, byte[] exponent, byte[] signature)
        {
            //signature
            string data = "11" + (KeyType == 0 ? 3 : KeyType) + '1' + '\x1C' + Encoding.ASCII.GetString(signature);
            int ret = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("R11"), Encoding.ASCII.GetBytes(data));
            if (ret < 0)
                return ret;
            // A '1' status after the signature or exponent means rejection; only an 'F' after the
            // modulus counts as success.
            if (ret == '1')
                return ExecFail;
            //exponent
            data = "11" + (KeyType == 0 ? 3 : KeyType) + '2' + '\x1C' + Encoding.ASCII.GetString(exponent);
            ret = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("R11"), Encoding.ASCII.GetBytes(data));
            if (ret < 0)
                return ret;
            if (ret == '1')
                return ExecFail;
            //modulous
            data = "11" + (KeyType == 0 ? 3 : KeyType) + '3' + '\x1C' + Encoding.ASCII.GetString(modulus);
            ret = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("R11"), Encoding.ASCII.GetBytes(data));
            if (ret < 0)
                return ret;
            else if (ret != 'F')
                return ExecFail;
            return 0;
        }

        /// <summary>
        /// SetTerminalID
        /// </summary>
        /// <param name="idBuf">OID</param>
        /// <returns>packet length</returns>
        public int SetTerminalID(byte[] idBuf)
        {
            int ret = SetParameters(PktType.SI, Encoding.ASCII.GetBytes("1T"), idBuf);
            if (ret < 0)
                return ret;
            // SetParameters returns the status character; '0' means the device took the terminal
            // ID.
            return (ret == '0' ? 0 : ExecFail);
        }

        #region White list

        /// <summary>
        /// ppGetWhiteListMAC
        /// </summary>
        /// <param name="RcvData">RcvPack</param>
        /// <returns>packet length</returns>
        public int ppGetWhiteListMAC(out byte[] RcvData)
        {
            RcvData = new byte[0];
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("EF"), Encoding.ASCII.GetBytes(""));
            ret = ReadByte();
            if (ret == EOT)
                return PacketNotAccepted;
            ret = ReadPacket(out RcvData, PktType.STX);
            if (ret < 0)
            {
                ErasePort(1);
                return ret;
            }
            int DataSize = RcvData.Length;
            SioPutc(ACK);
            return DataSize;
        }

        /// <summary>
        /// ppLoadWhiteList
        /// </summary>
        /// <param name="RcvData">RcvPack</param>
        /// <returns>packet length</returns>
        public int ppLoadWhiteList(string SingnatureBase64, string strWhiteList, out byte[] RcvData)
        {
            RcvData = new byte[0];
            string TXData;
            // Without a signature the field before the separator is left empty, but the leading
            // '.' is always sent.
            if (SingnatureBase64 == null)
                TXData = "." + charStr(28) + strWhiteList;
            else
                TXData = "." + SingnatureBase64 + charStr(28) + strWhiteList;
            int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("ED"), Encoding.ASCII.GetBytes(TXData));
            ret = ReadByte();
            if (ret == EOT)
                return PacketNotAccepted;
            ret = ReadPacket(out RcvData, PktType.STX);
            if (ret < 0)
            {
                ErasePort(1);
                return ret;
            }
            int DataSize = RcvData.Length;
            SioPutc(ACK);
            return DataSize;
        }

        #endregion
    }
}
