// Stand-in for the WinSCP .NET assembly (WinSCPnet.dll), which NuGet does not serve for this build.
// It holds only the members that 025_TMS/src/TORLERIX/TMS_FTP.cs calls and does the FTP transfer they
// ask for with the framework's FtpWebRequest. FtpWebRequest has no implicit TLS: FtpSecure.Implicit and
// Explicit both use AUTH TLS on the session's port (21 unless PortNumber is set).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace WinSCP
{
    public enum Protocol { Ftp }

    public enum FtpSecure { None, Implicit, Explicit }

    public enum TransferMode { Binary }

    public class SessionOptions
    {
        public Protocol Protocol { get; set; }
        public string HostName { get; set; }
        public int PortNumber { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public FtpSecure FtpSecure { get; set; }
    }

    public class TransferOptions
    {
        public TransferMode TransferMode { get; set; }
    }

    public class RemoteFileInfo
    {
        public long Length { get; set; }
    }

    public class TransferEventArgs
    {
        public string FileName { get; set; }
    }

    public class TransferOperationResult
    {
        public List<TransferEventArgs> Transfers { get; } = new List<TransferEventArgs>();
        public Exception Failure { get; set; }

        public void Check()
        {
            if (Failure != null)
            {
                throw Failure;
            }
        }
    }

    public class Session : IDisposable
    {
        private SessionOptions Options;

        public void Open(SessionOptions sessionOptions)
        {
            Options = sessionOptions;
        }

        private FtpWebRequest Request(string remotePath, string method)
        {
            int port = Options.PortNumber > 0 ? Options.PortNumber : 21;
            var request = (FtpWebRequest)WebRequest.Create("ftp://" + Options.HostName + ":" + port + "/" + remotePath.TrimStart('/'));
            request.Method = method;
            request.Credentials = new NetworkCredential(Options.UserName, Options.Password);
            request.EnableSsl = Options.FtpSecure != FtpSecure.None;
            request.UseBinary = true;
            return request;
        }

        public RemoteFileInfo GetFileInfo(string path)
        {
            using (var response = (FtpWebResponse)Request(path, WebRequestMethods.Ftp.GetFileSize).GetResponse())
            {
                return new RemoteFileInfo { Length = response.ContentLength };
            }
        }

        public TransferOperationResult GetFiles(string remotePath, string localPath, bool remove, TransferOptions options)
        {
            var result = new TransferOperationResult();
            try
            {
                using (var response = Request(remotePath, WebRequestMethods.Ftp.DownloadFile).GetResponse())
                using (var input = response.GetResponseStream())
                using (var output = File.Create(localPath))
                {
                    input.CopyTo(output);
                }
                if (remove)
                {
                    Request(remotePath, WebRequestMethods.Ftp.DeleteFile).GetResponse().Dispose();
                }
                result.Transfers.Add(new TransferEventArgs { FileName = remotePath });
            }
            catch (Exception ex)
            {
                result.Failure = ex;
            }
            return result;
        }

        public void Dispose()
        {
        }
    }
}
