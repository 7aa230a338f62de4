/*
 * Describes a file set: version and time strings plus a list of per-file entries, all initialized
 * empty so none is null after construction.
 */
using System.Collections.Generic;

namespace TORLERIX
{
	public class TMS_FileSetInfo
	{
		public string FileSetVersion
		{
			get;
			set;
		}

		public string FileSetVersion_DateTime
		{
			get;
			set;
		}

		public string VersionDateTime
		{
			get;
			set;
		}

		public List<TMS_FileInfo> FileList
		{
			get;
			set;
		}

		public TMS_FileSetInfo()
		{
			FileSetVersion = "";
			FileSetVersion_DateTime = "";
			VersionDateTime = "";
			FileList = new List<TMS_FileInfo>();
		}
	}
}
