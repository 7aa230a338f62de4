/*
 * Builds log file names from a folder, a prefix, a time-based suffix chosen by eFileMode and an
 * extension, and appends text lines to the current file. Write recomputes the name from the clock
 * on every call and reopens the writer whenever it changes, so ByDay files roll over at midnight
 * and ByHour files roll over every hour. GetFileName_ByDate builds the same kind of name for any
 * given time without touching the writer, which is how readers find older files. The open writer
 * and the last file name are state shared by Write and Close, and nothing in this class locks
 * them.
 */
using System;
using System.IO;

namespace UPE_Log.EventLog
{
    /// <summary>
    /// 日誌檔模式
    /// 未來看需要可以增加更細的分類
    /// </summary>
    public enum eFileMode
    {
        ByName   = -1,                                  //以檔名為記錄檔方式
        ByDay    = 0,                                   //以天為記錄檔方式
        ByHour   = 1,                                   //以時為記錄檔方式 
    }

    public class clsLog
    {
        /// <summary>
        /// 檔案路徑
        /// </summary>
        private string m_FilePath;                      //記錄檔案路徑

        /// <summary>
        /// 檔案路徑下的判斷年月日 Folder
        /// </summary>
        private string m_FilePath_Folder;

        /// <summary>
        /// 檔名
        /// </summary>
        private string m_FileName;                      //記錄檔檔名

        /// <summary>
        /// 檔名前輟名稱
        /// </summary>
        private string m_FileNameBody;                  //記錄檔檔名(前輟)

        /// <summary>
        /// 副檔名稱
        /// </summary>
        private string m_Ext;                           //副檔名(txt,log,等等....)

        /// <summary>
        /// 檔案模式
        /// </summary>
        private eFileMode m_FileMode;                   //檔案模式

        /// <summary>
        /// 將資料寫入檔案用Class
        /// </summary>
        private StreamWriter m_StreamWriter;            //寫檔物件

        /// <summary>
        /// 是否使用「判斷」年月日Folder
        /// 有些Log 使用Folder可能不是一件好事，當 LOG 檔數量太大，瀏覽器載入有點慢.. (Thus，寫之前判斷下關閉先..)
        /// </summary>
        public bool UseDateFolder { get; set; }


        private string m_FileName_Last = "";            //記錄最後一次檔名 用來檢查是否檔名改變時要將原log make a new stream

        public clsLog(string FilePath, string FileNameBody, eFileMode mFileMode, string Ext)
        {
            try
            {
                // Dated subfolders are off unless a caller sets this after construction.
                UseDateFolder = false;

                // A trailing backslash is ensured, so "Log" becomes "Log\" and names can be
                // appended directly. An empty FilePath makes the index negative and throws.
                if (FilePath[FilePath.Length - 1] == '\\')
                    m_FilePath = FilePath;
                else
                    m_FilePath = FilePath + "\\";               //將最後加上 \

                m_FileNameBody      = FileNameBody;
                m_FileMode          = mFileMode;
                m_Ext               = Ext;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 重設資料夾型態
        /// </summary>
        /// <param name="mFileMode"></param>
        public void SetFileMode(eFileMode mFileMode)
        {
            // The new mode is used from the next Write, which recomputes the name and reopens the
            // file if that name differs.
            m_FileMode = mFileMode;
        }

        /// <summary>
        /// 用設定的方式取得當下檔名
        /// </summary>
        public void GetFileName()
        {
            try
            {
                // 是否開啟預端的 YYYY_MMDD 之 Folder
                if (UseDateFolder)
                {
                    // 判斷當前是 YYYY_MMDD 哪個子 Folder
                    m_FilePath_Folder = m_FilePath + DateTime.Now.ToString("yyyy_MMdd") + "\\";

                    // Only ByHour mode creates the dated folder here.
                    if (m_FileMode == eFileMode.ByHour)
                    {
                        //判斷當日目錄是否存在
                        if (!Directory.Exists(m_FilePath_Folder))
                            Directory.CreateDirectory(m_FilePath_Folder);
                    }
                }
                else
                {
                    m_FilePath_Folder = m_FilePath;
                }

                switch (m_FileMode)
                {
                    case eFileMode.ByDay:
                        // With body "V-UPE_SysLog" and ext "log" this gives
                        // "V-UPE_SysLog_yyyy_MMdd.log". The dot inside the format string is copied
                        // literally.
                        m_FileName = m_FilePath_Folder + m_FileNameBody + DateTime.Now.ToString("_yyyy_MMdd.") + m_Ext;
                        break;
                    case eFileMode.ByHour:
                        // The hour is in 24-hour form, so one day yields up to 24 separate files.
                        m_FileName = m_FilePath_Folder + m_FileNameBody + DateTime.Now.ToString("_yyyy_MMdd_HH.") + m_Ext;
                        break;
                    case eFileMode.ByName:
                    default:
                        // ByName, and any mode value not listed, ignores time, so every line goes
                        // to one file.
                        m_FileName = m_FilePath_Folder + m_FileNameBody + "." + m_Ext;
                        break;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Mirrors GetFileName but uses LogDate instead of the clock and changes no fields or
        /// folders. Its name formats must stay identical to GetFileName's, or lookups will miss
        /// files that were written. In ByHour mode the hour of LogDate selects the file.
        /// </summary>
        public string GetFileName_ByDate(DateTime LogDate)
        {
            try
            {
                string mFileName;

                string mFilePath_Folder;

                if (UseDateFolder)
                    mFilePath_Folder = m_FilePath + LogDate.ToString("yyyy_MMdd") + "\\";
                else
                    mFilePath_Folder = m_FilePath;

                switch (m_FileMode)
                {
                    case eFileMode.ByDay:
                        mFileName = mFilePath_Folder + m_FileNameBody + LogDate.ToString("_yyyy_MMdd.") + m_Ext;
                        break;
                    case eFileMode.ByHour:
                        mFileName = mFilePath_Folder + m_FileNameBody + LogDate.ToString("_yyyy_MMdd_HH.") + m_Ext;
                        break;
                    case eFileMode.ByName:
                    default:
                        mFileName = mFilePath_Folder + m_FileNameBody + "." + m_Ext;
                        break;
                }
                return mFileName;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 寫入檔案
        /// </summary>
        /// <param name="Data"></param>
        public void Write(string Data)
        {
            try
            {
                GetFileName();

                // A new writer is needed on the first write or after a day or hour rollover.
                // Opening in append mode means a restart within the same period continues the
                // existing file.
                if (m_StreamWriter == null || m_FileName_Last != m_FileName)      //如果流不存在 或是 最後一次檔名不一樣時做初始化動作
                {
                    Close();
                    //相同路徑相同檔名就繼續新增，反之新檔..
                    m_StreamWriter = new StreamWriter(m_FileName, true);
                    m_FileName_Last = m_FileName;   //每次寫入時檔名要給last記錄
                }

                m_StreamWriter.WriteLine(Data);
                // Flushing every line lets readers that share the file see it at once and keeps
                // written lines on disk if Close is never reached.
                m_StreamWriter.Flush();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 關閉檔案
        /// </summary>
        public void Close()
        {
            try
            {
                // Calling Close before any Write, or twice, does nothing.
                if (m_StreamWriter == null) return;

                m_StreamWriter.Close();
                // Clearing the field makes the next Write open a fresh writer.
                m_StreamWriter = null;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
