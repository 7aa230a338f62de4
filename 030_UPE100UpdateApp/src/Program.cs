using System;
using System.Windows.Forms;

namespace UPE100UpdateApp
{
    //Delegate declaration for the function that sets the contents of a
    //control via the control's thread.
    internal delegate void UpdateCtrlTextCallBack(Control mControl, string mText);

    static class Program
    {
        /// <summary>
        /// TMS_Control starts the updater as: V-UPE_UpdateApp.exe -U -A Service|Console -S "new files" -D "install folder".
        /// -R only restarts the service.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain(args));
        }
    }
}
