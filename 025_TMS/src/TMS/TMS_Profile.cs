/*
 * Loads a binary terminal parameter file into typed table objects and prepares the folders those
 * tables write into. The constructor stores the file name and code page and runs Init. Init
 * creates the TMS and Config folders under the application base directory, then empties and
 * recreates the ICC, CAPK and SYLEDOR680Config folders. LoadParaFile must be called afterwards. It
 * reads length-prefixed records and picks a table class from each record's id and the PaymentType
 * setting in UPE100.ini. Each table object receives the record bytes, the file encoding and the
 * folder it may save into.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using FileIO;
using LogLib;

namespace TMS
{
	public class TMS_Profile
	{
		private string TMS_Folder
		{
			get;
			set;
		}

		private string Config_Folder
		{
			get;
			set;
		}

		private string ICC_Folder
		{
			get;
			set;
		}

		private string CAPK_Folder
		{
			get;
			set;
		}

		private string TORLERIX_Folder
		{
			get;
			set;
		}

		private string TORLERIX_CAC_Folder
		{
			get;
			set;
		}

		private string TORLERIX_CAPK_Folder
		{
			get;
			set;
		}

		private string FileName
		{
			get;
			set;
		}

		/// <summary>
		/// Passed to Encoding.GetEncoding in LoadParaFile; the resulting encoding decodes every
		/// text field the tables read.
		/// </summary>
		private int CodePage
		{
			get;
			set;
		}

		/// <summary>
		/// Filled only when PaymentType is neither 2 nor 3; Init sets it to null, so it stays null
		/// if no table-1 record is read.
		/// </summary>
		public Tbl_01_Terminal Terminal
		{
			get;
			set;
		}

		public Tbl_01_Terminal_TSYS TsysTerminal
		{
			get;
			set;
		}

		public Tbl_01_Terminal_FirstData FirstDataTerminal
		{
			get;
			set;
		}

		/// <summary>
		/// Init creates every list empty, so they are non-null after construction unless Init
		/// failed before reaching them.
		/// </summary>
		public List<Tbl_12_AID> AID
		{
			get;
			set;
		}

		public List<Tbl_12_AID_TSYS> TSYSAID
		{
			get;
			set;
		}

		public List<Tbl_13_CaKeyGroup> CaKeyGroup
		{
			get;
			set;
		}

		public List<Tbl_14_CaKeyData> CaKeyData
		{
			get;
			set;
		}

		public List<Tbl_14_CaKeyData_TSYS> TSYSCaKeyData
		{
			get;
			set;
		}

		public List<Tbl_21_IndustryType> IndustryType
		{
			get;
			set;
		}

		public TMS_Profile(string ParaFileName, int ParaFileCodePage)
		{
			// Init runs here, so constructing a profile already clears and recreates the ICC and
			// CAPK folders.
			FileName = ParaFileName;
			CodePage = ParaFileCodePage;
			Init();
		}

		private void Init()
		{
			try
			{
				TMS_Folder = AppDomain.CurrentDomain.BaseDirectory + "TMS";
				if (!Directory.Exists(TMS_Folder))
				{
					Directory.CreateDirectory(TMS_Folder);
				}
				Config_Folder = TMS_Folder + "\\Config";
				if (!Directory.Exists(Config_Folder))
				{
					Directory.CreateDirectory(Config_Folder);
				}
				// Each folder group has its own try block, so a failure in one is logged and the
				// remaining folders and the list setup still run.
				try
				{
					ICC_Folder = Config_Folder + "\\ICC";
					// Deleting first leaves the ICC folder empty for each profile, so files saved
					// by an earlier load are removed.
					if (Directory.Exists(ICC_Folder))
					{
						Directory.Delete(ICC_Folder, true);
					}
					// Polls up to 10 times at 500 ms for the deleted folder to disappear and
					// creates it then; if it still exists after about 5 seconds, the loop ends
					// without creating it.
					for (int i = 0; i < 10; i++)
					{
						Thread.Sleep(500);
						if (!Directory.Exists(ICC_Folder))
						{
							Directory.CreateDirectory(ICC_Folder);
							Thread.Sleep(500);
							break;
						}
					}
				}
				catch (Exception ex)
				{
					Log.Error(ex.ToString());
				}
				try
				{
					CAPK_Folder = Config_Folder + "\\CAPK";
					if (Directory.Exists(CAPK_Folder))
					{
						Directory.Delete(CAPK_Folder, true);
					}
					for (int j = 0; j < 10; j++)
					{
						Thread.Sleep(500);
						if (!Directory.Exists(CAPK_Folder))
						{
							Directory.CreateDirectory(CAPK_Folder);
							Thread.Sleep(500);
							break;
						}
					}
				}
				catch (Exception ex2)
				{
					Log.Error(ex2.ToString());
				}
				// The parent folder and its CAC and CAPK subfolders share one try block, so an
				// error on the parent stops the subfolders from being recreated.
				try
				{
					TORLERIX_Folder = Config_Folder + "\\SYLEDOR680Config";
					if (Directory.Exists(TORLERIX_Folder))
					{
						Directory.Delete(TORLERIX_Folder, true);
					}
					for (int k = 0; k < 10; k++)
					{
						Thread.Sleep(500);
						if (!Directory.Exists(TORLERIX_Folder))
						{
							Directory.CreateDirectory(TORLERIX_Folder);
							Thread.Sleep(500);
							break;
						}
					}
					TORLERIX_CAC_Folder = TORLERIX_Folder + "\\CAC";
					if (Directory.Exists(TORLERIX_CAC_Folder))
					{
						Directory.Delete(TORLERIX_CAC_Folder, true);
					}
					for (int l = 0; l < 10; l++)
					{
						Thread.Sleep(500);
						if (!Directory.Exists(TORLERIX_CAC_Folder))
						{
							Directory.CreateDirectory(TORLERIX_CAC_Folder);
							Thread.Sleep(500);
							break;
						}
					}
					TORLERIX_CAPK_Folder = TORLERIX_Folder + "\\CAPK";
					if (Directory.Exists(TORLERIX_CAPK_Folder))
					{
						Directory.Delete(TORLERIX_CAPK_Folder, true);
					}
					for (int m = 0; m < 10; m++)
					{
						Thread.Sleep(500);
						if (!Directory.Exists(TORLERIX_CAPK_Folder))
						{
							Directory.CreateDirectory(TORLERIX_CAPK_Folder);
							Thread.Sleep(500);
							break;
						}
					}
				}
				catch (Exception ex3)
				{
					Log.Error(ex3.ToString());
				}
				Terminal = null;
				AID = new List<Tbl_12_AID>();
				TSYSAID = new List<Tbl_12_AID_TSYS>();
				CaKeyGroup = new List<Tbl_13_CaKeyGroup>();
				CaKeyData = new List<Tbl_14_CaKeyData>();
				TSYSCaKeyData = new List<Tbl_14_CaKeyData_TSYS>();
				IndustryType = new List<Tbl_21_IndustryType>();
			}
			catch (Exception ex4)
			{
				Log.Error(ex4.ToString());
			}
		}

		/// <summary>
		/// Writes ICC_DataFormats.txt only when it is absent; Init recreates the ICC folder empty,
		/// so the file is written on each load. Failures are logged, not thrown.
		/// </summary>
		private void CreateDataFormatFile(string SaveFolder)
		{
			string text = SaveFolder + "\\ICC_DataFormats.txt";
			Log.Info("Create File : " + text);
			try
			{
				if (!File.Exists(text))
				{
					using (StreamWriter streamWriter = new StreamWriter(text))
					{
						streamWriter.WriteLine("50000010 B 01 01 0");
						streamWriter.WriteLine("50000011 ANS 01 08 1");
						streamWriter.WriteLine("50000004 B 01 04 0");
						streamWriter.WriteLine("50000005 B 01 04 0");
						streamWriter.WriteLine("50000007 N 01 01 0");
						streamWriter.WriteLine("DF71 B 08 08 0");
						streamWriter.WriteLine("DF72 B 08 10 1");
					}
				}
			}
			catch (Exception ex)
			{
				Log.Error(ex.ToString());
			}
		}

		public void LoadParaFile()
		{
			Encoding encoding = Encoding.GetEncoding(CodePage);
			byte[] lengthBytes = new byte[2];
			// PaymentType from the ServerPara section selects the table variants: 3 chooses the
			// TSYS classes, 2 the FirstData terminal, and any other value (default 0) the generic
			// classes.
			int paymentType = new clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "UPE100.ini", false).ReadInt("ServerPara", "PaymentType", 0);
			CreateDataFormatFile(ICC_Folder);
			using (StreamReader streamReader = new StreamReader(FileName))
			{
				// Each record is a 2-byte length, a 1-byte table id and length minus 1 data bytes;
				// the loop ends when no length bytes are left.
				while (streamReader.BaseStream.Read(lengthBytes, 0, lengthBytes.Length) != 0)
				{
					// The length bytes are read as decimal digits in hex form: bytes 0x01 0x23
					// give "0123", a length of 123. A byte containing A to F makes int.Parse
					// throw, which is not caught here.
					int length = int.Parse(BitConverter.ToString(lengthBytes).Replace("-", ""));
					int tableId = streamReader.BaseStream.ReadByte();
					byte[] tableData = new byte[length - 1];
					streamReader.BaseStream.Read(tableData, 0, tableData.Length);
					// The ids are decimal; 18, 19, 20 and 33 are 0x12, 0x13, 0x14 and 0x21,
					// matching the table class numbers. Records with other ids are read and
					// skipped.
					switch (tableId)
					{
					case 1:
						if (paymentType == 3)
						{
							TsysTerminal = new Tbl_01_Terminal_TSYS(tableData, encoding, ICC_Folder);
						}
						else if (paymentType == 2)
						{
							FirstDataTerminal = new Tbl_01_Terminal_FirstData(tableData, encoding, ICC_Folder);
						}
						else
						{
							Terminal = new Tbl_01_Terminal(tableData, encoding, ICC_Folder);
						}
						break;
					case 18:
						if (paymentType == 3)
						{
							TSYSAID.Add(new Tbl_12_AID_TSYS(tableData, encoding, ICC_Folder));
						}
						else
						{
							AID.Add(new Tbl_12_AID(tableData, encoding, ICC_Folder));
						}
						break;
					case 19:
						CaKeyGroup.Add(new Tbl_13_CaKeyGroup(tableData, encoding, ""));
						break;
					case 20:
						if (paymentType == 3)
						{
							TSYSCaKeyData.Add(new Tbl_14_CaKeyData_TSYS(tableData, encoding, CAPK_Folder));
						}
						else
						{
							CaKeyData.Add(new Tbl_14_CaKeyData(tableData, encoding, CAPK_Folder));
						}
						break;
					case 33:
						IndustryType.Add(new Tbl_21_IndustryType(tableData, encoding, ""));
						break;
					}
				}
			}
		}
	}
}
