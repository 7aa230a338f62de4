using System;
using System.Windows.Forms;

namespace UPE100Client
{
    static class Program
    {
        /// <summary>
        /// The test POS client starts on its main form.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
