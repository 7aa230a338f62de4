/*
 * Puts one SQLite connection behind a single lock. OpenDB must run before any command so that Conn
 * exists. TableExist, RunCommand and RunQueryCommand each then run one command under that lock, so
 * calls from several threads reach the connection one at a time.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace FileIO
{
    /// <summary>
    /// One SQLite database file: the given name plus ".db", made on first open. Runs the SQL
    /// DbCtrl builds (SQLite dialect) on one open connection, one command at a time.
    /// </summary>
    public class clsDbCtrl
    {
        private string FileName { get; set; }
        private SqliteConnection Conn { get; set; }
        private readonly object LockConn = new object();

        public clsDbCtrl(string NameWithoutExt)
        {
            // A name such as Txn gives the file Txn.db, which every later OpenDB uses.
            FileName = NameWithoutExt + ".db";
        }

        public void OpenDB()
        {
            lock (LockConn)
            {
                // A repeated call while the connection is open keeps it; otherwise a new
                // connection replaces Conn.
                if (Conn != null && Conn.State == ConnectionState.Open)
                    return;
                Conn = new SqliteConnection("Data Source=" + FileName + ";Version=3;");
                Conn.Open();
            }
        }

        public void CloseDB()
        {
            lock (LockConn)
            {
                if (Conn == null)
                    return;
                Conn.Close();
                Conn.Dispose();
                // Setting Conn to null lets a second CloseDB return at once and lets OpenDB build
                // a fresh connection.
                Conn = null;
            }
        }

        public bool TableExist(string TableName)
        {
            lock (LockConn)
            {
                using (SqliteCommand cmd = new SqliteCommand("SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = @name", Conn))
                {
                    cmd.Parameters.AddWithValue("@name", TableName);
                    // count(*) comes back as a 64-bit integer, hence ToInt64. The name goes in as
                    // a parameter, so any text is compared literally.
                    return System.Convert.ToInt64(cmd.ExecuteScalar()) > 0;
                }
            }
        }

        public int RunCommand(string SQL)
        {
            lock (LockConn)
            {
                using (SqliteCommand cmd = new SqliteCommand(SQL, Conn))
                {
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        public DataTable RunQueryCommand(string SQL)
        {
            lock (LockConn)
            {
                DataTable Result = new DataTable();
                using (SqliteCommand cmd = new SqliteCommand(SQL, Conn))
                using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
                {
                    // Fill copies all rows into Result while the lock is held, so the caller reads
                    // them without needing the connection.
                    adapter.Fill(Result);
                }
                return Result;
            }
        }
    }
}
