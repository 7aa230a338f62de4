/*
 * Collects str_record entries for sent and received frames in rec_script and writes them to a text
 * file named script_<no>, one comma-separated line per record.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace debug_script
{
    class script_test
    {
        /// <summary>
        /// One logged exchange; TORLERIX_COMMUNICATE fills cmd and receive with dash-separated hex
        /// text and the _char fields with the raw bytes.
        /// </summary>
        public struct  str_record
        {
            public string time;
            public string type;
            public string cmd;
            public byte [] cmd_char;
            public string receive;
            public byte [] receive_char;
        }

        struct exe_record
        {
            public int time;
            public byte [] cmd;
            public byte [] receive;
        }

        public List<str_record> rec_script = new List<str_record>();
        List<exe_record> do_script = new List<exe_record>();
        
        private void cmd_list (int no)
        {
            exe_record temp;
            string file_name = string.Format("script_{0}", no);
            string [] read_line = new StreamReader(file_name).ReadLine().Split(',');

            temp.time = Int32.Parse(read_line[0]);
        }

        /// <summary>
        /// Does nothing when the log is empty; otherwise creates or overwrites the file and writes
        /// time, type, cmd and receive for each record, with unset fields printed as empty.
        /// </summary>
        public void script_write(int no)
        {
            if (rec_script.Count() == 0) return;
            string file_name = string.Format("script_{0}", no);
            using (StreamWriter fs_w = new StreamWriter(file_name))
            {
                foreach (str_record all in rec_script)
                {
                    fs_w.WriteLine("{0},{1},{2},{3}", all.time, all.type, all.cmd, all.receive);
                }
            }
        }
    }
}
