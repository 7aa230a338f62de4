/*
 * Starts the Windows Forms application on an STA thread with visual styles enabled and runs
 * FrmMian until that form closes.
 */
using System;
using System.Windows.Forms;

namespace UPE100ServiceTool
{
    static class Program
    {
        /// <summary>
        /// 해당 애플리케이션의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMian());
        }
    }
}
