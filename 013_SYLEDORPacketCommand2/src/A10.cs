/*
 * A10 drives a card terminal through the packet protocol inherited from Packagebase. Almost every
 * public method builds an ASCII command code and parameter bytes, sends them through Getter,
 * WritePacket, ReadByte, ReadPacket or SetParameters, and judges success from the terminal's
 * reply. In the hand-written exchanges, a byte equal to EOT after the write means the command was
 * refused. The pp* methods also send ACK after a good reply and call ErasePort(1) after a failed
 * read. Uploads that are too large for one packet (JPEG images, PCD application files, public
 * keys) go out as sequential packets and stop at the first failure, and the static ParseTrkData
 * turns a track-data reply into TrackData.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Threading;
using System.Diagnostics;

namespace SYLEDOR.PacketCommand
{
    public class A10 : Packagebase
    {
        /// <summary>
        /// InitInstanceof runs before WritePackDelay is set, so the HID and VirtualCom objects
        /// exist once construction ends; because it is virtual, a subclass override is the one
        /// called here.
        /// </summary>
        public A10()
        {
            InitInstanceof();
            WritePackDelay = 30;
        }

        /// <summary>
        /// 取headset的Com port path，回傳取得的port path buffer和錯誤碼class object
        /// </summary>
        /// <param name="PID"></param>
        /// <returns></returns>
        public override int GetReaderPID(out byte[] PID )
        {
            int p;
            // The base lookup runs first and any nonzero code from it is returned as is. A
            // two-byte result of '.' followed by 0x5C is passed back unchanged. Otherwise the port
            // number is looked up by the two ID strings and PID is replaced by its ASCII "COMn"
            // name, e.g. port 4 gives the bytes of "COM4".
            int ret = base.GetReaderPID(out PID);
            if (ret != 0)
                return ret;

            if (PID != null && PID.Length == 2 && PID[0] == '.' && PID[1] == 0x5c)
                return ret;

            ret = GetReaderPort("6352", "294A", out p);
            if (ret != 0)
                return ret;

            PID = Encoding.ASCII.GetBytes("COM" + p.ToString());
            return ret;
        }

        public int GetReaderPort( out byte[] Comport )
        {
            Comport = null;

            // Comport is filled even when the lookup fails. Only a port number above zero counts
            // as success (0); anything else returns -1.
            int Port = InstanceofVC.GetReaderPort("6352", "294A");
            Comport = Encoding.ASCII.GetBytes("COM" + Port.ToString());

            return Port > 0 ? 0 : -1;
        }

        /// <summary>
        /// 實例化Instanceof
        /// </summary>
        public override void InitInstanceof()
        {
            // HID gets the same 0x6352 value that the port lookups pass as the string "6352".
            InstanceofHID = new HID(0x6352);
            InstanceofVC = new VirtualCom();
        }

        /// <summary>
        /// 取得當前的Encryption algorithm
        /// </summary>
        /// <returns></returns>
        public bool TestDESImplentation( byte[] data )
        {
            byte[] TDES = null;
            // Sends SI command 07 with the caller's data. The result is true only when the reply
            // is exactly three bytes and its third byte is the character '0'; a negative code or a
            // missing or differently sized reply gives false.
            int ret = Getter( PktType.SI, Encoding.ASCII.GetBytes("07"),data, out TDES );
            if (ret < 0 || TDES == null || !(TDES.Length == 3))
                return false;

			return TDES[2] == '0';
        }

        /// <summary>
        /// 設定提示音的使用語言
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool SelectPromptLanguage( int index )
        {
            byte[] Result = null;
            // The index is sent as decimal text. The reply must begin with "12", and its third
            // byte '0' means success.
            int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("12"), Encoding.ASCII.GetBytes(index.ToString()), out Result);
			if (ret < 0)
				return false;
				
			if (Result != null && Encoding.ASCII.GetString(Result).IndexOf("12") == 0)
				return Result[2] == '0';
				
			return false;
        }

        /// <summary>
        /// 調整LCD的backlight level
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public bool AdjustLCDBacklightLevel( int level )
        {
			// Levels outside 1..8 are refused before anything is sent. The terminal must echo the
			// command and level, so level 5 succeeds only on the three-byte reply "155".
			if (level < 1 || level > 8) return false;
			
            byte[] Result = null;
            int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("15"), Encoding.ASCII.GetBytes(level.ToString()), out Result);
			if (ret < 0) return false;
			
			if (Result != null && Result.Length == 3 && Encoding.ASCII.GetString(Result).IndexOf("15") == 0)
				return ((char)Result[2]).ToString() == level.ToString();
				
			return false;
        }

        /// <summary>
        /// 取得firmware的版本
        /// </summary>
        /// <param name="data"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public int GetFWVersion( int data, out byte[] version )
        {
			version = null;
            // Selectors 1 to 6 are accepted; any other value returns ExecFail with version left
            // null. Getter's code and reply are passed through unchanged.
            if (data < 1 || data > 6)
			return ExecFail;
			
			return Getter(PktType.SI, Encoding.ASCII.GetBytes("19"), Encoding.ASCII.GetBytes(data.ToString()), out version);
        }

        /// <summary>
        /// 取得HW capability
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public int QueryHardwareCapability(out byte[] buffer)
        {
            // Commands 1C and 1F send no parameter bytes and return Getter's code and reply
            // unchanged.
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("1C"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        /// <summary>
        /// 取得Usable Promt的狀態
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public int QueryUsablePromptTable(out byte[] buffer)
        {
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("1F"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        /// <summary>
        /// 開或關LCD的backlight
        /// </summary>
        /// <param name="ON_OFF"></param>
        /// <returns></returns>
        public bool TurnON_OFFLCDBacklight( int ON_OFF )
        {
			// Only 0 and 1 are sent. Success means a three-byte reply that starts with the command
			// code and echoes the same digit, e.g. "1J1" after turning the backlight on.
			if (ON_OFF == 0 || ON_OFF == 1)
			{
				byte[] Result = null;
				int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("1J"), Encoding.ASCII.GetBytes(ON_OFF.ToString()), out Result);
				if ( ret < 0 )
					return false;
					
				if (Result != null && Result.Length == 3 && Encoding.ASCII.GetString( Result ).IndexOf("1J") == 0)
					return ((char)Result[2]).ToString() == ON_OFF.ToString();
					
				return false;
			}
			
            return false;
        }

        /// <summary>
        /// 在指定的條件下開啟或關閉keypad beeper
        /// </summary>
        /// <param name="ON_OFF"></param>
        /// <returns></returns>
        public bool SetKeypadBeeper( int ON_OFF )
        {
			if (ON_OFF == 0 || ON_OFF == 1)
			{
				byte[] Result = null;
				// Same echo rule with code 1M: sending 0 succeeds only on the reply "1M0".
				int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("1M"), Encoding.ASCII.GetBytes(ON_OFF.ToString()), out Result);
				
				if (ret < 0)
					return false;
					
				if (Result != null && Result.Length == 3 && Encoding.ASCII.GetString(Result).IndexOf("1M") == 0)
					return (((char)Result[2]).ToString() == ON_OFF.ToString());
					
				return false;
			}
			
            return false;
        }

        /// <summary>
        /// 在指定的條件下開啟或關閉LCD的power save功能
        /// </summary>
        /// <param name="ON_OFF"></param>
        /// <returns></returns>
        public bool TurnON_OFFLCDPowerSave( int ON_OFF )
        {
			if (ON_OFF == 1 || ON_OFF == 0)
			{
				byte[] Result = null;
				// Getter's return code is not tested here; the reply alone decides, with "1K" plus
				// the echoed digit meaning success.
				int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("1K"), Encoding.ASCII.GetBytes(ON_OFF.ToString()), out Result);
				
				if (Result != null && Result.Length == 3 && Encoding.ASCII.GetString(Result).IndexOf("1K") == 0)
					return (((char)Result[2]).ToString() == ON_OFF.ToString());
					
				return false;
			}
			
            return false;
        }

        /// <summary>
        /// 選擇Font size
        /// </summary>
        /// <param name="fontsize"></param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public int FontSizeSelection( int fontsize, out byte[] buffer )
        {
            buffer = null;
            // The size goes out as decimal text under STX command B1, and the reply is returned
            // without checking.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("B1"), Encoding.ASCII.GetBytes(fontsize.ToString()),out buffer);
        }
        
        /// <summary>
        /// set font color
        /// </summary>
        /// <param name="Foreground"></param>
        /// <param name="Background"></param>
        /// <returns></returns>
        public bool FontColor( string Foreground, string Background )
        {
			byte[] Result = null;
			// Foreground and Background are joined with no separator, so each must already be in
			// the form the terminal expects. The reply is expected under B4 rather than the B3
			// that was sent, and a third byte of '0' means success.
			int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("B3"), Encoding.ASCII.GetBytes(Foreground + Background), out Result);
          	
          	if (Result != null && Result.Length == 3 && Encoding.ASCII.GetString(Result).IndexOf("B4") == 0)
          		return Result[2] == '0';
          		
          	return false;
        }

		/// <summary>
		/// 指定screen saver的等待時間
		/// </summary>
		/// <param name="WaitingTime"></param>
		/// <returns></returns>
		public bool ScreenSaverSetting( string WaitingTime )
		{
	        int number;
	        // A numeric WaitingTime outside 5..999 is refused. Text that does not parse as an
	        // integer is not range-checked and is sent anyway. Success is a three-byte reply that
	        // starts with BC and has '0' as its third byte.
	        if (Int32.TryParse(WaitingTime,out number))
	        {
	            if (number < 5 || number > 999)
	            {
	                return false;
	            }
	        }

			byte[] Result = null;
			int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("BB"), Encoding.ASCII.GetBytes(WaitingTime + 1), out Result);
			
			if (Result != null && Result.Length == 3 && Encoding.ASCII.GetString( Result ).IndexOf("BC") == 0)
				return Result[2] == '0';
				
			return false;
		}

		/// <summary>
		/// 啟動或關閉screen saver功能
		/// </summary>
		/// <param name="ON_OFF"></param>
		/// <returns></returns>
		public bool Enable_DisableScreenSaver( int ON_OFF )
		{
			if (ON_OFF == 1 || ON_OFF == 0)
			{
				byte[] Result = null;
				// Only 0 or 1 is sent, under command BD. The answer is expected under BE, and a
				// third byte of '0' means accepted.
				int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("BD"), Encoding.ASCII.GetBytes(ON_OFF.ToString()), out Result);
				
				if (Result != null && Result.Length == 3 && Encoding.ASCII.GetString(Result).IndexOf("BE") == 0)
					return Result[2] == '0';
					
				return false;
			}
			
			return false;
		}

		/// <summary>
		/// 指定一個ad video來進行preview或停止正在previw的ad video
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public bool ScreenSaverPreview_StopPreview( int index )
		{
			if (index == 0 || index == 1)
			{
				// No reply packet is read. After the write, a single byte decides: EOT means the
				// terminal refused, and any other byte is taken as acceptance.
				int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("BF"), Encoding.ASCII.GetBytes(index.ToString()));
				if (ret < 0)
					return false;
				
				ret = ReadByte();
				if (ret == A10.EOT)
					return false;
				
				return true;
			}
			
			return false;
		}

		/// <summary>
		/// 下載JPEG file
		/// </summary>
		/// <param name="JPGFileName"></param>
		/// <param name="force_overwrite"></param>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public int DownloadJPEGFile( string JPGFileName, int force_overwrite, out byte[] buffer )
		{
			buffer = null;
			byte[] jpg = new byte[0x33000];
			byte[] base64Body = null;
			int result = 0;
			int read_count;
			int end_bytes;
			int total_length;
			int count;
			int i;
			FileStream f;
			int index = 0;
			int ilen = 0;
			byte[] filename = null;
			string hh;
			byte[] elem = new byte[548];
			// Only names whose last three characters are exactly "jpg" or "JPG" pass; mixed case
			// such as "Jpg" is refused. The name minus its four-character extension must be at
			// most 15 characters, e.g. "logo.jpg" sends "logo". The same string is also the path
			// that is opened, so any directory part counts toward the 15. Every rejection returns
			// -10.
			if (String.Compare(JPGFileName.Substring(JPGFileName.Length - 3), "jpg") != 0 && String.Compare(JPGFileName.Substring(JPGFileName.Length - 3), "JPG") != 0)
				return -10;
			end_bytes = JPGFileName.Length - 4;
			
			filename = System.Text.Encoding.ASCII.GetBytes(JPGFileName.Substring(0, JPGFileName.Length - 4));
			if (end_bytes > 15)
				return -10;
				
			try
			{
				// A file that cannot be opened returns -10, and the exception is discarded.
				f = new FileStream(JPGFileName, FileMode.Open);
			}
			catch
			{
				return -10;
			}
			
			// One Read of up to 0x33000 bytes fills the zero-initialised buffer, and reading more
			// than 0xFFFF bytes is refused. The whole buffer, not just read_count bytes, is
			// Base64-encoded below.
			read_count = f.Read(jpg, 0, 0x33000);
			
			if (read_count > 0xffff)
			{
				f.Close();
				return -10;
			}
				
			f.Close();

			string base64Encoded = System.Convert.ToBase64String(jpg);
			base64Body = Encoding.ASCII.GetBytes(base64Encoded);
			// Zero bytes encode to 'A' in Base64, so trailing 'A' characters are stripped to drop
			// the encoded unused tail of the buffer. total_length is the number of Base64
			// characters left to send.
			int lastIndex = base64Body.Length;
			while (lastIndex > 0) {
				if (base64Body[lastIndex - 1] == 'A') {
					lastIndex--;
				} else {
					break;
				}
			}
			total_length = lastIndex;
			
			// With an empty Base64 body (total_length 0), the loop never runs and 0 is returned
			// without sending anything.
			i = 0;
			count = 0;
			result = 0;
			// Each pass sends one J4 chunk. It stops on the first negative Getter result, a null
			// reply, or a reply other than "J40" or "J4F". A reply that breaks the loop that way
			// is reported as a failure.
			for (; result == 0 && count < total_length; count += ilen, i++)
			{
				// result starts each pass at -10. The loop continues only if the checks at the
				// bottom pass and leave Getter's value at 0.
				result = -10;

				// The 548-byte chunk is cleared on each pass and always sent whole. Its size fits
				// the largest layout: 1 flag + 3 sequence + 1 overwrite + 1 separator + 15 name +
				// 1 separator + 3 length + 523 data = 548.
				for(end_bytes = 0; end_bytes < 548; end_bytes++) {
					elem[end_bytes] = 0;
				}
				
				// Byte 0 is filled later with the last-chunk flag. The chunk sequence number
				// follows as three zero-padded digits, e.g. pass 7 writes "007".
				index = 1;

				hh = i.ToString().PadLeft(3, '0');
				for(end_bytes = 0; end_bytes < 3; end_bytes ++)
					elem[index + end_bytes] = (byte)hh[end_bytes];
	
				index += 3;

				if (force_overwrite == 0)
					elem[index] = (byte)'0';
				else
					elem[index] = (byte)'1';
					
				index ++;

                // 28 is the 0x1C separator byte. One follows the overwrite flag, and a second one
                // closes the file name field.
                int Temp = 28;
				elem[index] = (byte)Temp;
				index ++;
				
				// Only the first chunk carries the file name. Later chunks have an empty name
				// field, so two separators appear in a row.
				if (i == 0 && filename.Length != 0)
				{
					for(end_bytes = 0; end_bytes < filename.Length; end_bytes ++)
						elem[index + end_bytes] = filename[end_bytes];
						
					index += filename.Length;
                    
                    Temp = 28;
                    elem[index] = (byte)Temp;

					index ++;
				}
				else 
				{
					Temp = 28;
					elem[index] = (byte)Temp;
					
					index ++;
				}

				// check extra data length
				if ((total_length - count) > 0x20b)
				{
					// send 523 bytes this time
					ilen = 0x20b;
					// '0' in byte 0 means more chunks follow and '1' marks the last one. For
					// example, 600 Base64 characters go out as 523 with '0', then 77 with '1'.
					elem[0] = (byte)'0';
				}
				else 
				{
					ilen = total_length - count;
					elem[0] = (byte)'1';
				}

				// The data length is written as three zero-padded digits, e.g. 77 becomes "077".
				// That many Base64 characters, starting at offset count, follow it.
				hh = ilen.ToString().PadLeft(3, '0');
				for(end_bytes = 0; end_bytes < 3; end_bytes ++)
					elem[index + end_bytes] = (byte)hh[end_bytes];
				
				index += 3;


				for(end_bytes = 0; end_bytes < ilen; end_bytes ++)
					elem[index + end_bytes] = base64Body[count + end_bytes];

				index += ilen;

				// Each chunk is sent as STX command J4. A reply of "J40" or "J4F" lets the upload
				// continue, and count then advances by ilen.
				result = Getter(PktType.STX, Encoding.ASCII.GetBytes("J4"), elem, out buffer);
				if (result < 0)
				{
					break;
				}

				if (buffer == null)
				{
					result = -10;
					break;
				}

				if(String.Compare((Encoding.ASCII.GetString(buffer)), "J40") != 0 &&
					String.Compare((Encoding.ASCII.GetString(buffer)), "J4F") != 0)
				{
					result = -10;
					break;
				}
			}
		
			// 0 is returned only when every chunk was accepted; otherwise the negative Getter code
			// or -10 is returned.
			if (result == 0)
			{
				return 0;
			}
			else
				return result;
		}

		/// <summary>
		/// 顯示swip card message
		/// </summary>
		/// <returns></returns>
		public int DisplaySwipCardMSG()
		{
			// Q1, Q8 and Q9 here, and Q2 above, are only written; no reply is read, and
			// WritePacket's code is returned.
			return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("Q1"), Encoding.ASCII.GetBytes(""));
		}

		/// <summary>
		/// for check commodity with Number Card 
		/// </summary>
		/// <returns></returns>
		public int TransactionCompleted()
		{
			return WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Q2"), Encoding.ASCII.GetBytes(""));
		}


		/// <summary>
		/// 顯示tap card message
		/// </summary>
		/// <returns></returns>
		public int DisplayTapCardMSG()
		{
			return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("Q8"), Encoding.ASCII.GetBytes(""));
		}

		/// <summary>
		/// 顯示swip/tap card message
		/// </summary>
		/// <returns></returns>
		public int DisplaySwipTapCardMSG()
		{
			return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("Q9"), Encoding.ASCII.GetBytes(""));
		}

		/// <summary>
		/// 啟動或關閉magnetic card reader(啟動之後,當使用者swip card或是一個未知的track pattern card時,會驅動beeper發出短鳴聲)
		/// </summary>
		/// <param name="flag"></param>
		/// <returns></returns>
		public bool EnDisable_MagneticCardReader( int flag )
		{
			// Flags 0, 1 and 2 are allowed. Only the write result is checked, so true means the
			// packet went out.
			if ( flag != 0 && flag != 1 && flag != 2 )
				return false;
				
			int ret =	WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Q4"), Encoding.ASCII.GetBytes(flag.ToString()));
			if (ret < 0) return false;

			return true;
		}

		/// <summary>
		/// 取得目前magnetic card reader的功能狀態
		/// </summary>
		/// <param name="flag"> 
		///						0 : off
		///						1 : on
		///						2 : on(core level specific status)
		///						3 : card-in-slot detection flag is ON
		///						4 : swipe only
		/// </param>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public bool MSROperationControl(int flag, out byte[] buffer)
		{
			buffer = null;
			// The flag goes out as decimal text under "Q6.". True needs a nonnegative Getter code
			// and a non-null reply, whose content is returned unchecked.
			int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("Q6."), Encoding.ASCII.GetBytes(flag.ToString()), out buffer);
			if (ret < 0 || buffer == null)
				return false;
			
			return true;
			
		}
		
		public bool MSROperationControl(int flag, string session_key, out byte[] buffer)
		{
			buffer = null;
			// Same as the one-argument overload, but the session key follows the flag after a 0x1C
			// separator, e.g. flag 1 and key K give "1", 0x1C, "K".
			int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("Q6."), Encoding.ASCII.GetBytes(flag.ToString() + (char)28 + session_key), out buffer);
			if (ret < 0 || buffer == null)
				return false;
			
			return true;
			
		}

		/// <summary>
		/// 啟動或關閉contactless card detection
		/// </summary>
		/// <param name="flag"></param>
		/// <returns></returns>
		public bool EnDisable_ContactlessCardReader( int flag )
		{
			if ( flag != 0 && flag != 1 && flag != 2 )
				return false;

			// Same rule as the magnetic reader switch: flags 0 to 2 are allowed and only the write
			// is checked.
			int ret =	WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("QA"), Encoding.ASCII.GetBytes(flag.ToString()));
			if (ret < 0)
				return false;

			return true;
		}

		/// <summary>
		/// 指定打裝置為"Always Detect" on或off(來指到去啟動magnetic reader amd contactless reader到底要維持多久的時間
		/// </summary>
		/// <param name="flag"></param>
		/// <returns></returns>
		public bool MSRDeviceAlwaysDetect( int flag )
		{
			if (flag != 0 && flag != 1 )
				return false;
				
			byte[] Result = null;
			// After the write, an EOT byte means refusal. Otherwise a reply packet is read, and it
			// must be three bytes starting with "QB" with '0' third; ReadPacket's return code is
			// not used.
			int ret =	WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("QB"), Encoding.ASCII.GetBytes(flag.ToString()));
			if (ret < 0) return false;
			
			ret = ReadByte();
			if (ret == A10.EOT)
				return false;
				
			ReadPacket(out Result, PktType.STX);
			if (Result != null && Result.Length == 3 && Encoding.ASCII.GetString( Result ).IndexOf("QB") == 0 )
				return Result[2] == '0';
				
			return false;
		}

		/// <summary>
		/// 指定contactless card的'Always detect' (來指到去啟動contactless reader到底要維持多久的時間)
		/// </summary>
		/// <param name="flag"></param>
		/// <returns></returns>
		public bool ContactlessAlwaysDetect( int flag )
		{
			if (flag != 0 && flag != 1 )
				return false;
				
			byte[] Result = null;
			
			// Same exchange as MSRDeviceAlwaysDetect, with QC as both the command and the reply
			// prefix.
			int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("QC"), Encoding.ASCII.GetBytes(flag.ToString()));
			if (ret < 0) return false;
			
			ret = ReadByte();
			if (ret == A10.EOT)
				return false;
				
			ReadPacket(out Result, PktType.STX);
			if (Result!= null && Result.Length == 3 && Encoding.ASCII.GetString( Result ).IndexOf("QC") == 0 )
				return Result[2] == '0';
				
			return false;
		}

		// This is for PC to read card data
		public bool ContactlessCardDatawith_withoutSentinels(int flag, out byte[] buffer)
		{
			buffer = null;
			// Command "QD." with the flag as text. Any non-null reply with a nonnegative code
			// counts as success.
			int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("QD."), Encoding.ASCII.GetBytes(flag.ToString()), out buffer);
			if (ret < 0 || buffer == null)
				return false;
			
			return true;
			
		}
		
		public bool ContactlessCardDatawith_withoutSentinels(int flag, string session_key, out byte[] buffer)
		{
			buffer = null;
			// The session key follows the flag after a 0x1C separator, as in the
			// MSROperationControl overload.
			int ret = Getter(PktType.STX, Encoding.ASCII.GetBytes("QD."), Encoding.ASCII.GetBytes(flag.ToString() + (char)28 + session_key), out buffer);
			if (ret < 0 || buffer == null)
				return false;
			
			return true;
			
		}

		/// <summary>
		/// PIN輸入過程中被User cancel執行,如果目前terminal不在執行PIN輸入流程時,回傳"不接受packet"的錯誤碼
		/// </summary>
		/// <returns></returns>
		public bool PINEntryCancel()
		{
			// Only the write is checked; no reply byte is read.
			int ret =	WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("72"), Encoding.ASCII.GetBytes(""));

			if (ret < 0) return false;
			return true;
		}

		public bool MoveDisplayCursor(string Ycoordinate)
		{
			// The coordinate must be exactly two characters. It is sent as is under Z0, and an EOT
			// byte afterwards means refusal.
			if(Ycoordinate.Length != 2)
				return false;
				
			int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z0"), Encoding.ASCII.GetBytes(Ycoordinate));
			if (ret < 0) return false;
			ret = ReadByte();
			if (ret == A10.EOT)
				return false;
			
			return true;
		}

		public bool ResetState()
		{
			// Z1 with no parameters; only the write result matters.
			int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z1"), Encoding.ASCII.GetBytes(""));

			if (ret < 0) return false;
			
			return true;
		}
		
		/// <summary>
		/// 指定textprompt使用的字碼
		/// </summary>
		/// <param name="data"></param>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public int DisplayString(string data, out byte[] buffer)
		{
            buffer = null;
			if (String.IsNullOrEmpty(data))
                return ExecFail;
			
			// The text is encoded in three steps. LagUTF8 writes each character outside '0'..'~'
			// as its UTF-8 bytes in <XX> form, Disbracket turns each <XX> into one character of
			// that value, and tobytearray takes each character as one byte. So "é" becomes
			// "<C3><A9>" and then the bytes 0xC3 0xA9, and a space goes through "<20>" back to
			// 0x20.
			int ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z2"), tobytearray(Disbracket(LagUTF8(data))));
			if (ret < 0)
                return ExecFail;
			
			// The first character decides whether a reply is expected. If it is 0x1C, 0x1D or
			// 0x1E, an acknowledgement byte, a reply packet and a closing EOT within 2000 are
			// read. Any other first character returns 0 right after the write.
			switch(Encoding.ASCII.GetBytes(data)[0])
			{
			case 0x1c:
			case 0x1d:
			case 0x1e:
				ret = ReadByte();
				if (ret == A10.EOT)
					return PacketNotAccepted;

                ret = ReadPacket(out buffer, PktType.STX);
                if (!CheckEOT(2000))
                    return ReadEOTTimeOut;
                    
                // A positive ReadPacket result maps to 0; zero or a negative value is returned as
                // is.
                return ret > 0 ? 0 : ret;
			}
			
			return 0;
		}

		private string LagUTF8(string In)
		{
			// The class matches everything except '0' through '~', including the space and the
			// punctuation below '0'. BitConverter gives e.g. "C3-A9", and replacing the hyphens
			// turns it into "<C3><A9>".
			string strRegex = @"[^\u0030-\u007e]";
			Regex myRegex = new Regex(strRegex);
			return Regex.Replace(In,
				strRegex,
				new MatchEvaluator(match =>{
						string str = match.Value;
						byte[] bytes = Encoding.UTF8.GetBytes(str);

						return "<"+BitConverter.ToString(bytes).Replace("-","><")+">";
					}));
		}

		private string Disbracket(string In)
		{
			// Matches exactly two hex digits of either case inside angle brackets, and each match
			// becomes the one character with that code, e.g. "<41>" becomes "A". Any <XX> the
			// caller typed is therefore decoded too. Input with no match is returned unchanged.
			string strRegex = @"<([0-9a-fA-F][0-9a-fA-F])>";
			Regex myRegex = new Regex(strRegex); 
			if (myRegex.IsMatch(In))
			{
				return Regex.Replace(In,
					strRegex,
					new MatchEvaluator(match=>{
						string str = match.ToString();
						byte[] Byte = new byte[1];
						Byte[0] = Convert.ToByte(str.Substring(1, 2), 16);

						return Convert.ToChar(Byte[0]).ToString();
					}));
			}
			return In;
		}

		private byte[] tobytearray(string data)
		{
			// Convert.ToByte accepts only character codes up to 0xFF. After LagUTF8 and
			// Disbracket, every character is in that range.
			byte[] Temp = new byte[data.Length];
			for (int i = 0; i < data.Length; i++)
			{
				Temp[i] = Convert.ToByte(data[i]);
			}
			
			return Temp;
		}

		/// <summary>
		/// 讓terminal在LCD上多行文字顯示,途中使用者的按鍵動作可以被接受
		/// </summary>
		/// <param name="data"></param>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public int DisplayLinePrompts(byte[] data, out byte[] buffer)
		{
		    buffer = null;
			// Null or empty data is refused. Unlike DisplayString, the acknowledgement byte is
			// read after every write. A reply packet and closing EOT are read only when the first
			// data byte is 0x1C, 0x1D or 0x1E.
			if (data == null || data.Length == 0 )
                return ExecFail;
			
			int ret =	WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("Z3"), data);
			if (ret < 0)
                return ExecFail;

			ret = ReadByte();
			if (ret == A10.EOT)
				return PacketNotAccepted;
				
			if (data[0] == 0x1c || data[0] == 0x1d || data[0] == 0x1e)
			{
			    ret = ReadPacket(out buffer, PktType.STX);
                if (!CheckEOT(2000))
                    return ReadEOTTimeOut;
                    
                return ret > 0 ? 0 : ret;

			}

			return 0;
		}
		
		/// <summary>
		/// 要求讀取一個key code,以16進位的數字方式寫入數字
		/// </summary>
		/// <param name="time"></param>
		/// <returns></returns>
		public int ReadKeyCode(int time)
		{
			// Wait times 1 to 255 are sent as decimal text under Z42; no reply is read here.
			if (time < 1 || time > 255)
                return ExecFail;
                
			return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("Z42"), Encoding.ASCII.GetBytes(time.ToString()));
		}
		
		/// <summary>
		/// 讓PC取得PIN加密進份,並更改terminal的status為PIN entry status.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public int EntryRequest(byte[] data)
		{
			// The data goes out unchanged under Z50, and only the write result is returned.
			return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("Z50"), data);
		}
		
		/// <summary>
		/// PC取得message authentication code after terminal的MAC calculation完成
		/// </summary>
		/// <param name="data"></param>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public int MessageAuthCodeMAC(byte[] data, out byte[] buffer)
		{
        	buffer = null;
			return Getter(PktType.STX, Encoding.ASCII.GetBytes("Z66"), data, out buffer);
		}

		/// <summary>
		/// 啟動或關閉cancel message顯示功能
		/// </summary>
		/// <param name="ON_OFF"></param>
		/// <returns></returns>
		public bool TurnON_OFFCancelMsgDisplay(bool ON_OFF)
		{
			int i;
			// true becomes '1' and false '0', appended to the command itself, e.g. "Z71"; this
			// WritePacket overload carries no parameter bytes. An EOT byte after the write means
			// refusal.
			if ( ON_OFF == true )
				i = 1;
			else
				i = 0;

			int ret =	WritePacket(true, PktType.STX,  Encoding.ASCII.GetBytes("Z7" + i.ToString()));

			if (ret < 0) return false;

			ret = ReadByte();
			if (ret == A10.EOT)
				return false;

			return true;
		}

		/// <summary>
		/// 指定idle prompt
		/// </summary>
		/// <param name="Prompt"></param>
		/// <returns></returns>
        public bool SetIdlePrompt(string Prompt)
		{
			// The prompt is appended directly to Z8 and sent as one ASCII string. The answer is a
			// single byte, and EOT means refusal.
			int ret =	WritePacket(true, PktType.STX,  Encoding.ASCII.GetBytes("Z8"+ Prompt));

			if (ret < 0) return false;

			ret = ReadByte();
			if (ret == A10.EOT)
				return false;

			return true;
		}

		/// <summary>
		/// 取得IC card的IN/OUT狀態
		/// </summary>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public int CardPresence(out byte[] buffer)
		{
            buffer = null;
			// The I-commands (I00, I01, I04, I06, I11, I14, I15, I16) all go through Getter and
			// return its code and reply unchanged. APDU strings and the interface code are sent as
			// ASCII text.
			return Getter(PktType.STX, Encoding.ASCII.GetBytes("I00"), Encoding.ASCII.GetBytes(""), out buffer);
		}

		/// <summary>
		/// PC會將power供應至terminal的smart card reader,並顯示所回應的ATR data
		/// </summary>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public int SmartCardColdReset(out byte[] buffer)
		{
            buffer = null;
			int result = Getter(PktType.STX, Encoding.ASCII.GetBytes("I01"), Encoding.ASCII.GetBytes(""), out buffer);
			return result;
        }

		/// <summary>
		/// deactivate the power supplying  to terminal's smart card reader
		/// </summary>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public int SmartCardDeactivate(out byte[] buffer)
		{
            buffer = null;
			return Getter(PktType.STX, Encoding.ASCII.GetBytes("I04"), Encoding.ASCII.GetBytes(""), out buffer);
		}

		/// <summary>
		/// 將command APDU傳送到smart card,並顯示回應的response APDU.
		/// </summary>
		/// <param name="data"></param>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public int SmartCardC_APDU(string data, out byte[] buffer)
		{
            buffer = null;
			return Getter(PktType.STX, Encoding.ASCII.GetBytes("I06"), Encoding.ASCII.GetBytes(data),out buffer);
		}

		/// <summary>
		/// PC會將power供應至terminal的PSAM card,顯示所回應的ATR data
		/// </summary>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public int SAMslotColdReset(out byte[] buffer)
		{
            buffer = null;
			return Getter(PktType.STX, Encoding.ASCII.GetBytes("I11"), Encoding.ASCII.GetBytes(""), out buffer);
		}

		/// <summary>
		/// 製造終端機的PSAM card的power供應中斷
		/// </summary>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public int SAMslotDeactivate(out byte[] buffer)
		{
            buffer = null;
			return Getter(PktType.STX, Encoding.ASCII.GetBytes("I14"), Encoding.ASCII.GetBytes(""), out buffer);
		}

		/// <summary>
		/// 重訂終端機PSAM 卡是和PC 通信的介面
		/// </summary>
		/// <param name="IF_Code"></param>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public int SAMslotInterface(int IF_Code, out byte[] buffer)
		{
            buffer = null;
			return Getter(PktType.STX, Encoding.ASCII.GetBytes("I15"), Encoding.ASCII.GetBytes(IF_Code.ToString()), out buffer);
		}
		
		/// <summary>
		/// command APDU傳送到smart card,顯示回應的response APDU
		/// </summary>
		/// <param name="data"></param>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public int SAMslotC_APDU(string data, out byte[] buffer)
		{
            buffer = null;
			return Getter(PktType.STX, Encoding.ASCII.GetBytes("I16"), Encoding.ASCII.GetBytes(data),out buffer);
		}

		/// <summary>
		/// 調整oberten type和terminal之間通訊的baudrate
		/// </summary>
		/// <param name="baudrate"></param>
		/// <param name="parity"></param>
		/// <returns></returns>
		public bool AdjustBaudRate( int baudrate, int parity )
		{
			byte[] Result = null;
			// The baud selector must be 1..8 and parity 1..3. They go out as two decimal digits,
			// e.g. 5 and 1 give "51".
			if (baudrate < 1 || baudrate > 8)
				return false;

			if (parity < 1 || parity > 3)
				return false;

			// Only the host port's stop bits are set before the request; its baud rate and parity
			// are not changed here.
			InstanceofVC.SerialPort.StopBits = System.IO.Ports.StopBits.One;
			int ret =	Getter(PktType.SI, Encoding.ASCII.GetBytes("13"), Encoding.ASCII.GetBytes(baudrate.ToString() + parity.ToString()), out Result);
			
			// Success needs Getter to return exactly 0 and a three-byte reply with '0' as its
			// third byte.
			if (ret == 0)
			{
				if (Result != null && Result.Length == 3)
				{
					return Result[2] == '0';
				}
				else
					return false;
			}
			else
				return false;
		}
        
		/// <summary>
		/// 設定裝置序號
		/// </summary>
		/// <param name="serial"></param>
		/// <returns></returns>
        public bool SetSerialNumber(string serial)
        {
            // A serial longer than 16 characters is refused with a debug message before anything
            // is sent.
            if (serial.Length > 16)
            {
				Debug.WriteLine("SetSerialNumber false");
                return false;
            }
			byte[] buffer = null;
            int ret =	Getter(PktType.SI, Encoding.ASCII.GetBytes("05"), Encoding.ASCII.GetBytes(serial), out buffer);
            // The terminal must echo the command and serial, so "ABC" succeeds only on the reply
            // "05ABC". The 18-byte cap is the two-byte code plus the 16-character maximum.
            // Getter's code is not checked.
            if (buffer != null && buffer.Length <= 18 && Encoding.ASCII.GetString(buffer) == "05" + serial)
            {
                return true;
            }

            return false;
        }
        
		/// <summary>
		/// 取得裝置序號
		/// </summary>
		/// <param name="serial"></param>
		/// <returns></returns>
        public bool GetSerialNumber(out string serial)
        {
            serial = "";
			byte[] buffer = null;
            int ret = Getter(PktType.SI, Encoding.ASCII.GetBytes("06"), Encoding.ASCII.GetBytes(""), out buffer);
            // The reply must be 2 to 18 bytes and start with "06". serial receives the whole reply
            // including that prefix, e.g. "06SN123".
            if (buffer != null && buffer.Length >= 2 && buffer.Length <= 18 && Encoding.ASCII.GetString(buffer).Substring(0, 2) == "06")
            {
                serial = Encoding.ASCII.GetString(buffer);
                return true;
            }

            return false;
        }
        
		/// <summary>
		/// terminal parametr(targetID,targetValue)更新,只能透過保安題的封包來檢查
		/// </summary>
		/// <param name="path"></param>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public int SetPCDTerminal(string path, out byte[] buffer)
		{
            buffer = null;
			string str;
			string[] temp;
			// Each usable line appends a 0x1A character, the tag, 0x1C and the value returned by
			// Check_val to the leading "11", e.g. a line "AB12 x" adds 0x1A, "AB12", 0x1C and the
			// converted x.
			string s = "11";
			
			using(StreamReader sr = new StreamReader(path))
			{
				if (sr == null)
					return ExecFail;
				
				while(!sr.EndOfStream)
				{
					str = sr.ReadLine();
					// Blank lines are skipped. The first line whose first character is neither a
					// digit nor 'F' ends reading, and everything after it is ignored.
					if (str.Trim() == "")
					{
						continue;
					}

					char c = Convert.ToChar(str.Substring(0, 1));
					if ((c < '0' || c > '9') && c != 'F')
						break;
					
					// tag value split && restore
					temp = str.Split(' ');
					// The tag, the text before the first space, must have an even length of at
					// most 8. Check_val rewrites temp[1]; a "Format_Err" result aborts with
					// ExecFail before anything is sent.
					if ((temp[0].Length % 2 != 0) || (temp[0].Length > 8))
						return ExecFail;
					
					str = Check_val(temp[1], out temp[1]);
					if (str == "Format_Err")
						return ExecFail;

				    // All space-separated words of the line are joined, so any fields after the
				    // value are sent too, each after its own 0x1C.
				    s = s + (char) 26 + String.Join( ((char)28).ToString(), temp );
				}
			}


			// The whole file goes out in one T51 packet; no length check is made here.
			return Getter(PktType.STX, Encoding.ASCII.GetBytes("T51"), Encoding.ASCII.GetBytes(s), out buffer);
		}

		/// <summary>
		/// Uploads an application file as several T55 packets. The first line is kept as First_pkt
		/// and sent only in the first packet. The other lines must start with a digit and are
		/// parsed like SetPCDTerminal's. The file is read twice, once to count packets and once to
		/// send them. Returns -1, -3 on a failed send or read, -5 on a format error, otherwise the
		/// length of the last reply.
		/// </summary>
		public int SetPCDAppl(string path, out byte[] buffer)
		{
			int File_Seq = 1; //檔案序號
			string astr;
			string First_pkt = null;
			int i_char;
			int counter = 1;
			int File_limit = 488;  // data pkt 一個封包上限
			int Local_cnt = 0; // 單字長度計數器
			int File_cnt = 0; // data pkt計數器
			string str = "";
			string[] temp = null;
			string Temp_str = null; // 將原為ASCII code的值轉為MSC16 的值放入。
			int length;			// 此code為ASCII HEX, 長度
			// buffer is replaced by each ReadPacket reply, so its final value is the answer to the
			// last packet.
			buffer = new byte[60];
			byte[] HC_info = new byte[20];

			StreamReader sr = new StreamReader(path);

			if (sr == null)
			{
				return -1;
			}

			First_pkt = sr.ReadLine();

			while (!sr.EndOfStream)
			{
				astr = sr.ReadLine();

				if (astr.Trim() == "")
				{
					continue;
				}

				i_char = Convert.ToChar(astr.Substring(0, 1));

				if (i_char < '0' || i_char > '9' )
				{
					break;
				}

				temp = astr.Split(' ');
				if ((temp[0].Length % 2 != 0) || (temp[0].Length > 8))
				{
					sr.Close();
					return -5;
				}

				astr = Check_val(temp[1], out temp[1]);

				if (astr == "Format_Err")
				{
					sr.Close();
					return -5;
				}


				Temp_str = string.Join( ((char)28).ToString(), temp);

				// Counting pass: each record costs its length plus one for the 0x1A in front. When
				// adding a record would pass 488, a packet is counted and the running length
				// restarts. With three 200-character records, the totals are 201, then 402, then
				// 603 > 488, so File_cnt becomes 1 and Local_cnt 201; the remainder check below
				// makes File_cnt 2.
				length = Local_cnt + 1 + Temp_str.Length;
				if (length > File_limit)
				{
					Local_cnt = 0;
					File_cnt++;
				}

				Local_cnt = Local_cnt + 1 + Temp_str.Length;
			}


			// A nonzero remainder counts the last, partly filled packet.
			if ((Local_cnt % File_limit) != 0)
				File_cnt++;

			Local_cnt = 0;

			// The buffered data is discarded and the stream rewound, so the send pass rereads the
			// file from the start and again stores the first line in First_pkt.
			sr.DiscardBufferedData();
			sr.BaseStream.Seek(0, SeekOrigin.Begin);
			First_pkt = sr.ReadLine();
			
			while (!sr.EndOfStream)
			{
				astr = sr.ReadLine();

				if (astr.Trim() == "")
				{
					continue;
				}

				i_char = Convert.ToChar(astr.Substring(0, 1));

				if (i_char < '0' || i_char > '9')
				{
					break;
				}

				temp = astr.Split(' ');
				if ((temp[0].Length % 2 != 0) || (temp[0].Length > 8))
				{
					sr.Close();
					return -5;
				}

				astr = Check_val(temp[1], out temp[1]);

				if (astr == "Format_Err")
				{
					sr.Close();
					return -5;
				}


				Temp_str = string.Join( ((char)28).ToString(), temp);

				length = Local_cnt + 1 + Temp_str.Length;
				// Send pass: when the next record would overflow the limit, the packet built so
				// far is sent before that record is added. Its header is the packet sequence and
				// the total count as decimal digits. The first packet, while counter is still 1,
				// also carries 0x1A and the first line, e.g. "12", 0x1A, first line, records.
				if (length > File_limit)
				{
					if (counter == 0)
					{
							str = File_Seq.ToString() + File_cnt.ToString() + str;
						}
						else
						{
							counter = 0;
							str = File_Seq.ToString() + File_cnt.ToString() + (char)0x1a + First_pkt + str;
						}

						// Send Packet
						int i_ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("T55"), Encoding.ASCII.GetBytes(str));
						if (i_ret < 0)
						{
							sr.Close();
							return -3;
						}
						
                        // The read timeout is raised to 100000 only while waiting for the answer
                        // to a packet, then set back to 250.
                        ReadTimeout = 100000;
						i_ret = ReadPacket(out buffer, PktType.STX);
                        ReadTimeout = 250;
						if (i_ret <= 0)
						{
							sr.Close();
							return -3;
						}
						
						Local_cnt = 0;
						File_Seq++;
						str = null;
				}

				Local_cnt = Local_cnt + 1 + Temp_str.Length;
				// Each record is appended after a 0x1A separator. After a send, str is null, which
				// string concatenation treats as empty.
				str = str + (char)0x1a + Temp_str;
			}


			// The last packet's content may not exceed 520 characters, or -5 is returned before it
			// is sent.
			if (str.Length > 520)
			{
				sr.Close();
				return -5;
			}

			// Same header rule as above: the final packet carries the first line only when no
			// packet has been sent yet.
			if (counter == 0)
				str = File_Seq.ToString() + File_cnt.ToString() + str;
			else
			{
				counter = 0;
				str = File_Seq.ToString() + File_cnt.ToString() + (char)0x1a + First_pkt + str;
			}

			int ret_value = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("T55"), Encoding.ASCII.GetBytes(str));

			if (ret_value < 0)
			{
				sr.Close();
				return -3;
			}

            ReadTimeout = 100000;
			int i_ret1 = ReadPacket(out buffer, PktType.STX);
            ReadTimeout = 250;
			if (i_ret1 <= 0)
			{
				sr.Close();
				return -3;
			}

			sr.Close();

			return buffer.Length;
		}


		/// <summary>
		/// 為蓋交易設定額外的分析項目
		/// 如果處理交易中不能設定額外的項目,會回傳"N"
		/// </summary>
		/// <param name="data"></param>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public int TransactionDataOverwrite(string data, out byte[] buffer)
		{
		    buffer = null;
			// The data string is sent unchanged under T15, and Getter's code and reply are
			// returned.
			return Getter(PktType.STX, Encoding.ASCII.GetBytes("T15"), 
				Encoding.ASCII.GetBytes(data), out buffer);
		}

		/// <summary>
		/// 停止現在運作中的交易
		/// </summary>
		/// <returns></returns>
		public bool TransactionCancel()
		{
			// T1C goes out with no parameter bytes. After a successful write, any byte other than
			// EOT counts as accepted.
			int ret =	WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("T1C"));

			if (ret < 0) return false;

			if (ReadByte() == A10.EOT)
				return false;

			return true;
		}

        #region Secure All of PIN key and MAC key

        #region 4.2 Check Master Key If Installed

        public int CheckMasterKey(string KeyID, bool query_key_info, out byte[] buffer)
        {
            buffer = null;
            // The key ID is appended to command 04. "1" is sent as the parameter only when key
            // information is requested.
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("04" + KeyID), Encoding.ASCII.GetBytes(query_key_info ? "1" : ""),out buffer);
        }

        public int CheckMasterKey(bool QueryInfo, out byte[] buffer)
        {
            buffer = null;
            // This overload sends "0", followed by "1" when QueryInfo is true, e.g. "01".
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("04"), Encoding.ASCII.GetBytes("0" + (QueryInfo ? "1" : "")),out buffer);
        }
        #endregion
        #region 4.3 Install Master Key
        public int SetMasterKey(string tr31bundle, out byte[] buffer)
        {
            buffer = null;
            // The key bundle is sent through the two-byte exchange below rather than Getter.
            return GetterACTEOT_Test(PktType.SI, Encoding.ASCII.GetBytes("02"), Encoding.ASCII.GetBytes(tr31bundle), out buffer);
        }
        /// <summary>
        /// After the write, one byte is read and EOT means refusal. After a 100 ms pause a second
        /// byte is checked the same way, then the reply packet is read. For STX packets a closing
        /// EOT must arrive within 2000. dataout starts empty and is replaced by the reply, and a
        /// positive ReadPacket result is returned as 0.
        /// </summary>
        public virtual int GetterACTEOT_Test(PktType type, byte[] cmd, byte[] parameters, out byte[] dataout)
        {
            dataout = new byte[0];
            int ret = WritePacket(true, type, cmd, parameters);
            // Any nonzero write result, not only a negative one, is returned immediately.
            if (ret != 0)
                return ret;

            ret = ReadByte();
            if (ret == EOT)
                return PacketNotAccepted;

            // HSM needs more time to complete the transaction.
            byte[] data = null;
            System.Threading.Thread.Sleep(100);
            ret = ReadByte();
            if (ret == EOT)
            {
                Debug.WriteLine("GetterACTEOT_Test PacketNotAccepted");
                return PacketNotAccepted;
            }

            Debug.WriteLine("GetterACTEOT_Test ReadPacket");
            ret = ReadPacket(out data, type);

            if(type == PktType.STX && !CheckEOT( 2000 ))
                return ReadEOTTimeOut;

            dataout = data;
            return ret > 0 ? 0 : ret;
        }
        #endregion
        #region 4.4 Select Master Key

        public int SelectMasterKey(string KeyID, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("08"), Encoding.ASCII.GetBytes(KeyID), out buffer);
        }

        public int SelectMasterKey(int KeyID, out byte[] buffer)
        {
            buffer = null;
            // The int overload sends KeyID as decimal text under the same SI command 08.
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("08"), Encoding.ASCII.GetBytes(KeyID.ToString()), out buffer);
        }
        #endregion

        #region 4.5 Select DUKPT KeySet
        public int SelectDUKPTKeySet(int KeySet)
        {
            // The key set number is sent as decimal text under STX command 96; no reply is read.
            return WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("96"), Encoding.ASCII.GetBytes("" + KeySet));
        }
        #endregion

        #region 4.6 Set DUKPT Initial Key
        public int SetDUKPTInitialKey(int KeySet, string tr31bundle, out byte[] buffer)
        {
            buffer = null;
            // Key sets 0 to 7 are accepted. Set 0 uses command 90 and sets 1 to 7 use 94. Only the
            // bundle text is sent as the parameter.
            if (KeySet < 0 || KeySet > 7)
                return ExecFail;

            return Getter(PktType.STX, Encoding.ASCII.GetBytes( KeySet == 0 ? "90" : "94"), Encoding.ASCII.GetBytes(tr31bundle), out buffer);
        }
        #endregion
        #region 4.7 Test DUKPT
        public int TestDUKPT(bool IsDebit, string Account, string Amount, out byte[] buffer)
        {
            //4.7.2	Input Format
            buffer = null;
            // The account must be 8 to 19 digits and the amount 4 to 8 characters. They are joined
            // as account, 0x1C, 'D' for debit or 'C' otherwise, then the amount: "12345678", debit
            // and "1000" give "12345678", 0x1C, "D1000".
            if (Account.Length < 8 || Account.Length > 19 || !Regex.IsMatch(Account, @"^\d+$"))
                return ExecFail;
            if (Amount.Length < 4 || Amount.Length > 8)
                return ExecFail;

            return Getter(PktType.STX, Encoding.ASCII.GetBytes("76"), Encoding.ASCII.GetBytes(Account + (char)0x1c + (IsDebit ? 'D':'C') + Amount), out buffer);
        }

        #endregion
        #region 4.8 Check DUKPT Key Set
        public int CheckDUKPTKeySet(int KeySet, bool QueryInfo, out byte[] buffer)
        {
            buffer = null;
            // The set number, plus "1" when information is requested, forms the parameter, e.g.
            // set 2 with info gives "21".
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("98"), Encoding.ASCII.GetBytes("" + KeySet + (QueryInfo ? "1" : "")),out buffer);
        }
        #endregion

        public int ppCheckDukptKey(string KeyID_GetKeyInfo, out byte[] RcvData)
        {
            RcvData = new byte[0];
            int ret;

            ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("98"), Encoding.ASCII.GetBytes(KeyID_GetKeyInfo));

            // The byte read after the write decides first, and EOT means refusal. A failed reply
            // read calls ErasePort(1) and returns the error. A good reply is acknowledged with ACK
            // and its length is returned.
            ret = ReadByte();
            if (ret == EOT) return PacketNotAccepted;

            ret = ReadPacket(out RcvData, PktType.STX); // For New Init Key, RcvData="98" 
            if (ret < 0)
            {
                ErasePort(1);
                return ret;
            }

            ret = RcvData.Length;

            SioPutc(ACK);

            return ret;
        }

        #endregion

        #region PCD Online transaction

        public int PCDTransactuinStart(byte[] data)
        {

            // T61 and T71 are only written; no reply is read here, and WritePacket's code is
            // returned.
            return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("T61"), data);
        }


        public int PCDGetTransactionResult(byte[] data, out byte[] buffer)
        {
            buffer = null;
            // T63, T65 and T73 pass the caller's data through Getter unchanged and return its code
            // and reply.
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

        public int PCDSendOnlineAuthCode(byte[] data)
        {

            return WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("T71"), data);
        }

        #endregion

        #region (C004) 4.10 Set EMV Configuration
        /// <summary>
        /// Same line format as SetPCDTerminal: after the leading "11", each line starting with a
        /// digit or 'F' adds 0x1A, tag, 0x1C and the checked value. The whole file goes out in one
        /// T01 packet, and a bad tag length or a "Format_Err" returns ExecFail.
        /// </summary>
        public override int SetEmvTermConf(string path, out byte[] buffer)
        {
            buffer = null;
            string str;
            string[] temp;
            string s = "11";

            using (StreamReader sr = new StreamReader(path))
            {
                if (sr == null) 
                    throw new FileNotFoundException();

                while (!sr.EndOfStream)
                {
                    str = sr.ReadLine();
                    if (str.Trim() == "")
                    {
                        continue;
                    }

                    char c = Convert.ToChar(str.Substring(0, 1));
                    if (c < '0' || c > '9')
                    {
                        if (c != 'F')
                        {
                            break;
                        }
                    }

                    // tag value split && restore
                    temp = str.Split(' ');
                    if ((temp[0].Length % 2 != 0) || (temp[0].Length > 8))
                    {
                        return ExecFail;
                    }

                    str = Check_val(temp[1], out temp[1]);
                    if (str == "Format_Err")
                    {
                        return ExecFail;
                    }
                   
                    s = s + (char)0x1a + String.Join(((char)28).ToString(), temp);
                }
            }

            return Getter(PktType.STX, Encoding.ASCII.GetBytes("T01"),
                Encoding.ASCII.GetBytes(s), out buffer);
        }
        #endregion

        #region (C004) 4.11.6 Get Encrypting Mode
        /// <summary>
        /// 4.11.6 Get Encrypting Mode
        /// Get the current encrypting mode (LIVE/TEST).
        /// </summary>
        public int GetEncryptingMode(out bool IsTDES)
        {
            byte[] Buffer = null;
            IsTDES = false;
            // IsTDES stays false unless Getter returns 0 and the reply is three bytes with '1'
            // third. A nonzero code is returned with IsTDES still false.
            int result = Getter(PktType.STX, Encoding.ASCII.GetBytes("Q7"), Encoding.ASCII.GetBytes(""), out Buffer);
            if (result != 0)
                return result;

            if(Buffer != null && Buffer.Length == 3)
                IsTDES = Buffer[2] == '1';

            return 0;
        }
        #endregion

        #region (C005) 4.12 Get Terminal ID
        public int GetTerminalID(out byte[] buffer)
        {
			return Getter(PktType.SI, Encoding.ASCII.GetBytes("1T"), Encoding.ASCII.GetBytes(""),out buffer);
        }
        #endregion

        #region (C004) 4.11.5 Set Encrypting Mode
        /// <summary>
        /// 4.11.5 Set Encrypting Mode
        /// Set the current encrypting mode (LIVE/TEST).
        /// </summary>
        public int SetEncryptingMode(bool IsTDES, out byte[] buffer)
        {
            buffer = null;
            // The mode is sent as "." followed by '1' for TDES or '0' otherwise, under STX command
            // Q6.
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("Q6"), Encoding.ASCII.GetBytes("." + (IsTDES ? '1' : '0')),out buffer);
        }
        #endregion

        #region (C004) 4.13 Get Public Key Hash (Haspi) if it's installed
        public int GetPublicKeyHash(out byte[] buffer)
        {
            return Getter(PktType.STX, Encoding.ASCII.GetBytes("R15"), Encoding.ASCII.GetBytes(""),out buffer);
        }
        #endregion

        #region (C004) 4.14 Set Public Keys
        /// <summary>
        /// KeyType 0-> haspi/1->nexuspi
        /// </summary>
        public int SetPublicKeys(int KeyType, byte[] modulus, byte[] exponent, byte[] signature)
        {
            string cmd_data;

            // Three R11 packets go out in order: signature (part 1), exponent (part 2), modulus
            // (part 3). Each header is "11", the key type with 0 mapped to 3, and the part digit,
            // followed by 0x1C and the data as ASCII; for type 0, the signature header is "1131".
            // A result of '1' stops after either of the first two parts, and only 'F' after the
            // modulus counts as success.
            cmd_data = "11" + ((KeyType == 0) ? 3 : KeyType) + "1" + (char)0x1c + System.Text.Encoding.ASCII.GetString(signature);
            int RetValue = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("R11"), Encoding.ASCII.GetBytes(cmd_data));
            if (RetValue < 0) 
                return RetValue;

            if (RetValue == '1')
                return ExecFail;

            cmd_data = "11" + ((KeyType == 0) ? 3 : KeyType) + "2" + (char)0x1c + System.Text.Encoding.ASCII.GetString(exponent);
            RetValue = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("R11"), Encoding.ASCII.GetBytes(cmd_data));
            if (RetValue < 0) 
                return RetValue;

            if (RetValue == '1')
                return ExecFail;

            cmd_data = "11" + ((KeyType == 0) ? 3 : KeyType) + "3" + (char)0x1c + System.Text.Encoding.ASCII.GetString(modulus);
            RetValue = SetParameters(PktType.STX, Encoding.ASCII.GetBytes("R11"), Encoding.ASCII.GetBytes(cmd_data));
            if (RetValue < 0) 
                return RetValue;

            return RetValue == 'F' ? 0 : ExecFail;
        }
        #endregion

        #region (C005) 4.15 Set Terminal ID
        public int SetTerminalID(byte[] idBuf)
        {  
            // The ID bytes go out under SI command 1T, and a result of '0' means success.
            int RetValue = SetParameters(PktType.SI, Encoding.ASCII.GetBytes("1T"), idBuf);
            if (RetValue < 0)
                return RetValue;

            return RetValue == '0' ? 0 : ExecFail;
        }
        #endregion

        #region (C004) 4.16 Load Whitelist
        /// <summary>
        /// 4.16.1 Full Download (ppGetWhiteListMAC)
        /// Requests the whitelist MAC from the terminal.
        /// </summary>
        public int ppGetWhiteListMAC(out byte[] RcvData)
        {
            RcvData = new byte[0];
            int ret;

            // After the write, one byte is read and EOT means refusal. A failed read calls
            // ErasePort(1). Otherwise ACK is sent and the reply length is returned.
            ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("EF"), Encoding.ASCII.GetBytes(""));

            ret = ReadByte();
            if (ret == EOT) return PacketNotAccepted;

            ret = ReadPacket(out RcvData, PktType.STX);
            if (ret < 0)
            {
                ErasePort(1);
                return ret;
            }

            ret = RcvData.Length;       // MAC

            SioPutc(ACK);

            return ret;
        }

        /// <summary>
        /// Packet upload to UX300
        /// 4.16.2 Packet Upload (ppLoadWhiteList)
        /// </summary>
        public int ppLoadWhiteList(int pkg_type, int seq_no, string strMAC, string strWhiteList, out byte[] RcvData)
        {
            RcvData = new byte[0];
            int ret;
            string MAC_Pkt;

            // The payload is ".", then the package type and sequence number as unpadded decimal,
            // the MAC when given, the charStr(0x1C) separator and the list. Type 1, sequence 2 and
            // no MAC give ".12", separator, list.
            if (strMAC == null)
                MAC_Pkt = "." + Convert.ToString(pkg_type) + Convert.ToString(seq_no) + charStr(0x1C) + strWhiteList;
            else
                MAC_Pkt = "." + Convert.ToString(pkg_type) + Convert.ToString(seq_no) + strMAC + charStr(0x1C) + strWhiteList;

            ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("ED"), Encoding.ASCII.GetBytes(MAC_Pkt));

            ret = ReadByte();
            if (ret == EOT)
                return PacketNotAccepted;


            ret = ReadPacket(out RcvData, PktType.STX);
            if (ret < 0)
            {
                ErasePort( 1 );
                return ret;
            }

            ret = RcvData.Length;

            SioPutc(ACK);

            return ret;
        }

        /// <summary>
        /// Packet upload to Nexus PAX
        /// </summary>
        /// <param name="SingnatureBase64"></param>
        /// <param name="strWhiteList"></param>
        /// <param name="RcvData"></param>
        /// <returns></returns>
        public int ppLoadWhiteList(string SingnatureBase64, string strWhiteList, out byte[] RcvData)
        {
            RcvData = new byte[0];
            int ret;
            string MAC_Pkt;

            // The signature, when given, follows the "." directly, with no type or sequence
            // number. The exchange and return value are the same as in the other overload.
            if (SingnatureBase64 == null)
                MAC_Pkt = "." + charStr(0x1C) + strWhiteList;
            else
                MAC_Pkt = "." + SingnatureBase64 + charStr(0x1C) + strWhiteList;

            ret = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("ED"), Encoding.ASCII.GetBytes(MAC_Pkt));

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
        #endregion

        /// <summary>
        /// Selects the reply layout for ParseTrkData; only Pkt81 is parsed.
        /// </summary>
        public enum MSRDataType
        {
            Format1 = 0,
            Format2 = 1,
            Pkt81 = 2
        }

        /// <summary>
        /// 剖析MSR的track data
        /// </summary>
        /// <param name="type"></param>
        /// <param name="data"></param>
        /// <param name="a"></param>
        public static void ParseTrkData(A10.MSRDataType type, byte[] data, out TrackData a)
        {
            // All arrays are allocated before parsing. Callers therefore get empty three-slot
            // track arrays for Format1, Format2 or malformed input, which return without filling
            // anything.
            a = new TrackData();
            a.TrkDataLayout = new byte[2];
            a.TrkDecodeResult = new byte[3];
            a.TrkLuhnResult = new byte[3];
            a.TrkContents = new string[3];

            string[] temp;
            switch(type)
            {
            //緊急情況下,需要迅速取得terminal重寫對相關的servr去把資料rawdata發送出去時,回傳此格式
            case MSRDataType.Pkt81:
                // Everything before the first '.' is dropped. When more dots follow, the later
                // pieces are joined without them into one string.
                temp = System.Text.ASCIIEncoding.ASCII.GetString(data).Split('.');

                if (temp.Length < 2)
                {
                    if (PackageBase_Protocol._DebugMode)
                        Debug.WriteLine("ParseTrkData: MSRDataType.Pkt81: Format Error");

                    return;
                }

                if (temp.Length != 2)
                {
                    string[] temp2 = new string[temp.Length - 1];
                    for (int i = 0; i < temp.Length - 1; i++)
                        temp2[i] = temp[i + 1];

                    temp = new string[2];
                    temp[1] = string.Join("", temp2);
                }

                // The remainder is split on character 28 (0x1C) into track fields.
                temp = temp[temp.Length - 1].Split((char)28);

                // A single field is stored as track 2 (index 1) only when it has at least two
                // characters. One trailing '|' is removed, and no sentinels are added.
                if (temp.Length == 1)
                {
                    if (temp[0] == "" || temp[0] is null)
                        return;

                    if (temp[0].Length < 2)
                        return;

                    a.TrkContents[1] = temp[0];

                    if (a.TrkContents[1] == "" || a.TrkContents[1] is null)
                        return;

                    if (a.TrkContents[1][a.TrkContents[1].Length - 1] == '|')
                        a.TrkContents[1] = a.TrkContents[1].Substring(0, a.TrkContents[1].Length - 1);

                    return;
                }

                // With several fields, up to three fill tracks 1 to 3 in order. Fields shorter
                // than two characters leave their slot null, and one trailing '|' is stripped from
                // each stored field.
                for (int i = 0; i < 3 && i < temp.Length; i++)
                {
                    if (temp[i].Length < 2)
                        continue;

                    a.TrkContents[i] = temp[i];

                    if (a.TrkContents[i] == "" || a.TrkContents[i] is null)
                        continue;

                    if (a.TrkContents[i][a.TrkContents[i].Length - 1] == '|')
                        a.TrkContents[i] = a.TrkContents[i].Substring(0, a.TrkContents[i].Length - 1);
                }

                // Non-empty tracks are wrapped in sentinels: '%' and '?' for track 1, ';' and '?'
                // for track 2, '+' and '?' for track 3. For example, "X.AB|", 0x1C, "CD|" gives
                // "%AB?" and ";CD?".
                if (a.TrkContents[0] is object && a.TrkContents[0].Length > 0)
                    a.TrkContents[0] = "%" + a.TrkContents[0] + "?";

                if (a.TrkContents[1] is object && a.TrkContents[1].Length > 0)
                    a.TrkContents[1] = ";" + a.TrkContents[1] + "?";

                if (a.TrkContents[2] is object && a.TrkContents[2].Length > 0)
                    a.TrkContents[2] = "+" + a.TrkContents[2] + "?";
                break;
            }
        }
    }
}
