/*
 * Parses one CA public key record from a byte buffer and writes it as two text files of "name
 * value" lines. Each read takes only a width, so the order of the reads decides which bytes land
 * in which field. A failure writing the first file, under the application's SYLEDOR680 CAPK config
 * folder, is only logged, and the second file is still written to the save folder. Any parse
 * failure is logged and skips both files.
 */
using System;
using System.IO;
using System.Text;
using LogLib;

namespace TMS
{
	public class Tbl_14_CaKeyData_TSYS : Tbl_Base
	{
		private string RID
		{
			get;
			set;
		}

		private string KeyIndex
		{
			get;
			set;
		}

		private string Hashalogrithm
		{
			get;
			set;
		}

		private string Hash
		{
			get;
			set;
		}

		private string PKhalogrithm
		{
			get;
			set;
		}

		private string KeyLength
		{
			get;
			set;
		}

		private string KeyExponent
		{
			get;
			set;
		}

		private string KeyValue
		{
			get;
			set;
		}

		private string ExpiryDate
		{
			get;
			set;
		}

		public Tbl_14_CaKeyData_TSYS(byte[] ByteData, Encoding TMS_Encoding, string SaveFileFolder) : base(ByteData, TMS_Encoding, SaveFileFolder)
		{
			try
			{
				RID = GetData_ans_Trim(20);
				KeyIndex = GetData_Hex_Trim(2);
				Hashalogrithm = GetData_N(2);
				Hash = GetData_Hex(40);
				PKhalogrithm = GetData_N(2);
				KeyLength = GetData_Hex_Trim(2);
				KeyExponent = GetData_Hex_Trim(6);
				// KeyLength is a hex byte count, so only twice that many hex digits are kept: for
				// example, "80" gives 128 bytes, which is 256 digits. A length longer than the
				// digits read makes Substring throw, and then neither file is written.
				KeyValue = GetData_Hex(496).Substring(0, Convert.ToInt32(KeyLength, 16) * 2);
				ExpiryDate = GetData_N(4);
				try
				{
					CreateSYLEDOR680CaKeyFile();
				}
				catch (Exception ex2)
				{
					Log.Error(ex2.ToString());
				}
				CreateCaKeyFile();
			}
			catch (Exception ex)
			{
				Log.Error(ex.ToString());
			}
		}

		private void CreateSYLEDOR680CaKeyFile()
		{
			// Dots are stripped for the file name, while the RID line holds only the text before
			// the first dot. An existing file is overwritten.
			string text = RID.Replace(".", "");
			string[] array = RID.Split('.');
			string text2 = AppDomain.CurrentDomain.BaseDirectory + "TMS\\Config\\SYLEDOR680Config\\CAPK\\" + text + ".txt";
			Log.Info("Create File : " + text2);
			using (StreamWriter streamWriter = new StreamWriter(text2, false))
			{
				streamWriter.WriteLine("RID " + array[0]);
				streamWriter.WriteLine("PKI " + KeyIndex);
				streamWriter.WriteLine("HashAlgorithm " + Hashalogrithm);
				streamWriter.WriteLine("HashValue " + Hash);
				streamWriter.WriteLine("PKAlgorithm " + PKhalogrithm);
				streamWriter.WriteLine("PKLen " + KeyLength);
				// Unlike the save-folder file, this one left-pads the exponent with zeros to six
				// digits.
				streamWriter.WriteLine("PKExp " + KeyExponent.PadLeft(6, '0'));
				streamWriter.WriteLine("PKModulus " + KeyValue);
			}
		}

		private void CreateCaKeyFile()
		{
			string text = RID.Replace(".", "");
			string[] array = RID.Split('.');
			string text2 = SaveFolder + "\\" + text + ".txt";
			Log.Info("Create File : " + text2);
			using (StreamWriter streamWriter = new StreamWriter(text2, false))
			{
				streamWriter.WriteLine("RID " + array[0]);
				streamWriter.WriteLine("PKI " + KeyIndex);
				streamWriter.WriteLine("HashAlgorithm " + Hashalogrithm);
				streamWriter.WriteLine("HashValue " + Hash);
				streamWriter.WriteLine("PKAlgorithm " + PKhalogrithm);
				streamWriter.WriteLine("PKLen " + KeyLength);
				streamWriter.WriteLine("PKExp " + KeyExponent);
				streamWriter.WriteLine("PKModulus " + KeyValue);
			}
		}
	}
}
