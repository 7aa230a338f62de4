/*
 * Formats one system log line (timestamp, user, message, success or failure, source) and appends
 * it through a single shared AppLog, which writes to a daily file. GetSysLog reads a day's file
 * back by asking that same AppLog for the file name it would use on that date, so the read and
 * write sides agree on names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Linq;
using UPE_Log.EventLog;

namespace LogLib
{
    public enum eLogComponent
    {
        UPE_System=1,           //UPE 系統
        UPS_TMS_Module = 2,     //TMS 程式
        temp = 3,
    }

    public class Log
    {
        /// <summary>
        /// The empty path never exists, so AppLog falls back to the "Log" folder under the
        /// application base directory. Being static, every call shares this one writer.
        /// </summary>
        private static AppLog PA_DSS_Log = new AppLog("");
        public static void Init()
        { }
        public static void Fatal(string mData)
        { }
        public static void Error(string mData)
        { }
        public static void Warn(string mData)
        { }
        public static void Info(string mData)
        { }
        public static void StatusInfo(string mData)
        { }
        public static void Debug(string mData)
        { }
        public static void Sys (string mData ,bool Status ,eLogComponent LogSrc = eLogComponent.UPE_System)
        {
            // The en-US culture keeps month abbreviations in English whatever the machine's locale
            // is.
            string OutputData = System.DateTime.Now.ToString("[MMM dd yyyy HH:mm:ss]", CultureInfo.CreateSpecificCulture("en-US"));
            OutputData += "[" + System.Environment.UserName + "][UPE Syslog]"+"["+ mData;
            OutputData += "]: [" + (Status ? "Success" : "Fail") + "] on ";
            // Any source other than UPE_System, including temp, is labelled as the TMS module.
            OutputData += (LogSrc == eLogComponent.UPE_System ? "[UPE System]" : "[UPE TMS Module]");
            PA_DSS_Log.Sys(OutputData);
        }


        /// <summary>
        /// 取得指定日期的系統記錄內容
        /// </summary>
        /// <param name="LogDate"></param>
        /// <returns></returns>
        public static string[] GetSysLog(DateTime LogDate)
        {
            string FileName = PA_DSS_Log.GetFileName_Sys(LogDate);

            // When there is no file for that date, the method returns null rather than an empty
            // array.
            if( File.Exists(FileName))
            { 
                List<string> dataList = new List<string>();
                // FileShare.ReadWrite lets this read succeed while the writer still holds the same
                // file open for appending.
                FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                StreamReader sr = new StreamReader(fs);

                while (!sr.EndOfStream)
                    dataList.Add(sr.ReadLine());

                sr.Close();
                fs.Close();

                return dataList.ToArray();
            }
            else
                return null;
        }
    }
}
