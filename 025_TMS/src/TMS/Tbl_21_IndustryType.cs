/*
 * Decodes an industry-type record: the first 2 bytes as trimmed text; a read error is logged and
 * leaves the value null.
 */
using System;
using System.Text;
using LogLib;

namespace TMS
{
	public class Tbl_21_IndustryType : Tbl_Base
	{
		private string IndustryType
		{
			get;
			set;
		}

		public Tbl_21_IndustryType(byte[] ByteData, Encoding TMS_Encoding, string SaveFileFolder) : base(ByteData, TMS_Encoding, SaveFileFolder)
		{
			try
			{
				IndustryType = GetData_ans_Trim(2);
			}
			catch (Exception ex)
			{
				Log.Error(ex.ToString());
			}
		}
	}
}
