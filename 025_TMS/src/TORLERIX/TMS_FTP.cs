/*
 * Reads file sizes and downloads files from the host at the given IP, using WinSCP over FTP. The
 * constructor fixes the port, account, password and the TermAppSet/ folder that prefixes every
 * remote name. Each call builds its own session options and opens a new session.
 */
using System;
using WinSCP;

namespace TORLERIX
{
	public class TMS_FTP
	{
		private bool EnableSSL
		{
			get;
			set;
		}

		private string IP
		{
			get;
			set;
		}

		private string Port
		{
			get;
			set;
		}

		private string Account
		{
			get;
			set;
		}

		private string Password
		{
			get;
			set;
		}

		private string FtpFolder
		{
			get;
			set;
		}

		public TMS_FTP(bool bEnableSSL, string strIP)
		{
			EnableSSL = bEnableSSL;
			IP = strIP;
			Port = "21";
			Account = "user";
			Password = "<FTP_PASSWORD>";
			FtpFolder = "TermAppSet/";
		}

		private SessionOptions InitFtpRequest(string ActionPath)
		{
			SessionOptions sessionOptions = new SessionOptions();
			sessionOptions.Protocol = Protocol.Ftp;
			sessionOptions.UserName = Account;
			sessionOptions.Password = Password;
			// With SSL, implicit TLS is used and the port is left to WinSCP's default; without
			// SSL, port 21 is used.
			sessionOptions.FtpSecure = EnableSSL ? FtpSecure.Implicit : FtpSecure.None;
			if (!EnableSSL)
			{
				sessionOptions.PortNumber = int.Parse(Port);
			}
			sessionOptions.HostName = IP;
			return sessionOptions;
		}

		/// <summary>
		/// Returns 0 on any error, so a failed lookup cannot be told apart from an empty file.
		/// </summary>
		public long GetFileSize(string RemoteFileName)
		{
			long num = 0L;
			try
			{
				SessionOptions ftpRequest = InitFtpRequest(FtpFolder + RemoteFileName);
				using (Session session = new Session())
				{
					session.Open(ftpRequest);
					num = session.GetFileInfo(FtpFolder + RemoteFileName).Length;
				}
			}
			catch (Exception)
			{
			}
			return num;
		}

		public bool DownloadFile(string RemoteFileName, string LocalFileName)
		{
			try
			{
				SessionOptions ftpRequest = InitFtpRequest(FtpFolder + RemoteFileName);
				using (Session session = new Session())
				{
					session.Open(ftpRequest);
					TransferOptions transferOptions = new TransferOptions();
					transferOptions.TransferMode = TransferMode.Binary;
					// Binary mode keeps the bytes unchanged. Check throws if any transfer failed,
					// so the method either returns true or throws.
					TransferOperationResult transferOperationResult = session.GetFiles(FtpFolder + RemoteFileName, LocalFileName, false, transferOptions);
					transferOperationResult.Check();
					foreach (TransferEventArgs item in transferOperationResult.Transfers)
					{
						Console.WriteLine("Download of {0} succeeded", item.FileName);
					}
				}
				return true;
			}
			catch (Exception)
			{
				throw;
			}
		}
	}
}
