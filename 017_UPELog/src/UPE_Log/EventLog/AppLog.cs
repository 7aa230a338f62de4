using System;
using System.IO;

namespace UPE_Log.EventLog
{
    public class AppLog
    {
        /// <summary>
        /// 設備事件記錄檔
        /// </summary>
        private clsLog LogObj_Sys;

        /// <summary>
        /// Log 根目錄路徑
        /// </summary>
        private string LogRootPath = AppDomain.CurrentDomain.BaseDirectory + "Log";

        /// <summary>
        /// 初始化系統 Log 物件
        /// </summary>
        public AppLog(string LogPath) 
        {
            // An existing LogPath replaces the default root; otherwise the default folder under
            // the application base directory is created.
            if(Directory.Exists(LogPath))
                LogRootPath = LogPath;
            else
            if (!Directory.Exists(LogRootPath))
                Directory.CreateDirectory(LogRootPath);

            // Daily rollover, so GetFileName_Sys maps one date to exactly one file.
            InitLog(ref LogObj_Sys, "V-UPE_SysLog", eFileMode.ByDay);
        }
        /// <summary>
        /// 關閉檔案
        /// </summary>
        ~AppLog()
        {
            // Finalizers run in no fixed order, so the writer may already be finalized, and
            // closing it then throws: on the finalizer thread that would end the process.
            try
            {
                LogObj_Sys.Close();
            }
            catch (ObjectDisposedException)
            {
            }
        }
        /// <summary>
        /// Log 物件初始值
        /// </summary>
        /// <param name="LogObj"></param>
        /// <param name="FileBody"></param>
        private void InitLog(ref clsLog LogObj, string FileBody, eFileMode FileMode, bool bCreateFolder = false, string FolderName = "")
        {
            try
            {
                string LogPath = LogRootPath;

                // The subfolder is used only when it is requested and a name is given; otherwise
                // logs go straight into the root.
                if (bCreateFolder && !string.IsNullOrEmpty(FolderName))
                    LogPath = LogRootPath + @"\" + FolderName;

                if (!Directory.Exists(LogPath))
                    Directory.CreateDirectory(LogPath);

                LogObj = new clsLog(LogPath, FileBody, FileMode, "log");

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 寫入設備事件記錄檔
        /// </summary>
        /// <param name="mData"></param>
        public void Sys(string mData)
        {
            // The lock is static, so writes from all AppLog instances are serialized, not just
            // writes from this one.
            lock (Lock_Sys)
            {
                LogObj_Sys.Write(mData);
            }
        }
        /// <summary>
        /// 以指定時間回允當日LOG 檔名，用於查詢LOG 或是自動轉檔使用，慎用..
        /// </summary>
        /// <param name="LogDate"></param>
        /// <returns></returns>
        public string GetFileName_Sys(DateTime LogDate)
        {
            return LogObj_Sys.GetFileName_ByDate(LogDate);
        }

        private static object Lock_Sys = new object();

    }
}
