/*
 * Holds one file's name, version and signature strings, all empty at construction.
 */
namespace TORLERIX
{
	public class TMS_FileInfo
	{
		public string Nmae
		{
			get;
			set;
		}

		public string Version
		{
			get;
			set;
		}

		public string Signature
		{
			get;
			set;
		}

		public TMS_FileInfo()
		{
			Nmae = "";
			Version = "";
			Signature = "";
		}
	}
}
