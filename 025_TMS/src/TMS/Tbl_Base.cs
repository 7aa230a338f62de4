/*
 * Base for the parameter table classes: it holds one record's bytes and a read cursor. The readers
 * without a position read at ReadPos and advance it, so a subclass decodes fields by calling them
 * in record order. The overloads that take a start position leave ReadPos unchanged.
 */
using System;
using System.Text;

namespace TMS
{
	public class Tbl_Base
	{
		public int ReadPos
		{
			get;
			set;
		}

		public Encoding File_Encoding
		{
			get;
			set;
		}

		public byte[] ByteData
		{
			get;
			set;
		}

		public string SaveFolder
		{
			get;
			set;
		}

		public Tbl_Base(byte[] TMS_ByteData, Encoding TMS_Encoding, string SaveFileFolder)
		{
			ReadPos = 0;
			File_Encoding = TMS_Encoding;
			ByteData = TMS_ByteData;
			SaveFolder = SaveFileFolder;
		}

		public string GetData_ans_Trim(int Len)
		{
			return GetData_ans(Len).Trim();
		}

		public string GetData_ans(int Len)
		{
			string data_ans = GetData_ans(ReadPos, Len);
			ReadPos += Len;
			return data_ans;
		}

		public string GetData_ans(int StartPos, int Len)
		{
			byte[] array = new byte[Len];
			Array.Copy(ByteData, StartPos, array, 0, Len);
			return File_Encoding.GetString(array);
		}

		public string GetData_Hex_Trim(int Len)
		{
			string text = GetData_Hex(Len);
			// Strips trailing "00" pairs: "120000" becomes "12".
			while (text.Length > 1 && text.Substring(text.Length - 2) == "00")
			{
				text = text.Substring(0, text.Length - 2);
			}
			return text;
		}

		/// <summary>
		/// Len counts hex digits, so Len 4 reads 2 bytes and advances ReadPos by 2; an odd Len
		/// drops the last digit.
		/// </summary>
		public string GetData_Hex(int Len)
		{
			string data_Hex = GetData_Hex(ReadPos, Len);
			ReadPos += Len / 2;
			return data_Hex;
		}

		public string GetData_Hex(int StartPos, int Len)
		{
			Len /= 2;
			byte[] array = new byte[Len];
			Array.Copy(ByteData, StartPos, array, 0, Len);
			return BitConverter.ToString(array).Replace("-", "");
		}

		public string GetData_N(int Len)
		{
			string data_N = GetData_N(ReadPos, Len);
			ReadPos += Len / 2;
			return data_N;
		}

		public string GetData_N(int StartPos, int Len)
		{
			return GetData_Hex(StartPos, Len);
		}

		public bool GetData_Bool()
		{
			bool data_Bool = GetData_Bool(ReadPos);
			ReadPos++;
			return data_Bool;
		}

		/// <summary>
		/// True only for byte 49, the character '1'; any other byte gives false.
		/// </summary>
		public bool GetData_Bool(int StartPos)
		{
			byte b = ByteData[StartPos];
			byte b2 = 49;
			if (b == b2)
			{
				return true;
			}
			return false;
		}
	}
}
